/*
 * Row type behind the LocfRecords DbSet of DALTETECLohnDaten.
 */
namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class LOCF_00000
    {
        public int CF_FNR { get; set; }

        public int CF_SMON { get; set; }

        public int CF_AMON { get; set; }

        /// <summary>
        /// The three CF_A_ fields are nullable, unlike CF_FNR, CF_SMON and CF_AMON.
        /// </summary>
        public int? CF_A_SMON { get; set; }

        public int? CF_A_FNR { get; set; }

        public int? CF_A_AMON { get; set; }

        public byte[] BIN_FELD { get; set; }

        public byte[] TIME_STAMP { get; set; }
    }
}
