namespace AtDataModel.Events
{
    using System;

    /// <summary>
    /// The selected device of the application state has changed.
    /// </summary>
    public class SelectedDeviceChangedEvent : EventArgs, IAtEvent
    {
        public SelectedDeviceChangedEvent(AtNetDevice? oldValue, AtNetDevice? newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public AtNetDevice? OldValue { get; }

        public AtNetDevice? NewValue { get; }
    }
}
