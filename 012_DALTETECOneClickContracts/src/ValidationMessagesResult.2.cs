/*
 * Four outcomes, from NoValidationMessages = 0 through WithWarningsAndErrors = 3.
 */
namespace DALTETEC.OneClick.Contracts;

public enum ValidationMessagesResult
{
    NoValidationMessages,
    WithWarningsOnly,
    WithErrorsOnly,
    WithWarningsAndErrors
}
