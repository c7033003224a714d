/*
 * Reads records keyed by firmennummer and personalnummer, either singly, as all records for one
 * firmennummer, or through TryRead with a bool result.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts;

public interface ILegacyPersonalRepository
{
    LegacyPersonal Read(long firmennummer, long personalnummer);

    IList<LegacyPersonal> ReadAll(long firmennummer);

    bool TryRead(long firmennummer, long personalnummer, out LegacyPersonal employee);
}
