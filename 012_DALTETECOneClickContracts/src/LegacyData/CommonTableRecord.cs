using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts.LegacyData
{
    /// <summary>
    /// Stellt das Datenmodell einer zu übergebenden Tabelle dar.
    /// </summary>
    [Table("CommonTableRecord")]
    public class CommonTableRecord
    {
    }
}
