namespace AtDataModel
{
    using System.Globalization;

    public interface AtLibrary
    {
        /// <summary>
        /// Reports change of application LCID.
        /// </summary>
        /// <param name="culture">The current <see cref="CultureInfo"/> of the application.</param>
        void LanguageSet(CultureInfo culture);
    }

    public interface AtLibraryDevice : AtLibrary
    {
        /// <summary>
        /// Метаданные устройства.
        /// </summary>
        DeviceData Data { get; set; }

        /// <param name="communicationChannel">Канал связи.</param>
        void SetCommChannel(AtNetCommChannel communicationChannel);

        AtNetCommChannel GetAtLibraryCommChannel();

        void SetKeyValueStore(IKeyValueStore keyValueStore);

        /// <summary>
        /// Sets the exchange protocol for access to the device.
        /// </summary>
        /// <param name="exchangeProtocol">Exchange protocol.</param>
        void SetExchangeProtocol(AtNetExchangeProtocol exchangeProtocol);

        /// <param name="cancellationToken">Операция отмены токенов.</param>
        System.Threading.Tasks.Task<ReturnResult> OpenSession(DeviceInformation devInfo, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="cancellationToken">Операция отмены токенов.</param>
        System.Threading.Tasks.Task<ReturnResult> CloseSession(System.Threading.CancellationToken cancellationToken = default);

        void Reload();

        /// <param name="cancellationToken">Операция отмены токенов.</param>
        System.Threading.Tasks.Task<ReturnResult> ExchangeExecute(Actions action, System.Collections.Generic.List<TreeNode> nodes, Contracts.UpdateProgressDelegate progressUpdate, RefreshView rview, System.Threading.CancellationToken cancellationToken = default);
    }
}
