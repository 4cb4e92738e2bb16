/*
 * Observable journal models: a record pairs an optional fixation time with a dictionary of
 * RecordValue entries, each a value string with a caption, while JournalRecordParameter holds one
 * symbol/value pair and its display captions.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Text.Json.Serialization;

namespace AtDataModel;

public partial class JournalRecordParameter : ObservableObject
{
  [ObservableProperty]
  [property: JsonPropertyName("symbol")]
  private string _parameterSymbol = "";

  [ObservableProperty]
  [property: JsonPropertyName("value")]
  private string? _parameterValue;

  /// <summary>
  /// Neither caption field has a JSON name attribute, so their serialized names follow the
  /// serializer's naming options.
  /// </summary>
  [ObservableProperty]
  private string _parameterNameCaption = "";

  [ObservableProperty]
  private string _parameterValueCaption = "";
}

public partial class RecordValue : ObservableObject
{
  [ObservableProperty]
  private string _value = "";

  [ObservableProperty]
  private string _caption = "";
}

public partial class JournalRecord : ObservableObject
{
  [ObservableProperty]
  [property: JsonPropertyName("fixed")]
  private DateTimeOffset? _fixed;

  /// <summary>
  /// Строка, это ключ по SE. Значения могут разбираться по полю SalarDataSymbol.Value.Type
  /// </summary>
  [ObservableProperty]
  [property: JsonPropertyName("parameters")]
  private Dictionary<string, RecordValue> _parameters = [];
}
