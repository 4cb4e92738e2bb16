/*
 * Tariff-scheduler page data holding a passive flag and a schedule store; the parameterless
 * constructor creates a non-passive page, and CopySettingsTo copies nothing.
 */
namespace AtDataModel
{
    public class TariffSchedulerPageData : PageDataBase
    {
        public bool IsPassive { get; set; }
        public TariffSchedulerPageData() : this(false) { }
        public TariffSchedulerData Store { get; set; } = new TariffSchedulerData();

        public TariffSchedulerPageData(bool isPassive) : base(NodesTypes.TariffScheduler)
        {
            IsPassive = isPassive;
        }

        public override void CopySettingsTo(PageDataBase rec)
        {
        }
    }
}
