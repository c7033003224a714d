/*
 * Maps table LOID. IsamDateiname and IsamDateiKey are plain strings. Datum with Uhrzeit, and
 * VersandDatum with VersandUhrzeit, are each stored as an IsamDate plus a separate long.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	[Table("LOID")]
	public class LegacyLoidRecord
	{
		[Column("ID_DS_ID")] public string DsId { get; set; }

		[Column("ID_FI_NR")] public long FirmenNr { get; set; }

		[Column("ID_ISAM_DATEI")] public string IsamDateiname { get; set; }

		[Column("ID_ISAM_KEY")] public string IsamDateiKey { get; set; }

		[Column("ID_DATUM")] public IsamDate Datum { get; set; }

		[Column("ID_UHRZEIT")] public long Uhrzeit { get; set; }

		/// <summary>
		/// Lohnversion and VersandLohnversion are independent strings, and nothing in the class
		/// ties them together.
		/// </summary>
		[Column("ID_LOHNVERS")] public string Lohnversion { get; set; }

		[Column("ID_VERS_LOHNVERS")] public string VersandLohnversion { get; set; }

		[Column("ID_VERS_DATUM")] public IsamDate VersandDatum { get; set; }

		[Column("ID_VERS_UHRZ")] public long VersandUhrzeit { get; set; }
	}
}
