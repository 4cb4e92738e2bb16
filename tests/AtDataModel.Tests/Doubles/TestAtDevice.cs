/*
 * An AtDevice double for tests. Opening and closing sessions and running an exchange all succeed
 * without doing anything, while the version lookup throws NotSupportedException. OnStoreSet counts
 * its calls, so the tests can see when the base class runs that hook.
 */
using System.Globalization;
using AtDataModel;
using AtDataModel.Contracts;
using AtDataModel.UILib;

namespace AtDataModel.Tests.Doubles;

/// <summary>
/// A device of a UI device library, counting the OnStoreSet calls it gets.
/// </summary>
public class TestAtDevice : AtDevice
{
    public int StoreSetCalls { get; private set; }

    /// <summary>
    /// Counts each call from the base class's store handling.
    /// </summary>
    protected override void OnStoreSet() => StoreSetCalls++;

    /// <summary>
    /// Any path that asks this device for its version fails with NotSupportedException.
    /// </summary>
    public override Task<DeviceVersion> TryGetDeviceVersion(IDeviceSession session, CancellationToken cancellationToken = default) => throw new NotSupportedException();

    public override Task<ReturnResult> OpenSession(IDeviceSession session, DeviceInformation devInfo, CancellationToken cancellation = default) => Task.FromResult(ReturnResult.OK);

    public override Task<ReturnResult> CloseSession(IDeviceSession session, CancellationToken cancellation = default) => Task.FromResult(ReturnResult.OK);

    public override Task<ReturnResult> ExchangeExecute(IDeviceSession session, Actions action, List<TreeNode> nodes, UpdateProgressDelegate progressUpdate, RefreshView rview, CancellationToken cancellationToken = default)
        => Task.FromResult(ReturnResult.OK);

    public override void LanguageSet(CultureInfo culture) { }

    public override void Reload() { }
}
