/*
 * Looks up one record by member Guid and reports success through a bool.
 */
using System;
using DALTETEC.OneClick.Contracts.LegacyData;

namespace DALTETEC.OneClick.Contracts
{
    public interface ILoobRepository
    {
        bool TryRead(Guid memberId, out LegacyLoosRecord record);
    }
}
