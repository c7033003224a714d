/*
 * Maps rows of table LOPN onto LegacyLopnRecord objects through the Table and Column attributes,
 * with one auto-property per column and no logic. System is imported only for the Guid type of
 * Dsid. Property names are the column names without the PN_ prefix, written in Pascal case.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Data-only representation of LOPN.
    /// Field names use German original.
    /// </summary>
    [Table("LOPN")]
    public class LegacyLopnRecord
    {
        [Column("PN_PNR")]
        public long Pnr { get; set; }

        [Column("PN_LFD")]
        public long Lfd { get; set; }

        [Column("PN_SART")]
        public long Sart { get; set; }

        [Column("PN_HIST_ANFR")]
        public long HistAnfr { get; set; }

        /// <summary>
        /// ErstDatum and AusgDatum are IsamDate, while the paired ErstUhrz and AusgUhrz are
        /// separate long columns, so the two halves of each pair are read and set independently.
        /// </summary>
        [Column("PN_ERST_DATUM")]
        public IsamDate ErstDatum { get; set; }

        [Column("PN_ERST_UHRZ")]
        public long ErstUhrz { get; set; }

        [Column("PN_NAKU")]
        public string Naku { get; set; }

        [Column("PN_LOHNVERS")]
        public string Lohnvers { get; set; }

        [Column("PN_ZUORD_MM")]
        public string ZuordMm { get; set; }

        [Column("PN_ZTR_BEG")]
        public IsamDate ZtrBeg { get; set; }

        [Column("PN_ZTR_END")]
        public IsamDate ZtrEnd { get; set; }

        [Column("PN_AUSG_STAT")]
        public long AusgStat { get; set; }

        [Column("PN_AUSG_DATUM")]
        public IsamDate AusgDatum { get; set; }

        [Column("PN_AUSG_UHRZ")]
        public long AusgUhrz { get; set; }

        [Column("PN_AUSG_DATEI")]
        public string AusgDatei { get; set; }

        [Column("PN_AUSG_DATEI_VERS")]
        public string AusgDateiVers { get; set; }

        /// <summary>
        /// Dsid is a non-nullable Guid, the only column in these classes that is not a long,
        /// string, decimal or IsamDate.
        /// </summary>
        [Column("PN_DSID")]
        public Guid Dsid { get; set; }

        [Column("PN_VERARB_STAT")]
        public long VerarbStat { get; set; }

        [Column("PN_DALTETEC_KUEND")]
        public long DaltetecKuend { get; set; }

        [Column("PN_ABRMO")]
        public IsamDate Abrmo { get; set; }

        [Column("PN_TIN")]
        public long Tin { get; set; }

        [Column("PN_GEBDAT")]
        public IsamDate Gebdat { get; set; }

        [Column("PN_ORDBGR_REF")]
        public string OrdbgrRef { get; set; }
    }
}
