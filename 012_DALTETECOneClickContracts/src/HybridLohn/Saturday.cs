/*
 * Unlike the weekday types it has no value field, so nothing is read.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class Saturday
    {
    }
}
