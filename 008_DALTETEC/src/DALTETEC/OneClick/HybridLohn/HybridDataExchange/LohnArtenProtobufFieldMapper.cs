/*
 * Declares five properties of protobuf-generated or string types, each tagged with a
 * ProtoBufFieldMap attribute that pairs a number from 1 to 5 with a name equal to the property's
 * own name and a true flag.
 */
using DALTETEC.OneClick.Contracts.HybridLohn;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class LohnArtenProtobufFieldMapper
    {
        [ProtoBufFieldMap(1, "UniqueIdentifier", true)]
        public HybridLohn.UUID UniqueIdentifier { get; set; }

        [ProtoBufFieldMap(2, "Number", true)]
        public string Number { get; set; }

        [ProtoBufFieldMap(3, "Name", true)]
        public string Name { get; set; }

        [ProtoBufFieldMap(4, "RecordingFormat", true)]
        public HybridLohn.RecordingFormat RecordingFormat { get; set; }

        [ProtoBufFieldMap(5, "ProductivityIndex", true)]
        public HybridLohn.ProductivityIndex ProductivityIndex { get; set; }
    }
}
