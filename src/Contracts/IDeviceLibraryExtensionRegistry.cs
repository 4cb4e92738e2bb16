/*
 * Registry contract for adding and removing extension descriptions, and for querying the ones that
 * match a device library id and version string.
 */
namespace AtDataModel.Contracts
{
    public interface IDeviceLibraryExtensionRegistry
    {
        void RegisterExtension(DeviceLibraryExtensionDescription extensionDescription);

        void UnregisterExtension(DeviceLibraryExtensionDescription extensionDescription);

        IEnumerable<DeviceLibraryExtensionDescription> GetExtensions(string deviceLibraryId, string deviceLibraryVersion);
    }
}
