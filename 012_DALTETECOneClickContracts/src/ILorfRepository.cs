namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Marks the LORF repository; it declares no members of its own.
    /// </summary>
    public interface ILorfRepository
    {
    }
}
