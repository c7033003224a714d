/*
 * Row shape that GetAlleVertrags fills by column name. VL_PNR and VL_LFNR are required ints,
 * VL_AUSF and VL_RATE are nullable, and the rest are strings and byte arrays.
 */
using System;
using System.Data.Entity.Spatial;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    //Vertrag

    public class Lovls
    {

        public int VL_PNR { get; set; }

        public int VL_LFNR { get; set; }

        public string VL_VZD { get; set; }

        public int? VL_AUSF { get; set; }

        public double? VL_RATE { get; set; }

        public string VL_ART { get; set; }


        public byte[] BIN_FELD { get; set; }

        public Byte[] TIME_STAMP { get; set; }
    }
}
