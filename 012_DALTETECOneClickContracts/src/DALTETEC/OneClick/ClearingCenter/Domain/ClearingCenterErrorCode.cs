namespace DALTETEC.OneClick.ClearingCenter.Domain
{
	/// <summary>
	/// A plain != Ok test also catches MaxMessageWarning, which is a warning rather than an error.
	/// </summary>
	public enum ClearingCenterErrorCode
	{
		Ok = 0,
		FileNotFound = 1,
		DataNotValid = 2,
		MissingGuidInDs = 3,
		InvalidVersion = 4,
		TestserverError = 5,
		LmgNotRunning = 6,
		NotSend = 7,
		NoCommunicationObjectAvailable = 8,
		ErrorInCallback = 9,
		FileIsEmpty = 10,
		VersionNotSupported = 11,
		// This is a special case which is not considered as an error, but a warning.
		MaxMessageWarning = 12
	}
}
