namespace AtDataModel
{
    /// <summary>
    /// Actions with device and objects of measurement.
    /// </summary>
    public enum Actions
    {
        /// <summary>
        /// Reading data from the device.
        /// </summary>
        Read = 0,

        /// <summary>
        /// Write data to the device.
        /// </summary>
        Write = 1,

        /// <summary>
        /// Receiving the execution command from the device.
        /// </summary>
        Execute = 2,

        /// <summary>
        /// Really - nothingness: cancellation of an executed operation.
        /// </summary>
        Cancel = 3,
    }
}
