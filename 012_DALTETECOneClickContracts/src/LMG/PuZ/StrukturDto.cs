/*
 * Maps the XML Struktur document; the unattributed properties map to child elements named exactly
 * MonatsabschlussId and AktuellerMonat.
 */
using System;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG.PuZ
{
    [XmlRoot("Struktur")]
    public sealed class StrukturDto
    {
        public Guid MonatsabschlussId { get; set; }

        public DateTime AktuellerMonat { get; set; }
    }
}
