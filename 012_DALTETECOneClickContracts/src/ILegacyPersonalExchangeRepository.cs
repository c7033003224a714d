using DALTETEC.OneClick.Contracts;
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Gathers in one interface the reads that the single-entity repositories offer separately,
    /// each keyed by firmennummer where a company scope applies.
    /// </summary>
    public interface ILegacyPersonalExchangeRepository
    {
        LegacyFirma ReadFirma(long firmennummer);
        IList<LegacyPersonal> ReadPersonal(long firmennummer);
        IList<LegacyVertrag> ReadVwlVertraege(long firmennummer, long personalnummer);
        IList<LegacyLohnart> ReadLohnarten(long firmennummer);
        IList<LegacyBank> ReadBanken();
        LegacyBetriebsstaette ReadBetriebsstaette(long firmennummer, long id);
    }
}
