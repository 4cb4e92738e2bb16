/*
 * Parameter access kinds, ordered Show, Read, Write, ReadWrite and Execute, with implicit
 * zero-based values.
 */
namespace AtDataModel
{
    public enum ParTypes
    {
        Show,
        Read,
        Write,
        ReadWrite,
        Execute
    }
}
