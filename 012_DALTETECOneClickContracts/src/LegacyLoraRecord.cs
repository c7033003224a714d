using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// ISAM record of LORA (key columns first).
    /// </summary>
    [Table("LORA")]
    public class LegacyLoraRecord
    {
        [Column("RA_PNR")] public long Personalnummer { get; set; }
        [Column("RA_AG_BNR")] public long BetriebsnummerArbeitgeber { get; set; }
        [Column("RA_AG_EMAIL")] public string EmailArbeitgeber { get; set; }
    }
}
