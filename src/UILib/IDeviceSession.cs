/*
 * Full device session contract that combines reading, writing and command invocation with
 * identity, activity timing, idle and disconnect thresholds in seconds, status and a bound
 * communication channel. Open takes an optional handler for the DeviceConfiguration, and a
 * callback for a closed session can be registered.
 */
using Oblatia.Hes.Exchanger.Core.Model;

namespace AtDataModel.UILib;

public interface IDeviceSession : IDeviceDataReader, IDeviceDataWriter, IDeviceCommandInvoker
{
    Guid Id { get; }
    long LastActivityTimestamp { get; }
    int SecondsToIdle { get; set; }
    int SecondsToDisconnect { get; set; }
    DeviceSessionStatus Status { get; }

    AtNetCommChannel Channel { get; }

    Task Open(Action<DeviceConfiguration>? configHandler = default, CancellationToken cancellation = default);
    Task Close();
    Task RefreshSession(CancellationToken cancellation);
    Task OpenSoft(CancellationToken cancellation);
    Task CloseSoft(CancellationToken cancellation);
    void BindChannel(AtNetCommChannel commChannel);

    void SetOnSessionClosedCallback(Action<IDeviceSession> handler);

    Task<string?> TryDetectMap(CancellationToken cancellation = default);

    void UpdateLastActivity();
}
