namespace AtDataModel
{
    /// <summary>
    /// Types of device command.
    /// </summary>
    public enum AtCommandType
    {
        /// <summary>
        /// Without a command.
        /// </summary>
        Default,

        /// <summary>
        /// Adjust device date and time.
        /// </summary>
        DateTimeCorrection,

        /// <summary>
        /// Write date and time to the device.
        /// </summary>
        DateTimeWrite,

        /// <summary>
        /// Activate the measurement data cycle.
        /// </summary>
        Activate,
    }
}
