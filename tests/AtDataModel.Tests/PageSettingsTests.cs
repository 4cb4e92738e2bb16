/*
 * Checks that copying settings from one page to another carries over the chosen read strategy, the
 * settings for that strategy only, the period and the selection flags. Selection is matched by
 * symbol rather than by list position. The tests also check that strategy settings of a different
 * kind are ignored, and that SpecialDays.MakeCopy produces an independent copy.
 */
using AtDataModel;

namespace AtDataModel.Tests;

public class PageSettingsTests
{
    /// <summary>
    /// Builds a journal with no versions that is unselected unless told otherwise.
    /// </summary>
    private static JournalDescription Journal(string symbol, bool selected = false)
        => new() { Symbol = symbol, IsSelected = selected, Versions = [] };

    [Fact]
    public void JournalPage_CopiesStrategySettingsAndSelection()
    {
        var source = new JournalPageData { ReadDataStrategy = ReadDataStrategy.Depth, Journals = { Journal("A", true), Journal("B") } };
        var depth = (ReadDataStrategySettingDepth)source.ReadSettings[ReadDataStrategy.Depth];
        depth.Depth = 3;
        depth.SelectedPeriodType = DateTimePeriodKind.Months;
        ((ReadDataStrategySettingInterval)source.ReadSettings[ReadDataStrategy.Interval]).From = new DateTime(2020, 1, 1);
        // The target lists the same symbols in reverse order with the opposite selection, so a
        // copy by position would give a different result from a copy by symbol.
        var target = new JournalPageData { Journals = { Journal("B", true), Journal("A") } };
        // Captures the target's own interval start before the copy, so the assertion below can
        // show that only the chosen Depth strategy's settings were copied.
        var targetFrom = ((ReadDataStrategySettingInterval)target.ReadSettings[ReadDataStrategy.Interval]).From;

        source.CopySettingsTo(target);

        Assert.Equal(ReadDataStrategy.Depth, target.ReadDataStrategy);
        var copied = (ReadDataStrategySettingDepth)target.ReadSettings[ReadDataStrategy.Depth];
        Assert.Equal((3u, DateTimePeriodKind.Months), (copied.Depth, copied.SelectedPeriodType));
        Assert.Equal(targetFrom, ((ReadDataStrategySettingInterval)target.ReadSettings[ReadDataStrategy.Interval]).From);
        // Matched by symbol: B takes false and A takes true from the source, giving {false, true}
        // in the target's B, A order.
        Assert.Equal(new[] { false, true }, target.Journals.Select(j => j.IsSelected));
    }

    [Fact]
    public void JournalPage_FreshPageCopiesWithoutSettingsOfItsStrategy()
    {
        var source = new JournalPageData { Journals = { Journal("A", true) } };
        // The source never sets a strategy, yet the copy still overwrites the target's All with
        // none.
        var target = new JournalPageData { ReadDataStrategy = ReadDataStrategy.All, Journals = { Journal("A") } };

        source.CopySettingsTo(target);

        Assert.Equal(ReadDataStrategy.none, target.ReadDataStrategy);
        Assert.True(target.Journals[0].IsSelected);
    }

    [Fact]
    public void MeasPage_CopiesPeriodAndSelectionBySymbol()
    {
        var from = new DateTime(2024, 1, 1);
        var source = new MeasPageData("", DateTimePeriodKind.Days, 1, 0,
            [new PhysType("P") { Selected = true }],
            [new TagCategory("C") { Tags = { new DataTag("T") { Selected = true } } }])
        { From = from, To = from.AddDays(1) };
        var target = new MeasPageData("", DateTimePeriodKind.Days, 1, 0,
            [new PhysType("P"), new PhysType("Q") { Selected = true }],
            [new TagCategory("C") { Tags = { new DataTag("T"), new DataTag("U") { Selected = true } } },
             new TagCategory("D") { Tags = { new DataTag("T") { Selected = true } } }]);

        source.CopySettingsTo(target);

        Assert.Equal((from, from.AddDays(1)), (target.From, target.To));
        // Q has no counterpart in the source, so its selection is cleared rather than kept.
        Assert.Equal(new[] { true, false }, target.PhysTypes.Select(p => p.Selected));
        // Tags are matched within their category: C/T becomes true, C/U is cleared, and D/T is
        // cleared even though it shares the tag name T.
        Assert.Equal(new[] { true, false, false }, target.TagCategories.SelectMany(c => c.Tags).Select(t => t.Selected));
    }

    [Fact]
    public void StrategySettings_IgnoreAnotherKind()
    {
        var depth = new ReadDataStrategySettingDepth([DateTimePeriodKind.Days]) { Depth = 4 };
        var interval = new ReadDataStrategySettingInterval { From = new DateTime(2024, 1, 1) };

        // Each call passes a setting of the other kind, and the assertions show that both values
        // are left unchanged.
        depth.CopyFrom(interval);
        interval.CopyFrom(depth);

        Assert.Equal(4u, depth.Depth);
        Assert.Equal(new DateTime(2024, 1, 1), interval.From);
    }

    [Fact]
    public void SpecialDays_MakeCopyCopiesEveryValue()
    {
        var day = new SpecialDays { Number = 1, Day = 8, Month = 3, Year = 2025, DayProfile = 2 };

        var copy = SpecialDays.MakeCopy(day);

        Assert.NotSame(day, copy);
        Assert.Equal((1, 8, 3, (int?)2025, (byte)2), (copy.Number, copy.Day, copy.Month, copy.Year, copy.DayProfile));
    }
}
