using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// ISAM record of LORF (key columns first).
    /// </summary>
    [Table("LORF")]
    public class LegacyLorfRecord
    {
        [Column("RF_FI_NR")] public long Firmennummer { get; set; }
        [Column("RF_AMON")] public long Abrechnungsmonat { get; set; }
    }
}
