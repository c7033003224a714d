using System;

namespace DALTETEC.OneClick.Contracts.ConnectionTestEntities
{
    /// <summary>
    /// Stellt das Ergebnis einer Verbindungsprüfung dar.
    /// </summary>
    public sealed class VerificationResult
    {
        /// <summary>
        /// LfdNr has an internal setter, so outside this assembly only the constructor sets it.
        /// Result, ResultMessage, StartDate and EndDate keep their defaults until assigned. A
        /// duration taken from EndDate minus StartDate makes sense only after both are set.
        /// </summary>
        public VerificationResult(int lfdNr, string verificationName)
        {
            LfdNr = lfdNr;
            VerificationName = verificationName;
        }

        /// <summary>
        /// Liefert oder setzt die Laufende Nummer beim durchführen der Testserie.
        /// </summary>
        public int LfdNr { get; internal set; }
        /// <summary>
        /// Liefert oder setzt den Namen der durchgeführten Prüfung.
        /// </summary>
        public string VerificationName { get; set; }

        /// <summary>
        /// Liefert oder setzt das Ergebnis der Prüfung.
        /// </summary>
        public VerifingResult Result { get; set; }

        /// <summary>
        /// Liefert oder setzt die Meldung zur Prüfung.
        /// </summary>
        public string ResultMessage { get; set; }

        /// <summary>
        /// Liefert oder setzt den Startzeitpunkt der Prüfung.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Liefert oder setzt das Ende der Prüfung.
        /// </summary>
        public DateTime EndDate { get; set; }
    }
}
