/*
 * At runtime Add equals Buy and CancelPurchase equals Cancel.
 */
namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    public enum MarketPlaceTask
    {
        None = 0,
        Buy = 1,
        Add = Buy,
        Cancel = 2,
        CancelPurchase = Cancel
    }
}
