using System;

namespace DALTETEC.OneClick.Contracts.Inet
{
    /// <summary>
    /// Stellt die Datei-Information im Manager dar.
    /// </summary>
    [Serializable()]
    public class RemoteFileInfo
    {
        /// <summary>
        /// Liefert oder setzt die Datei-Größe.
        /// </summary>
        public long BytesCount { get; set; }

        /// <summary>
        /// Liefert oder setzt die Checksumme der komprimierten Datei.
        /// </summary>
        public string ChecksumCompressed { get; set; }

        /// <summary>
        /// Liefert oder setzt die Checksumme der nicht komprimierten Datei.
        /// </summary>
        public string ChecksumUncompressed { get; set; }

        /// <summary>
        /// Liefert oder setzt das Datum.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Liefert oder setzt den Dateinamen.
        /// </summary>
        public string FileName { get; set; }
    }
}
