/*
 * Observable session settings: source and destination addresses, user name, password, user type
 * and timeout. The toolkit generates a property that raises change notifications for each field.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using SkiaSharp;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace AtDataModel
{
    public partial class SessionData : ObservableObject
    {
        /// <summary>
        /// Named sentinel for an unlimited timeout; the field below starts at 120 rather than this
        /// value.
        /// </summary>
        public const int InfiniteTimeout = -1;
        
        [ObservableProperty]
        private string _sourceAddr = "";
        
        [ObservableProperty]
        private string _destinationAddr = "";
        
        [ObservableProperty]
        private string _userName = "";
        
        [ObservableProperty]
        private string _password = "";
        
        [ObservableProperty]
        private string _userType = "";
        
        [ObservableProperty] 
        private int _timeout = 120;
    }
}
