/*
 * Observable tag models: a DataTag is a symbol with a caption and a selection flag, and a
 * TagCategory groups DataTag items under its own symbol.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;
using System.Text.Json.Serialization;

namespace AtDataModel;

public partial class DataTag : ObservableObject
{
  /// <summary>
  /// Plain property with no change notification and no JSON name attribute, unlike Caption and
  /// Selected.
  /// </summary>
  public string Symbol { get; set; }

  public DataTag() : this("") { }

  [ObservableProperty]
  [property: JsonPropertyName("caption")]
  private string _caption = "";

  [ObservableProperty]
  [property: JsonPropertyName("selected")]
  private bool _selected = false;

  public DataTag(string symbol)
  {
    Symbol = symbol;
  }
}

public partial class TagCategory : ObservableObject
{
  [JsonPropertyName("symbol")]
  public string Symbol { get; set; }
  
  public TagCategory() : this("") { }

  [ObservableProperty]
  [property: JsonPropertyName("caption")]
  private string _caption = "";

  /// <summary>
  /// Adding or removing tags notifies through the collection, but assigning a new collection raises
  /// no change notification.
  /// </summary>
  public ObservableCollection<DataTag> Tags { get; set; } = [];

  public TagCategory(string symbol)
  {
    Symbol = symbol;
  }
}
