/*
 * Async callback type that takes a library device, a device data reader and a cancellation token.
 */
using AtDataModel.UILib;

namespace AtDataModel.Contracts
{
    public delegate Task AfterAuthCompleteDelegate(AtLibraryDevice libraryDevice, IDeviceDataReader deviceDataReader, CancellationToken cancellationToken);
}
