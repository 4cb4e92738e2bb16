/*
 * Names each instance by a new GUID; Callback is volatile.
 */
namespace AtDataModel;

public class ExchangeCallback
{
   public          string       Name     = Guid.NewGuid().ToString();
   public volatile Action?      Callback = null;
}
