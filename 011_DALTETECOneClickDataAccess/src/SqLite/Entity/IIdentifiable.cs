/*
 * Implementers must expose a settable string Id, marked as the key with DataAnnotations.
 */
using System.ComponentModel.DataAnnotations;

namespace DALTETEC.OneClick.DataAccess.SqLite.Entity
{
    public interface IIdentifiable
    {
        [Key] string Id { get; set; }
    }
}
