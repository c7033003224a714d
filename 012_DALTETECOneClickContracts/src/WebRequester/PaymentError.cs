/*
 * Carries an error code, its message and a timestamp as plain settable properties.
 */
using System;

namespace DALTETEC.OneClick.Contracts.WebRequester
{
    public class PaymentError
    {
        public string errorCode { get; set; }

        public string errorMessage { get; set; }

        public DateTime timestamp { get; set; }
    }
}
