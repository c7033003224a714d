/*
 * Runs caller-supplied delegates under one process-wide reader/writer lock, so any number of Read
 * calls may run together while a Write call runs alone, blocking every other Read and Write.
 * Because the lock is static, all callers in the process share it.
 */
using System;
using System.Threading;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public static class DALTETECReaderWriterLockSlim
    {
        /// <summary>
        /// Recursion is allowed, so a delegate may re-enter Read or Write on the same thread, but
        /// entering the write lock while holding only a read lock still throws.
        /// </summary>
        static readonly ReaderWriterLockSlim _lock =
            new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public static void Read(Action action)
        {
            _lock.EnterReadLock();
            try
            {
                action.Invoke();
            }
            finally
            {
                _lock.ExitReadLock();
            }
        }

        public static T Read<T>(Func<T> func)
        {
            _lock.EnterReadLock();
            try
            {
                return func.Invoke();
            }
            finally
            {
                _lock.ExitReadLock();
            }
        }

        public static void Write(Action action)
        {
            _lock.EnterWriteLock();
            try
            {
                action.Invoke();
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }

        public static T Write<T>(Func<T> func)
        {
            _lock.EnterWriteLock();
            try
            {
                return func.Invoke();
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }
    }
}
