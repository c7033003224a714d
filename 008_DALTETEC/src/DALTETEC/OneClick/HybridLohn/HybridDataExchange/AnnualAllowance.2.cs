/*
 * Declares no members, so no property of this JSON object is kept.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class AnnualAllowance
    {
    }
}
