/*
 * Result numbers from 0 to 18, with Ok as 0. The values are explicit, so raw integer comparisons
 * keep working if members are reordered.
 */
namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
	public enum AENr
	{
		Ok = 0,
		DatenVerz = 1,
		ZusatzinfodateienVerz = 2,
		LohnVerz = 3,
		WebException = 4,
		Exception = 5,
		Parameter = 6,
		Speichern = 7,
		XmlDatei = 8,
		AsciDatei = 9,
		CreateMsg = 10,
		GetMsgContent = 11,
		KeineZusatzInfoDat = 12,
		DeleteMsg = 13,
		SetMessageState = 14,
		NichtAlleDateien = 15,
		InfoDateiVerz = 16,
		WrapperException = 17,
		WrapperNotInitialized = 18
	}
}
