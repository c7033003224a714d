/*
 * Three tasks, with None = 0 as the default, followed by Buy and Cancel.
 */
namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace;

public enum MarketPlaceTask
{
    None,
    Buy,
    Cancel
}
