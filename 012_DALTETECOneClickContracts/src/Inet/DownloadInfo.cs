/*
 * Describes one downloadable package for a module: a version string with minimum and maximum
 * version strings, a description, a date, an identifying Guid, its remote files and a NoDownload
 * flag.
 */
using DALTETEC.OneClick.Contracts.Enumerations;
using System;

namespace DALTETEC.OneClick.Contracts.Inet
{
    [Serializable]
    public class DownloadInfo
    {
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public Guid Guid { get; set; }
        public string MaxVersion { get; set; }
        public string MinVersion { get; set; }
        public DownloadModul Modul { get; set; }
        public string Version { get; set; }
        public RemoteFileInfo[] RemoteFiles { get; set; }
        public bool NoDownload { get; set; }
    }
}
