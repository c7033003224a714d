/*
 * Row shape that GetAlleBetriebsStaete fills by column name from a raw select *, with two required
 * ints and two byte arrays.
 */
using System;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    //Betriebsstätte

    public class Lobes
    {
        public int BE_BSNR { get; set; }
        
        public int BE_GUELTIG_AB { get; set; }
        public byte[] BIN_FELD { get; set; }
        public Byte[] TIME_STAMP { get; set; }
    }
}
