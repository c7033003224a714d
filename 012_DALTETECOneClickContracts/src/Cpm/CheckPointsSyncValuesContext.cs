/*
 * Holds one checkpoint sync record entirely as strings, so the date and Done values are parsed
 * elsewhere, if at all.
 */
using System;

namespace DALTETEC.OneClick.Contracts.Cpm
{
    public class CheckPointsSyncValuesContext
    {
        public string ApplicationId { get; set; }
        public string ModificationDate { get; set; }
        public string Checkpoint { get; set; }
        public string Done { get; set; }
        public string CheckpointId { get; set; }
        public string ClientId { get; set; }
    }

}
