/*
 * Holds a journal's bindable state: the toolkit generator turns each underscored field into a
 * notifying public property, and the property attributes give symbol, isSelected and data their
 * JSON names.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace AtDataModel
{
    public partial class JournalDescription : ObservableObject
    {
        [ObservableProperty]
        [property: JsonPropertyName("symbol")]
        string _symbol = "";  

        [ObservableProperty]
        string _caption = "";

        [ObservableProperty]
        ObservableCollection<JournalParameterDescription> _parameters = [];

        [ObservableProperty]
        [property: JsonPropertyName("isSelected")]
        private bool _isSelected;

        [ObservableProperty]
        [property: JsonPropertyName("data")]
        ObservableCollection<JournalRecord> _data = [];
        /// <summary>
        /// Required and init-only, so every construction must set it, and it raises no change
        /// notification.
        /// </summary>
        public required string[] Versions { get; init; }
    }
}
