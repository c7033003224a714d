/*
 * Outcomes of a web request; NoError is zero, and members take implicit sequential values by
 * position.
 */
namespace DALTETEC.OneClick.Contracts.WebRequester
{
    public enum ResponseCodes
    {
        NoError,
        Error,
        Duplicate,
        Unauthorized,
        UnAuthorizedDuplicate,
        Forbidden,
        UsefullError,
        CreateMemberFailed,
        UrlNotFound,
        UnhandledHttpStatusCode,
        HttpStatusCodeMethodNotAllowed,
    }
}
