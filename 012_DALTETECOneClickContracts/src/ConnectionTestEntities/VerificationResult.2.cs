/*
 * Holds the outcome of one numbered verification step: its name, result, message, and start and
 * end times.
 */
using System;

namespace DALTETEC.OneClick.Contracts.ConnectionTestEntities
{
    public sealed class VerificationResult
    {
        public VerificationResult(int lfdNr, string verificationName)
        {
            LfdNr = lfdNr;
            VerificationName = verificationName;
        }

        /// <summary>
        /// Only code in the same assembly can change LfdNr after construction.
        /// </summary>
        public int LfdNr { get; internal set; }

        public string VerificationName{ get; set; }

        public VerifingResult Result { get; set; }

        public string ResultMessage { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
