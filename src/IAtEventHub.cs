/*
 * Typed publish/subscribe contract: handlers subscribe per IAtEvent type and receive events that
 * are emitted with a sender.
 */
namespace AtDataModel;

public interface IAtEventHub
{
    IDisposable Subscribe<T>(EventHandler<T> eventHandler) where T : IAtEvent;

    void Emit<T>(object sender, T @event) where T : IAtEvent;
}
