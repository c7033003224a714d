using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// ISAM record of LOVT (key columns first).
    /// </summary>
    [Table("LOVT")]
    public class LegacyLovtRecord
    {
        [Column("VT_PNR")] public long Personalnummer { get; set; }
        [Column("VT_LFD")] public long LaufendeNummer { get; set; }
        [Column("VT_BEZ")] public string Bezeichnung { get; set; }
    }
}
