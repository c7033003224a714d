/*
 * Attribute that records how a member maps to a protobuf field: a field number and a property
 * name, plus optionally a required flag, a value converter type or list settings. Each constructor
 * sets only its own subset of the public fields, and the rest keep their defaults.
 */
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class ProtoBufFieldMapAttribute : Attribute
    {
        /// <summary>
        /// Only PropertyName is set here, so FieldNumber stays 0 and IsRequired stays false.
        /// </summary>
        public ProtoBufFieldMapAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public ProtoBufFieldMapAttribute(int fieldNumber, string propertyName, bool isRequired = true)
        {
            PropertyName = propertyName;
            FieldNumber = fieldNumber;
            IsRequired = isRequired;
        }

        /// <summary>
        /// IsRequired stays false here, unlike the two-argument form, which defaults it to true.
        /// </summary>
        public ProtoBufFieldMapAttribute(int fieldNumber, string propertyName, System.Type valueConverter)
        {
            ValueConverter = valueConverter;
            PropertyName = propertyName;
            FieldNumber = fieldNumber;
        }

        public ProtoBufFieldMapAttribute(int fieldNumber, string propertyName, int listenIndex)
        {
            IsList = true;
            ListenIndex = listenIndex;
            PropertyName = propertyName;
            FieldNumber = fieldNumber;
        }

        /// <summary>
        /// No constructor sets ConverterClass. It can only be given as a named argument on the
        /// attribute or assigned afterwards.
        /// </summary>
        public System.Type ConverterClass;
        public int FieldNumber;
        public bool IsList;
        public bool IsRequired;
        public int ListenIndex;
        public string PropertyName;
        public System.Type ValueConverter;
    }
}
