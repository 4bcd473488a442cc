/*
 * Runs a background thread that raises PollEvent over and over, sleeping PollInterval milliseconds
 * after each raise, until stopped. Start first stops any worker that is running, then launches a
 * new one. Stop clears the volatile flag that the loop checks, then waits up to ShutdownTimeout
 * milliseconds before aborting the thread. The worker reads the interval once when it starts, so a
 * later change to PollInterval only takes effect after a restart.
 */
using System;
using System.Linq;
using System.Threading;

namespace LANRINIX.Technology.Util
{
    public class BackgroundPollingThread : LogConsumer
    {
        /// <summary>
        /// The constructor copies these into each new instance, so changing them affects only
        /// instances created afterwards.
        /// </summary>
        public static int DefaultPollInterval = 60000;
        public static int DefaultShutdownTimeout = 60000;
        
        private Thread m_workerThread;
        /// <summary>
        /// Volatile, so the worker sees the false written by Stop from another thread.
        /// </summary>
        private volatile bool m_threadActive;

        public bool Active
        {
            get { return m_threadActive; }
        }

        public int PollInterval { get; set; }

        public int ShutdownTimeout { get; set; }

        public BackgroundPollingThread(ILog logger)
            : base (logger)
        {
            PollInterval = DefaultPollInterval;
            ShutdownTimeout = DefaultShutdownTimeout;
        }

        public void Start()
        {
            StartBackgroundPollingThread();
        }
        public void Stop()
        {
            StopBackgroundPollingThread();
        }

        private void StartBackgroundPollingThread()
        {
            if (m_workerThread != null)
                StopBackgroundPollingThread();

            m_workerThread = new Thread(new ThreadStart(BackgroundPollingThreadMain));
            m_workerThread.IsBackground = true;
            // Set before the thread starts, so the loop's first check already sees true.
            m_threadActive = true;
            m_workerThread.Start();
        }

        private void StopBackgroundPollingThread()
        {
            if (m_threadActive && m_workerThread != null)
            {
                Log("Stopping background polling thread..", LogMessageType.Debug);
                m_threadActive = false;
                // The flag is only checked between sleeps. With both defaults at 60000 ms, a
                // worker that has just begun sleeping can take about the whole timeout to notice.
                if (!m_workerThread.Join(ShutdownTimeout))
                {
                    //Thread has failed to respond to ShutDown go abort it
                    m_workerThread.Abort();                  
                }
                m_workerThread = null;
            }       
        }

        public event PollEventHandler PollEvent;
        protected virtual void OnPollEvent(EventArgs e)
        {
            if (PollEvent != null)
                PollEvent(this, e);
        }

        private void BackgroundPollingThreadMain()
        {
            Log("Background polling thread starting..", LogMessageType.Debug);
            int relaxationInterval;
            lock (this)
            {
                relaxationInterval = PollInterval;
            }
            // The event is raised before the first sleep, so the first poll happens as soon as the
            // thread starts.
            while (m_threadActive)
            {
                OnPollEvent(new EventArgs());
                Thread.Sleep(relaxationInterval);
            }

            Log("Background polling thread stopping..", LogMessageType.Debug);
        }
    }

    public delegate void PollEventHandler(object sender, EventArgs e);
}
