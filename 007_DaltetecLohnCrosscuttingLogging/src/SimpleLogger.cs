/*
 * Lazily created singleton that sends each log entry to two sinks: an optional unmanaged callback
 * registered through SetNaviteLogger, and the general log4net protocol. Static Log drives both
 * sinks, and the native call is guarded so that it cannot throw. BlockLog wraps a unit of work
 * with entry and exit lines; on failure it logs the exception message and rethrows. The native
 * callback is reference-counted: registrations raise the counter, null pointers lower it, and
 * reaching zero drops the callback.
 */
using System;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Util;
using log4net.Filter;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Reflection;
using System.Diagnostics;
using System.Resources;
using System.Security.Policy;
#pragma warning disable IDE0060

namespace Daltetec.Lohn.Crosscutting.Logging
{
    public class SimpleLogger
    {
        private static readonly object m_lock = new object();
        /// <summary>
        /// Volatile, so the double-checked lock in getInstance publishes a fully constructed
        /// instance to other threads.
        /// </summary>
        private static volatile SimpleLogger instance = null;
        private NativeLogDelegate _nativeLogger = null;
        /// <summary>
        /// Non-null registrations minus null ones, never below zero; the callback is kept only
        /// while this is positive.
        /// </summary>
        private int DelegateCounter = 0;

        private SimpleLogger()        {        }

        public static SimpleLogger getInstance()
        {
            if (instance == null)
            {
                lock (m_lock)
                {
                    if (instance == null)
                        instance = new SimpleLogger();
                }
            }

            return instance;
        }


        // DLG-Delegate mit demselben signatur, wie Log muss für LMagogToNet definiert sein
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void NativeLogDelegate(
            int level,
            uint hndModul,
            [MarshalAs(UnmanagedType.LPWStr)] string methode,
            [MarshalAs(UnmanagedType.LPWStr)] string text);


        public delegate void Kern();

        public delegate T Kern<T>();

        private void Logging(LogLevel level, Module modul, string methode, string text)
        {
            try
            {
                // Nativen Logger aufrufen
                _nativeLogger?.Invoke((int)level, (uint)(int)Marshal.GetHINSTANCE(modul), methode, text);
            }
            catch { }

        }

        public static void Log(LogLevel level, Module modul, string methode, string text)
        {
            var log = getInstance();
            log.Logging(level, modul, methode, text);
            // Maps Debug to Debug, Hinweis to Info, Warnung to Warn, Fehler to Error and Fatal to
            // Fatal; any other level reaches only the native sink. Method and text are
            // concatenated without a separator.
            switch (level)
            {
                case LogLevel.Debug:
                    Log4NetLogger.Log4NetLogger.GetLog4NetLogger(Log4NetLogger.LogFileTypes.AllgemeineProtokoll).Debug($"{modul}-{methode}{text}");
                    break;
                case LogLevel.Hinweis:
                    Log4NetLogger.Log4NetLogger.GetLog4NetLogger(Log4NetLogger.LogFileTypes.AllgemeineProtokoll).Info($"{modul}-{methode}{text}");
                    break;
                case LogLevel.Warnung:
                    Log4NetLogger.Log4NetLogger.GetLog4NetLogger(Log4NetLogger.LogFileTypes.AllgemeineProtokoll).Warn($"{modul}-{methode}{text}");
                    break;
                case LogLevel.Fehler:
                    Log4NetLogger.Log4NetLogger.GetLog4NetLogger(Log4NetLogger.LogFileTypes.AllgemeineProtokoll).Error($"{modul}-{methode}{text}");
                    break;
                case LogLevel.Fatal:
                    Log4NetLogger.Log4NetLogger.GetLog4NetLogger(Log4NetLogger.LogFileTypes.AllgemeineProtokoll).Fatal($"{modul}-{methode}{text}");
                    break;
            }
        }

        #region NettoLogger

        public void SetNaviteLogger(IntPtr pLogger)
        {
            NativeLogDelegate ldelegate = null;

            if (pLogger != IntPtr.Zero)
            {
                ldelegate = (NativeLogDelegate)Marshal.GetDelegateForFunctionPointer(pLogger, typeof(NativeLogDelegate));
            }

            if (ldelegate != null)
            {
                // When a different callback replaces the registered one, the warning goes out
                // through the old callback, which is still in place here.
                if (_nativeLogger != null && ldelegate != _nativeLogger)
                {
                    Log(LogLevel.Warnung, MethodInfo.GetCurrentMethod().Module, MethodInfo.GetCurrentMethod().Name, "Logger wird umgestellt!");
                }
                _nativeLogger = ldelegate;
                DelegateCounter++;
            }
            else
            {
                // Example: register A twice and the counter is 2; one zero pointer lowers it to 1
                // and keeps A; a second lowers it to 0 and clears A; a third leaves it at 0.
                if (DelegateCounter > 0)
                {
                    DelegateCounter--;
                }
            }

            if (DelegateCounter == 0)
            {
                _nativeLogger = null;
            }
        }
        #endregion

        public static void BlockLog(Module modul, string methode, string text, Kern Afunc)
        {
            // Writes "++++> text" on entry and "<++++ text" on success. On failure it writes the
            // exit line plus " | Error: message" at Fehler level, then rethrows with the original
            // stack.
            Log(LogLevel.Hinweis, modul, methode, $"++++> {text}");
            try
            {
                Afunc();
                Log(LogLevel.Hinweis, modul, methode, $"<++++ {text}");
            }
            catch (Exception e)
            {
                Log(LogLevel.Fehler, modul, methode, $"<++++ {text} | Error: {e.Message}");
                throw;
            }
        }

        /// <summary>
        /// Uses the same bracketing as the void overload and returns the result of the work.
        /// </summary>
        public static T BlockLog<T>(Module modul, string methode, string text, Kern<T> Afunc)
        {
            Log(LogLevel.Hinweis, modul, methode, $"++++> {text}");
            T res;
            try
            {
                res = Afunc();
                Log(LogLevel.Hinweis, modul, methode, $"<++++ {text}");
            }
            catch (Exception e)
            {
                Log(LogLevel.Fehler, modul, methode, $"<++++ {text} | Error: {e.Message}");
                throw;
            }

            return res;
        }
    }
}
