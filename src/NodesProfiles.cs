/*
 * Observable models for a tariff schedule: an optional activation date plus collections of day,
 * week and season profiles, each property serialized under the JSON name in its attribute. The
 * properties raise change notifications when they are reassigned, but the collections inside are
 * plain dictionaries, so adding or changing their entries does not notify. A season names its week
 * profile by a string, and a week maps each weekday to an integer.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.Json.Serialization;

namespace AtDataModel
{
    public partial class TariffSchedulerData : ObservableObject
    {
        [ObservableProperty]
        [property: JsonPropertyName("DataActivate")]
        private DateOnly? _dataActivate;

        [ObservableProperty]
        [property: JsonPropertyName("DayProfilesData")]
        private ObservableCollection<DayProfilesData> _dayProfilesData = new ObservableCollection<DayProfilesData>();

        [ObservableProperty]
        [property: JsonPropertyName("WeekProfilesData")]
        private ObservableCollection<WeekProfilesData> _weekProfilesData = new ObservableCollection<WeekProfilesData>();

        [ObservableProperty]
        [property: JsonPropertyName("SeasonProfilesData")]
        private ObservableCollection<SeasonProfilesData> _seasonProfilesData = new ObservableCollection<SeasonProfilesData>();


    }

    public partial class DayProfilesData : ObservableObject
    {
        [ObservableProperty]
        [property: JsonPropertyName("dayId")]
        private Byte _dayId;
        [ObservableProperty]
        [property: JsonPropertyName("dayProfiles")]
        private Dictionary<TimeSpan, string> _dayProfiles = new Dictionary<TimeSpan, string>();
    }

    public partial class WeekProfilesData : ObservableObject
    {
        [ObservableProperty]
        [property: JsonPropertyName("name")]
        private string _name = string.Empty;
        [ObservableProperty]
        [property: JsonPropertyName("weekProfiles")]
        private Dictionary<DayOfWeek, int> _weekProfiles = new Dictionary<DayOfWeek, int>();
    }

    public partial class SeasonProfilesData:ObservableObject
    {
        [ObservableProperty]
        [property: JsonPropertyName("name")]
        private string _name =string.Empty;
        [ObservableProperty]
        [property: JsonPropertyName("startDateTime")]
        private DateOnly _startDateTime;
        [ObservableProperty]
        [property: JsonPropertyName("weekName")]
        private string _weekName = string.Empty;
    }



}
