/*
 * Turns the master's ShouldRun flag into a cancellation token by polling it on a timer.
 */
using System;
using System.Threading;

namespace GalveVio
{
    public class ShutdownMonitor : IShutdownMonitor, IDisposable
    {
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly Timer _timer;

        public ShutdownMonitor(IMasterServices requestedWorkerStatus)
        {
            var isBusy = false;
            // The first poll runs at once and the rest every 300 ms. When ShouldRun is false the
            // source is cancelled once, and later polls leave it alone. A tick returns early if
            // isBusy still marks an earlier poll as running.
            _timer = new Timer(x =>
            {
                if (isBusy)
                    return;

                try
                {
                    isBusy = true;

                    if (!requestedWorkerStatus.ShouldRun && !_cts.IsCancellationRequested)
                        _cts.Cancel();
                }
                finally
                {
                    isBusy = false;
                }
            }, null, 0, 300);
        }

        public CancellationToken ShutdownToken => _cts.Token;

        public void Dispose()
        {
            // Stops the polling, and the token keeps whatever state it has reached.
            _timer.Dispose();
        }
    }
}
