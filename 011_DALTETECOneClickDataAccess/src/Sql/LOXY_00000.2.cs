/*
 * Row type behind the LoxyRecords DbSet of DALTETECLohnDaten.
 */
namespace DALTETEC.OneClick.DataAccess.Sql
{
    using System;

    public class LOXY_00000
    {
        /// <summary>
        /// The Guid is the only value-type field that cannot be null. XY_DATEI and the five XY_SCHL
        /// fields accept null.
        /// </summary>
        public Guid XY_ADS_GUID { get; set; }

        public int? XY_DATEI { get; set; }

        public long? XY_SCHL1 { get; set; }

        public long? XY_SCHL2 { get; set; }

        public long? XY_SCHL3 { get; set; }

        public long? XY_SCHL4 { get; set; }

        public long? XY_SCHL5 { get; set; }

        public byte[] BIN_FELD { get; set; }

        public byte[] TIME_STAMP { get; set; }
    }
}
