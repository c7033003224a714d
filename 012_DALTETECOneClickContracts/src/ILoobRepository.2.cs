/*
 * Looks up one LegacyLoosRecord by member Guid and reports success through its bool.
 */
using System;

namespace DALTETEC.OneClick.Contracts;

public interface ILoobRepository
{
    bool TryRead(Guid memberId, out Contracts.LegacyData.LegacyLoosRecord record);
}
