/*
 * An AtLibraryDevice double whose caption comes from a DeviceLibraryFs inside its DeviceData. It
 * records the channel it is given and counts CloseSession calls. Opening a session, running an
 * exchange, reloading and the other setters do nothing, and its calls that return a result report
 * success.
 */
using System.Globalization;
using AtDataModel;
using AtDataModel.Contracts;

namespace AtDataModel.Tests.Doubles;

/// <summary>
/// A device library a caller hands in, recording the session and channel calls it gets.
/// </summary>
public class TestLibraryDevice : AtLibraryDevice
{
    public TestLibraryDevice(string caption)
    {
        // AtNetDevice.Caption in the device tests shows the caption given here.
        var library = new DeviceLibraryFs { Caption = caption };
        // The device tests add tree nodes to Data.TreeNodes before wrapping this double in an
        // AtNetDevice.
        Data = new DeviceData(new DeviceVersion { DeviceLibrary = library, RequiredSessionSettings = SessionRequiredSettings.All });
    }

    public DeviceData Data { get; set; }

    public int CloseSessionCalls { get; private set; }

    public AtNetCommChannel? CommChannel { get; private set; }

    public void LanguageSet(CultureInfo culture) { }

    public void SetCommChannel(AtNetCommChannel communicationChannel) => CommChannel = communicationChannel;

    /// <summary>
    /// Gives null until SetCommChannel has run, despite the non-null return type.
    /// </summary>
    public AtNetCommChannel GetAtLibraryCommChannel() => CommChannel!;

    public void SetKeyValueStore(IKeyValueStore keyValueStore) { }

    public void SetExchangeProtocol(AtNetExchangeProtocol exchangeProtocol) { }

    public Task<ReturnResult> OpenSession(DeviceInformation devInfo, CancellationToken cancellationToken = default) => Task.FromResult(ReturnResult.OK);

    public Task<ReturnResult> CloseSession(CancellationToken cancellationToken = default)
    {
        // The device tests expect exactly one call when a channel is set.
        CloseSessionCalls++;
        return Task.FromResult(ReturnResult.OK);
    }

    public void Reload() { }

    public Task<ReturnResult> ExchangeExecute(Actions action, List<TreeNode> nodes, UpdateProgressDelegate progressUpdate, RefreshView rview, CancellationToken cancellationToken = default)
        => Task.FromResult(ReturnResult.OK);
}
