/*
 * Contract for connection settings: Initialize receives a username, password and token server,
 * while the other members expose credentials, the server, a sleep time per index, an
 * authentication attempt limit and a portal admin id.
 */
namespace DALTETEC.OneClick.Contracts.WebRequester
{
    public interface IConnectionData
    {
        ConnectionDataTypes ConnectionDataType { get; }

        string AuthorizationTokenType { get; }

        void Initialize(string username, string password, string tokenServer);

        string GetUserName();

        string GetPasswort();

        int GetSleepTime(int index);

        string GetServer();

        int GetMaxAuthenticationAttempts();

        string PortalAdminId { get; set; }
    }
}
