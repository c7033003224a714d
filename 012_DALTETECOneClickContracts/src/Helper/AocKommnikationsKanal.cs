/*
 * Members are numbered implicitly from 0, so inserting a member renumbers every member after it.
 */
namespace DALTETEC.OneClick.Contracts.Helper
{
	public enum AocKommnikationsKanal
	{
		api,
		lmgLohn,
		akteDll,
		WebCenter
	}
}
