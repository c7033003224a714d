/*
 * Row shape that GetAlleLoofRecords fills by column name: OF_LFD_NR plus the BIN_FELD and
 * TIME_STAMP bytes.
 */
using System;
using System.Data.Entity.Spatial;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    //Persönlichkeits-Vorspann

    public class Loofs
    {

        public int OF_LFD_NR { get; set; }

        public byte[] BIN_FELD { get; set; }

        public Byte[] TIME_STAMP { get; set; }
    }
}
