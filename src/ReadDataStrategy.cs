/*
 * Read strategies, with none as the zero default before Single, All, Depth and Interval.
 */
namespace AtDataModel
{
    public enum ReadDataStrategy
    {
        none,
        Single,
        All,
        Depth,
        Interval
    }
}
