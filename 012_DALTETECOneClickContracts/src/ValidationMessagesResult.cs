/*
 * Implicit values 0 to 3; NoValidationMessages is the default value.
 */
namespace DALTETEC.OneClick.Contracts
{
	public enum ValidationMessagesResult
	{
		NoValidationMessages,
		WithWarningsOnly,
		WithErrorsOnly,
		WithWarningsAndErrors
	}
}
