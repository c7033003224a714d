/*
 * Row shape that GetAllePersonals fills by matching the columns of a raw select * to these
 * property names. PE_NR is the only required column. Every other number and the three DateTime
 * columns are nullable, so a NULL in the table becomes null here. The string and byte-array
 * columns accept NULL as reference types.
 */
using System;
using System.Data.Entity.Spatial;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class Lopes
    {

        public int PE_NR { get; set; }

        public int? PE_MON { get; set; }

        public int? PE_JAHR { get; set; }

        public int? PE_KORR { get; set; }
        public string PE_NAME { get; set; }

        public string PE_VNAM { get; set; }

        public int? PE_PLZ { get; set; }

        public string PE_ORT { get; set; }

        public DateTime? PE_EIN { get; set; }
        public DateTime? PE_LEIN { get; set; }
        public DateTime? PE_AUS { get; set; }

        public int? PE_GRU { get; set; }


        public string PE_TELEFON { get; set; }

        public string PE_PLZ_A { get; set; }

        public string PE_ALSO { get; set; }
        public string PE_ALPHA { get; set; }
        public byte[] BIN_FELD { get; set; }
        public Byte[] TIME_STAMP { get; set; }
    }
}
