/*
 * Provides the cancellation token that signals the worker to stop.
 */
using System.Threading;

namespace GalveVio
{
    public interface IShutdownMonitor
    {
        CancellationToken ShutdownToken { get; }
    }
}
