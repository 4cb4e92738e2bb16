/*
 * Request objects for editing the network: creating or adding devices, moving a device from device
 * mode into the net, adding channels, protocols and objects, and listing protocols by ID. Most
 * properties are required and init-only, so callers must supply them all at construction. The
 * channel and protocol requests check the library type in their constructors and throw on a
 * mismatch. The protocol list request turns a null filter into an empty one.
 */
using System.Collections.Generic;

namespace AtDataModel
{
    public class CreateAtNetDeviceRequest
    {
        public required AtNetObject AtNetObject { get; init; }

        public required DeviceLibraryFs DeviceLibrary { get; init; }

        public required DeviceVersion Version { get; init; }

        public required string Name { get; init; }

        public required string SerialNumber { get; init; }
    }
    
    public class AtNetDeviceRequest
    {
        public required DeviceLibraryFs DeviceLibrary { get; init; }
    
        public required DeviceVersion Version { get; init; }
    }
    
    public class AddAtNetDeviceRequest : AtNetDeviceRequest
    {
        public required AtNetObject Object { get; init; }

        public required string Caption { get; init; }

        public required string SerialNumber { get; init; }
    }

    public class AddAtNetDeviceFromDeviceModeToNet
    {
        public required AtNetDevice Device { get; set; }
        
        public required AtNetObject Object { get; set; }
        public required string NetObjectCation { get; set; }
    }

    public class NetItemByDirectoryLibraryFsRequest
    {
        /// <summary>
        /// Protected, so only derived requests can create one, and both values are read-only after
        /// construction.
        /// </summary>
        protected NetItemByDirectoryLibraryFsRequest(DirectoryLibraryFs directoryLibraryFs, string name)
        {
            DirectoryLibrary = directoryLibraryFs;
            Name = name;
        }

        /// <summary>
        /// Reachable only inside this class; it chains to the protected constructor with a new
        /// empty library and an empty name.
        /// </summary>
        private NetItemByDirectoryLibraryFsRequest() : this(new DirectoryLibraryFs(), "")
        {
            
        }
        
        public DirectoryLibraryFs DirectoryLibrary { get; }
        public string Name { get; }
    }
    
    public class AddAtNetCommChannelRequest : NetItemByDirectoryLibraryFsRequest
    {
        public AddAtNetCommChannelRequest(DirectoryLibraryFs directoryLibraryFs, string name) : base(directoryLibraryFs, name)
        {
            // The check runs after the base constructor has stored the values; a library whose
            // type is Protocol passed here throws "Invalid library type", so no object is
            // returned.
            if (directoryLibraryFs.LibraryType != LibTypes.CommChannel)
                throw new System.Exception("Invalid library type");
        }
    }
    
    public class AddAtNetExchangeProtocolRequest : NetItemByDirectoryLibraryFsRequest
    {
        public AddAtNetExchangeProtocolRequest(DirectoryLibraryFs directoryLibraryFs, string name) : base(directoryLibraryFs, name)
        {
            // Mirrors the channel check: a library of type CommChannel passed here throws.
            if (directoryLibraryFs.LibraryType != LibTypes.Protocol)
                throw new System.Exception("Invalid library type");
        }
    }
    
    public class AtNetExchangeProtocolListByIds
    {
        public AtNetExchangeProtocolListByIds(List<string> filter)
        {
            // A null list becomes an empty one, so Filter is never null; a non-null list is stored
            // by reference, so later changes by the caller show through Filter.
            Filter = filter ?? new List<string>();
        }

        public IReadOnlyCollection<string> Filter { get; }
    }
    
    public class AddAtNetObjectRequest
    {
        public required string Name { get; set; }

        /// <summary>
        /// Optional text that defaults to empty, while Name must be set.
        /// </summary>
        public string About { get; set; } = "";
    }
}
