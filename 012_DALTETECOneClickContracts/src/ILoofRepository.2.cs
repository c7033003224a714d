/*
 * Reads a LegacyLoofRecord by firmennummer and number, either directly or through TryRead.
 */
namespace DALTETEC.OneClick.Contracts;

public interface ILoofRepository
{
    LegacyLoofRecord Read(long firmennummer, long laufendeNummer);

    bool TryRead(long firmennummer, long lfdnr, out LegacyLoofRecord employee);
}
