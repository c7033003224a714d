namespace DALTETEC.OneClick.Contracts.ResourcesObjects.Enums
{
    /// <summary>
    /// Content type of a message file; nothing sets one yet, so Undefined is the only member.
    /// </summary>
    public enum FileContentType
    {
        Undefined = 0
    }
}
