// Stand-in for the HES exchanger package, which no registry serves; nothing uses a member of it.
namespace Oblatia.Hes.Exchanger.Core;

public class CeVersion
{
}
