/*
 * Values are the character codes 34 and 39, so a member casts straight to char.
 */
namespace DALTETEC.OneClick.Contracts
{
	public enum EnclosingType
	{
		NoEnclosing = 0,
		Quotes = 34,
		SingleQuotes = 39
	}
}
