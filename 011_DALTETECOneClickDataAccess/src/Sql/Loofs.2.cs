/*
 * Row type that GetAlleLoofRecords fills by column name from raw SQL.
 */
namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class Loofs
    {
        public int OF_LFD_NR { get; set; }

        public byte[] BIN_FELD { get; set; }

        public byte[] TIME_STAMP { get; set; }
    }
}
