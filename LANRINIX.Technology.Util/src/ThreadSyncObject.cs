/*
 * Implements ISynchronizeInvoke without a UI thread. Invoke runs the delegate on the calling
 * thread under a private lock, so calls made through one instance never overlap. BeginInvoke
 * queues Invoke to the thread pool and returns a ThreadAsyncResult. EndInvoke waits on that
 * result's handle if needed, closes it, and returns the value or rethrows the stored exception.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace LANRINIX.Technology.Util
{
    public class ThreadSyncObject : ISynchronizeInvoke
    {
        private readonly object m_sync;

        public ThreadSyncObject()
        {
            m_sync = new object();
        }

        #region Implementation of ISynchronizeInvoke

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            ThreadAsyncResult result = new ThreadAsyncResult();
            ManualResetEvent waitHandle = new ManualResetEvent(false);
            result.AsyncWaitHandle = waitHandle;
            ThreadPool.QueueUserWorkItem(e =>
                                             {
                                                 try
                                                 {
                                                     // Invoke uses DynamicInvoke, so an exception thrown
                                                     // by the method arrives wrapped in a
                                                     // TargetInvocationException and is stored that way.
                                                     result.AsyncState = Invoke(method, args);
                                                 }
                                                 catch (Exception e1)
                                                 {
                                                     result.Exception = e1;
                                                 }
                                                 // The handle is signalled before IsCompleted is set,
                                                 // so a caller that sees it true can read the result
                                                 // without waiting, and EndInvoke may close the handle.
                                                 waitHandle.Set();
                                                 result.IsCompleted = true;
                                             });
            return result;
        }

        public object EndInvoke(IAsyncResult result)
        {
            if (!result.IsCompleted) 
            {
                result.AsyncWaitHandle.WaitOne();
            }            
            result.AsyncWaitHandle.Close();
            return result.AsyncState;
        }

        public object Invoke(Delegate method, object[] args)
        {
            object retVal;
            lock (m_sync)
            {
                // The args must match the delegate's parameters in count and type, or
                // DynamicInvoke throws.
                retVal = method.DynamicInvoke(args);
            }
            return retVal;
        }

        public bool InvokeRequired
        {
            // Always true, which tells callers to go through Invoke or BeginInvoke instead of
            // calling the delegate directly.
            get { return true; }
        }

        #endregion
    }

}
