using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Daltetec.Lohn.WebRequester.Entities.Windata
{
    /// <summary>
    /// The "error" key in the JSON payload is mapped onto PaymentError, while the other properties
    /// bind by their own names.
    /// </summary>
    public class PaymentList
    {
        public DateTime executionTimestamp { get; set; }
        public string href { get; set; }
        public bool isExecuted { get; set; }
        public bool isValid { get; set; }
        public string pid { get; set; }
        public DateTime timestamp { get; set; }
        [JsonProperty("error")]
        public DALTETEC.OneClick.Contracts.WebRequester.PaymentError PaymentError { get; set; }
    }
}
