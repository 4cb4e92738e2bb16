namespace AtDataModel.Example;

/// <summary>
/// The caller's main-thread dispatcher: a console program has one thread, so each action runs at
/// once on the calling thread.
/// </summary>
public class ImmediateDispatcher : IMainThreadDispatcher
{
    public bool CheckIsMainThread() => true;

    public void Invoke(Action action) => action();

    public T Invoke<T>(Func<T> action) => action();

    public Task InvokeAsync(Func<Task> action) => action();

    public Task<T> InvokeAsync<T>(Func<Task<T>> action) => action();
}
