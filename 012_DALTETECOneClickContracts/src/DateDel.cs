/*
 * Members hold character codes, so casting a member to char yields its delimiter; Dot equals
 * Point.
 */
namespace DALTETEC.OneClick.Contracts
{
	public enum DateDel
	{
		None,
		Point = '.',
		Slash = '/',
		Hyphen = '-',
		Dot = Point
	}
}
