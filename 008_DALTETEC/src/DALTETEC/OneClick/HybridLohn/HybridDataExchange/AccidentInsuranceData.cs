/*
 * Holds no members, so Json.NET writes an instance as an empty object.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class AccidentInsuranceData
    {
    }
}
