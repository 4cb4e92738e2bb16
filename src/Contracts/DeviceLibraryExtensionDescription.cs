/*
 * Describes a device library by its identifier, its version and a source object.
 */
namespace AtDataModel.Contracts;

public class DeviceLibraryExtensionDescription
{
    public required string DeviceLibraryId { get; set; }
    public required string DeviceLibraryVersion { get; set; }

    public required object Source { get; set; }

}
