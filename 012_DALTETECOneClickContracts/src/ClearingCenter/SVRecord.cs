/*
 * Record variant that carries BBNRAB, DTNR and the Datensatz element as plain strings.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.ClearingCenter;

public abstract class SVRecord : Record
{
    [XmlElement("BBNRAB")]
    public string BBNRAB { get; set; }

    [XmlElement("DTNR")]
    public string DTNR { get; set; }

    [XmlElement("Datensatz")]
    public string Data { get; set; }
    
}
