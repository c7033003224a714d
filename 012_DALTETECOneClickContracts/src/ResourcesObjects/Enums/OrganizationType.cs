namespace DALTETEC.OneClick.Contracts.ResourcesObjects.Enums
{
    /// <summary>
    /// Parsed by name from the portal's organization type; an empty type means Client.
    /// </summary>
    public enum OrganizationType
    {
        Client = 0
    }
}
