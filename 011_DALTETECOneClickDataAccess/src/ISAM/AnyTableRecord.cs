/*
 * Memberless entity, bound by its Table attribute to AnyTableRecord.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.DataAccess.ISAM {
    [Table("AnyTableRecord")]
    public sealed class AnyTableRecord {
        public AnyTableRecord() {
        }
    }
}
