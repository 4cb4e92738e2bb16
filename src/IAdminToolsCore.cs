/*
 * Central application contract offering generic item operations, session and channel lifecycle,
 * exchange runs, job scheduling, events, extensions and key-value stores. On each item operation,
 * the type constraint names the capability interface that the item type must implement. Each data
 * call returns an OperationResult parameterised by that capability interface and, where one is
 * produced, the resulting value or list.
 */
using System.Collections.ObjectModel;

using AtDataModel.Contracts;

namespace AtDataModel;

public interface IAdminToolsCore
{
    AtApplicationState RootState {  get; }

    Task<OperationResult<IGetSingleInstance<T>, T>> Get<T>() where T : class, IGetSingleInstance<T>;

    IAtEventHub EventHub { get; }

    IDeviceLibraryExtensionRegistry ExtensionRegistry { get; }

    Task<OperationResult<IGetSingleInstance<T, TCriteria>, T>> Get<T, TCriteria>(TCriteria criteria) where T : class, IGetSingleInstance<T, TCriteria>;

    Task<OperationResult<IListItems<T>, List<T>>> List<T>() where T : class, IListItems<T>;

    Task<OperationResult<IListItems<T, TCriteria>, List<T>>> List<T, TCriteria>(TCriteria criteria) where T : class, IListItems<T, TCriteria>;

    Task<OperationResult<IAdd<T, TRequest>, T>> Add<T, TRequest>(TRequest input) where T : class, IAdd<T, TRequest>;

    /// <summary>
    /// Clone needs T to implement both IClone&lt;T&gt; and IAdd&lt;T&gt;, and newItemName may be
    /// omitted.
    /// </summary>
    Task<OperationResult<IClone<T>, T>> Clone<T>(T item, string newItemName = "") where T : class, IClone<T>, IAdd<T>;

    Task<OperationResult<IUpdate<T>, T>> Update<T>(T item) where T : class, IUpdate<T>;

    Task<OperationResult<IDelete<T>>> Delete<T>(T item) where T : class, IDelete<T>;

    Task<OperationResult<ICancel<T>>> Cancel<T>(T item) where T : class, ICancel<T>;

    Task ApplicationStateSave(CancellationToken cancellationToken = default);

    Task OpenSession(AtNetDevice device, CancellationToken cancellationToken = default);

    Task CloseSession(AtNetDevice device, CancellationToken cancellationToken = default);

    Task OpenChannel(AtNetCommChannel channel, CancellationToken cancellationToken = default);

    Task CloseChannel(AtNetCommChannel channel, CancellationToken cancellationToken = default);

    /// <summary>
    /// The optional factory maps each AtNetDevice to its own progress delegate, so progress can be
    /// reported per device; the token parameter here is named cancellation.
    /// </summary>
    Task RunExchangeCommon(Actions action, Func<AtNetDevice, UpdateProgressDelegate>? progressUpdateDelegateFactory = default, CancellationToken cancellation = default);

    /// <summary>
    /// A read-only view that callers can observe but cannot modify directly.
    /// </summary>
    ReadOnlyObservableCollection<AtJob> Jobs { get; }

    void ScheduleJob(AtJob job);

    void RemoveJob(AtJob job);
    IKeyValueStore GetStore(string context = "");
}
