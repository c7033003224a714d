/*
 * Property bag mapped to the LocfRecords set. CF_FNR, CF_SMON and CF_AMON are required ints, while
 * the three CF_A_ columns are nullable.
 */
using System;
using System.Data.Entity.Spatial;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    // LOHN-SACHBEARBEITERZUORDNUNG

    public class LOCF_00000
    {

        public int CF_FNR { get; set; }

        public int CF_SMON { get; set; }

        public int CF_AMON { get; set; }
        public int? CF_A_SMON { get; set; }
        public int? CF_A_FNR { get; set; }
        public int? CF_A_AMON { get; set; }
        public byte[] BIN_FELD { get; set; }
        public Byte[] TIME_STAMP { get; set; }
    }
}
