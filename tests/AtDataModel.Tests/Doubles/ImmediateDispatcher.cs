using AtDataModel;

namespace AtDataModel.Tests.Doubles;

/// <summary>
/// The main-thread dispatcher a caller hands in: runs each action at once on the calling thread.
/// </summary>
public class ImmediateDispatcher : IMainThreadDispatcher
{
    public static void InitRuntime()
    {
        GlobalAdminToolsRuntimeContext.Init(new AdminToolsRuntimeConfig { MainThreadDispatcher = new ImmediateDispatcher() }, isTestEnv: true);
    }

    public bool CheckIsMainThread() => true;

    public void Invoke(Action action) => action();

    public T Invoke<T>(Func<T> action) => action();

    public Task InvokeAsync(Func<Task> action) => action();

    public Task<T> InvokeAsync<T>(Func<Task<T>> action) => action();
}
