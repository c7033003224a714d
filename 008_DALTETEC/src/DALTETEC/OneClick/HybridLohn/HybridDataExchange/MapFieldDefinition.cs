/*
 * Describes one side of a field mapping through its name, a required flag, a direction, a value
 * and that value's type name as a string.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class MapFieldDefinition
    {
        public MapFieldDefinition()
        {
        }

        public string Name { get; set; }

        public bool IsRequired { get; set; }

        /// <summary>
        /// When the JSON omits Direction, Json.NET sets Bidirectional on reading, and a
        /// Bidirectional value is left out when writing.
        /// </summary>
        [DefaultValue(ConvertDirection.Bidirectional)]
        [JsonProperty("Direction", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public ConvertDirection Direction { get; set; }

        public string TypeNameOfValue { get; set; }

        public object Value { get; set; }
    }
}
