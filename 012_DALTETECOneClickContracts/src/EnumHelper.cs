using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Helferklasse für Enum-Konvertierungsprobleme.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Liest den Enumerationswert aus, der mit dem Index verknüpft ist.
        /// </summary>
        /// <typeparam name="T">Der Enumerationstyp.</typeparam>
        /// <param name="index">Der Index.</param>
        /// <returns>Der Wert der Enumeration.</returns>
        public static T GetValue<T>(long index)
        {
            // "index" is matched against the members' numeric values, not their declaration
            // positions. For enum { A = 1, B = 5 }, index 5 yields B, and index 0 throws.
            Type type = typeof(T);
            if (!type.IsEnum)
            {
                throw new ArgumentException(string.Format("Typ '{0}' ist kein Enum", type.Name));
            }

            // GetName returns null when no member carries this value. The null is turned into the
            // exception below, so an undefined value is never returned.
            string enumValueName = Enum.GetName(typeof(T), index);
            if (string.IsNullOrEmpty(enumValueName))
            {
                throw new ArgumentOutOfRangeException(string.Format("'{0}' enthält keinen Wert für Index {1}", type.Name, index));
            }

            return (T)Enum.Parse(typeof(T), enumValueName);
        }

        /// <summary>
        /// Liest den Enumerationswert aus, der mit dem Index verknüpft ist.
        /// </summary>
        /// <param name="enumType">Der Enumerationstyp.</param>
        /// <param name="index">Der Index.</param>
        /// <returns>Der Wert der Enumeration.</returns>
        public static Enum GetValue(Type enumType, long index)
        {
            if (enumType == null)
            {
                throw new ArgumentNullException("enumType");
            }

            if (!enumType.IsEnum)
            {
                throw new ArgumentException(string.Format("Typ '{0}' ist kein Enum.", enumType.Name));
            }

            // The same rule applies as in the generic overload: the value is looked up, not the
            // position.
            string enumValueName = Enum.GetName(enumType, index);
            if (string.IsNullOrEmpty(enumValueName))
            {
                throw new ArgumentOutOfRangeException(string.Format("'{0}' enthält keinen Wert für Index {1}", enumType.Name, index));
            }

            Enum result = (Enum)Enum.Parse(enumType, enumValueName);
            return result;
        }

        /// <summary>
        /// Ermittelt anhand einer Key-Zeichenfolge den zugehörigen Wert einer enum (ggf. XmlEnumAttribute nutzend).
        /// </summary>
        /// <param name="enumType">Typ des enums</param>
        /// <param name="key">Key, der einem Enum-Wert entspricht, optional vorher in XmlEnum-Eigenschaft kodiert.</param>
        /// <returns>Das gefundene enum - falls vorhanden, ansonsten null.</returns>
        public static Enum GetValueWithOptionalXmlEnumAttribute(Type enumType, string key)
        {
            if (enumType == null)
            {
                throw new ArgumentNullException("enumType");
            }

            if (!enumType.IsEnum)
            {
                throw new ArgumentException(string.Format("Typ '{0}' ist kein Enum.", enumType.Name));
            }


            // This stays null when nothing matches, so an unknown key gives null, not an
            // exception. Callers must check for null.
            Enum foundEnumValue = null;
            // The first field that matches either way wins. Member names are compared
            // case-sensitively, XmlEnum names ignoring case.
            foreach (FieldInfo item in enumType.GetFields())
            {
                // zuerst direkten Vergleich zw. Enum-Wert und Key versuchen
                if (string.Equals(item.Name, key))
                {
                    foundEnumValue = (Enum)Enum.Parse(enumType, key);
                    break;
                }

                if (item.GetCustomAttribute<XmlEnumAttribute>() is XmlEnumAttribute attr &&
                    string.Equals(attr.Name, key, StringComparison.CurrentCultureIgnoreCase))
                {
                    foundEnumValue = (Enum)Enum.Parse(enumType, item.Name);
                    break;
                }
            }

            return foundEnumValue;
        }

        /// <summary>
        /// Ermittelt anhand einer Key-Zeichenfolge den zugehörigen Wert einer enum (ggf. XmlEnumAttribute nutzend).
        /// </summary>
        /// <typeparam name="T">Abzufragender Enum-Typ (als Generic Type).</typeparam>
        /// <param name="key">Key, der einem Enum-Wert entspricht, optional vorher in XmlEnum-Eigenschaft kodiert.</param>
        /// <returns>Das gefundene Enum - falls vorhanden, ansonsten default.</returns>
        public static T GetValueWithOptionalXmlEnumAttribute<T>(string key)
            where T : struct
        {
            bool dummyFound;
            return GetValueWithOptionalXmlEnumAttribute<T>(key, out dummyFound);
        }

        /// <summary>
        /// Ermittelt anhand einer Key-Zeichenfolge den zugehörigen Wert einer enum (ggf. XmlEnumAttribute nutzend).
        /// </summary>
        /// <typeparam name="T">Abzufragender Enum-Typ (als Generic Type).</typeparam>
        /// <param name="key">Key, der einem Enum-Wert entspricht, optional vorher in XmlEnum-Eigenschaft kodiert.</param>
        /// <param name="found">Out-Param: wurde im Enum ein passendes Attribut gefunden (true bei Treffer, ansonsten false.</param>
        /// <returns>Das gefundene Enum - falls vorhanden, ansonsten default.</returns>
        public static T GetValueWithOptionalXmlEnumAttribute<T>(string key, out bool found)
            where T : struct
        {
            found = false;
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException(string.Format("Typ '{0}' ist kein Enum", typeof(T).Name));
            }

            // This is returned unchanged on a miss, so an unmatched key gives the zero value of T
            // with found false, even if T has no member with value zero.
            T foundEnumValue = default(T);

            // 1. Versuch - Enum-Wert direkt aus dem Key verwenden (geschieht über Parse)
            int numericKey;
            // Numeric keys skip Enum.TryParse, because it would accept any number, even one with
            // no member. A numeric key can therefore only match an XmlEnum name: "2" resolves only
            // to a member marked [XmlEnum("2")].
            if (!int.TryParse(key, out numericKey))
            {
                // Member names match ignoring case here. A null key fails both parses and also
                // matches no attribute, so it ends as a miss.
                if (Enum.TryParse(key, true, out foundEnumValue))
                {
                    found = true;
                    return foundEnumValue;
                }
            }

            // 2. Versuch - Attribut-Werte durchsuchen
            foreach (FieldInfo item in typeof(T).GetFields())
            {
                // unabhängig vom ggf. definierten Key: den Wert direkt verwenden
                if (item.GetCustomAttribute<XmlEnumAttribute>() is XmlEnumAttribute attr &&
                    string.Equals(attr.Name, key, StringComparison.CurrentCultureIgnoreCase))
                {
                    found = true;
                    foundEnumValue = (T)Enum.Parse(typeof(T), item.Name);
                    break;
                }
            }

            return foundEnumValue;
        }

        /// <summary>
        /// Liefert den Text eines Enums, der im XmlEnumAttribute definiert wurde (liefert ansonsten den ausgelesenen Wert)
        /// </summary>
        /// <param name="enumValue">Enum-Wert.</param>
        /// <returns>Im XmlEnum-Attribute kodierter Wert, ansonsten Enum-Wert als String.</returns>
        public static string ToStringWithOptionalXmlEnumAttribute(Enum enumValue)
        {
            if (enumValue == null)
            {
                throw new ArgumentNullException("enumValue");
            }

            Type enumType = enumValue.GetType();
            string name = Enum.GetName(enumType, enumValue);
            // GetName returns null for values that are not a single defined member, such as flag
            // combinations or undefined numbers. Such values throw here.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException(string.Format(
                    "Parameter '{0}' ist kein gültiger Wert aus Enum '{1}'", enumValue, enumType.Name));
            }

            // Member names are unique within an enum, so Single finds exactly one field once
            // GetName has succeeded.
            FieldInfo field = enumType.GetFields().Single(f => f.Name == name);
            // A member without XmlEnumAttribute falls back to its plain name, so the result is
            // always usable as a key for GetValueWithOptionalXmlEnumAttribute.
            if (field.GetCustomAttribute<XmlEnumAttribute>() is XmlEnumAttribute attr)
            {
                return attr.Name;
            }

            return field.Name;
        }

        public static T GetEnumValueOfXmlEnumAttribute<T>(string value)
        {
            // T must be an enum, or Enum.GetValues throws. Names are compared with ordinal
            // case-insensitive comparison here. A null or unknown value ends in the
            // ArgumentException below.
            foreach (var intItem in Enum.GetValues(typeof(T)))
            {
                var enumValue = (T)intItem;
                if (GetXmlAttrNameFromEnumValue<T>(enumValue).Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    return (T)intItem;
                }
            }

            throw new ArgumentException("No XmlEnumAttribute code exists for type " + typeof(T)
                                        + " corresponding to value of " + value)
                ;
        }

        /// <summary>
        /// Liefert den Wert der XmlEnum-Eigenschaft zum Wert einer Enum-Variablen.
        /// Ist keine XmlEnum-Eigenschaft definiert, wird der Name der Enum-Eigenschaft zurückgeliefert.
        /// </summary>
        public static string GetXmlAttrNameFromEnumValue<T>(T pEnumVal)
        {
            var type = pEnumVal.GetType();
            // pEnumVal must be a defined member. Otherwise GetName returns null and GetField
            // throws.
            var memInfo = type.GetField(Enum.GetName(typeof(T), pEnumVal));
            var attrs = memInfo.GetCustomAttributes(
                typeof(XmlEnumAttribute), false);
            if (attrs.Length == 0)
            {
                return memInfo.Name;
            }

            var attr = (XmlEnumAttribute)attrs[0];
            return attr.Name;
        }

        /// <summary>
        /// Wechselt den Enum-Typ bei gleicher Namensstruktur der Enum-Eigenschaften.
        /// </summary>
        /// <typeparam name="T">Der Ergebnis-Enum-Typ.</typeparam>
        /// <param name="originEnumValue">Original Enum-Typ.</param>
        /// <returns>Enum-Typ mit gleichem Namen in Ergebnis-Enum-Wert; falls nicht definiert Excpetion.</returns>
        /// <exception cref="ArgumentException">TargetEnnumType nicht von Enum abgeleitet oder Name nicht vorhanden.</exception>
        public static T SwitchEnumOfIdenticalValues<T>(Enum originEnumValue)
            where T : struct
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException(string.Format("Typ '{0}' ist kein Enum", typeof(T).Name));
            }

            // A null originEnumValue fails here on GetType. Switching to the same type is rejected
            // instead of returning the value unchanged.
            if (typeof(T).Equals(originEnumValue.GetType()))
            {
                throw new ArgumentException(string.Format("Ergebnis-Enum-Typ '{0}' ist identisch mit übergebenem Enum-Typ", typeof(T).Name));
            }

            // The lookup goes through the origin's XmlEnum text. A target member matches by that
            // text as its name (ignoring case) or as its XmlEnum name. For example, a source
            // member marked [XmlEnum("F")] maps to a target member named F or marked
            // [XmlEnum("F")]. With no match, the result is default(T) and nothing is thrown.
            return GetValueWithOptionalXmlEnumAttribute<T>(ToStringWithOptionalXmlEnumAttribute(originEnumValue));
        }
    }
}
