namespace AtDataModel
{
    /// <summary>
    /// Types of resources implementation to be used for.
    /// </summary>
    public enum AtTabKind
    {
        /// <summary>
        /// The default kind.
        /// </summary>
        Default,

        /// <summary>
        /// A kind to work with the devices and socket servers.
        /// </summary>
        Device,

        /// <summary>
        /// A kind to work with the devices on the network.
        /// </summary>
        Net,
    }
}
