/*
 * Runs work on the main thread, with a thread check plus sync and async invoke forms, each
 * optionally returning a value.
 */
namespace AtDataModel
{
    public interface IMainThreadDispatcher
    {
        bool CheckIsMainThread();

        void Invoke(Action action);

        T Invoke<T>(Func<T> action);

        Task InvokeAsync(Func<Task> action);

        Task<T> InvokeAsync<T>(Func<Task<T>> action);
    }
}
