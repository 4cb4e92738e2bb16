/*
 * Flags for session settings; All sets the low 24 bits, so it includes every listed flag from 1 to
 * 16.
 */
namespace AtDataModel
{
    [Flags]
    public enum SessionRequiredSettings
    {
        All = 0xFFFFFF, //16777215
        SourceAddress = 1,
        DestinationAddress = 2,
        UserName = 4,
        Password = 8,
        Timeout = 16,
    }
}
