/*
 * Property bag mapped to the LorfRecords set: the required ints RF_FI_NR and RF_AMON, plus the
 * BIN_FELD and TIME_STAMP bytes.
 */
using System;
using System.Data.Entity.Spatial;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class LORF_00000
    {

        public int RF_FI_NR { get; set; }

        public int RF_AMON { get; set; }
        public byte[] BIN_FELD { get; set; }
        public Byte[] TIME_STAMP { get; set; }
    }
}
