/*
 * Base for communication channels. Subclasses supply connect, disconnect and offset-based reads
 * and writes, and the class layers whole-buffer and timeout overloads over them. Connection-state
 * changes go through the main-thread dispatcher from the runtime configuration, so
 * GlobalAdminToolsRuntimeContext.Init must run before any state change.
 */
namespace AtDataModel;

public abstract class AtNetCommChannel : NetDirectoryLib, AtLibrary, IListItems<AtNetCommChannel>,
                                        ICoreOperationWithResultValue<List<AtNetCommChannel>>, ICoreOperation,
                                        IListItems<AtNetCommChannel, ChannelIdFilterListCriteria>,
                                        IAdd<AtNetCommChannel, AddAtNetCommChannelRequest>, IAdd<AtNetCommChannel>,
                                        ICoreOperationWithResultValue<AtNetCommChannel>, IUpdate<AtNetCommChannel>,
                                        IClone<AtNetCommChannel>, IDelete<AtNetCommChannel>,
                                        ICoreOperationWithoutResultValue
{
    private ConnectionStates _connectionState = ConnectionStates.Disconnected;

    public ConnectionStates ConnectionState
    {
        get => _connectionState;
        protected set
        {
            // Compared before dispatch; the field, PropertyChanged and ConnectionStateChanged are
            // all updated inside the dispatched callback, on the main-thread dispatcher.
            if (value == _connectionState)
                return;

            GlobalAdminToolsRuntimeContext.GetConfig().MainThreadDispatcher.Invoke(() =>
                {
                    _connectionState = value;
                    OnPropertyChanged(nameof(ConnectionState));
                    ConnectionStateChanged?.Invoke(this);
                }
            );
        }
    }
    /// <summary>
    /// Single delegate, invoked with the channel after each stored state change; null means no
    /// listener.
    /// </summary>
    public Action<AtNetCommChannel>? ConnectionStateChanged = null;

    public abstract void SpecialSettingsSet(CommChanSpecialSettings specSettings);

    public abstract ValueTask<int> ReadAsync(byte[] buffer, int offset, int length, CancellationToken cancellation = default);
    public abstract ValueTask<int> WriteAsync(byte[] buffer, int offset, int length, CancellationToken cancellation = default);

    public abstract ReturnResult Connect();
    public abstract ReturnResult Disconnect();

    public async ValueTask<int> ReadAsync(byte[] buffer, int timeoutMS = Timeout.Infinite)
    {
        // Timeout.Infinite (-1) is the lowest allowed value and means no timeout; -2 or below
        // throws ArgumentOutOfRangeException.
        ArgumentOutOfRangeException.ThrowIfLessThan(timeoutMS, Timeout.Infinite);

        // For timeoutMS 500 the token cancels after 500 ms, 0 gives a token that cancels at once,
        // and -1 gives a source that never cancels on its own.
        using var cts = timeoutMS >= 0
                           ? new CancellationTokenSource(TimeSpan.FromMilliseconds(timeoutMS))
                           : new CancellationTokenSource();

        // Only a cancellation that carries this source's token becomes a TimeoutException; other
        // OperationCanceledExceptions pass through unchanged.
        try
        {
            return await ReadAsync(buffer, cts.Token);
        }
        catch (OperationCanceledException ex) when (ex.CancellationToken == cts.Token)
        {
            throw new TimeoutException("Operation timeout expired");
        }
    }

    /// <summary>
    /// Same timeout handling as the read overload, forwarding to the whole-buffer write.
    /// </summary>
    public async ValueTask<int> WriteAsync(byte[] buffer, int timeoutMS = Timeout.Infinite)
    {
        ArgumentOutOfRangeException.ThrowIfLessThan(timeoutMS, Timeout.Infinite);

        using var cts = timeoutMS >= 0
                           ? new CancellationTokenSource(TimeSpan.FromMilliseconds(timeoutMS))
                           : new CancellationTokenSource();
        try
        {
            return await WriteAsync(buffer, cts.Token);
        }
        catch (OperationCanceledException ex) when (ex.CancellationToken == cts.Token)
        {
            throw new TimeoutException("Operation timeout expired");
        }
    }

    /// <summary>
    /// Whole-buffer overloads pass offset 0 and length buffer.Length to the abstract methods, so
    /// buffer must not be null.
    /// </summary>
    public ValueTask<int> ReadAsync(byte[] buffer, CancellationToken cancellation = default)
    { return ReadAsync(buffer, 0, buffer.Length, cancellation); }

    public ValueTask<int> WriteAsync(byte[] buffer, CancellationToken cancellation = default)
    { return WriteAsync(buffer, 0, buffer.Length, cancellation); }
}
