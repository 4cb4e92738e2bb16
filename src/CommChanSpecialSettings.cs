/*
 * Carries one flag that SpecialSettingsSet hands to a channel.
 */
namespace AtDataModel;
public class CommChanSpecialSettings
{
   public bool Use7E1 { get; set; }
}
