/*
 * Describes an extension that carries a handler to run once authentication completes.
 */
namespace AtDataModel.Contracts;

public class DeviceLibraryAuthExtensionDescription : DeviceLibraryExtensionDescription
{
    public required AfterAuthCompleteDelegate OnAfterAuthHandler { get; set; }
}
