/*
 * Sender kinds start at 1, so the default zero has no name.
 */
namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
	public enum AbsenderSystem
	{
		DALTETECLohn = 1,
		PUZ = 2
	}
}
