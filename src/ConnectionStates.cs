namespace AtDataModel
{
    /// <summary>
    /// Device connection states.
    /// </summary>
    public enum ConnectionStates
    {
        /// <summary>
        /// The device is connected and available.
        /// </summary>
        Connected,

        /// <summary>
        /// The device was disconnected by the user.
        /// </summary>
        Disconnected,

        /// <summary>
        /// The last attempt to connect to the device failed.
        /// </summary>
        Disconnected_LastAttemptFailed,
    }
}
