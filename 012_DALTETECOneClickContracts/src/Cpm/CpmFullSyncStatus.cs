/*
 * Sync states numbered 0 to 4, with Cpm1 as the default zero.
 */
namespace DALTETEC.OneClick.Contracts.Cpm
{
	public enum CpmFullSyncStatus
	{
		Cpm1 = 0,
		Cpm2LizenKauf = 1,
		Cpm2FullSynRequested = 2,
		Cpm2FullSyncCommandExecuted = 3,
		Cpm2ConversionApproved = 4
	}
}
