/*
 * Supported value kinds with implicit zero-based values, String first so that it is the default.
 */
namespace AtDataModel
{
    public enum ValueTypes
    {
        String,
        Int64,
        Double,
        DateTime,
        Image,
        TimeSpan,
        Boolean,
    }
}
