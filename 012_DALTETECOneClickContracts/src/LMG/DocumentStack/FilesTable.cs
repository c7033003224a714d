/*
 * Data shapes for a stored document and its accounting metadata. FilesTable extends TableBase and
 * tags every property with a ProtoBufFieldMap name. AccountingMetadata and Amount carry
 * XmlSerializer attributes fixing their element and attribute names. FilesTable links to the
 * metadata through its MetaData property.
 */
using System;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.HybridLohn;

namespace DALTETEC.OneClick.Contracts.LMG.DocumentStack
{
    /// <summary>
    /// Several mapped names differ from the property names, e.g. Order carries "OrderNumber" and
    /// Version "I_Version".
    /// </summary>
    [ProtoBufFieldMap("Table11")]
    public class FilesTable : TableBase
    {
        [ProtoBufFieldMap("OrderNumber")]
        public string Order { get; set; }

        [ProtoBufFieldMap("I_Document")]
        public string Document { get; set; }

        [ProtoBufFieldMap("Name")]
        public string Name { get; set; }

        [ProtoBufFieldMap("CurrentVersion")]
        public string CurrentVersion { get; set; }

        [ProtoBufFieldMap("UpdatedOn")]
        public DateTime UpdatedOn { get; set; }

        [ProtoBufFieldMap("UpdatedBy")]
        public string UpdatedBy { get; set; }

        [ProtoBufFieldMap("I_Version")]
        public string Version { get; set; }

        [ProtoBufFieldMap("Filename")]
        public string Filename { get; set; }

        [ProtoBufFieldMap("FileExtension")]
        public string FileExtension { get; set; }

        [ProtoBufFieldMap("FileLength")]
        public string FileLength { get; set; }

        /// <summary>
        /// XmlIgnore keeps the raw bytes out of XmlSerializer output while the field map still
        /// names them.
        /// </summary>
        [ProtoBufFieldMap("Stream")]
        [XmlIgnore]
        public byte[] Stream { get; set; }

        [ProtoBufFieldMap("MetaData")]
        public AccountingMetadata MetaData { get; set; }
    }

    [XmlRoot(ElementName = "Amount")]
    public class Amount
    {
        /// <summary>
        /// Read from an XML attribute named "nil" on the Amount element, declared without a
        /// namespace.
        /// </summary>
        [XmlAttribute(AttributeName = "nil")]
        public bool Nil { get; set; }
    }

    [ProtoBufFieldMap("MetaData")]
    [XmlRoot(ElementName = "AccountingMetadata")]
    public class AccountingMetadata
    {
        [XmlElement(ElementName = "DocumentDate")]
        public DateTime DocumentDate { get; set; }

        [XmlElement(ElementName = "SewingNo")]
        public int SewingNo { get; set; }

        [XmlElement(ElementName = "ReceiptType")]
        public string ReceiptType { get; set; }

        [XmlElement(ElementName = "Amount")]
        public Amount Amount { get; set; }

        [XmlElement(ElementName = "DateOfReceipt")]
        public DateTime DateOfReceipt { get; set; }

        [XmlElement(ElementName = "CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [XmlElement(ElementName = "CreatedBy")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// XmlText collects the element's character content next to the child elements.
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }
}
