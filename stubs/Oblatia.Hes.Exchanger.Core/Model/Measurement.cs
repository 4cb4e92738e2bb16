// Stand-in for the HES exchanger package, which no registry serves; nothing uses a member of it.
namespace Oblatia.Hes.Exchanger.Core.Model;

public class Measurement
{
}
