/*
 * Names a converter and pairs it with a key-value map, which starts as an empty list rather than
 * null.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class ConverterConfigs
    {
        public string ConverterName { get; set; }

        public List<Contracts.HybridLohn.DataExchange.DaltetecKeyValueContext> Map { get; set; } = new List<Contracts.HybridLohn.DataExchange.DaltetecKeyValueContext>();
    }
}
