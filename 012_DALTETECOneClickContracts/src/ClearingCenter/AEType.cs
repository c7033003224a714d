/*
 * Two-state result in which Ok is 0 and also the default value.
 */
namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
	public enum AEType
	{
		Ok = 0,
		Error = 1
	}
}
