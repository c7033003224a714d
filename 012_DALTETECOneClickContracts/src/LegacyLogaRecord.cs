/*
 * Maps each row of table LOGA onto one LegacyLogaRecord object through the Table and Column
 * attributes, with one auto-property per column and no logic or validation of its own. Each
 * property name is its column name without the GA_ prefix, written in Pascal case. The Column
 * string, not the property name, decides which column is read or written, so a property can be
 * renamed safely only if its attribute is left unchanged. Column types are kept as long, string
 * and IsamDate. Long properties cannot hold null and start at 0, while string properties start at
 * null until assigned.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Data-only representation of LOGA.
    /// Field names use German original.
    /// </summary>
    [Table("LOGA")]
    public class LegacyLogaRecord
    {
        [Column("GA_PNR")]
        public long Pnr { get; set; }

        [Column("GA_LFN")]
        public long Lfn { get; set; }

        [Column("GA_TYP")]
        public long Typ { get; set; }

        [Column("GA_BESCH_NR")]
        public long BeschNr { get; set; }

        [Column("GA_LAND_EINSATZ")]
        public long LandEinsatz { get; set; }

        [Column("GA_EINSATZ_LFN")]
        public long EinsatzLfn { get; set; }

        /// <summary>
        /// Aenda, BeschBeg, BeschEnd, AuslEinsatzBeg and AuslEinsatzEnd are typed IsamDate rather
        /// than DateTime, so code reading them works with that type's values instead of framework
        /// dates.
        /// </summary>
        [Column("GA_AENDA")]
        public IsamDate Aenda { get; set; }

        [Column("GA_NAKU")]
        public string Naku { get; set; }

        [Column("GA_EINSATZ_FEST")]
        public long EinsatzFest { get; set; }

        [Column("GA_NAME")]
        public string Name { get; set; }

        [Column("GA_STR")]
        public string Str { get; set; }

        [Column("GA_HNR")]
        public string Hnr { get; set; }

        [Column("GA_ADR_ZUS")]
        public string AdrZus { get; set; }

        /// <summary>
        /// Plz is a string here, while the KR_FIBE_PLZ, KR_B_PLZ and KR_BVD_PLZ columns of
        /// LegacyLokrRecord are long, so copying a value between the two classes needs an explicit
        /// conversion.
        /// </summary>
        [Column("GA_PLZ")]
        public string Plz { get; set; }

        [Column("GA_ORT")]
        public string Ort { get; set; }

        [Column("GA_LAND")]
        public long Land { get; set; }

        [Column("GA_TEL")]
        public string Tel { get; set; }

        [Column("GA_EMAIL")]
        public string Email { get; set; }

        [Column("GA_BNR_AG")]
        public long BnrAg { get; set; }

        [Column("GA_WIRTSEKT")]
        public long Wirtsekt { get; set; }

        [Column("GA_RFORM")]
        public long Rform { get; set; }

        [Column("GA_RFORM_BEZ")]
        public string RformBez { get; set; }

        [Column("GA_BESCH_BEG")]
        public IsamDate BeschBeg { get; set; }

        [Column("GA_BESCH_END")]
        public IsamDate BeschEnd { get; set; }

        [Column("GA_SB_TAET_FKT")]
        public string SbTaetFkt { get; set; }

        [Column("GA_GERING_BESCH")]
        public long GeringBesch { get; set; }

        [Column("GA_MARGINAL")]
        public long Marginal { get; set; }

        [Column("GA_AUSL_EINSATZ_BEG")]
        public IsamDate AuslEinsatzBeg { get; set; }

        [Column("GA_AUSL_EINSATZ_END")]
        public IsamDate AuslEinsatzEnd { get; set; }

        [Column("GA_BEAMT_OED_VERH")]
        public long BeamtOedVerh { get; set; }

        [Column("GA_BEAMT_URL")]
        public long BeamtUrl { get; set; }

        [Column("GA_OED_GELT")]
        public long OedGelt { get; set; }
    }
}
