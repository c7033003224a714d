namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Marks the LORF repository (written for the build: it declares no members of its own).
    /// </summary>
    public interface ILorfRepository
    {
    }
}
