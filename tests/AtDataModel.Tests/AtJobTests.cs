/*
 * Tests the lifecycle of an AtJob. A body that returns ends the job as Complete. A body that
 * throws ends it as Error with the exception kept. CancelCommand ends it as Cancelled. Progress is
 * clamped to the range 0 to 100, and every status has a display caption read through reflection.
 * Each job is disposed by its using declaration.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using AtDataModel;
using AtDataModel.Tests.Doubles;

namespace AtDataModel.Tests;

public class AtJobTests
{
    public AtJobTests() => ImmediateDispatcher.InitRuntime();

    [Fact]
    public async Task Execute_CompletingJob_EndsComplete()
    {
        var ran = false;
        // The name delegate is evaluated to give job.Name "Read meter".
        using var job = new AtJob(() => "Read meter", _ => { ran = true; return Task.CompletedTask; });

        await job.Execute();

        Assert.True(ran);
        Assert.Equal("Read meter", job.Name);
        Assert.Equal(AtJobStatus.Complete, job.Status);
        // Progress reaches 100 on completion even though the body never sets it.
        Assert.Equal(100, job.Progress);
        Assert.NotNull(job.Start);
        Assert.NotNull(job.Complete);
        Assert.Null(job.Exception);
    }

    [Fact]
    public async Task Execute_ThrowingJob_EndsErrorWithException()
    {
        var error = new InvalidOperationException("no answer");
        // Execute does not rethrow: the awaited call below returns normally and the exception is
        // stored in Exception.
        using var job = new AtJob(() => "job", _ => throw error);

        await job.Execute();

        Assert.Equal(AtJobStatus.Error, job.Status);
        Assert.Same(error, job.Exception);
        // Progress is set to 100 on failure too.
        Assert.Equal(100, job.Progress);
    }

    [Fact]
    public async Task CancelCommand_EndsCancelled()
    {
        var started = new TaskCompletionSource();
        using var job = new AtJob(() => "job", async token =>
        {
            // Signals that the body is running, so the cancel below is issued only after the job
            // has started.
            started.SetResult();
            // Waits until the job's token is cancelled; the test expects the resulting
            // cancellation to end as Cancelled, not Error.
            await Task.Delay(Timeout.Infinite, token);
        });

        // Not awaited yet: the body is suspended in the delay, so Execute returns a task that is
        // still pending.
        var running = job.Execute();
        await started.Task;
        job.CancelCommand.Execute(null);
        await running;

        Assert.Equal(AtJobStatus.Cancelled, job.Status);
        Assert.Null(job.Exception);
    }

    [Theory]
    [InlineData(150, 100)]
    [InlineData(-5, 0)]
    public void Progress_IsClamped(int value, int expected)
    {
        using var job = new AtJob(() => "job", _ => Task.CompletedTask);

        job.Progress = value;

        Assert.Equal(expected, job.Progress);
    }

    [Theory]
    [InlineData(AtJobStatus.none, "None")]
    [InlineData(AtJobStatus.Scheduled, "Scheduled")]
    [InlineData(AtJobStatus.Running, "Running")]
    [InlineData(AtJobStatus.Complete, "Complete")]
    [InlineData(AtJobStatus.Cancelled, "Cancelled")]
    [InlineData(AtJobStatus.Error, "Error")]
    public void Status_HasCaptionFromResources(AtJobStatus status, string caption)
    {
        var display = typeof(AtJobStatus).GetField(status.ToString())!.GetCustomAttribute<DisplayAttribute>()!;

        Assert.Equal(caption, display.GetName());
    }
}
