using System.Threading;

namespace Veldezo
{
    /// <summary>
    /// Remembers which thread is the client's user-interface (dispatcher) thread, and its
    /// synchronization context, for code that must hand calls back to it.
    /// </summary>
    public static class DelegateUtils
    {
        public static Thread DispatcherThread { get; private set; }
        public static SynchronizationContext DispatcherContext { get; private set; }

        /// <summary>
        /// Called on the user-interface thread: makes the calling thread the dispatcher thread.
        /// </summary>
        public static void SetDispatcherThread()
        {
            DispatcherThread = Thread.CurrentThread;
            DispatcherContext = SynchronizationContext.Current;
        }
    }
}
