/*
 * Reads the same token reply from camelCase JSON keys by overriding each inherited property under
 * its own JsonProperty name.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.WebRequester
{
    public class AccessTokenResponseKonfiPay : AccessTokenResponse
    {
        [JsonProperty("accessToken")]
        public override string AccessToken { get; set; }

        [JsonProperty("expiresIn")]
        public override int ExpiresIn { get; set; }

        [JsonProperty("tokenType")]
        public override string TokenType { get; set; }
    }
}
