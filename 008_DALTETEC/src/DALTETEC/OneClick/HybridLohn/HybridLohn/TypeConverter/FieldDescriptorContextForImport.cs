/*
 * A smaller per-field record for import. It pairs a protobuf name and modified ID with a legacy
 * field and its type, plus the value and list position, and holds no descriptor.
 */
using Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class FieldDescriptorContextForImport
    {
        public string Name { get; set; }
        public string CamelCaseNameName { get; set; }
        public string Modified_Protobuff_ID { get; set; }
        public string LP_Field { get; set; }
        public string LP_Field_Type { get; set; }
        public bool IsMessageType { get; set; }
        public object Value { get; set; }
        public bool IsListElement { get; set; }
        public int ListElementIndex { get; set; }
    }
}
