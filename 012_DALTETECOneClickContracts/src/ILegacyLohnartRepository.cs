/*
 * Reads every record that belongs to one rahmennummer and returns them as a list.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts
{
    public interface ILegacyLohnartRepository
    {
        IList<LegacyLohnart> ReadAll(long rahmennummer);
    }
}
