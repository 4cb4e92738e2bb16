namespace AtDataModel.Events
{
    using System;
    using System.Globalization;

    /// <summary>
    /// The interface culture of the application state has changed.
    /// </summary>
    public class CultureChangedEvent : EventArgs, IAtEvent
    {
        public CultureChangedEvent(CultureInfo? culture)
        {
            Culture = culture;
        }

        /// <summary>
        /// The new culture; null means the default one.
        /// </summary>
        public CultureInfo? Culture { get; }
    }
}
