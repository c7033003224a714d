/*
 * Shares the values 1 to 3 and their strings with GenericMessageSubType, but modules is 4 here and
 * 15 there.
 */
using DALTETEC.OneClick.Contracts.Attributes;

namespace DALTETEC.OneClick.Contracts.LMG
{
	public enum PayrollDataSubMessageType
	{
		undefined = 0,
		[EnumStringValue("print")]
		print = 1,
		[EnumStringValue("lohnvorerfassung")]
		lohnvorerfassung = 2,
		[EnumStringValue("sofortmeldung")]
		sofortmeldung = 3,
		[EnumStringValue("modules")]
		modules = 4,
	}
}
