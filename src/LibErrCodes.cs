/*
 * Library result codes, with Ok first so that it is the zero default.
 */
namespace AtDataModel
{
    public enum LibErrCodes
    {
        Ok,
        SessionClosed,
        OperationCancelled,
        Other
    }
}
