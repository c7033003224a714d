/*
 * Row type behind the Banken DbSet of DALTETECLohnDaten. BIN_FELD and TIME_STAMP hold raw bytes.
 */
namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class LOBA_00000
    {
        public int BA_NR { get; set; }

        public int BA_ON { get; set; }

        public string BA_BEZ1 { get; set; }

        public string BA_BEZ2 { get; set; }

        public byte[] BIN_FELD { get; set; }

        public byte[] TIME_STAMP { get; set; }
    }
}
