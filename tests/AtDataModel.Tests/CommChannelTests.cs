/*
 * Tests the communication channel base class through PipeChannel, whose written bytes can be read
 * back from the same object. The tests cover state-change notification, reads and writes with an
 * int timeout, and the overloads that use the whole buffer. The last two tests run the same
 * write-then-read and timeout checks against Channel, placed over both ends of a
 * System.IO.Pipelines Pipe.
 */
using System.IO.Pipelines;
using AtDataModel;
using AtDataModel.Tests.Doubles;
using Oblatia.Hes.Exchanger.Core;

namespace AtDataModel.Tests;

public class CommChannelTests
{
    public CommChannelTests() => ImmediateDispatcher.InitRuntime();

    [Fact]
    public void ConnectionState_NotifiesOnChangeOnly()
    {
        var channel = new PipeChannel();
        var calls = new List<ConnectionStates>();
        // ConnectionStateChanged is a single delegate property that receives the channel, so this
        // assignment replaces any earlier handler.
        channel.ConnectionStateChanged = c => calls.Add(c.ConnectionState);

        channel.SetState(ConnectionStates.Connected);
        // Setting the same state again is not reported, so only one call is recorded.
        channel.SetState(ConnectionStates.Connected);

        Assert.Equal(new[] { ConnectionStates.Connected }, calls);
    }

    [Fact]
    public async Task TimedRead_WithNoData_TimesOut()
    {
        var channel = new PipeChannel();

        // Nothing has been written, so no data arrives; once the 50 timeout runs out the call
        // throws TimeoutException.
        await Assert.ThrowsAsync<TimeoutException>(async () => await channel.ReadAsync(new byte[4], 50));
    }

    [Fact]
    public async Task TimedCalls_RefuseTimeoutBelowMinusOne()
    {
        var channel = new PipeChannel();

        // -2 lies below the range that the test name puts at -1 and up, and both timed overloads
        // refuse it with ArgumentOutOfRangeException.
        await Assert.ThrowsAsync<ArgumentOutOfRangeException>(async () => await channel.ReadAsync(new byte[4], -2));
        await Assert.ThrowsAsync<ArgumentOutOfRangeException>(async () => await channel.WriteAsync(new byte[4], -2));
    }

    [Fact]
    public async Task WholeBufferCalls_SendAndFillTheBuffer()
    {
        var channel = new PipeChannel();
        var received = new byte[3];

        // The overloads without offset and length cover the whole buffer: 3 bytes are written,
        // then read into a 3-byte array.
        var written = await channel.WriteAsync(new byte[] { 1, 2, 3 }, 1000);
        var read = await channel.ReadAsync(received, CancellationToken.None);

        Assert.Equal(3, written);
        Assert.Equal(3, read);
        Assert.Equal(new byte[] { 1, 2, 3 }, received);
    }

    [Fact]
    public async Task HesChannel_ReadsBackWhatIsWritten()
    {
        // Writer and reader wrap the two ends of one pipe, so bytes written through one come out
        // of the other.
        var pipe = new Pipe();
        var writer = new Channel(pipe.Writer.AsStream());
        var reader = new Channel(pipe.Reader.AsStream());
        var received = new byte[2];

        await writer.WriteAsync(new byte[] { 7, 9 }, 1000);
        var read = await reader.ReadAsync(received, 1000);

        Assert.Equal(2, read);
        Assert.Equal(new byte[] { 7, 9 }, received);
    }

    [Fact]
    public async Task HesChannel_ReadWithNothingToRead_TimesOut()
    {
        // Nothing is ever written to this pipe, so the read has nothing to return before the
        // timeout.
        var reader = new Channel(new Pipe().Reader.AsStream());

        await Assert.ThrowsAsync<TimeoutException>(async () => await reader.ReadAsync(new byte[2], 50));
    }
}
