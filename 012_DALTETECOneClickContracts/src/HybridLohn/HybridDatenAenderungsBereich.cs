/*
 * Data areas in which All is 0 and the default value.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
	public enum HybridDatenAenderungsBereich
	{
		All = 0,
		PersonalStamm = 1,
		VariableDaten = 2
	}
}
