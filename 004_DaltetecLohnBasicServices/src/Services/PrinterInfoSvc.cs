using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Daltetec.Lohn.BasicServices.Services
{
	[Flags]
	public enum PRINTER_STATUS : uint
	{
		PAUSED = 0x00000001,
		ERROR = 0x00000002,
		PAPER_JAM = 0x00000008,
		PAPER_OUT = 0x00000010,
		PAPER_PROBLEM = 0x00000040,
		OFFLINE = 0x00000080,
		BUSY = 0x00000200,
		PRINTING = 0x00000400,
		OUTPUT_BIN_FULL = 0x00000800,
		NOT_AVAILABLE = 0x00001000,
		WAITING = 0x00002000,
		INITIALIZING = 0x00008000,
		WARMING_UP = 0x00010000,
		TONER_LOW = 0x00020000,
		NO_TONER = 0x00040000,
		PAGE_PUNT = 0x00080000,
		USER_INTERVENTION = 0x00100000,
		OUT_OF_MEMORY = 0x00200000,
		DOOR_OPEN = 0x00400000,
		SERVER_UNKNOWN = 0x00800000,
		POWER_SAVE = 0x01000000,
		SERVER_OFFLINE = 0x02000000
	}

	/// <summary>
	/// Win32 PRINTER_INFO_2, as GetPrinter level 2 of winspool.drv fills it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct PRINTER_INFO_2
	{
		public string pServerName;
		public string pPrinterName;
		public string pShareName;
		public string pPortName;
		public string pDriverName;
		public string pComment;
		public string pLocation;
		public IntPtr pDevMode;
		public string pSepFile;
		public string pPrintProcessor;
		public string pDatatype;
		public string pParameters;
		public IntPtr pSecurityDescriptor;
		public uint Attributes;
		public uint Priority;
		public uint DefaultPriority;
		public uint StartTime;
		public uint UntilTime;
		public uint Status;
		public uint cJobs;
		public uint AveragePPM;
	}

	/// <summary>
	/// Lets a window handle of the host act as the owner of a dialog.
	/// </summary>
	public class Window32Wrapper : IWin32Window
	{
		public Window32Wrapper(IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	/// <summary>
	/// Answers the printer questions of DaltetecPrinterDialog from PrinterSettings and winspool.drv.
	/// No method throws: an unknown printer yields an empty list, false or Duplex.Default.
	/// </summary>
	public class PrinterInfoSvc
	{
		[DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
		static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

		[DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
		static extern bool GetPrinter(IntPtr hPrinter, int level, IntPtr pPrinter, int cbBuf, out int pcbNeeded);

		[DllImport("winspool.drv", SetLastError = true)]
		static extern bool ClosePrinter(IntPtr hPrinter);

		public string[] InstalledPrinters()
		{
			var result = new List<string>();
			try
			{
				foreach (string name in PrinterSettings.InstalledPrinters)
				{
					result.Add(name);
				}
			}
			catch
			{
			}
			return result.ToArray();
		}

		public string DefaultPrinterName()
		{
			try
			{
				return new PrinterSettings().PrinterName ?? string.Empty;
			}
			catch
			{
				return string.Empty;
			}
		}

		public PaperSource[] GetPaperSources(string printerName)
		{
			var result = new List<PaperSource>();
			try
			{
				foreach (PaperSource ps in Printer(printerName).PaperSources)
				{
					result.Add(ps);
				}
			}
			catch
			{
			}
			return result.ToArray();
		}

		public PaperSource GetDefaultPaperSource(string printerName)
		{
			try
			{
				return Printer(printerName).DefaultPageSettings.PaperSource ?? new PaperSource();
			}
			catch
			{
				return new PaperSource();
			}
		}

		public bool PrinterCanDuplex(string printerName)
		{
			try
			{
				return Printer(printerName).CanDuplex;
			}
			catch
			{
				return false;
			}
		}

		public Duplex GetPrinterDuplex(string printerName)
		{
			try
			{
				// Mono leaves Duplex at 0, no Duplex member, when it does not know the setting
				var duplex = Printer(printerName).Duplex;
				return Enum.IsDefined(typeof(Duplex), duplex) ? duplex : Duplex.Default;
			}
			catch
			{
				return Duplex.Default;
			}
		}

		public bool GetPrinterInfos2(string printerName, out PRINTER_INFO_2 info)
		{
			info = new PRINTER_INFO_2();
			IntPtr hPrinter = IntPtr.Zero;
			try
			{
				if (string.IsNullOrEmpty(printerName) || !OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
				{
					return false;
				}
				int needed;
				GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out needed);
				if (needed <= 0)
				{
					return false;
				}
				IntPtr buffer = Marshal.AllocHGlobal(needed);
				try
				{
					if (!GetPrinter(hPrinter, 2, buffer, needed, out needed))
					{
						return false;
					}
					info = (PRINTER_INFO_2)Marshal.PtrToStructure(buffer, typeof(PRINTER_INFO_2));
					return true;
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			catch
			{
				// winspool.drv missing or printer gone
				return false;
			}
			finally
			{
				if (hPrinter != IntPtr.Zero)
				{
					ClosePrinter(hPrinter);
				}
			}
		}

		static PrinterSettings Printer(string printerName)
		{
			return new PrinterSettings { PrinterName = printerName };
		}
	}
}
