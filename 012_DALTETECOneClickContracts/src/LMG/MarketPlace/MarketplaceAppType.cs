using System;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    /// <summary>
    /// Apps of a company as bits. SdnLohnAg and SdnLohnAn (the marketplace keys) are the OnlineAG and
    /// OnlineAN bits of the payroll side.
    /// </summary>
    [Flags]
    public enum MarketplaceAppType
    {
        None = 0,
        Default = None,
        OnlineBanking = 1,
        OnlineAG = 2,
        SdnLohnAg = OnlineAG,
        OnlineAN = 4,
        SdnLohnAn = OnlineAN,
        AdditionalSevice = 8
    }
}
