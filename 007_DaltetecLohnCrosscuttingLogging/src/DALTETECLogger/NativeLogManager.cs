using System;
using System.Runtime.CompilerServices;


namespace Daltetec.Lohn.Crosscutting.Logging.DALTETECLogger

{
    /// <summary>
    /// Static logger manager which provides means to create and subsequently retrieve
    /// the Singleton ILogger instance specific to this project.
    /// https://sourcemaking.com/design_patterns/singleton provides deeper insight into the Singleton design pattern.
    /// </summary>
    public class NativeLogManager
    {

        //Lock synchronization object
        private static readonly object LockObject = new object();
        // https://www.codeproject.com/Articles/17766/C-Singletons-tick-boxed
        private static volatile ILogger _nativeInstance = null;



        /// <summary>
        /// The first call wins, and later calls are ignored even with a different pointer. If
        /// creation fails, a null object is stored permanently, and it also blocks later attempts.
        /// </summary>
        public static void CreateNativeLogger(IntPtr loggerDelegate, Func<bool> acitityCheck = null)
        {
            if (_nativeInstance != null)
            {
                return;
            }

            try
            {
                lock (LockObject)
                {
                    if (_nativeInstance == null)
                    {
                        _nativeInstance = new NativeLogger(loggerDelegate, acitityCheck);
                    }
                }
            }
            catch
            {
                _nativeInstance = new LoggerNullObject();
            }
        }

        public static ILogger GetNativeLogger()
        {
            return GetNativeLogger(null);
        }
        public static ILogger GetNativeLogger(Func<bool> actitivyLogFunction)
        {
            if (_nativeInstance == null)
            {
                // Before creation, each call returns a fresh null object that is not cached.
                return new LoggerNullObject();
            }
            // This overwrites the check on the shared instance for every caller. The parameterless
            // overload resets it to null, which makes logging always active.
            _nativeInstance.ActivityCheckMethod = actitivyLogFunction;

            return _nativeInstance;
        }
    }
}
