namespace AtDataModel
{
    /// <summary>
    /// Units of a time period or read depth.
    /// </summary>
    public enum DateTimePeriodKind
    {
        Default,
        Minutes,
        Hours,
        Days,
        Months,
        Years,
    }
}
