using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// Portal login of a company's office members, table LOOF (column names are this project's).
	/// </summary>
	[Table("LOOF")]
	public class LegacyLoofRecord
	{
		[Column("OF_LFD_NR")] public long LfdNr { get; set; }

		[Column("OF_LOGIN_NAME")] public string Loginname { get; set; }

		[Column("OF_MEMBER_ID")] public Guid MemberId { get; set; }

		[Column("OF_OC_STATUS")] public long OCAnmeldeStatus { get; set; }

		[Column("OF_PORTAL_LOGINDOC_DATUM")] public IsamDate PortalLogindocumentDate { get; set; }

		[Column("OF_PORTAL_REG_DATUM")] public IsamDate PortalRegistrationDate { get; set; }
	}
}
