/*
 * Describes a device library, its versions and the observable state of one device in use.
 * DeviceLibraryFs refers to channels and protocols by string ID and holds its list of versions.
 * Each DeviceVersion points back to its library and must carry required session settings.
 * DeviceData wraps one version with a session and a tree of nodes. The toolkit turns each
 * [ObservableProperty] field into a property that raises change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.Messaging;

namespace AtDataModel
{
    public class DeviceLibraryFs : AtLibraryFs, IListItems<DeviceLibraryFs>
    {
        public DeviceTypes Type { get; set; }
        /// <summary>
        /// Channels and protocols are linked by ID strings, not by object references.
        /// </summary>
        public List<string> CommChannelsIds { get; set; } = new List<string>();
        public List<string> ExchProtocolsIds { get; set; } = new List<string>();
        public virtual List<DeviceVersion> DevVersions { get; set; } = new List<DeviceVersion>();
        public SKImage PanelDevicesImage {get; set;}
    }
    

    public partial class DeviceVersion : ObservableObject
    {
        // навигационное свойство
        public virtual DeviceLibraryFs DeviceLibrary { get; set; } = null!;
        [ObservableProperty]
        private string _Symbol = null!;
        [ObservableProperty]
        private string _Caption = null!;

        public string? ScopDescription { get; set; }

        /// <summary>
        /// Required and init-only: every initializer must set it, and it cannot be replaced
        /// afterwards.
        /// </summary>
        public required SessionRequiredSettings RequiredSessionSettings { get; init; }
    }
    
    public partial class DeviceData : ObservableObject
    {
        /// <summary>
        /// Stays null until a caller assigns a session after construction.
        /// </summary>
        public SessionData Session { get; set; } = null!;

        [ObservableProperty]
        private DeviceVersion _DeviceVersionObj;
        
        public ObservableCollection<TreeNode> TreeNodes {get;}

        public DeviceData(DeviceVersion devVersion)
        {
            // Writes the backing field directly, so construction raises no change notification.
            _DeviceVersionObj = devVersion;
            this.TreeNodes = new ObservableCollection<TreeNode>();
        }
    }
}
