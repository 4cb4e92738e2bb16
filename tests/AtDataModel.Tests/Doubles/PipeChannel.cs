/*
 * Backs an AtNetCommChannel with a single in-memory Pipe, so bytes written can be read back from
 * the same object. Connect, Disconnect and the settings call do nothing but report success.
 */
using System.IO.Pipelines;
using AtDataModel;

namespace AtDataModel.Tests.Doubles;

/// <summary>
/// A communication channel a caller hands in: what it writes can be read back from it.
/// </summary>
public class PipeChannel : AtNetCommChannel
{
    private readonly Pipe _pipe = new();

    /// <summary>
    /// Exposes the ConnectionState setter so tests can trigger change notifications.
    /// </summary>
    public void SetState(ConnectionStates state) => ConnectionState = state;

    public override void SpecialSettingsSet(CommChanSpecialSettings specSettings) { }

    /// <summary>
    /// Wraps the pipe reader as a stream on each call; the read waits until written bytes are there
    /// or the token is cancelled.
    /// </summary>
    public override ValueTask<int> ReadAsync(byte[] buffer, int offset, int length, CancellationToken cancellation = default)
        => _pipe.Reader.AsStream().ReadAsync(buffer.AsMemory(offset, length), cancellation);

    public override async ValueTask<int> WriteAsync(byte[] buffer, int offset, int length, CancellationToken cancellation = default)
    {
        // PipeWriter.WriteAsync also flushes, so the bytes are readable as soon as this completes.
        await _pipe.Writer.WriteAsync(buffer.AsMemory(offset, length), cancellation);
        // Reports the requested length as written.
        return length;
    }

    public override ReturnResult Connect() => ReturnResult.OK;

    public override ReturnResult Disconnect() => ReturnResult.OK;
}
