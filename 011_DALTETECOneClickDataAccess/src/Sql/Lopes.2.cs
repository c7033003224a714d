/*
 * Row type that GetAllePersonals fills from a raw select *, matching each result column to the
 * property with the same name.
 */
namespace DALTETEC.OneClick.DataAccess.Sql
{
    using System;

    public class Lopes
    {
        public int PE_NR { get; set; }

        public int? PE_MON { get; set; }

        public int? PE_JAHR { get; set; }

        public int? PE_KORR { get; set; }

        public string PE_NAME { get; set; }

        public string PE_VNAM { get; set; }

        public string PE_STR { get; set; }

        public int? PE_PLZ { get; set; }

        public string PE_ORT { get; set; }

        /// <summary>
        /// The three date fields are nullable, so rows with NULL in these columns still materialize
        /// instead of failing.
        /// </summary>
        public DateTime? PE_EIN { get; set; }

        public DateTime? PE_LEIN { get; set; }

        public DateTime? PE_AUS { get; set; }

        public int? PE_GRU { get; set; }

        public string PE_TELEFON { get; set; }

        /// <summary>
        /// PE_PLZ holds an integer and PE_PLZ_A a string, and only the string keeps leading zeros.
        /// </summary>
        public string PE_PLZ_A { get; set; }

        public string PE_ALSO { get; set; }

        public string PE_ALPHA { get; set; }

        public byte[] BIN_FELD { get; set; }

        public byte[] TIME_STAMP { get; set; }
    }
}
