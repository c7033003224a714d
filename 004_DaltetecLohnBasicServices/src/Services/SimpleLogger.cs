/*
 * Process-wide singleton logger that forwards each message to a native callback given as a
 * function pointer. Until SetNaviteLogger is called with a non-zero pointer, or after it is called
 * with IntPtr.Zero, every Log call is dropped silently. BlockLog wraps a call with entry and exit
 * lines at Hinweis level. On failure it logs a Fehler line with the exception message and
 * rethrows.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Daltetec.Lohn.BasicServices.Services
{
	/// <summary>
	/// The level reaches the native side as its int bit value, for example Hinweis is 4.
	/// </summary>
	[Flags]
	public enum LogLevel
	{
		Fehler = 0x1,
		Warnung = 0x2,
		Hinweis = 0x4
	}

	public class SimpleLogger
	{
		/// <summary>
		/// Volatile so that the double-checked lock in getInstance never publishes a partly built
		/// instance to another thread.
		/// </summary>
		private static volatile SimpleLogger instance;

		private static readonly object m_lock = new object();

		/// <summary>
		/// The native function must use stdcall and take two UTF-16 string pointers after the level
		/// and module handle.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void NativeLogDelegate(
				int level,
				UInt32 hndModul,
				[MarshalAs(UnmanagedType.LPWStr)] string methode,
				[MarshalAs(UnmanagedType.LPWStr)] string text
			);

		private NativeLogDelegate _nativeLogger = null;

		public delegate void Kern();
		public delegate T Kern<T>();

		private SimpleLogger()
		{
		}

		public static SimpleLogger getInstance()
		{
			if (instance == null)
			{
				lock (m_lock)
				{
					if (instance == null)
					{
						instance = new SimpleLogger();
					}
				}
			}
			return instance;
		}

		private void Logging(LogLevel level, Module modul, string methode, string text)
		{
			try
			{
				// Any exception from handle lookup, marshaling or the callback is swallowed, so
				// logging never breaks the caller.
				_nativeLogger?.Invoke((int)level, (uint)Marshal.GetHINSTANCE(modul), methode, text);
            }
			catch
			{
				// No logging posible
			}
		}

		public static void Log(LogLevel level, Module modul, string methode, string text)
		{
			getInstance().Logging(level, modul, methode, text);
		}

		public void SetNaviteLogger(IntPtr pLogger)
        {
			if(pLogger != IntPtr.Zero)
            {
				// Only the pointer is wrapped, so the native function must stay valid as long as
				// this delegate is set.
				_nativeLogger = (NativeLogDelegate)Marshal.GetDelegateForFunctionPointer(pLogger, typeof(NativeLogDelegate));
			} else
            {
				_nativeLogger = null;
			}
        }

		public static void BlockLog(Module modul, string methode, string text, Kern Afunc)
		{
			Log(LogLevel.Hinweis, modul, methode, string.Format("++++> {0}", text));
			try
			{
				// The exit line is logged only if Afunc returns normally.
				Afunc();
				Log(LogLevel.Hinweis, modul, methode, string.Format("<++++ {0}", text));
			} catch(Exception ex)
			{
				Log(LogLevel.Fehler, modul, methode, string.Format("<++++ {0} | Error: {1}", text, ex.Message));
				// A bare throw rethrows the same exception with its stack trace intact after the
				// error line is logged.
				throw;
			}
		}


		public static T BlockLog<T>(Module modul, string methode, string text, Kern<T> Afunc)
		{
			T result;
			Log(LogLevel.Hinweis, modul, methode, string.Format("++++> {0}", text));
			try
			{
				// The result is held until the exit line is logged, then returned; on an exception
				// nothing is returned and the exception propagates.
				result = Afunc();
				Log(LogLevel.Hinweis, modul, methode, string.Format("<++++ {0}", text));
			}
			catch (Exception ex)
			{
				Log(LogLevel.Fehler, modul, methode, string.Format("<++++ {0} | Error: {1}", text, ex.Message));
				throw;
			}

			return result;
		}
	}
}
