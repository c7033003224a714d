/*
 * Row shape for table LOES, sealed so it cannot be subclassed.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	[Table("LOES")]
	public sealed class LegacyLoesRecord
	{
		/// <summary>
		/// The only Guid column; a new instance holds Guid.Empty until set.
		/// </summary>
		[Column("ES_ORG_ID")] public Guid OrganisationsId { get; set; }

		[Column("ES_STATUS")] public long Verarbeitungsstatus { get; set; }

		[Column("ES_FI_NR")] public long FirmenNr { get; set; }

		[Column("ES_ERST_DATUM")] public IsamDate Erstellungsdatum { get; set; }

		/// <summary>
		/// Stored as a separate long beside the IsamDate in Erstellungsdatum.
		/// </summary>
		[Column("ES_ERST_UHRZEIT")] public long Erstellungsuhrzeit { get; set; }
	}
}
