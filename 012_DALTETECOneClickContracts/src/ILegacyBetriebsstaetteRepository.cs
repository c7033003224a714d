/*
 * Reads one record, keyed by company number plus id.
 */
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.Contracts
{
    public interface ILegacyBetriebsstaetteRepository 
    {
        LegacyBetriebsstaette Read(long firmennummer, long id);
    }
}
