/*
 * Writes a string value to a named device state and returns a bool result.
 */
namespace AtDataModel.UILib;

public interface IDeviceDataWriter
{
    Task<bool> WriteState(string state, string value, CancellationToken cancellation = default);
}
