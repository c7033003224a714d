/*
 * Groups the deserialized LocalGatewayDataSet with OrgId, GatewayMemberId, GatewayPw and an
 * activation flag. It carries no XML mapping attributes, and its Url goes through the same suffix
 * rewrite as ClientConfiguration on both set and get.
 */
namespace DALTETEC.OneClick.Contracts.LMG
{
    public class LmgClientConfiguration
    {
        private string _url;

        public LocalGatewayDataSet LocalGatewayDataSet { get; set; }

        public string OrgId { get; set; }

        public string Url
        {
            get => FormatUrl();
            set
            {
                _url = value;
                _url = FormatUrl();
            }
        }

        public string GatewayMemberId { get; set; }

        public string GatewayPw { get; set; }

        public bool LmgActivationSuccessful { get; set; }

        private string FormatUrl()
        {
            return string.IsNullOrEmpty(_url) ? _url : _url.Replace(".webportal.example", ".web-portal.example");
        }
    }
}
