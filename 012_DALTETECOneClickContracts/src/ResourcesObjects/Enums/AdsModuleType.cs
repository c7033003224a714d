namespace DALTETEC.OneClick.Contracts.ResourcesObjects.Enums
{
    public enum AdsModuleType
    {
        None = 0
    }
}
