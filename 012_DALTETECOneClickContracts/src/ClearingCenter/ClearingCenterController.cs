/*
 * Keeps one process-wide IDorrinexClearingCenter in a public static field; Get returns whatever
 * Set last stored, or null before any Set.
 */
namespace DALTETEC.OneClick.Contracts.ClearingCenter;

public class ClearingCenterController
{
    public static IDorrinexClearingCenter _dorrinexClearingCenter;
    
    public static void Set(IDorrinexClearingCenter clearCenter)
    {
        _dorrinexClearingCenter = clearCenter;
    }
    
    public static IDorrinexClearingCenter Get()
    {
        return _dorrinexClearingCenter;
    }
}
