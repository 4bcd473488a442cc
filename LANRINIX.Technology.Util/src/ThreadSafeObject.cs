/*
 * Guards a value with a recursive ReaderWriterLockSlim. Callbacks passed to SafeRead can run at
 * the same time as each other, but never at the same time as a SafeWrite callback. Both kinds of
 * callback receive the stored value itself, so SafeWrite can change the contents of a reference
 * type but cannot replace the stored value. After Dispose, both methods throw
 * ObjectDisposedException from the lock.
 */
using System;
using System.Threading;

namespace LANRINIX.Technology.Util
{
    public class ThreadSafeObject<T> : IDisposable
    {
        private readonly ReaderWriterLockSlim m_rwLock;
        private T m_value;

        public ThreadSafeObject(T value)
        {
            // SupportsRecursion lets a callback call SafeRead again on the same thread. Entering a
            // write lock while holding a read lock still throws.
            m_rwLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            m_value = value;
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        private bool disposed;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    m_rwLock.Dispose(); 
                }

                disposed = true;
            }
        } 
        public void SafeRead(Action<T> readFunction)
        {
            try
            {
                // EnterReadLock is inside the try, so if entering throws,
                // ExitReadLock still runs in finally and throws as well.
                m_rwLock.EnterReadLock();
                readFunction.Invoke(m_value);
            }
            finally
            {
                m_rwLock.ExitReadLock();
            }
        }

        public void SafeWrite(Action<T> writeFunction)
        {
            try
            {
                m_rwLock.EnterWriteLock();
                writeFunction.Invoke(m_value);
            }
            finally
            {
                m_rwLock.ExitWriteLock();
            }
        }
    }
}
