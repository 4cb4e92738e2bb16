/*
 * Tests that data classes round-trip through System.Text.Json under their JSON property names.
 * RoundTrip serialises a value once and returns both the parsed JSON object and the value
 * deserialised from the same text. The tests cover measurement data, a journal and a tariff
 * scheduler. They also expect a journal without versions to be refused.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using AtDataModel;

namespace AtDataModel.Tests;

public class JsonTests
{
    private static (JsonObject Json, T Back) RoundTrip<T>(T value)
    {
        var text = JsonSerializer.Serialize(value);
        // Parsing and deserialising the same text means the name checks and the value checks see
        // identical output.
        return (JsonNode.Parse(text)!.AsObject(), JsonSerializer.Deserialize<T>(text)!);
    }

    [Fact]
    public void MeasurementData_KeepsValuesUnderJsonNames()
    {
        var fixDt = new DateTimeOffset(2024, 5, 1, 12, 0, 0, TimeSpan.FromHours(3));
        var data = new MeasurementData
        {
            PhysType = new PhysType("A+") { Unit = "kWh" },
            FixDt = fixDt,
            Tags = { ["ok"] = new DataTag("ok") { Selected = true } },
            Status = MeasurementStatus.VS_DATAOK_TIMEOK,
            Value = 12.5,
        };

        var (json, back) = RoundTrip(data);

        // Compares exact key order, so adding a serialised property to MeasurementData changes the
        // expected list.
        Assert.Equal(new[] { "physType", "fixDt", "tags", "status", "value" }, json.Select(p => p.Key));
        Assert.Equal(("A+", "kWh"), (back.PhysType.Symbol, back.PhysType.Unit));
        Assert.Equal(fixDt, back.FixDt);
        Assert.True(back.Tags["ok"].Selected);
        Assert.Equal((MeasurementStatus.VS_DATAOK_TIMEOK, 12.5), (back.Status, back.Value));
    }

    [Fact]
    public void Journal_KeepsValuesUnderJsonNames()
    {
        var journal = new JournalDescription
        {
            Symbol = "J1",
            IsSelected = true,
            Versions = ["1.0"],
            Data = { new JournalRecord { Fixed = DateTimeOffset.UnixEpoch, Parameters = { ["p"] = new RecordValue { Value = "on" } } } },
        };

        var (json, back) = RoundTrip(journal);

        Assert.Equal("J1", (string?)json["symbol"]);
        // Only checks that the nested fixed key exists, not how its value is written.
        Assert.NotNull(json["data"]![0]!["fixed"]);
        Assert.Equal(("J1", true, "1.0"), (back.Symbol, back.IsSelected, back.Versions[0]));
        Assert.Equal(DateTimeOffset.UnixEpoch, back.Data[0].Fixed);
        Assert.Equal("on", back.Data[0].Parameters["p"].Value);
    }

    [Fact]
    public void Journal_WithoutVersions_IsRefused()
    {
        // The JSON lacks versions, and deserialisation throws JsonException.
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<JournalDescription>("""{"symbol":"J1"}"""));
    }

    [Fact]
    public void TariffScheduler_KeepsProfilesUnderJsonNames()
    {
        var data = new TariffSchedulerData
        {
            DataActivate = new DateOnly(2025, 1, 1),
            DayProfilesData = { new DayProfilesData { DayId = 1, DayProfiles = { [TimeSpan.FromHours(7)] = "T1" } } },
            WeekProfilesData = { new WeekProfilesData { Name = "W", WeekProfiles = { [DayOfWeek.Monday] = 1 } } },
            SeasonProfilesData = { new SeasonProfilesData { Name = "S", StartDateTime = new DateOnly(2025, 3, 1), WeekName = "W" } },
        };

        var (json, back) = RoundTrip(data);

        // The top-level DayProfilesData key keeps its Pascal case while the nested dayProfiles is
        // camel-cased; the TimeSpan key of 7 hours is written as "07:00:00".
        Assert.Equal("T1", (string?)json["DayProfilesData"]![0]!["dayProfiles"]!["07:00:00"]);
        Assert.Equal(new DateOnly(2025, 1, 1), back.DataActivate);
        Assert.Equal("T1", back.DayProfilesData[0].DayProfiles[TimeSpan.FromHours(7)]);
        // The DayOfWeek dictionary key round-trips back to Monday.
        Assert.Equal(1, back.WeekProfilesData[0].WeekProfiles[DayOfWeek.Monday]);
        Assert.Equal(("S", new DateOnly(2025, 3, 1), "W"), (back.SeasonProfilesData[0].Name, back.SeasonProfilesData[0].StartDateTime, back.SeasonProfilesData[0].WeekName));
    }
}
