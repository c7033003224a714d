using System.Drawing.Printing;

namespace Daltetec.Lohn.BasicServices.Services
{
	public enum SeitenAuswahl
	{
		AlleSeiten,
		AktuelleSeite,
		VonBisSeiten
	}

	public enum PrnEmulation
	{
		IBM,
		Epson
	}

	/// <summary>
	/// The print settings that DaltetecPrinterDialog takes in and hands back. An empty DruckerName
	/// means the default printer; Duplex.Default means the printer's own duplex setting.
	/// </summary>
	public class DruckVorgaben
	{
		public string DruckerName { get; set; }
		public int SchachtIndex { get; set; }
		public string ReturnSchachtName { get; set; }
		public SeitenAuswahl Auswahl { get; set; }
		public int SeiteVon { get; set; }
		public int SeiteBis { get; set; }
		public int AnzahlKopien { get; set; } = 1;
		public bool Sortieren { get; set; }
		public PrnEmulation Emulation { get; set; }
		public Duplex Duplex { get; set; } = Duplex.Default;
	}
}
