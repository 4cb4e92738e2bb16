/*
 * Observable description of a physical quantity type, identified by a symbol given at
 * construction, with unit, captions and a selection flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Text.Json.Serialization;

namespace AtDataModel;

public partial class PhysType : ObservableObject
{
  public string Symbol { get; set; }

  [ObservableProperty]
  [property: JsonPropertyName("unit")]
  private string? _unit;

  public PhysType() : this("") { }

  [ObservableProperty]
  [property: JsonPropertyName("caption")]
  private string _caption = "";

  [ObservableProperty]
  [property: JsonPropertyName("shortCaption")]
  private string _shortCaption = "";

  [ObservableProperty]
  [property: JsonPropertyName("selected")]
  private bool _selected = false;

  public PhysType(string symbol)
  {
    Symbol = symbol;
  }

  /// <summary>
  /// A single shared instance that MeasurementData uses as its default, so changing its Caption or
  /// Selected shows in every measurement holding it.
  /// </summary>
  public static PhysType Empty { get; } = new(string.Empty);
}
