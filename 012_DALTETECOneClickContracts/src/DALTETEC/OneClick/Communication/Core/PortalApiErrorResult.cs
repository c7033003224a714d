/*
 * Three call outcomes, with NoError as 0 and the default value.
 */
namespace DALTETEC.OneClick.Communication.Core
{
    public enum PortalApiErrorResult
    {
        NoError = 0,
        Error = 1,
        Retry = 2
    }
}
