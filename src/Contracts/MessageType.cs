/*
 * Message severity levels, with none first so that it is the zero default value.
 */
namespace AtDataModel.Contracts
{
    public enum MessageType
    {
        none,
        Information,
        Warning,
        Error,
        N
    }
}
