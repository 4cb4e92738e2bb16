/*
 * Adds millisecond-timeout overloads to Channel reads and writes. Each overload builds its own
 * cancellation source, awaits the token-based call, and reports expiry of that source as a
 * TimeoutException.
 */
namespace AtDataModel;

using System;
using System.Threading;
using System.Threading.Tasks;
using Oblatia.Hes.Exchanger.Core;
using Oblatia.Hes.Exchanger.Core.Abstractions;
public static class HesChannelExtensions
{
    public static async ValueTask<int> ReadAsync(this Channel self, byte[] buffer, int timeout = Timeout.Infinite)
    {
        // A negative timeout, such as the default Timeout.Infinite (-1), gets a source with no
        // timer, so the call waits without limit.
        using var cts = timeout >= 0 ? new CancellationTokenSource(TimeSpan.FromMilliseconds(timeout)) : new CancellationTokenSource();

        try
        {
            return await self.ReadAsync(buffer, cts.Token);
        }
        catch (OperationCanceledException e)
        when (e.CancellationToken == cts.Token)
        {
            // The filter converts only cancellation raised by this method's own token; any other
            // OperationCanceledException propagates unchanged.
            throw new TimeoutException("Operation timeout expired");
        }
    }

    public static async ValueTask<int> WriteAsync(this Channel self, byte[] buffer, int timeout = Timeout.Infinite)
    {
        using var cts = timeout >= 0 ? new CancellationTokenSource(TimeSpan.FromMilliseconds(timeout)) : new CancellationTokenSource();

        try
        {
            return await self.WriteAsync(buffer, cts.Token);
        }
        catch (OperationCanceledException e)
        when (e.CancellationToken == cts.Token)
        {
            throw new TimeoutException("Operation timeout expired");
        }
    }
}
