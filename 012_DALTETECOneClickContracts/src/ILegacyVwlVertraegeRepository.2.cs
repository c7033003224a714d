/*
 * Returns the LegacyVertrag list for one firmennummer and personalnummer pair.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts;

public interface ILegacyVwlVertraegeRepository
{
    IList<LegacyVertrag> Read(long firmennummer, long personalnummer);
}
