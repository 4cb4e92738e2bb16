namespace AtDataModel
{
    /// <summary>
    /// Device types that meet the standard classification.
    /// </summary>
    public enum DeviceTypes
    {
        Meter,
        Concentrator,
        Other,
    }
}
