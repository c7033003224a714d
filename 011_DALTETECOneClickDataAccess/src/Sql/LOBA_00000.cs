/*
 * Property bag mapped to the Banken set, with two required ints, two strings, and the BIN_FELD and
 * TIME_STAMP byte arrays.
 */
using System;
using System.Data.Entity.Spatial;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class LOBA_00000
    {

        public int BA_NR { get; set; }

        public int BA_ON { get; set; }
        public string BA_BEZ1 { get; set; }

        public string BA_BEZ2 { get; set; }


        public byte[] BIN_FELD { get; set; }

        public Byte[] TIME_STAMP { get; set; }
    }
}
