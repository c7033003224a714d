/*
 * Declares no members, unlike Monday to Friday, so no value is kept for this day.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class Sunday
    {
    }
}
