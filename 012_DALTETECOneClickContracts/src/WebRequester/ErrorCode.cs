/*
 * Error codes for web requests; None is zero, so a default-initialized ErrorCode means no error.
 * Members take implicit sequential values, so inserting one renumbers every later member.
 */
namespace DALTETEC.OneClick.Contracts.WebRequester
{
    public enum ErrorCode
    {
        None,
        DuplicateEntry,
        SecurityException,
        MemberTypeNotSupported,
        GeneralException,
        MemberNotCreated,
        OrganizationNotCreated,
        LoginDocumentNotCreated,
        MemberIdIsMissung,
        UnauthorizedDuplicate,
        OperationForbidden,
        ErrorByCallingLoginData,
        SalesForceRegistrationError,
        UserIdentIdIsMissung,
        UserIdentMergeError,
        UserInvitEmailError,
        UrlNotFound,
        MethodNotAllowed,
    }
}
