using System;
using System.ComponentModel.DataAnnotations.Schema;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;

namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// Company record of the table LOFI (FI_NR, FI_NAME1, FI_NAME2 as in the SQL table; the other
	/// column names are this project's).
	/// </summary>
	[Table("LOFI")]
	public class LegacyFirma
	{
		[Column("FI_NR")] public long Firmennummer { get; set; }

		[Column("FI_NAME1")] public string Name1 { get; set; }

		[Column("FI_NAME2")] public string Name2 { get; set; }

		[Column("FI_ORG_ID")] public Guid? OrganizationId { get; set; }

		[Column("FI_POSTMASTER_ID")] public Guid? PostmasterId { get; set; }

		[Column("FI_APPS", TypeName = IsamColumnTypes.PIC9)] public MarketplaceAppType ActivatedApps { get; set; }

		[Column("FI_APPS_DETAIL", TypeName = IsamColumnTypes.PIC9)] public AOCAppType ActivatedAppsDetail { get; set; }

		/// <summary>
		/// One of the EauAbwicklungTyp values.
		/// </summary>
		[Column("FI_EAU")] public long EauAbwicklung { get; set; }

		[Column("FI_HYBRID_AKTIV")] public long HybridLohnAktiv { get; set; }

		[Column("FI_HYBRID_SYNC_DATUM")] public long HybridLohnFullSyncDatum { get; set; }

		[Column("FI_HYBRID_SYNC_STATUS", TypeName = IsamColumnTypes.PIC9)] public FullSynchronisationStatus HybridLohnFullSyncStatus { get; set; }

		[Column("FI_BERICHTSKREISE")] public long Berichtskreise { get; set; }

		[Column("FI_OC_ID_STATUS")] public long OneClickIdStatus { get; set; }

		[Column("FI_OC_STATUS")] public long OCAnmeldeStatus { get; set; }

		[Column("FI_PORTAL_REG_DATUM")] public IsamDate PortalRegistrationDate { get; set; }

		[Column("FI_OC_AEND_POSTM")] public IsamDate OCAendDatumPostmaster { get; set; }

		[Column("FI_OC_AEND_ADMIN")] public IsamDate OCAendDatumAdmin { get; set; }
	}

	[Flags]
	public enum AOCAppType
	{
		None = 0,
		DocumentStorage = 1,
		IncapacityOfWorkAbsences = 2,
		PuzDocumentStorage = 4,
		PuzSelfService = 8,
		PuzConnectionOfTheClient = 16,
		All = -1
	}

	public enum EauAbwicklungTyp
	{
		KeineEAuMeldungen = 0,
		EinfachMeldung = 8,
		ExterneEAuMeldung = 9
	}

	public enum FullSynchronisationStatus
	{
		NichtSynchronisiert = 0,
		Synchronisiert = 1
	}
}
