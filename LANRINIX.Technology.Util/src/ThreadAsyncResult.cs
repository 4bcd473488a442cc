/*
 * Holds the state of one ThreadSyncObject.BeginInvoke call. The worker stores either the return
 * value or the caught exception, then signals the handle and sets IsCompleted.
 */
using System;
using System.Threading;

namespace LANRINIX.Technology.Util
{
    public class ThreadAsyncResult : IAsyncResult
    {
        private object m_state;

        public bool IsCompleted { get; set; }
        public WaitHandle AsyncWaitHandle { get;  internal set; }
        public object AsyncState 
        {
            get
            {
                // Rethrowing here is how EndInvoke passes the invoked delegate's failure on to its
                // caller.
                if (Exception != null)
                    throw Exception;
                return m_state;
            }
            
            internal set  
            {
                m_state = value;
            }
        }

        /// <summary>
        /// Always false: every call is queued to the thread pool, so none completes synchronously.
        /// </summary>
        public bool CompletedSynchronously
        {
            get { return false; }
        }

        internal Exception Exception { get; set; }

        public ThreadAsyncResult()
        {
        }
    }
}
