/*
 * Base class for XML-serialized clearing-center records: CreationTime goes into the XML only as
 * the Zeitstempel string, and CustomerNo is left out of it.
 */
using System;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
    public abstract class Record
    {
        [XmlElement("ID")]
        public Guid Id { get; set; }

        [XmlElement("Verarbeitungskennzeichen")]
        public int ProcessingFlag { get; set; }

        [XmlElement("Status")]
        public int State { get; set; }

        [XmlIgnore]
        public DateTime CreationTime { get; set; }
        /// <summary>
        /// Written as day.month.year hours:minutes:seconds.milliseconds; reading text that cannot
        /// be parsed sets CreationTime to the current local time instead of throwing.
        /// </summary>
        [XmlElement("Zeitstempel")]
        public string CreationTimeString { get { return CreationTime.ToString("dd.MM.yyyy HH:mm:ss.fff"); } set { DateTime dt; if (DateTime.TryParse(value, out dt)) CreationTime = dt;else CreationTime = DateTime.Now; } }


        [XmlIgnore]
        public string CustomerNo { get; set; }
    }
}
