using System;
using System.Data;

namespace DALTETEC.OneClick.Contracts.Ini
{
    /// <summary>
    /// Stellt ein Attribut für Ini-Entry Elemente dar.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IniEntryAttribute : Attribute
    {
        /// <summary>
        /// A null default means a key missing from the file leaves the property at its current
        /// value during deserialization.
        /// </summary>
        public IniEntryAttribute(string sectionName, string elementName, DbType dbType) : this(sectionName, elementName, dbType, null)
        { }

        /// <summary>
        /// The default is stored as an object and turned into text with ToString before conversion
        /// by DbType. It must survive that round trip; for example, 5 with DbType.Int32 becomes "5"
        /// and then 5 again.
        /// </summary>
        public IniEntryAttribute(string sectionName, string elementName, DbType dbType, object defaultWert)
        {
            if (string.IsNullOrWhiteSpace(sectionName))
            {
                throw new FormatException("sectionName");
            }

            if (string.IsNullOrWhiteSpace(elementName))
            {
                throw new FormatException("elementName");
            }

            SectionName = sectionName;
            ElementName = elementName;
            DbType = dbType;
            DefaultValue = defaultWert;
        }

        /// <summary>
        /// Liefert den Namen des zugewiesenen Abschnitts.
        /// </summary>
        public string SectionName { get; private set; }

        /// <summary>
        /// Liefert den Namen des Elements.
        /// </summary>
        public string ElementName { get; private set; }

        /// <summary>
        /// Liefert den Wertetyp.
        /// </summary>
        public DbType DbType { get; private set; }

        /// <summary>
        /// Liefert den Standard-Wert.
        /// </summary>
        public object DefaultValue { get; private set; }
    }
}
