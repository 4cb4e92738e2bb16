using AtDataModel;

namespace AtDataModel.Tests.Doubles;

/// <summary>
/// The event hub a caller hands in, keeping every emitted event.
/// </summary>
public class RecordingHub : IAtEventHub
{
    public List<IAtEvent> Events { get; } = new();

    public IDisposable Subscribe<T>(EventHandler<T> eventHandler) where T : IAtEvent => throw new NotSupportedException();

    public void Emit<T>(object sender, T @event) where T : IAtEvent => Events.Add(@event);
}
