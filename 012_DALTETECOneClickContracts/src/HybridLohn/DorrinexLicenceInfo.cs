namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    /// <summary>
    /// One licence entry of the licence data; the same JSON shape as DorrinexLohnOnlineAG.
    /// </summary>
    public class DorrinexLicenceInfo : DorrinexLohnOnlineAG
    {
    }
}
