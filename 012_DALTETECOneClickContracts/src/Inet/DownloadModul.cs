/*
 * Two download targets; LAktuell is 0 and the default value.
 */
namespace DALTETEC.OneClick.Contracts.Inet
{
	public enum DownloadModul
	{
		LAktuell = 0,
		Update = 1
	}
}
