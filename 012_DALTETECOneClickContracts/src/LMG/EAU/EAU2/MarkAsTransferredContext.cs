/*
 * Bundles an employee id and an organization id with the MarkedAsTransferred entry to send for
 * them.
 */
namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
	public class MarkAsTransferredContext
	{
		public string EmployeeId { get; set; }
		public string OrgId { get; set; }
		public MarkedAsTransferred MarkedAsTransferred { get; set; }
	}
}
