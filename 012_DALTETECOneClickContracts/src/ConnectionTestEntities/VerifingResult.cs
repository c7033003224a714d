/*
 * Check outcome in which None is 0 and also the default value.
 */
namespace DALTETEC.OneClick.Contracts.ConnectionTestEntities
{
	public enum VerifingResult
	{
		None,
		Ok,
		Warning,
		Error
	}
}
