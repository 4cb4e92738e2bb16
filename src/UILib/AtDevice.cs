/*
 * Abstract base for a device driver: subclasses supply session-based exchange and session control,
 * while the base holds passport data and a key-value store whose replacement subclasses can react
 * to through OnStoreSet.
 */
using AtDataModel.Contracts;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace AtDataModel.UILib;

public abstract class AtDevice
{
    public abstract Task<DeviceVersion> TryGetDeviceVersion(IDeviceSession session, CancellationToken cancellationToken = default);
    public abstract Task<ReturnResult> OpenSession(IDeviceSession session, DeviceInformation devInfo, CancellationToken cancellation = default);
    public abstract Task<ReturnResult> CloseSession(IDeviceSession session, CancellationToken cancellation = default);
    public abstract Task<ReturnResult> ExchangeExecute(IDeviceSession session, Actions action, System.Collections.Generic.List<TreeNode> nodes, UpdateProgressDelegate progressUpdate, RefreshView rview, CancellationToken cancellationToken = default);

    public abstract void LanguageSet(CultureInfo culture);
    public abstract void Reload();

    /// <summary>
    /// Device passport properties.
    /// </summary>
    public DeviceData DeviceData { get; init; }

    /// <summary>
    /// Null until SetStore is first called, despite the null-forgiving initializer.
    /// </summary>
    private IKeyValueStore _store = null!;
    public IKeyValueStore Store => _store;

    public void SetStore(IKeyValueStore keyValueStore)
    {
        // Passing the same instance again is ignored, so OnStoreSet runs only when the reference
        // changes.
        if (!object.ReferenceEquals(_store, keyValueStore))
        {
            _store = keyValueStore;
            OnStoreSet();
        }
    }

    protected virtual void OnStoreSet() { }
}
