using System;
using ProtoBuf;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    /// <summary>
    /// Marks how a member maps to a protobuf field. The constructor used decides which fields are
    /// set, and the ones it skips keep their defaults: 0, false or null.
    /// </summary>
    public class ProtoBufFieldMapAttribute : Attribute
    {
        public Type ConverterClass;

        public int FieldNumber;
        public bool IsList;

        public bool IsRequired;

        /// <summary>
        /// Only set to a non-zero value by the list constructor, or by the derived import
        /// attribute.
        /// </summary>
        public int ListenIndex = 0;

        public string PropertyName;

        public Type ValueConverter;

        /// <summary>
        /// </summary>
        /// <param name="propertyName">Name of the property on object data.</param>
        public ProtoBufFieldMapAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        /// <summary>
        /// </summary>
        /// <param name="fieldNumber">Field number for binary serialization.</param>
        /// <param name="propertyName">Name of the property on object data.</param>
        /// <param name="isRequired">Indicates is required setting is set for fields that map to msg objects which breaks client/serve sync</param>
        public ProtoBufFieldMapAttribute(int fieldNumber, string propertyName, bool isRequired = true)
        {
            PropertyName = propertyName;
            FieldNumber = fieldNumber;
            IsRequired = isRequired;
        }

        /// <summary>
        /// </summary>
        /// <param name="fieldNumber">Field number for binary serialization.</param>
        /// <param name="propertyName">Name of the property on object data.</param>
        /// <param name="valueConverter"></param>
        public ProtoBufFieldMapAttribute(int fieldNumber, string propertyName, Type valueConverter)
        {
            ValueConverter = valueConverter;
            PropertyName = propertyName;
            FieldNumber = fieldNumber;
        }

        /// <summary>
        /// </summary>
        /// <param name="fieldNumber">Field number for binary serialization.</param>
        /// <param name="propertyName">Name of the property on object data.</param>
        /// <param name="listenIndex">Index in list for list elements</param>
        public ProtoBufFieldMapAttribute(int fieldNumber, string propertyName, int listenIndex)
        {
            IsList = true;
            ListenIndex = listenIndex;
            PropertyName = propertyName;
            FieldNumber = fieldNumber;
        }
    }

    /// <summary>
    /// Just usable for import operation with fileoperations for business rule # 5501
    /// </summary>
    public class ProtoBufImportFieldMapAttribute : ProtoBufFieldMapAttribute
    {
        /// <summary>
        /// This and the CSV overload leave FieldNumber at 0.
        /// </summary>
        public ProtoBufImportFieldMapAttribute(string fieldName) :base(fieldName) { }
        public ProtoBufImportFieldMapAttribute(string fieldName,string csvFileName) : base(fieldName)
        {
            CsvFileName = csvFileName;
        }

        public string CsvFileName { get; set; }

        /// <summary>
        /// Indikator ob Details aus aktxpl1 die zur Stammdaten gehoeren auch geprueft werden muessen
        /// bei der Gegenueberstellung : Klassendeklaratrion in
        /// *\DALTETEC.OneClick\Modules\SDN\DALTETEC.OneClick.Contracts\HybridLohn\DataExchange\HybridLohnDataContext.cs
        /// daten aus aktxpl1/deatil/ wenn in *\DALTETEC.OneClick\Modules\CLI\DALTETEC.OneClick.ClipperImporter\
        /// </summary>
        public bool IsDetailCheckRequird;
        /// <summary>
        /// The number given here goes into ListenIndex, not FieldNumber, so FieldNumber stays 0.
        /// The flag argument is stored as IsDetailCheckRequird.
        /// </summary>
        public ProtoBufImportFieldMapAttribute(int fieldNumber,string propertyName,bool onlyStammCheck = false): base(propertyName)
        {
            ListenIndex = fieldNumber;
            PropertyName = propertyName;
            IsDetailCheckRequird = onlyStammCheck;

        }
    }
}
