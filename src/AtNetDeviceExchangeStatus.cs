namespace AtDataModel
{
    /// <summary>
    /// Device exchange statuses.
    /// </summary>
    public enum AtNetDeviceExchangeStatus
    {
        /// <summary>
        /// Status default.
        /// </summary>
        Default,

        /// <summary>
        /// Exchange success (Ok).
        /// </summary>
        Ok,

        /// <summary>
        /// In progress (Process).
        /// </summary>
        RunExchange,

        /// <summary>
        /// An exchange error (Error).
        /// </summary>
        Error,        // Ход обмена: ошибка
    }
}
