/*
 * Describes a portal principal exchanged as JSON through Newtonsoft.Json, holding identity,
 * organization, tax advisor, session and display settings for one account. It has no behaviour.
 * Each property is bound to a JSON key by its JsonProperty attribute, so the wire format depends
 * only on those attribute strings.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.Communication.Portal
{
    public class AocPrincipal
    {
        /// <summary>
        /// Every PropertyName here matches its property name, so renaming a C# property leaves the
        /// JSON key unchanged unless the attribute is edited too.
        /// </summary>
        [JsonProperty(PropertyName = "Id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "IdentityId")]
        public string IdentityId { get; set; }
        [JsonProperty(PropertyName = "IdentityName")]
        public string IdentityName { get; set; }
        /// <summary>
        /// Typed as object, so Actor takes whatever JSON token arrives: Json.NET keeps a JSON null
        /// as null, a string or number as that primitive, and a nested object as a JObject. Readers
        /// must check the runtime type, and the same holds for LoginName, Email, TaxAdvisorGroup
        /// and ClientNumber.
        /// </summary>
        [JsonProperty(PropertyName = "Actor")]
        public object Actor { get; set; }
        [JsonProperty(PropertyName = "LoginName")]
        public object LoginName { get; set; }
        [JsonProperty(PropertyName = "Email")]
        public object Email { get; set; }
        [JsonProperty(PropertyName = "OrganizationId")]
        public string OrganizationId { get; set; }
        [JsonProperty(PropertyName = "SessionId")]
        public string SessionId { get; set; }
        [JsonProperty(PropertyName = "OrganizationName")]
        public string OrganizationName { get; set; }
        [JsonProperty(PropertyName = "TaxAdvisorId")]
        public string TaxAdvisorId { get; set; }
        [JsonProperty(PropertyName = "TaxAdvisorName")]
        public string TaxAdvisorName { get; set; }
        [JsonProperty(PropertyName = "TaxAdvisorGroup")]
        public object TaxAdvisorGroup { get; set; }
        /// <summary>
        /// Non-nullable flags such as this one read as false when the key is missing, so a missing
        /// key cannot be told apart from an explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "TaxAdvisorRootFlag")]
        public bool TaxAdvisorRootFlag { get; set; }
        [JsonProperty(PropertyName = "IsSingleUrlFeatureEnabled")]
        public bool IsSingleUrlFeatureEnabled { get; set; }
        [JsonProperty(PropertyName = "MemberType")]
        public string MemberType { get; set; }
        [JsonProperty(PropertyName = "ShouldChangePassword")]
        public bool ShouldChangePassword { get; set; }
        [JsonProperty(PropertyName = "ShouldConfirmEmail")]
        public bool ShouldConfirmEmail { get; set; }
        [JsonProperty(PropertyName = "SdnEnvironmentUrl")]
        public string SdnEnvironmentUrl { get; set; }
        [JsonProperty(PropertyName = "CashBookDomain")]
        public string CashBookDomain { get; set; }
        [JsonProperty(PropertyName = "HasAvatar")]
        public bool HasAvatar { get; set; }
        [JsonProperty(PropertyName = "AllowedFileTypes")]
        public string AllowedFileTypes { get; set; }
        [JsonProperty(PropertyName = "OrganizationCountry")]
        public string OrganizationCountry { get; set; }
        [JsonProperty(PropertyName = "Culture")]
        public string Culture { get; set; }
        [JsonProperty(PropertyName = "DefaultUri")]
        public string DefaultUri { get; set; }
        [JsonProperty(PropertyName = "ClientNumber")]
        public object ClientNumber { get; set; }
    }
}
