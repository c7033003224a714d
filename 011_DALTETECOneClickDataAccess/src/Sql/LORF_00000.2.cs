/*
 * Row type behind the LorfRecords DbSet of DALTETECLohnDaten, with two integer columns.
 */
namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class LORF_00000
    {
        public int RF_FI_NR { get; set; }

        public int RF_AMON { get; set; }

        public byte[] BIN_FELD { get; set; }

        public byte[] TIME_STAMP { get; set; }
    }
}
