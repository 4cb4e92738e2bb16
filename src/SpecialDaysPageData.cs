/*
 * Special-days page data holds a passive flag and an observable store of SpecialDays entries, and
 * copying its settings to another page does nothing.
 */
using System.Collections.ObjectModel;

namespace AtDataModel
{
    public class SpecialDaysPageData : PageDataBase
    {
        public bool IsPassive { get; set; }

        public SpecialDaysPageData() : base(NodesTypes.SpecialDays) { }

        public ObservableCollection<SpecialDays> Store { get; set; } = new ObservableCollection<SpecialDays>();

        public override void CopySettingsTo(PageDataBase rec)
        { }
    }
}
