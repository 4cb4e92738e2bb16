// Stand-in for the HES exchanger package, which no registry serves: a channel over a stream.
namespace Oblatia.Hes.Exchanger.Core;

/// <summary>
/// Reads and writes pass through to the stream given to the constructor, with the caller's token.
/// </summary>
public class Channel
{
    private readonly Stream _stream;

    public Channel(Stream stream)
    {
        _stream = stream;
    }

    public ValueTask<int> ReadAsync(byte[] buffer, CancellationToken cancellationToken)
    {
        return _stream.ReadAsync(buffer, cancellationToken);
    }

    /// <summary>
    /// Returns the number of bytes written, the whole buffer.
    /// </summary>
    public async ValueTask<int> WriteAsync(byte[] buffer, CancellationToken cancellationToken)
    {
        await _stream.WriteAsync(buffer, cancellationToken);
        await _stream.FlushAsync(cancellationToken);
        return buffer.Length;
    }
}
