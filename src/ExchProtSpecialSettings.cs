/*
 * Carries one flag for exchange protocol settings.
 */
namespace AtDataModel;

public class ExchProtSpecialSettings
{
   public bool Use7E1 { get; set; }
}
