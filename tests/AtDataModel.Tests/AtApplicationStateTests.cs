/*
 * Tests that the application state reports its changes to the event hub it is given.
 * Selected-device and culture changes each emit an event, and Apply copies the values of another
 * state. RecordingHub keeps every emitted event so the tests can count and inspect them. The
 * constructor initialises the runtime again before each test, because xUnit creates a new instance
 * of the class for every test.
 */
using System.Globalization;
using AtDataModel;
using AtDataModel.Events;
using AtDataModel.Tests.Doubles;

namespace AtDataModel.Tests;

public class AtApplicationStateTests
{
    public AtApplicationStateTests() => ImmediateDispatcher.InitRuntime();

    [Fact]
    public void SelectedDevice_EmitsOldAndNew_OnlyOnChange()
    {
        var hub = new RecordingHub();
        var state = new AtApplicationState(hub);
        var first = new AtNetDevice(new TestLibraryDevice("A"));
        var second = new AtNetDevice(new TestLibraryDevice("B"));
        // This first assignment emits as well, which is why two events are expected below.
        state.SelectedDevice = first;

        state.SelectedDevice = second;
        // Assigning the same device a second time emits nothing.
        state.SelectedDevice = second;

        Assert.Equal(2, hub.Events.Count);
        // Index 1 is the event from the change from first to second.
        var changed = Assert.IsType<SelectedDeviceChangedEvent>(hub.Events[1]);
        Assert.Same(first, changed.OldValue);
        Assert.Same(second, changed.NewValue);
    }

    [Fact]
    public void CultureInfo_SetsUiCultureAndEmits()
    {
        var hub = new RecordingHub();
        var state = new AtApplicationState(hub);
        var culture = new CultureInfo("fr-FR");

        // Besides emitting, the setter changes the UI culture of the current thread.
        state.CultureInfo = culture;

        Assert.Equal(culture, Thread.CurrentThread.CurrentUICulture);
        var changed = Assert.IsType<CultureChangedEvent>(Assert.Single(hub.Events));
        Assert.Same(culture, changed.Culture);
    }

    [Fact]
    public void Apply_CopiesStateMadeWithoutHub()
    {
        var hub = new RecordingHub();
        var state = new AtApplicationState(hub);
        var device = new AtNetDevice(new TestLibraryDevice("A"));
        // Built without a hub; its changes are observed through PropertyChanged instead.
        var other = new AtApplicationState { TabKind = AtTabKind.Net };
        var notices = new List<string?>();
        other.PropertyChanged += (_, e) => notices.Add(e.PropertyName);
        other.SelectedDevice = device;
        other.CultureInfo = new CultureInfo("en-US");

        state.Apply(other);

        // TabKind is set in the initializer before the handler is attached, so only the two later
        // setters are recorded.
        Assert.Equal([nameof(AtApplicationState.SelectedDevice), nameof(AtApplicationState.CultureInfo)], notices);
        Assert.Equal(AtTabKind.Net, state.TabKind);
        Assert.Same(device, state.SelectedDevice);
        Assert.Equal("en-US", state.CultureInfo!.Name);
        // Apply reports what it copies through state's own hub, and the test expects two events.
        Assert.Equal(2, hub.Events.Count);
    }
}
