/*
 * Status codes with gaps: the values 1 and 5 to 8 have no name.
 */
namespace DALTETEC.OneClick.Contracts
{
	public enum LofiHybridAktivStatus
	{
		Nein = 0,
		Gesendet = 2,
		Ok = 3,
		Migration = 4,
		Fehler = 9
	}
}
