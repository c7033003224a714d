namespace DALTETEC.OneClick.DataAccess.HybridLohn
{
    using System;

    /// <summary>
    /// Maps one field of an export or import file to a model property; the constructor used decides
    /// which of the public fields get set.
    /// </summary>
    public class ProtoBufFieldMapAttribute : Attribute
    {
        /// <summary>
        /// No constructor sets this; it must be assigned as a named argument.
        /// </summary>
        public Type ConverterClass;

        /// <summary>
        /// Feldnummer im Exportfile
        /// </summary>
        public int FieldNumber;

        /// <summary>
        /// Set to true only by the list constructor; every other constructor leaves it false.
        /// </summary>
        public bool IsList;

        /// <summary>
        /// Flag ob Feld im Exportfile Pflicht ist
        /// </summary>
        public bool IsRequired;

        /// <summary>
        /// Position in der Liste mit allen diesem Feld
        /// </summary>
        public int ListenIndex;

        /// <summary>
        /// C# Name im LP Model
        /// </summary>
        public string PropertyName;

        public Type ValueConverter;

        public ProtoBufFieldMapAttribute(string propertyName)
        {
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// IsRequired defaults to true here; the other constructors leave it false.
        /// </summary>
        public ProtoBufFieldMapAttribute(int fieldNumber, string propertyName, bool isRequired = true)
        {
            this.PropertyName = propertyName;
            this.FieldNumber = fieldNumber;
            this.IsRequired = isRequired;
        }

        /// <summary>
        /// This overload never sets IsRequired, so fields mapped with a value converter count as
        /// optional.
        /// </summary>
        public ProtoBufFieldMapAttribute(int fieldNumber, string propertyName, Type valueConverter)
        {
            this.ValueConverter = valueConverter;
            this.PropertyName = propertyName;
            this.FieldNumber = fieldNumber;
        }

        /// <summary>
        /// Liste mit Feldern in der Datenstruktur
        /// </summary>
        public ProtoBufFieldMapAttribute(int fieldNumber, string propertyName, int listenIndex)
        {
            // ListenIndex is meaningful only when IsList is true.
            this.IsList = true;
            this.ListenIndex = listenIndex;
            this.PropertyName = propertyName;
            this.FieldNumber = fieldNumber;
        }
    }
}
