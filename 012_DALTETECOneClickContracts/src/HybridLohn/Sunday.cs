/*
 * Like Saturday, an empty day type with no value to read.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class Sunday
    {
    }
}
