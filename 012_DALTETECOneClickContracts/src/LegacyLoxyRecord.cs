using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// Keyed access record of the table LOXY: file number and up to three keys.
	/// </summary>
	[Table("LOXY")]
	public class LegacyLoxyRecord
	{
		[Column("XY_DATEI")] public long Datei { get; set; }

		[Column("XY_SCHL1")] public long Schluessel1 { get; set; }

		[Column("XY_SCHL2")] public long Schluessel2 { get; set; }

		[Column("XY_SCHL3")] public long Schluessel3 { get; set; }

		[Column("XY_ADS_GUID")] public System.Guid ADS_GUID { get; set; }
	}
}
