/*
 * Ties a list index and an item type to the key-value contexts that make up one list entry.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class ListenItemContext 
    {
        public int ListenIndex { get; set; }
        public List<Contracts.HybridLohn.DataExchange.DaltetecKeyValueContext> ItemContext { get; set; }
        public ItemTypes ItemType { get; set; }
    }
}
