/*
 * Holds the settings of a measurement tab: data type, time period, optional From/To range, decimal
 * places, and selectable physical types and tag categories. CopySettingsTo carries the range and
 * the selection flags onto another MeasPageData, matching items by Symbol.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.Json.Serialization;

using CommunityToolkit.Mvvm.ComponentModel;

namespace AtDataModel;



/// <summary>
/// Настройки для вкладки измерений
/// </summary>
public partial class MeasPageData : PageDataBase
{
    /// <summary>
    /// Defaults give empty physical type and tag lists, so the copy loops below do nothing for such
    /// an object.
    /// </summary>
    public MeasPageData() : this("", DateTimePeriodKind.Default, null, 0, Array.Empty<PhysType>(), Array.Empty<TagCategory>())
    {
    }

    public ObservableCollection<MeasurementData> Store { get; set; } = new();

    /// <summary>
    /// Опции для вкладки - Время данных
    /// </summary>
    /// <param name="dataTypeSymbol">Тип данных</param>
    /// <param name="timePeriodKind">Вид интервала по времени</param>
    /// <param name="dateTimePeriodValue">Значение интервала по времени</param>
    /// <param name="fraction">Кол-во знаков после запятой</param>
    /// <param name="physTypes">Физ. типы</param>
    /// <param name="tags">Свойства</param>
    public MeasPageData(string dataTypeSymbol, DateTimePeriodKind timePeriodKind, int? dateTimePeriodValue, byte fraction, PhysType[] physTypes, TagCategory[] tags)
        : base(NodesTypes.MeasData)
    {
        DataType = dataTypeSymbol;
        TimePeriodKind = timePeriodKind;
        DateTimePeriodValue = dateTimePeriodValue;
        Fraction = fraction;
        PhysTypes = physTypes;
        // Tags are copied into a new collection, while the physTypes array is kept as passed.
        TagCategories = [.. tags];
    }


    public string DataType { get; set; }


    public DateTimePeriodKind TimePeriodKind { get; set; }
    public int? DateTimePeriodValue { get; set; }

    /// <summary>
    /// The toolkit generates a From property that raises change notification; JSON names it "from".
    /// </summary>
    [ObservableProperty]
    [property: JsonPropertyName("from")]
    private DateTime? _from;


    [ObservableProperty]
    [property: JsonPropertyName("to")]
    private DateTime? _to;
    public byte Fraction { get; set; }
    public IReadOnlyCollection<TagCategory> TagCategories { get; set; }
    public IReadOnlyCollection<PhysType> PhysTypes { get; set; }

    public override void CopySettingsTo(PageDataBase rec)
    {
        if (rec is not MeasPageData mo)
        {
            // Any other page type is left unchanged.
            return;
        }

        mo.From = From;
        mo.To = To;

        // Loops over the target's items, not the source's: a target type whose Symbol is absent
        // from this object becomes unselected, e.g. target {A, B} and source {A selected} gives A
        // selected, B not.
        foreach (var it in mo.PhysTypes)
        {
            var parent = PhysTypes.FirstOrDefault(x => x.Symbol == it.Symbol);
            it.Selected = parent?.Selected ?? false;
        }

        foreach (var tagCat in mo.TagCategories)
        {
            var parent = TagCategories.FirstOrDefault(x => x.Symbol == tagCat.Symbol);
            if (parent != null)
            {
                foreach (var it in tagCat.Tags)
                {
                    var data = parent.Tags.FirstOrDefault(x => x.Symbol == it.Symbol);
                    it.Selected = data?.Selected ?? false;
                }
            }
            else
            {
                // A category missing from this object has all its tags cleared rather than left as
                // they were.
                foreach (var it in tagCat.Tags)
                {
                    it.Selected = false;
                }
            }
        }
    }
}
