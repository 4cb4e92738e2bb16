/*
 * Criteria for querying libraries: by library type, by type narrowed to an ID list, or by an ID
 * list of channels or protocols alone.
 */
using System.Collections.Generic;

namespace AtDataModel
{
    public class DirectoryLibraryFsCriteria
    {
        /// <summary>
        /// Ready-made criteria for the two library types that are queried by type alone.
        /// </summary>
        public static readonly DirectoryLibraryFsCriteria Channels = new() {Type = LibTypes.CommChannel};
        public static readonly DirectoryLibraryFsCriteria Protocols = new() {Type = LibTypes.Protocol};

        public LibTypes Type { get; set; }
    }
    public class DirectoryLibraryFsFilterList : DirectoryLibraryFsCriteria
    {
        public List<string>? Filter { get; set; }
    }

    public class ChannelIdFilterListCriteria
    {
        public List<string>? Filter { get; set; }
    }
    
    public class ProtocolIdFilterListCriteria
    {
        public List<string>? Filter { get; set; }
    }
}
