/*
 * Sync kinds numbered 0 to 7; the hex literal on the last member is simply 7.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
	public enum DataSyncTypes
	{
		Undefined = 0,
		Hybrid = 1,
		Cmp2 = 2,
		Cmp2ClientFullSync = 3,
		Cmp2EmployeeSync = 4,
		Cpm2EmployeeListSyc = 5,
		Dokuware = 6,
		HybridPartiellFullSyncCommand = 0x00000007
	}
}
