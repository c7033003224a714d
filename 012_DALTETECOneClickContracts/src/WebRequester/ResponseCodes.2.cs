/*
 * Defines numbered outcome codes for web requests, ranging from NoError (0) through authorization,
 * duplicate and HTTP-status cases (10).
 */
namespace DALTETEC.OneClick.Contracts.WebRequester
{
    /// <summary>
    /// Contains all response codes
    /// </summary>
    public enum ResponseCodes
    {
        /// <summary>
        /// Zero is the enum's default value, so an unassigned ResponseCodes field or array element
        /// reads as NoError.
        /// </summary>
        NoError              = 0,
        Error                = 1,
        Duplicate            = 2,
        Unauthorized         = 3,
        UnAuthorizedDuplicate = 4,
        Forbidden = 5,
        UsefullError = 6,
        CreateMemberFailed = 7,
        UrlNotFound = 8,
        UnhandledHttpStatusCode = 9,
        HttpStatusCodeMethodNotAllowed = 10,
    }
}
