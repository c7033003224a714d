/*
 * Reads the contract list for one employee within one company.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts
{
    public interface ILegacyVwlVertraegeRepository
    {
        IList<LegacyVertrag> Read(long firmennummer, long personalnummer);
    }
}
