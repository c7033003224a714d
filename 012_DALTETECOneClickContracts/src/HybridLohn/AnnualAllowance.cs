/*
 * Member-less placeholder for a nested JSON object; incoming properties are ignored by default.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class AnnualAllowance
    {
    }
}
