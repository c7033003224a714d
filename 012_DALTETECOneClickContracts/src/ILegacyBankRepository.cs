/*
 * Reads every bank record in a single call and returns them as a list.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts
{
    public interface ILegacyBankRepository
    {
        IList<LegacyBank> ReadAll();
    }
}
