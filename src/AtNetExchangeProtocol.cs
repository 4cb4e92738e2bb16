using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Oblatia.Hes.Exchanger.Core;

namespace AtDataModel
{
    ///<summary> Обобщённый класс сетевого протокола обмена </summary>
    /// <remarks> Все классы протоколов обмена должны наследоваться от него.<br/>
    /// Экземпляры классов протоколов создаются на основе конкретного сетевого протокола 
    /// и используется для создания Каналов обмена </remarks>
    public abstract class AtNetExchangeProtocol : NetDirectoryLib, AtLibrary,
        IListItems<AtNetExchangeProtocol, ProtocolIdFilterListCriteria>,
        IAdd<AtNetExchangeProtocol, AddAtNetExchangeProtocolRequest>,
        IUpdate<AtNetExchangeProtocol>, IClone<AtNetExchangeProtocol>, IDelete<AtNetExchangeProtocol>
    {
        public virtual void SpecialSettingsGet(ExchProtSpecialSettings specSettings) { }
        protected AtNetExchangeProtocol() : base() { }
    }
}
