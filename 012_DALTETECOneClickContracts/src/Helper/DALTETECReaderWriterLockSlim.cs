using System;
using System.Threading;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.Contracts.Helper
{
    /// <summary>
    /// Zentrale Synchronisationsklasse auf Basis eines ReaderWriterLockSlim.
    /// Kann ein Lock nicht innerhalb des Timeouts erlangt werden, wird eine Ausnahme
    /// mit Angaben zum wartenden Aufrufer und zu den aktuellen Lock-Haltern geworfen.
    /// </summary>
    public static class DALTETECReaderWriterLockSlim
    {
        // SupportsRecursion allows the same thread to re-enter the lock it already holds
        // and to take a Read lock while holding the Write lock within the same call chain.
        private static readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        /// <summary>
        /// Applies to every Read and Write. When it expires, the caller gets a TimeoutException
        /// instead of blocking indefinitely.
        /// </summary>
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(15);

        /// <summary>
        /// Keyed by managed thread id, so one thread has at most one entry. A nested Read on the
        /// same thread overwrites that entry and its finally removes it, so the outer read drops
        /// out of the diagnostics.
        /// </summary>
        private static readonly ConcurrentDictionary<int, LockHolderInfo> _currentReaders = new ConcurrentDictionary<int, LockHolderInfo>();

        /// <summary>
        /// Shared (Read) lock: Expects a method without a return type or that the method does
        /// not modify the singletonInstance. Several Reads can be in parallel.
        /// </summary>
        public static void Read(Action action)
        {
            if (!_lock.TryEnterReadLock(DefaultTimeout))
            {
                throw LockTimeoutException(nameof(Read));
            }

            // Holder info is recorded only after the lock is taken, so a waiting thread never
            // appears here. GetCallerInfo walks the stack on every acquisition, not only on
            // timeout.
            var threadId = Thread.CurrentThread.ManagedThreadId;
            _currentReaders[threadId] = new LockHolderInfo
            {
                ThreadId = threadId,
                Caller = GetCallerInfo(),
                AcquiredAt = DateTime.Now
            };
            try
            {
                action.Invoke();
            }
            finally
            {
                _currentReaders.TryRemove(threadId, out _);
                // The entry is removed before release, so a timeout report never lists a thread
                // that has already left.
                _lock.ExitReadLock();
            }
        }

        /// <summary>
        /// Shared (Read) lock with return value.
        /// </summary>
        public static T Read<T>(Func<T> func)
        {
            if (!_lock.TryEnterReadLock(DefaultTimeout))
            {
                throw LockTimeoutException(nameof(Read));
            }

            var threadId = Thread.CurrentThread.ManagedThreadId;
            _currentReaders[threadId] = new LockHolderInfo
            {
                ThreadId = threadId,
                Caller = GetCallerInfo(),
                AcquiredAt = DateTime.Now
            };
            try
            {
                return func.Invoke();
            }
            finally
            {
                _currentReaders.TryRemove(threadId, out _);
                _lock.ExitReadLock();
            }
        }

        /// <summary>
        /// Volatile so that GetHolderInfo on a timed-out thread sees the latest writer. There is a
        /// single field: a nested Write on the same thread overwrites it, and the inner exit sets
        /// it to null while the outer write still holds the lock.
        /// </summary>
        private static volatile LockHolderInfo _currentWriter;

        /// <summary>
        /// Exclusive (Write) lock: Expects a method without a return type or that the method
        /// modifies the singleton instance. Only one thread can hold the write lock - all
        /// others (reads and writes) are blocked.
        /// </summary>
        public static void Write(Action action)
        {
            // Entering Write while this thread holds only the read lock throws
            // LockRecursionException, because the lock does not upgrade read to write.
            if (!_lock.TryEnterWriteLock(DefaultTimeout))
            {
                throw LockTimeoutException(nameof(Write));
            }

            _currentWriter = new LockHolderInfo
            {
                ThreadId = Thread.CurrentThread.ManagedThreadId,
                Caller = GetCallerInfo(),
                AcquiredAt = DateTime.Now
            };
            try
            {
                action.Invoke();
            }
            finally
            {
                _currentWriter = null;
                _lock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Exclusive (Write) lock with a return value.
        /// </summary>
        public static T Write<T>(Func<T> func)
        {
            if (!_lock.TryEnterWriteLock(DefaultTimeout))
            {
                throw LockTimeoutException(nameof(Write));
            }

            _currentWriter = new LockHolderInfo
            {
                ThreadId = Thread.CurrentThread.ManagedThreadId,
                Caller = GetCallerInfo(),
                AcquiredAt = DateTime.Now
            };
            try
            {
                return func.Invoke();
            }
            finally
            {
                _currentWriter = null;
                _lock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Erzeugt eine aussagekräftige Ausnahme für den Fall, dass ein Lock nicht innerhalb
        /// des Timeouts erlangt wird. Die Meldung wird protokolliert und enthält den wartenden
        /// Aufrufer sowie die aktuellen Halter.
        /// </summary>
        private static TimeoutException LockTimeoutException(string methodName)
        {
            var message = $"DALTETECReaderWriterLockSlim.{methodName}: Der Lock konnte innerhalb von " +
                          $"{DefaultTimeout.TotalSeconds}s nicht erlangt werden " +
                          "(vermutlich hält ein anderer, blockierter Thread den Lock dauerhaft). " +
                          $"Aktueller ReaderCount={_lock.CurrentReadCount}, " +
                          $"WaitingReadCount={_lock.WaitingReadCount}, " +
                          $"WaitingWriteCount={_lock.WaitingWriteCount}. " +
                          $"Wartender Aufrufer: {GetCallerInfo()}. " +
                          GetHolderInfo();
            // Logged here, before the caller throws, so the message is recorded even if the
            // exception is caught later.
            Log4NetLogger.GetLog4NetLogger().Error(message);
            return new TimeoutException(message);
        }

        /// <summary>
        /// Determines output about the current write or read lock holder.
        /// </summary>
        private static string GetHolderInfo()
        {
            // The writer is checked first; readers are reported only when no writer is recorded.
            var writer = _currentWriter;
            if (writer != null)
            {
                return $"Aktueller Schreib-Lock-Halter: {writer}.";
            }

            var readers = _currentReaders.Values.ToList();
            if (readers.Count > 0)
            {
                return $"Aktuelle Lese-Lock-Halter ({readers.Count}): {string.Join(" | ", readers)}.";
            }

            return "Kein Halter mehr bekannt (Lock wurde vermutlich zwischen Timeout und Auswertung freigegeben).";
        }

        /// <summary>
        /// Bestimmt aus dem Aufrufer-Stacktrace den Aufrufer, ignorierend dieser Klasse.
        /// </summary>
        private static string GetCallerInfo()
        {
            try
            {
                var stackTrace = new StackTrace(true);
                for (var i = 0; i < stackTrace.FrameCount; i++)
                {
                    var frame = stackTrace.GetFrame(i);
                    var method = frame?.GetMethod();
                    // Skips this class's own frames so that the first outside frame is reported,
                    // e.g. "Ns.Service.Save (Zeile 42)".
                    if (method?.DeclaringType == typeof(DALTETECReaderWriterLockSlim))
                    {
                        continue;
                    }
                    // The line is 0 without debug symbols, which produces the form without "(Zeile
                    // …)".
                    var line = frame.GetFileLineNumber();
                    var className = method?.DeclaringType?.FullName ?? "unbekannt";
                    return line > 0
                        ? $"{className}.{method.Name} (Zeile {line})"
                        : $"{className}.{method?.Name}";
                }
            }
            catch (Exception ex)
            {
                return $"nicht ermittelbar ({ex.Message})";
            }
            return "unbekannt";
        }

        /// <summary>
        /// Diagnosedaten eines Lock-Halters (Thread, Aufrufer, Zeit).
        /// </summary>
        private sealed class LockHolderInfo
        {
            public int ThreadId { get; set; }
            public string Caller { get; set; }
            public DateTime AcquiredAt { get; set; }

            public override string ToString()
            {
                // E.g. AcquiredAt 10:15:02.500, formatted at 10:15:17.600, gives "seit
                // 10:15:02.500 Uhr (15.1s)".
                return $"ThreadId={ThreadId}, Aufrufer={Caller}, seit {AcquiredAt:HH:mm:ss.fff} Uhr " +
                       $"({(DateTime.Now - AcquiredAt).TotalSeconds:F1}s)";
            }
        }
    }
}
