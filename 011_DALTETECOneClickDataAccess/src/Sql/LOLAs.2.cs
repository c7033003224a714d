/*
 * Row type that GetAlleLohnArten fills from a raw select *, matching the result columns to these
 * properties by name.
 */
namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class LOLAs
    {
        public int LA_NR { get; set; }

        public string LA_BEZ { get; set; }

        public int? LA_FORM { get; set; }

        public int? LA_BAUF { get; set; }

        public int? LA_SVP { get; set; }

        public int? LA_STP { get; set; }

        public int? LA_AKKO { get; set; }

        public byte[] BIN_FELD { get; set; }

        public byte[] TIME_STAMP { get; set; }
    }
}
