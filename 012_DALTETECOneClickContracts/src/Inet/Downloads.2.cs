/*
 * XML root Downloads that holds one DownloadInfo; IsNullable lets a null root be written as
 * xsi:nil.
 */
using System;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.Inet
{
    /// <summary>
    /// entspricht einem soap:body
    /// </summary>
    [XmlRoot(ElementName = "Downloads", DataType = "string", IsNullable = true)]
    [Serializable]

    public class Downloads
    {
        public DownloadInfo DownloadInfo { get; set; }
    }
}
