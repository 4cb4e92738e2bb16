namespace AtDataModel
{
    /// <summary>
    /// Types of command state.
    /// </summary>
    public enum AtCommandState
    {
        /// <summary>
        /// The default state.
        /// </summary>
        Default,

        /// <summary>
        /// The command is selected for the execution.
        /// </summary>
        SelectedExecution,

        /// <summary>
        /// Command in process.
        /// </summary>
        Processing,
    }
}
