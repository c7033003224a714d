/*
 * Empty JSON-mapped type; Newtonsoft's default settings discard any properties nested inside it.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class AccidentInsuranceData
    {
    }
}
