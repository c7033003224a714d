/*
 * Single lookup from a numeric id to a description string.
 */
namespace DALTETEC.OneClick.Contracts
{
    public interface ILegacyTaetigkeitRepository
    {
        string GetBezeichnungOrDefault(long id);
    }
}
