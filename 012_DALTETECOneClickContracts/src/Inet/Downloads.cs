using System.Xml.Serialization;
using System;

namespace DALTETEC.OneClick.Contracts.Inet
{
    /// <summary>
    /// Stellt die Kommunikations-Container Klasse dar für die Versionsvergleich-Informationen im Manager-Modus.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "Downloads", DataType = "string", IsNullable = true)]
    public class Downloads
    {
        /// <summary>
        /// Liefert oder setzt die KomCenter-Downloadinformation.
        /// </summary>
        public DownloadInfo DownloadInfo { get; set; }
    }

    /// <summary>
    /// Stellt die Download-Information des OneClicks dar.
    /// </summary>
    [Serializable()]
    public class DownloadInfo
    {
        /// <summary>
        /// Liefert oder setzt das Datum.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Liefert oder setzt eine Beschreibungstext.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Liefert oder setzt eine Identifikation des Downloads.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Liefert oder setzt die maximale unterstützende DALTETEC-Version.
        /// </summary>
        public string MaxVersion { get; set; }

        /// <summary>
        /// Liefert oder setzt die minimale unterstützende DALTETEC-Version.
        /// </summary>
        public string MinVersion { get; set; }

        /// <summary>
        /// Liefert oder setzt das Modul.
        /// </summary>
        public DownloadModul Modul { get; set; }

        /// <summary>
        /// Liefert oder setzt das Versionsstring.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Liefert oder setzt die in der Liste enthaltene Downloaddateiinformation.
        /// </summary>
        public RemoteFileInfo[] RemoteFiles { get; set; }

        /// <summary>
        /// Liefert oder setzt eine Information für Dataupdates, die nicht
        /// heruntergeladen werden müssen, aber Dateiinformationen für den
        /// Updater enthalten.
        /// </summary>
        public bool NoDownload { get; set; }
    }
}
