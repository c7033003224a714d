using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// Employee record of the table LOPE (PE_NR as in the SQL table; the other column names are
	/// this project's).
	/// </summary>
	[Table("LOPE")]
	public class LegacyPersonal
	{
		[Column("PE_NR")] public long Personalnummer { get; set; }

		[Column("PE_EMAIL")] public string EMail { get; set; }

		[Column("PE_LOGIN_NAME")] public string MemberLoginName { get; set; }

		[Column("PE_MEMBER_ID")] public Guid MemberId { get; set; }

		[Column("PE_OC_STATUS")] public long OCAnmeldeStatus { get; set; }

		[Column("PE_PORTAL_LOGINDOC_DATUM")] public IsamDate PortalLogindocumentDate { get; set; }

		[Column("PE_PORTAL_REG_DATUM")] public IsamDate PortalRegistrationDate { get; set; }
	}
}
