/*
 * Represents a special day as a day and month with an optional year, tied to a day profile byte;
 * MakeCopy builds a separate instance by copying public properties through reflection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Reflection;
using System.Text.Json.Serialization;

namespace AtDataModel
{
    public partial class SpecialDays : ObservableObject
    {
        [ObservableProperty]
        [property: JsonPropertyName("number")]
        int _number;

        [ObservableProperty]
        [property: JsonPropertyName("day")]
        int _day;
        [ObservableProperty]
        [property: JsonPropertyName("month")]
        int _month;
        [ObservableProperty]
        [property: JsonPropertyName("year")]
        int? _year;
        [ObservableProperty]
        [property: JsonPropertyName("dayProfile")]
        byte _dayProfile;

        public static SpecialDays MakeCopy(SpecialDays uniqueOriginal)
        {
            SpecialDays copy = new();
            foreach (PropertyInfo property in typeof(SpecialDays).GetProperties())
            {
                // Only properties with both a getter and a setter are copied; get-only ones stay
                // at their defaults.
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(copy, property.GetValue(uniqueOriginal));
                }
            }
            return copy;
        }


    }
}
