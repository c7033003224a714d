/*
 * Row type behind the LoobRecords DbSet of DALTETECLohnDaten.
 */
namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class LOOB_00000
    {
        public int OB_LFD_NR { get; set; }

        public byte[] BIN_FELD { get; set; }

        public byte[] TIME_STAMP { get; set; }
    }
}
