/*
 * Node categories with explicit values from zero to eleven; N therefore takes twelve, matching the
 * count of the members before it.
 */
namespace AtDataModel
{
    public enum NodesTypes
    {
        DateTime = 0,
        Information = 1,
        Commands = 2,
        Configuration = 3,
        States = 4,
        MeasData = 5,
        EventLogs = 6,
        Custom = 7,
        TariffScheduler = 8,
        SpecialDays = 9,
        Plugin = 10,
        CommunicationModule = 11,
        N // number of records
    }
}
