/*
 * Wraps an async delegate as a cancellable job whose status, timing, name and progress are
 * observable properties for binding. Execute runs the delegate with a token from the job's own
 * cancellation source, sets Status to Running and then Complete, Cancelled or Error, and finally
 * stamps Complete and sets Progress to 100. Every write goes through the configured main-thread
 * dispatcher. Call Cancel before Dispose, because a disposed source throws on Cancel.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace AtDataModel
{
    public partial class AtJob : ObservableObject, IDisposable
    {
        [ObservableProperty]
        private AtJobStatus _status;
        [ObservableProperty]
        private Exception? _exception;
        [ObservableProperty]
        private DateTime? _start;
        [ObservableProperty]
        private DateTime? _complete;

        [ObservableProperty]
        private string _name;
        [ObservableProperty]
        private string _description;
        /// <summary>
        /// Backing field for Progress; only the property setter clamps the value and raises change
        /// notification.
        /// </summary>
        public int _progress;

        private Func<CancellationToken, Task> _job;
        private Func<string> _nameProvider;
        /// <summary>
        /// A cancelled source cannot be reset, so after Cancel any later Execute gets an
        /// already-cancelled token.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new();

        public AtJobMetadata? Meta { get; init; } = null;

        public AtJob(Func<string> nameProvider, Func<CancellationToken, Task> job)
        {
            _job = job;
            _nameProvider = nameProvider;

            UpdateName();
        }

        public async Task Execute()
        {
            var cancellationToken = _cancellationTokenSource.Token;

            try
            {
                MainThread(() =>
                {
                    Status = AtJobStatus.Running;
                    Start = DateTime.Now;
                });
                // Cancellation reaches the Cancelled branch only if the delegate observes the
                // token and throws OperationCanceledException.
                await _job.Invoke(cancellationToken);
                MainThread(() =>
                {
                    Status = AtJobStatus.Complete;
                });
            }
            catch (OperationCanceledException)
            {
                MainThread(() =>
                {
                    Status = AtJobStatus.Cancelled;
                });
            }
            catch (Exception ex)
            {
                MainThread(() =>
                {
                    Status = AtJobStatus.Error;
                    Exception = ex;
                });
            }
            finally
            {
                // Runs after success, cancellation and error alike, so Progress ends at 100
                // whatever the outcome.
                MainThread(() =>
                {
                    Complete = DateTime.Now;
                    Progress = 100;
                });
            }
        }

        public int Progress
        {
            get
            {
                return _progress;
            }
            set
            {
                MainThread(() =>
                {
                    // Clamps to the 0–100 range: for example, 150 is stored as 100 and -5 as 0.
                    if (value > 100)
                    {
                        value = 100;
                    }
                    if (value < 0)
                    {
                        value = 0;
                    }

                    _progress = value;
                    OnPropertyChanged(nameof(Progress));
                });
            }
        }

        public void UpdateName()
        {
            MainThread(() =>
            {
                // Re-reads the name from the provider each call, so callers invoke this when the
                // source of the name changes.
                Name = _nameProvider.Invoke();
            });
        }

        [RelayCommand]
        public void Cancel()
        {
            _cancellationTokenSource.Cancel();
        }

        public void Dispose()
        {
            _cancellationTokenSource.Dispose();
        }

        private void MainThread(Action action)
        {
            GlobalAdminToolsRuntimeContext.GetConfig().MainThreadDispatcher.Invoke(action);
        }
    }
}
