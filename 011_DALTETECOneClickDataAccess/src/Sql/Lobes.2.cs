/*
 * Row type that GetAlleBetriebsStaete fills, matching columns by name, from a raw select *.
 */
namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class Lobes
    {
        public int BE_BSNR { get; set; }

        public int BE_GUELTIG_AB { get; set; }

        public byte[] BIN_FELD { get; set; }

        public byte[] TIME_STAMP { get; set; }
    }
}
