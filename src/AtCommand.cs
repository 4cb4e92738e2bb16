/*
 * Describes a UI command with observable display attributes. The toolkit generator turns each
 * [ObservableProperty] field into a notifying property, which the constructor uses to set an empty
 * description and black-on-white colors.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AtDataModel;

public partial class AtCommand : ObservableObject
{
   private string _uniqueName;

   /// <summary>
   /// UniqueName and Type are fixed here; only the generated properties change later.
   /// </summary>
   public AtCommand(string uniqueName, AtCommandType type = AtCommandType.Default)
   {
      _uniqueName = uniqueName;
      Type = type;

      Description     = "";
      BackgroundColor = "white";
      ForegroundColor = "black";
   }

   public string UniqueName => _uniqueName;
      
   public readonly AtCommandType     Type;
      
   [ObservableProperty] private bool _canExecute;
   [ObservableProperty] public  string _caption;                // caption of command (from AtX)
   [ObservableProperty] private string _Description;            // hint of command (from AtX)
   [ObservableProperty] private byte[] _commandIcon;
   [ObservableProperty] private AtCommandState _state;
   [ObservableProperty] private string _BackgroundColor;
   [ObservableProperty] private string _ForegroundColor;
}
