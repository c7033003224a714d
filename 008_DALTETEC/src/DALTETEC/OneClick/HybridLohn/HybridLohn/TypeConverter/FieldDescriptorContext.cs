/*
 * Declares a per-field property bag that holds protobuf descriptor data, several naming variants,
 * legacy identifiers, the value and its position in a list.
 */
using System;
using Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    /// <summary>
    /// Per-field record that pairs a protobuf FieldDescriptor with the legacy-side identifiers
    /// (Daltetec_FieldId, LP_Field) and the current value. Unset strings stay null.
    /// </summary>
    public class FieldDescriptorContext
    {
        public String Name { get; set; }
        public String CamelCaseNameName { get; set; }
        public String NamespaceTypAndFieldNr { get; set; }
        public String PropertyName { get; set; }
        public string PropertyPath { get; set; }
        public String JsonName { get; set; }
        public String ContainingType { get; set; }
        public String ParentType { get; set; }
        public String PropertyType { get; set; }
        public String ReflectedType { get; set; }
        public String FullName { get; set; }
        public String ProtoBufId { get; set; }
        public String UniqueProtoBufId { get; set; }
        public String Modified_Protobuff_ID { get; set; }
        public String LP_Field { get; set; }
        public String LP_Field_Type { get; set; }
        public String Daltetec_FieldId { get; set; }
        public String Daltetec_FieldName { get; set; }
        /// <summary>
        /// Index, FieldNumber and ListElementIndex default to 0. None of them is checked against
        /// FieldDescriptor or against each other.
        /// </summary>
        public int Index { get; set; }
        public int FieldNumber { get; set; }
        /// <summary>
        /// Stays null until assigned, and none of the string properties is derived from it.
        /// </summary>
        public FieldDescriptor FieldDescriptor { get; set; }
        public bool IsMessageType { get; set; }
        /// <summary>
        /// Typed object, so it can hold a protobuf message, a wrapper type or plain text.
        /// </summary>
        public object Value { get; set; }
        public bool IsListElement { get; set; }
        public int ListElementIndex { get; set; }
    }
}
