/*
 * Company lookup by number or by organization Guid. Read returns the record directly, while
 * TryRead signals success through its bool.
 */
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.Contracts
{
    public interface ILegacyFirmaRepository 
    {
        LegacyFirma Read(long firmennummer);
        bool TryRead(long firmennummer, out LegacyFirma firma);
        bool TryRead(System.Guid organizationId, out LegacyFirma company);


    }
}
