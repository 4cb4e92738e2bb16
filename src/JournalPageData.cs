/*
 * Holds the settings of an event-log page: which read strategy is active, a settings object for
 * each of the All, Depth and Interval strategies, and an observable list of journals with
 * selection flags. The constructor builds the strategy settings with defaults and an empty journal
 * list. CopySettingsTo carries the active strategy, its settings and the journal selections over
 * to another page, matching journals by Symbol.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AtDataModel
{
    public partial class JournalPageData : PageDataBase
    {
        [ObservableProperty]              
        [property: JsonPropertyName("readStrategy")]
        private ReadDataStrategy _readDataStrategy;

        /// <summary>
        /// The dictionary reference is fixed at construction, so copying updates the existing
        /// settings objects in place through CopyFrom rather than replacing them.
        /// </summary>
        public readonly IReadOnlyDictionary<ReadDataStrategy, ReadDataStrategySettingsBase> ReadSettings;
       
        [ObservableProperty]
        [property: JsonPropertyName("journals")]
        private ObservableCollection<JournalDescription> _journals;

        public JournalPageData() : base(NodesTypes.EventLogs)
        {
            // Interval defaults are taken when the page is built: at 14:30 on the 10th, From is
            // 00:00 on the 3rd and To is 14:30 on the 10th.
            ReadSettings = new Dictionary<ReadDataStrategy, ReadDataStrategySettingsBase>(){
                { ReadDataStrategy.All, new ReadDataStrategySettingAll() },
                { ReadDataStrategy.Depth, new ReadDataStrategySettingDepth(
                    new [] {DateTimePeriodKind.Minutes, DateTimePeriodKind.Hours, DateTimePeriodKind.Days,  DateTimePeriodKind.Months, DateTimePeriodKind.Years})
                    { SelectedPeriodType = DateTimePeriodKind.Days, Depth = 7 } },
                { ReadDataStrategy.Interval , new ReadDataStrategySettingInterval()
                    { From = DateTime.Now.Date.AddDays(-7), To = DateTime.Now } }
            };

            _journals = new ObservableCollection<JournalDescription>();
        }
        public override void CopySettingsTo(PageDataBase rec)
        {
            // A target of any other page type is left untouched.
            if (rec is JournalPageData jr)
            {
                jr.ReadDataStrategy = this.ReadDataStrategy;
                // Only the active strategy's settings are copied, and only where ReadSettings
                // holds that strategy (All, Depth and Interval; every page holds the same ones);
                // the target's other strategies keep their values.
                if (this.ReadSettings.TryGetValue(this.ReadDataStrategy, out var settings))
                    jr.ReadSettings[this.ReadDataStrategy].CopyFrom(settings);
                // Source journals missing from the target are skipped, and target journals missing
                // from the source keep their selection; among duplicate Symbols only the first
                // match is updated.
                foreach(var journal in Journals)
                {
                    var fnd = jr.Journals.FirstOrDefault(x => x.Symbol == journal.Symbol);
                    if (fnd is not null)
                        fnd.IsSelected = journal.IsSelected;
                }
            }
        }
    }
}
