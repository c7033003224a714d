/*
 * Maps an OAuth-style token reply whose JSON names are snake_case; every member is virtual so
 * subclasses can rebind names.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.WebRequester
{
    public class AccessTokenResponse
    {
        [JsonProperty("access_token")]
        public virtual string AccessToken { get; set; }

        [JsonProperty("expires_in")]
        public virtual int ExpiresIn { get; set; }

        [JsonProperty("token_type")]
        public virtual string TokenType { get; set; }
    }
}
