/*
 * Property bag mapped to the LoxyRecords set. XY_ADS_GUID is its only non-nullable column.
 * XY_DATEI and the five long XY_SCHL columns are nullable, and BIN_FELD and TIME_STAMP carry raw
 * bytes.
 */
using System;
using System.Data.Entity.Spatial;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    // Client-Area-Link-Datei

    public class LOXY_00000
    {
        public System.Guid XY_ADS_GUID { get; set; }
        public int? XY_DATEI { get; set; }
        public long? XY_SCHL1 { get; set; }
        public long? XY_SCHL2 { get; set; }
        public long? XY_SCHL3 { get; set; }
        public long? XY_SCHL4 { get; set; }
        public long? XY_SCHL5 { get; set; }
        public byte[] BIN_FELD { get; set; }
        public Byte[] TIME_STAMP { get; set; }
    }
}
