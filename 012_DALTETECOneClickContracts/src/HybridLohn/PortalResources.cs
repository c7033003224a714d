/*
 * Portal areas in which Undefined is 0 and the default value.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
	public enum PortalResources
	{
		Undefined = 0,
		StaffAndTimes = 1,
		Payroll = 2,
		UserAccountManagement = 3,
		DorrinexPortalPlus = 4
	}
}
