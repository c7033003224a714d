/*
 * Describes one remote file of a download: its name, date, byte count and checksums for the
 * compressed and uncompressed forms.
 */
using System.Xml.Serialization;
using System;

namespace DALTETEC.OneClick.Contracts.Inet
{
    [Serializable]
    public class RemoteFileInfo
    {
        public long BytesCount { get; set; }
        public string ChecksumCompressed { get; set; }
        public string ChecksumUncompressed { get; set; }
        public DateTime Date { get; set; }
        public string FileName { get; set; }
    }
}
