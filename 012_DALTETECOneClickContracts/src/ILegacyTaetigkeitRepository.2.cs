/*
 * Returns a string for a long id through a single lookup method.
 */
namespace DALTETEC.OneClick.Contracts;

public interface ILegacyTaetigkeitRepository
{
    string GetBezeichnungOrDefault(long id);
}
