/*
 * Link targets numbered 0 to 12 with 11 skipped, so casting 11 gives a value that no member names.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
	public enum StableLinkCall
	{
		Undefined = 0,
		AbsenceOverview = 1,
		AbsenceResponse = 2,
		AbsenceDetails = 3,
		AbsenceRespDetails = 4,
		PuZConfig = 5,
		DigitaleDocOverview = 6,
		DigitaleDoEmployee = 7,
		ShowChanges = 8,
		NoDigitalDocuments = 9,
		UserAccountManagement = 10,
		AssistMe = 12
	}
}
