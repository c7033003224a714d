using DALTETEC.OneClick.Contracts.Attributes;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Linq;
using System.Xml.Serialization;

namespace Daltetec.OneClick.Contracts.Extensions
{
    public static class StringExtension
    {
        /// <summary>
        /// Lowers only the first character, e.g. "FooBar" gives "fooBar". Null or a single
        /// character falls through to ToLowerInvariant, which throws on null.
        /// </summary>
        public static string ToCamelCase(this string str)
        {
            if (!string.IsNullOrEmpty(str) && str.Length > 1)
            {
                return char.ToLowerInvariant(str[0]) + str.Substring(1);
            }
            return str.ToLowerInvariant();
        }

        /// <summary>
        /// Camel-cases each segment and keeps the separators, e.g. "Ab_Cd" with '_' gives "ab_cd".
        /// Null or input shorter than two characters returns an empty string, not the input.
        /// </summary>
        public static string ToCamelCase(this string str, char separator)
        {
            if (!string.IsNullOrEmpty(str) && str.Length > 1)
            {
                var camelStrElements = str.Split(separator).ToList().Select(x => x.ToCamelCase());
                // TrimStart drops separators that a leading empty segment leaves at the front.
                return string.Join(separator.ToString(), camelStrElements).TrimStart(separator);
            }
            return string.Empty;
        }

        /// <summary>
        /// Mirror of ToCamelCase: raises only the first character, and null throws on the fallback
        /// ToUpperInvariant.
        /// </summary>
        public static string ToNoCamelCase(this string str)
        {
            if (!string.IsNullOrEmpty(str) && str.Length > 1)
            {
                return char.ToUpperInvariant(str[0]) + str.Substring(1);
            }
            return str.ToUpperInvariant();
        }

        public static string ToNoCamelCase(this string str, char separator)
        {
            if (!string.IsNullOrEmpty(str) && str.Length > 1)
            {
                var camelStrElements = str.Split(separator).ToList().Select(x => x.ToNoCamelCase());
                return string.Join(separator.ToString(), camelStrElements).TrimStart(separator);
            }
            return string.Empty;
        }

        /// <summary>
        /// Lowers everything, capitalizes each segment and joins them without a separator, e.g.
        /// "FOO_BAR" gives "FooBar". Null or input shorter than two characters gives an empty
        /// string.
        /// </summary>
        public static string ToMergedCamelCase(this string str, char separator)
        {
            if (!string.IsNullOrEmpty(str) && str.Length > 1)
            {
                var camelStrElements = str.ToLower().Split(separator).ToList().Select(x => x.ToNoCamelCase());
                return string.Join("", camelStrElements).TrimStart(separator);
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Bit set over an enum: member value n is stored as bit 1&lt;&lt;n in a 64-bit word. Member
    /// values must lie in 0..63 so each gets its own bit.
    /// </summary>
    public class EnumSet<T> : IEnumerable, ICloneable where T : Enum
    {
        /// <summary>
        /// Cached per closed generic type, but an enum value is never null, so the null checks in
        /// Low and High never fire and both return default(T).
        /// </summary>
        private static T low_;
        private static T high_;
        public UInt64 data;
        public EnumSet()
        {
            this.data = 0;
        }
        public EnumSet(UInt64 Value)
        {
            data = Value;
        }
        public EnumSet(T[] Value)
        {
            AsArray = Value;
        }
        public EnumSet(T Value)
        {
            data = AsIntItem(Value);
        }
        public T[] AsArray
        {
            get { return Lst().ToArray(); }
            // Replaces the whole set; duplicates in the array collapse into the same bit.
            set
            {
                data = 0;
                foreach (T item in value)
                    data |= AsIntItem(item);
            }
        }
        public static T Low()
        {
            if (low_ == null)
                low_ = Enum.GetValues(typeof(T)).Cast<T>().First();
            return low_;
        }
        public static T High()
        {
            if (high_ == null)
                high_ = Enum.GetValues(typeof(T)).Cast<T>().Last();
            return high_;
        }
        public static UInt64 AsIntItem(T value)
        {
            // Convert.ToByte throws OverflowException for member values below 0 or above 255.
            // Values 64..255 shift by n mod 64, so they collide with lower members.
            byte intVal = Convert.ToByte(value);
            // Example: a member with value 3 maps to 1UL<<3 = 8.
            UInt64 ret = 1UL << intVal;
            return ret;
        }
        /// <summary>
        /// Walks the declared members in Enum.GetValues order, so the output is ordered by value.
        /// Aliases sharing a value all appear.
        /// </summary>
        public IEnumerable<T> Lst()
        {
            List<T> lst = new List<T>();
            foreach (T item in Enum.GetValues(typeof(T)))
            {
                UInt64 item_value = EnumSet<T>.AsIntItem(item);
                // True when every bit of item_value is already set in data.
                if (data == (data | item_value))
                    lst.Add(item);
            }
            return lst;
        }
        public override string ToString()
        {

            string retVal = "";
            foreach (T item in this.Lst())
            {
                if (retVal.Length != 0) retVal += ", ";
                retVal += item.ToString();
            }
            retVal = "[" + retVal + "]";
            return retVal;
        }

        public static EnumSet<T> operator +(EnumSet<T> a, EnumSet<T> b)
        {
            // Union of the two sets; neither operand is changed.
            EnumSet<T> retVal = new EnumSet<T>(0) { data = a.data | b.data };
            return retVal;
        }
        public static EnumSet<T> operator +(EnumSet<T> a, T e)
        {
            return a + new EnumSet<T>(new T[] { e });
        }

        public static EnumSet<T> operator -(EnumSet<T> a, EnumSet<T> b)
        {
            // Difference: keeps the bits of a that are not in b.
            EnumSet<T> retVal = new EnumSet<T>() { data = a.data & ~b.data };
            return retVal;
        }
        public static EnumSet<T> operator -(EnumSet<T> a, T e)
        {
            return a - new EnumSet<T>(new T[] { e });
        }

        public static EnumSet<T> operator *(EnumSet<T> a, EnumSet<T> b)
        {
            // Intersection of the two sets.
            EnumSet<T> retVal = new EnumSet<T>() { data = a.data & b.data };
            return retVal;
        }


        public static implicit operator EnumSet<T>(T[] a) { return new EnumSet<T>(a); }
        public static implicit operator T[](EnumSet<T> a) { return a.AsArray; }
        public static implicit operator EnumSet<T>(UInt64 a) { return new EnumSet<T>(a); }
        public static implicit operator UInt64(EnumSet<T> a) { return a.data; }

        /// <summary>
        /// Compares data directly, so a null operand throws NullReferenceException rather than
        /// returning false.
        /// </summary>
        public static bool operator ==(EnumSet<T> a, EnumSet<T> b) { return a.data == b.data; }
        public static bool operator !=(EnumSet<T> a, EnumSet<T> b) { return a.data != b.data; }
        /// <summary>
        /// Strict superset: a holds every bit of b and the two differ.
        /// </summary>
        public static bool operator >(EnumSet<T> a, EnumSet<T> b) { return a.data != b.data && a >= b; }
        public static bool operator <(EnumSet<T> a, EnumSet<T> b) { return a.data != b.data && a <= b; }
        /// <summary>
        /// Superset test: OR-ing in b leaves a unchanged.
        /// </summary>
        public static bool operator >=(EnumSet<T> a, EnumSet<T> b) { return (a.data | b.data) == a.data; }
        public static bool operator <=(EnumSet<T> a, EnumSet<T> b) { return (a.data | b.data) == b.data; }

        public override bool Equals(object obj)
        {
            return (obj is EnumSet<T>) && (obj as EnumSet<T>).data == this.data;
        }
        public override int GetHashCode()
        {
            return data.GetHashCode();
        }


        public object Clone()
        {
            return new EnumSet<T>(this.data);
        }
        /// <summary>
        /// Enumerates a fresh snapshot array, so changing the set during iteration does not affect
        /// the running loop.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this.AsArray.GetEnumerator();
        }
    }

    public static class EnumStringValueHelper
    {
        /// <summary>
        /// Returns the EnumStringValueAttribute text, or the member name when the attribute is
        /// absent. The first declared member of the value answers, so a later alias gives the
        /// string of the member it names. A combined or undefined value has no matching member
        /// and throws NotSupportedException.
        /// </summary>
        public static string GetStringValue<T>(this T enumValue)
        {
            if (!typeof(T).IsEnum)
            {
                throw new InvalidOperationException($"{typeof(T)} is no enum");
            }

            var attrString = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.GetValue(null).Equals(enumValue));

            if (!attrString.Any())
            {
                throw new NotSupportedException();
            }

            var attr = attrString.First();

            if (!attr.IsDefined(typeof(EnumStringValueAttribute), true))
            {
                return attr.Name;
            }

            var customAttributes = attr.GetCustomAttributes(typeof(EnumStringValueAttribute), true);

            return ((EnumStringValueAttribute)customAttributes.First()).MessageTypeString;
        }

        /// <summary>
        /// Unlike GetStringValue, this throws when attribute X is absent instead of falling back.
        /// </summary>
        public static X GetAttribute<T, X>(this T enumValue)
        {
            if (!typeof(T).IsEnum)
            {
                throw new InvalidOperationException($"{typeof(T)} is no enum");
            }

            var attrString = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.GetValue(null).Equals(enumValue));

            if (!attrString.Any())
            {
                throw new NotSupportedException();
            }

            var attr = attrString.First();

            if (!attr.IsDefined(typeof(X), true))
            {
                throw new NotSupportedException("die übergegeben Typ " + typeof(X).FullName + " ist nicht defniert!");
            }

            return (X)attr.GetCustomAttributes(typeof(X), true).First();
        }

        /// <summary>
        /// First tries the member name or number. If that fails, it tries the
        /// EnumStringValueAttribute texts with an exact, case-sensitive match. With no match it
        /// returns default(T).
        /// </summary>
        public static T GetEnumValue<T>(this String enumValueString)
       where T : struct
        {
            Type enumType = typeof(T);

            // Can't use type constraints on value types, so have to do check like this
            if (enumType.IsEnum == false)
                throw new InvalidOperationException();

            T def;

            // TryParse also accepts numeric strings, including values with no declared member.
            if (!Enum.TryParse(enumValueString, out def))
            {

                // GetFields also returns the value__ instance field, but that field carries no
                // attribute, so it is skipped.
                foreach (FieldInfo fieldInfo in enumType.GetFields())
                {
                    if (fieldInfo.IsDefined(typeof(EnumStringValueAttribute), true) &&
                        (fieldInfo.GetCustomAttributes(typeof(EnumStringValueAttribute), true).First() as EnumStringValueAttribute).MessageTypeString == enumValueString)
                    {
                        return (T)fieldInfo.GetValue(null);
                    }
                }
            }

            return def;
        }
    }
}
