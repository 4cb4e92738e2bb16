/*
 * Async operation shapes that receive a progress callback and an optional token; the generic form
 * also yields a result.
 */
namespace AtDataModel.Contracts
{
    public delegate Task LongRunningOperationDelegate(UpdateProgressDelegate updateProgressDelegate, CancellationToken cancellationToken = default);

    public delegate Task<T> LongRunningOperationDelegate<T>(UpdateProgressDelegate updateProgressDelegate, CancellationToken cancellationToken = default);
}
