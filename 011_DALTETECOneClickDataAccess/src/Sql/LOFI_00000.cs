/*
 * Property bag mapped to the Firmen set. FI_NR is the only non-nullable number, the other ints are
 * nullable, and the rest are strings plus the BIN_FELD and TIME_STAMP byte arrays.
 */
using System.Data.Entity.Spatial;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class LOFI_00000
    {
        public int FI_NR { get; set; }
        public int? FI_AMON { get; set; }
        public int? FI_AJAHR { get; set; }
        public string FI_NAME1 { get; set; }
        public string FI_NAME2 { get; set; }
        public int? FI_PLZ { get; set; }
        public string FI_ORT { get; set; }
        public string FI_FSTN { get; set; }
        public string FI_KKBNR { get; set; }
        public string FI_PLZ_A { get; set; }
        public byte[] BIN_FELD { get; set; }
        public byte[] TIME_STAMP { get; set; }
    }
}
