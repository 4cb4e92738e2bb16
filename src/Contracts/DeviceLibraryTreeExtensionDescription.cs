/*
 * Describes a tree extension as an extension point plus a factory that builds a root node from a
 * string.
 */
namespace AtDataModel.Contracts;

using System;

public class DeviceLibraryTreeExtensionDescription : DeviceLibraryExtensionDescription
{
    public required DevicesLibExtensionPoint ExtensionPoint { get; set; }
    public required Func<string, TreeNode> RootNodeFactory { get; set; }
}
