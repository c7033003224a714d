/*
 * Reads one record by company number and running number, either directly or through TryRead's
 * bool.
 */
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.Contracts
{
    public interface ILoofRepository
    {
        LegacyLoofRecord Read(long firmennummer, long laufendeNummer);
        bool TryRead(long firmennummer, long lfdnr, out LegacyLoofRecord employee);
    }
}
