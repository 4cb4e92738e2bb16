/*
 * Describes one journal parameter: its symbol, caption, applicable versions and an optional
 * value-to-text converter.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Text.Json.Serialization;

namespace AtDataModel;

public partial class JournalParameterDescription : ObservableObject
{
  [ObservableProperty]
  [property: JsonPropertyName("symbol")]
  private string _symbol = "";

  [ObservableProperty]
  private string _caption = "";

  public required string[] Versions { get; init; }

  /// <summary>
  /// Public field, so System.Text.Json skips it unless fields are included.
  /// </summary>
  public Func<string, string>? ValueConverter;
}
