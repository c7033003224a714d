/*
 * Converts between text field values and protobuf value types such as Money, Decimal, Days,
 * Percentage, Minutes, Date, NullableDate, YearMonth, UUID and NationalityIdentifier.
 * BasisConverter.GetValue turns text into a value by switching on a type name and handing it to
 * the matching converter, and GetDaltetecValue maps a value back to text by the same names. The
 * numeric converters share FloatTypeConverter, which splits comma-decimal text into Units, Nanos
 * and Scale and reads those parts back from any message by reflection. Around these sit enum
 * helpers, tax-code converters, plain mapping holders and Money/decimal extensions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.Base;
using DALTETEC.OneClick.Contracts.Employee;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.HybridLohn.HybridDataExchange;
using DALTETEC.OneClick.HybridLohn.HybridLohn.Extentions;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter.Employee;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter.PayRollDataExchange;

using Vacation = DALTETEC.OneClick.Contracts.Employee.Vacation;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    #region helper classes

    public static class HelperClass
    {
        /// <summary>
        /// Null or empty text returns the element at position 0 of Enum.GetValues, which lists
        /// members by their underlying numeric value rather than by declaration order; any other
        /// text goes to ParseEnum.
        /// </summary>
        public static T ToEnum<T>(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return (T)Enum.GetValues(typeof(T)).GetValue(0);
            }
            return ParseEnum<T>(value);
        }

        /// <summary>
        /// Parses ignoring case; any exception, for example from an unknown name, yields that same
        /// position-0 member. Digit text such as "99" parses even if no member has that value,
        /// because Enum.Parse accepts numbers.
        /// </summary>
        public static T ParseEnum<T>(string value)
        {
            try
            {
                return (T)Enum.Parse(typeof(T), value, true);
            }
            catch (Exception)
            {
                return (T)Enum.GetValues(typeof(T)).GetValue(0);
            }
        }
    }
    #endregion

    /// <summary>
    /// Plain property bag: all columns are strings except the untyped CurrentValue, and nothing
    /// here reads or checks them.
    /// </summary>
    public class HybridLohnDALTETECLohnMapping
    {
        public string KeyTable { get; set; }
        public string ExistKeyInPuZ { get; set; }
        public string PfadSmartPayroll { get; set; }
        public string Row { get; set; }
        public string Position { get; set; }
        public string Name { get; set; }
        public string Feldname { get; set; }
        public string ID { get; set; }
        public string Modified_Protobuff_ID { get; set; }
        public string Protobuff_Name { get; set; }
        public string Protobuff_ID { get; set; }
        public string OnPremise { get; set; }
        public string Daltetec_FieldName { get; set; }
        public string Feldgruppe { get; set; }
        public string Daltetec_Feldgruppe { get; set; }
        public string Daltetec_FeldID { get; set; }
        public string FieldBezeichnung { get; set; }
        public string Personalstamm_Maske { get; set; }
        public string Sonstige_Hinweise { get; set; }
        public object CurrentValue { get; set; }
    }

    public class FieldContext
    {
        public string Name { get; set; }
        public string PropertyPath { get; set; }
        public string PropertyType { get; set; }
        public string ReflectedType { get; set; }
        public string FullName { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// Holds the Google.Protobuf FieldDescriptor next to string identifiers, list position data and
    /// an untyped Value; FieldDescriptorContextForImport below keeps only a subset of these members
    /// and no descriptor.
    /// </summary>
    public class FieldDescriptorContext
    {
        public string Name { get; set; }
        public string CamelCaseNameName { get; set; }
        public string NamespaceTypAndFieldNr { get; set; }
        public string PropertyName { get; set; }
        public string PropertyPath { get; set; }
        public string JsonName { get; set; }
        public string ContainingType { get; set; }
        public string ParentType { get; set; }
        public string PropertyType { get; set; }
        public string ReflectedType { get; set; }
        public string FullName { get; set; }
        public string ProtoBufId { get; set; }
        public string UniqueProtoBufId { get; set; }
        public string Modified_Protobuff_ID { get; set; }
        public string LP_Field { get; set; }
        public string LP_Field_Type { get; set; }
        public string Daltetec_FieldId { get; set; }
        public string Daltetec_FieldName { get; set; }
        public int Index { get; set; }
        public int FieldNumber { get; set; }
        public bool IsMessageType { get; set; }
        public object Value { get; set; }
        public bool IsListElement { get; set; }
        public int ListElementIndex { get; set; }
        public FieldDescriptor FieldDescriptor { get; set; }
    }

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

    /// <summary>
    /// Konvertiert einen ProtoBuf - Message-Typ in einen Daltetec-Dictionary
    /// sowie einen Daltetec-Dictionary in einen ProtoBuf - Message-Typ
    /// </summary>
    public class ProtoBufConverter
    {
        public static MasterData GetProtoBufEmployeeData(Dictionary<string, string> sourceValue)
        {
            foreach (KeyValuePair<string, string> kvPair in sourceValue)
            {
            }

            return new MasterData();
        }

        public static Dictionary<string, string> GetDaltetecEmployeeData(MasterData sourceValue)
        {
            var retVal = new Dictionary<string, string>();
            return retVal;
        }

        /// <summary>
        /// Relies on Convert.ChangeType with the given format provider and has no fallback, so text
        /// that can't be converted throws to the caller.
        /// </summary>
        public static T Parse<T>(string sourceValue, IFormatProvider provider) where T : IConvertible
        {
            return (T)Convert.ChangeType(sourceValue, typeof(T), provider);
        }
    }

    /// <summary>
    /// Converter
    /// </summary>
    public abstract class BasisConverter
    {
        /// <summary>
        /// Value types and string return their default, which is null for string; every other T is
        /// built with Activator.CreateInstance, so it needs a public parameterless constructor.
        /// </summary>
        protected static T GetObject<T>()
        {
            if (typeof(T).IsValueType || typeof(T) == typeof(string))
            {
                return default(T);
            }
            return (T)Activator.CreateInstance(typeof(T));
        }

        /// <summary>
        /// A missing key gives an empty string instead of throwing.
        /// </summary>
        protected static string GetValue(Dictionary<string, string> daltetecValue, string key)
        {
            string result = "";
            if (daltetecValue.ContainsKey(key))
            {
                result = daltetecValue[key];
            }
            return result;
        }

        /// <summary>
        /// A DateTime is first turned into yyyy-MM-dd text and null into an empty string, so every
        /// input reaches the string overload below.
        /// </summary>
        public static object GetValue(object value, string type)
        {
            if (value is DateTime)
            {
                return GetValue(((DateTime)value).ToString("yyyy-MM-dd"), type);
            }
            else
            {
                var v = value == null ? "" : value.ToString();
                return GetValue(v, type);
            }
        }

        /// <summary>
        /// Switches on a type name; both short names and CLR names like
        /// System.Nullable`1[System.Int64] are listed so either spelling maps to the same parse. An
        /// unlisted name returns the text unchanged, and that includes YearMonth, which has no case
        /// here.
        /// </summary>
        public static object GetValue(string value, string type)
        {
            switch (type)
            {
                case "NationalityIdentifier": return NationalityIdentifierConverter.GetValue(value);
                case "Days": return DaysConverter.GetValue(value);
                case "Percentage": return PercentageConverter.GetValue(value);
                case "Minutes": return MinutesConverter.GetValue(value);
                case "Money": return MoneyConverter.GetValue(value);
                case "Decimal": return DecimalConverter.GetValue(value);
                case "UUID": return UUIDConverter.GetValue(value);
                case "Int64":
                case "System.Nullable`1[System.Int64]":
                    return GenericConverter.Parse<long>(value);

                case "Bool":
                case "Boolean":
                case "System.Boolean":
                case "System.Nullable`1[System.Boolean]":
                    return GenericConverter.Parse<bool>(value);

                // For DateTime, Date and NullableDate a parsed result equal to DateTime.MinValue
                // is treated as no date and gives null.
                case "DateTime":
                    var dateTime = GenericConverter.Parse<DateTime>(value);
                    if (dateTime == DateTime.MinValue)
                    {
                        return null;
                    }
                    return dateTime;

                case "Date":
                    var date = GenericConverter.Parse<DateTime>(value);
                    if (date == DateTime.MinValue)
                    {
                        return null;
                    }
                    // Only day, month and year are copied, so any time of day in the text is
                    // dropped.
                    return new Date
                    {
                        Day = date.Day,
                        Month = date.Month,
                        Year = date.Year
                    };

                case "NullableDate":
                    var nDate = GenericConverter.Parse<DateTime>(value);
                    if (nDate == DateTime.MinValue)
                    {
                        return null;
                    }
                    return new NullableDate
                    {
                        Day = nDate.Day,
                        Month = nDate.Month,
                        Year = nDate.Year
                    };

                case "Int32":
                case "System.Int32":
                case "Int":
                    return GenericConverter.Parse<int>(value);

                default: return value;
            }
        }

        /// <summary>
        /// Reverse of GetValue: turns a value back into text by the same type names. The casts in
        /// the first cases throw InvalidCastException when the runtime type doesn't match the name;
        /// integers and booleans use plain ToString, so a bool gives True or False.
        /// </summary>
        public static string GetDaltetecValue(object value, string type)
        {
            switch (type)
            {
                case "NationalityIdentifier": return NationalityIdentifierConverter.GetDaltetecFieldValue((NationalityIdentifier)value);
                case "Days": return DaysConverter.GetDaltetecFieldValue((Days)value);
                case "Percentage": return PercentageConverter.GetDaltetecFieldValue((Percentage)value);
                case "Minutes": return MinutesConverter.GetDaltetecFieldValue((Minutes)value);
                case "Money": return MoneyConverter.GetDaltetecFieldValue((Money)value);
                case "Decimal": return DecimalConverter.GetDaltetecFieldValue((Decimal)value);
                case "UUID": return UUIDConverter.GetDaltetecFieldValue((UUID)value);
                case "Int64":
                case "System.Nullable`1[System.Int64]":
                case "Bool":
                case "Boolean":
                case "System.Boolean":
                case "System.Nullable`1[System.Boolean]":
                case "Int32":
                case "System.Int32":
                case "Int":
                    if (value != null)
                    {
                        return value.ToString();
                    }
                    return "";

                case "Date":
                    if (value != null)
                    {
                        // The message is serialized and read back as a fresh Date, so value only
                        // has to be an IMessage here, unlike NullableDate below, which is cast
                        // directly.
                        using (MemoryStream memoryStream = new MemoryStream(MessageExtensions.ToByteArray((IMessage)value)))
                        {
                            var date = ReadMessage<Date>(memoryStream);
                            if (date == null)
                            {
                                return "";
                            }
                            // Year 1 stands for an unset date and gives empty text; otherwise the
                            // result is DD/MM/YYYY with day and month padded to two digits and
                            // year to four, e.g. Day 7, Month 9, Year 987 gives "07/09/0987".
                            if (date.Year == 1)
                            {
                                return "";
                            }
                            return date.Day.ToString().PadLeft(2, '0') + "/" + date.Month.ToString().PadLeft(2, '0') + "/" + date.Year.ToString().PadLeft(4, '0');
                        }
                    }
                    return "";

                case "NullableDate":
                    if (value != null)
                    {
                        NullableDate date = (NullableDate)value;
                        if (date.Year == 1)
                        {
                            return "";
                        }
                        return date.Day.ToString().PadLeft(2, '0') + "/" + date.Month.ToString().PadLeft(2, '0') + "/" + date.Year.ToString().PadLeft(4, '0');
                    }
                    return "";

                // The year is padded only to two digits: Month 4, Year 7 gives "04/07", while
                // Month 4, Year 123 gives "04/123".
                case "YearMonth":
                    if (value == null)
                    {
                        return "";
                    }
                    using (MemoryStream memoryStream = new MemoryStream(MessageExtensions.ToByteArray((IMessage)value)))
                    {
                        var date = ReadMessage<YearMonth>(memoryStream);
                        if (date == null)
                        {
                            return "";
                        }
                        if (date.Year == 1)
                        {
                            return "";
                        }
                        return date.Month.ToString().PadLeft(2, '0') + "/" + date.Year.ToString().PadLeft(2, '0');
                    }

                default:
                    if (value != null)
                    {
                        return value.ToString();
                    }
                    return "";
            }
        }

        /// <summary>
        /// Creates a new T and merges every remaining byte of the stream into it, so the result is
        /// never null; malformed bytes raise the protobuf library's parse exception.
        /// </summary>
        public static T ReadMessage<T>(Stream stream) where T : IMessage, new()
        {
            T result = Activator.CreateInstance<T>();
            MessageExtensions.MergeFrom(result, stream);
            return result;
        }
    }

    /// <summary>
    /// Base for the object-to-object converters below, the date and tax converters, each of which
    /// overrides Convert.
    /// </summary>
    public abstract class ValueConverter
    {
        public abstract object Convert(object value);
    }

    /// <summary>
    /// Its constructor is protected, so values come only through the static GetValue, which copies
    /// the three parts parsed by FloatTypeConverter; the reverse direction goes through the
    /// culture-formatted GetFieldValue.
    /// </summary>
    public class DaysConverter : FloatTypeConverter
    {
        protected DaysConverter(string value)
            : base(value)
        {
        }

        public static Days GetValue(string value)
        {
            var uConverter = new DaysConverter(value);
            return new Days
            {
                Units = uConverter.Units,
                Nanos = uConverter.Nanos,
                Scale = uConverter.Scale
            };
        }

        public static string GetDaltetecFieldValue(Days value)
        {
            var result = GetFieldValue(value);
            return result;
        }
    }

    public class ContractValuesConverter { }

    public class YearMonthConverter
    {
        /// <summary>
        /// Reads the keys &lt;prefix&gt;.Year and &lt;prefix&gt;.Month, e.g. prefix "X" needs
        /// "X.Year" and "X.Month"; a missing key throws KeyNotFoundException because the indexer is
        /// used directly.
        /// </summary>
        public static YearMonth To(Dictionary<string, string> daltetecValue, string keyPrefix)
        {
            var year = GenericConverter.Parse<int>(daltetecValue[keyPrefix + ".Year"]);
            var month = GenericConverter.Parse<int>(daltetecValue[keyPrefix + ".Month"]);

            return new YearMonth
            {
                Month = month,
                Year = year
            };
        }

        /// <summary>
        /// Inverse of To: writes the same two keys with unpadded numbers.
        /// </summary>
        public static Dictionary<string, string> From(YearMonth yearMonth, string keyPrefix)
        {
            return new Dictionary<string, string>
         {
            {keyPrefix + ".Year", yearMonth.Year.ToString()},
            {keyPrefix + ".Month", yearMonth.Month.ToString()}
         };
        }
    }

    public class CommunicationItemConverter { }

    public class CompensationAgreementConverter { }

    public class ContributionGroupKeyConverter { }

    public class EnumConverter { }

    /// <summary>
    /// Splits comma-decimal text into a whole part (Units), a fraction digit string (Nanos) and
    /// Scale = 10^digits. For example "12,05" gives Units 12, Nanos 5 and Scale 100. Between -1
    /// and 0 the sign is kept in Nanos: "-0,50" gives Units 0, Nanos -50.
    /// </summary>
    public class FloatTypeConverter
    {
        public int Nanos;
        public int Scale;
        public int Units;

        /// <summary>
        /// Only the first two comma parts are used: "1,2,3" gives Units 1, Nanos 2, Scale 10.
        /// Without a comma Scale stays 0, which GetFieldValue reads as no fraction. Any exception
        /// leaves all three at zero and logs both the input and the exception.
        /// </summary>
        protected FloatTypeConverter(string value)
        {
            try
            {
                if (String.IsNullOrEmpty(value))
                {
                    Units = 0;
                    Nanos = 0;
                    Scale = 0;
                    return;
                }

                var parts = value.Split(',').ToArray();
                if (parts.Length > 1)
                {
                    Units = GenericConverter.Parse<int>(parts[0]);
                    // Scale counts every fraction character, leading zeros included, which is what
                    // lets "05" and "5" differ: Scale 100 against 10.
                    Scale = (int)(Math.Pow(10, parts[1].Length));
                    Nanos = GenericConverter.Parse<int>(parts[1]);
                    if (Units == 0 && parts[0].Trim().StartsWith("-")) Nanos = -Nanos;
                }
                else
                {
                    Units = GenericConverter.Parse<int>(parts[0]);
                    Nanos = 0;
                    Scale = 0;
                }
            }
            catch (Exception ex)
            {

                Units = 0;
                Nanos = 0;
                Scale = 0;
                Log4NetLogger.GetLog4NetLogger().Error(value);
                Log4NetLogger.GetLog4NetLogger().Error(ex);
            }
        }

        /// <summary>
        /// Reads any public properties named units, nanos or scale, ignoring case, so one routine
        /// serves Money, Decimal, Days and Percentage alike; a property that isn't there leaves its
        /// part at zero. A null object or null property value throws inside the try, is logged, and
        /// gives an all-zero result.
        /// </summary>
        public static FloatTypeConverter ConvertToFloat(object obj)
        {
            var retObject = new FloatTypeConverter("");

            try
            {
                var props = obj.GetType().GetProperties().ToList();
                foreach (PropertyInfo pro in props)
                {
                    if (pro.Name.Equals("units", StringComparison.CurrentCultureIgnoreCase))
                    {
                        var v = pro.GetValue(obj);
                        retObject.Units = GenericConverter.Parse<int>(v.ToString());
                    }
                    if (pro.Name.Equals("nanos", StringComparison.CurrentCultureIgnoreCase))
                    {
                        retObject.Nanos = GenericConverter.Parse<int>(pro.GetValue(obj).ToString());
                    }
                    if (pro.Name.Equals("scale", StringComparison.CurrentCultureIgnoreCase))
                    {
                        retObject.Scale = GenericConverter.Parse<int>(pro.GetValue(obj).ToString());
                    }
                }
                return retObject;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return new FloatTypeConverter("");
            }
        }

        /// <summary>
        /// The constructor already catches its own errors, so this catch is a second guard with the
        /// same all-zero result.
        /// </summary>
        public static FloatTypeConverter ConvertToFloat(string value)
        {
            try
            {
                return new FloatTypeConverter(value);
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return new FloatTypeConverter("");
            }
        }

        /// <summary>
        /// Null gives "0". Otherwise Nanos / Scale is computed as a float and added to the whole
        /// part, and the text uses the current thread culture, so the decimal mark follows it:
        /// Units 12, Nanos 5, Scale 100 gives 12.05 as a float, printed "12,05" under a comma
        /// culture.
        /// </summary>
        public static string GetFieldValue(object obj)
        {
            if (obj == null)
            {
                return "0";
            }
            var value = ConvertToFloat(obj);

            var dezPart = value.Scale == 0 ? 0 : value.Nanos / (float)value.Scale;
            var n = value.Units;
            // The fraction is added to the absolute Units and the sign is put back afterwards. For
            // example Units -3, Nanos 5, Scale 10 gives "-3,5" in a comma culture. With Units 0 the
            // sign comes from Nanos.
            var result = Math.Abs(value.Units) + dezPart;
            if (n < 0)
            {
                return "-" + result.ToString(CultureInfo.CurrentCulture);
            }
            return result.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Parses GetFieldValue's output with float.Parse under the current culture, the same
        /// culture used to print it.
        /// </summary>
        public static float GetAsFloat(object value)
        {
            var retVal = float.Parse(GetFieldValue(value));
            return retVal;
        }
    }

    /// <summary>
    /// Null, empty text and the text "00.00.0000" give null; anything else is parsed and reduced to
    /// day, month and year.
    /// </summary>
    public class DaltetecDateConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            if (value == null)
            {
                return null;
            }

            var stringValue = value.ToString();

            if (string.IsNullOrEmpty(stringValue))
            {
                return null;
            }
            if (stringValue == "00.00.0000")
            {
                return null;
            }

            var dateTimeValue = GenericConverter.Parse<DateTime>(stringValue);
            return new Date
            {
                Day = dateTimeValue.Day,
                Month = dateTimeValue.Month,
                Year = dateTimeValue.Year
            };
        }
    }

    public class MinutesConverter : FloatTypeConverter
    {
        protected MinutesConverter(string value)
            : base(value)
        {
        }

        /// <summary>
        /// Only Units is kept, so a fraction is dropped: "90,5" gives Value 90.
        /// </summary>
        public static Minutes GetValue(string value)
        {
            var uConverter = new MinutesConverter(value);
            return new Minutes
            {
                Value = uConverter.Units
            };
        }

        /// <summary>
        /// Null gives "0"; otherwise Value is printed with string.Format and has no fraction part.
        /// </summary>
        public static string GetDaltetecFieldValue(Minutes value)
        {
            if (value == null)
            {
                return "0";
            }

            var result = string.Format("{0}", value.Value);
            return result;
        }
    }

    public class MoneyConverter : FloatTypeConverter
    {
        protected MoneyConverter(string value)
            : base(value)
        {
        }

        public static Money GetValue(string value)
        {
            var uConverter = new MoneyConverter(value);
            return new Money
            {
                Units = uConverter.Units,
                Nanos = uConverter.Nanos,
                Scale = uConverter.Scale
            };
        }

        /// <summary>
        /// Unlike GetFieldValue, this builds the text by hand and always uses a comma, whatever the
        /// culture.
        /// </summary>
        public static string GetDaltetecFieldValue(Money m)
        {
            if (m == null)
            {
                return "0,0";
            }

            var value = ConvertToFloat(m);
            if (value == null)
            {
                return "0,0";
            }

            // Nanos is padded to the digit count of Scale. For example Nanos 5 and Scale 100 give "05".
            var nanos = value.Nanos == 0 ? "0" : string.Format("{0}", Math.Abs(value.Nanos).ToString().PadLeft(value.Scale.ToString().Length - 1, '0'));

            // A minus is added only when Units is 0 and Nanos is negative, because a negative
            // Units prints its own sign: Units 0, Nanos -50, Scale 100 gives "-0,50"; Units 7 with
            // Nanos 0 gives "7,0".
            var result = string.Format("{0}{1},{2}", value.Units == 0 && value.Nanos < 0 ? "-" : "", value.Units, nanos);
            return result;
        }

        /// <summary>
        /// Parses the comma text with float.Parse under the current culture's number rules.
        /// </summary>
        public static float GetMoneyAsFloat(Money value)
        {
            var retVal = float.Parse(GetDaltetecFieldValue(value));
            return retVal;
        }
    }

    public class DecimalConverter : FloatTypeConverter
    {
        protected DecimalConverter(string value)
            : base(value)
        {
        }

        public static Decimal GetValue(string value)
        {
            var uConverter = new DecimalConverter(value);
            return new Decimal
            {
                Units = uConverter.Units,
                Nanos = uConverter.Nanos,
                Scale = uConverter.Scale
            };
        }

        /// <summary>
        /// Same layout as MoneyConverter.GetDaltetecFieldValue but with no null check first; a null
        /// reaches ConvertToFloat, which logs the error and returns zeros, so the text is "0,0".
        /// </summary>
        public static string GetDaltetecFieldValue(Decimal m)
        {
            var value = ConvertToFloat(m);
            if (value == null)
            {
                return "0,0";
            }

            var nanos = value.Nanos == 0 ? "0" : string.Format("{0}", Math.Abs(value.Nanos).ToString().PadLeft(value.Scale.ToString().Length - 1, '0'));

            var result = string.Format("{0}{1},{2}", value.Units == 0 && value.Nanos < 0 ? "-" : "", value.Units, nanos);
            return result;
        }

        public static float GetMoneyAsFloat(Decimal value)
        {
            var retVal = float.Parse(GetDaltetecFieldValue(value));
            return retVal;
        }
    }

    public class NationalityIdentifierConverter
    {
        /// <summary>
        /// Splits "key:index": the key is left-padded with zeros to three characters and an empty
        /// key becomes "000", while the index defaults to "0". So "4:2" gives Key "004", Index "2",
        /// and "12" gives "012" with "0". Three or more parts match no case and keep both defaults.
        /// </summary>
        public static NationalityIdentifier GetValue(string value)
        {
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    return new NationalityIdentifier();
                }

                var tmpValues = value.Split(':');
                var key = "000";
                var index = "0";

                switch (tmpValues.Length)
                {
                    case 1:
                        key = string.IsNullOrEmpty(tmpValues[0]) ? "000" : tmpValues[0].PadLeft(3, '0');
                        break;

                    case 2:
                        key = string.IsNullOrEmpty(tmpValues[0]) ? "000" : tmpValues[0].PadLeft(3, '0');
                        index = string.IsNullOrEmpty(tmpValues[1]) ? "0" : tmpValues[1];
                        break;
                }

                var retVal = new NationalityIdentifier
                {
                    Key = key,
                    Index = index
                };
                return retVal;
            }
            catch (Exception)
            {
                return new NationalityIdentifier();
            }
        }

        /// <summary>
        /// Null gives empty text; otherwise Key and Index are joined by a colon, the format
        /// GetValue reads.
        /// </summary>
        public static string GetDaltetecFieldValue(NationalityIdentifier value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Key + ":" + value.Index;
        }
    }

    public class OccupationKeyConverter { }

    public class PaymentInformationConverter { }

    public class PensionValuesConverter { }

    public class PercentageConverter : FloatTypeConverter
    {
        protected PercentageConverter(string value)
            : base(value)
        {
        }

        /// <summary>
        /// Same pattern as DaysConverter: GetValue copies the parsed parts, and the reverse goes
        /// through the culture-formatted GetFieldValue.
        /// </summary>
        public static Percentage GetValue(string value)
        {
            var uConverter = new PercentageConverter(value);
            return new Percentage
            {
                Units = uConverter.Units,
                Nanos = uConverter.Nanos,
                Scale = uConverter.Scale
            };
        }

        public static string GetDaltetecFieldValue(Percentage value)
        {
            var result = GetFieldValue(value);
            return result;
        }
    }

    public class PermitDetailsConverter { }

    public class ReceivedPaymentConverter { }

    public class SeverelyDisabledPersonConverter { }

    public class SocialInsuranceValuesConverter { }

    public class TaxValueAdditionalAmoutConverter : ValueConverter
    {
        /// <summary>
        /// Null gives TypeOfTaxation.TotNotSet. The value is unboxed as int, so it must be a boxed
        /// int or the cast throws. Codes 19, 6 and 13 mean flat-rate taxation, any other positive
        /// code means TotTaxClass, and zero or below returns the TaxFlatRate.TfrNotSet held in
        /// retVal.
        /// </summary>
        public override object Convert(object value)
        {
            var retVal = TaxFlatRate.TfrNotSet;
            if (value == null)
            {
                return TypeOfTaxation.TotNotSet;
            }

            var taxValue = (int)value;

            if (taxValue > 0)
            {
                switch (taxValue)
                {
                    case 19:
                    case 6:
                    case 13:
                        return TypeOfTaxation.TotTaxFlatRate;

                    default:
                        return TypeOfTaxation.TotTaxClass;
                }
            }
            return retVal;
        }
    }

    public class TypeOfTaxationConverter : ValueConverter
    {
        /// <summary>
        /// Like the converter above, but the value is parsed from its ToString text, so strings
        /// work too, and positive codes other than 19, 6 and 13 give TotNotSet instead of
        /// TotTaxClass.
        /// </summary>
        public override object Convert(object value)
        {
            var retVal = TaxFlatRate.TfrNotSet;
            if (value == null)
            {
                return TypeOfTaxation.TotNotSet;
            }

            var taxValue = GenericConverter.Parse<int>(value.ToString());

            if (taxValue > 0)
            {
                switch (taxValue)
                {
                    case 19:
                    case 6:
                    case 13:
                        return TypeOfTaxation.TotTaxFlatRate;

                    default:
                        return TypeOfTaxation.TotNotSet;
                }
            }
            return retVal;
        }
    }

    public class TaxFlatRateConverter : ValueConverter
    {
        /// <summary>
        /// Matches only string values: "6", "13" and "19" select the flat-rate members, and
        /// everything else stays TfrNotSet. A boxed int 6 also gives TfrNotSet, because value as
        /// string is null for it.
        /// </summary>
        public override object Convert(object value)
        {
            var retVal = TaxFlatRate.TfrNotSet;

            switch (value as string)
            {
                case "6":
                    retVal = TaxFlatRate.TfrFlatTaxRate20;
                    break;

                case "13":
                    retVal = TaxFlatRate.TfrFlatTaxRate25;
                    break;

                case "19":
                    retVal = TaxFlatRate.TfrConsistentFlatTax2;
                    break;

                default:
                    if (value == null)
                    {
                        retVal = TaxFlatRate.TfrNotSet;
                    }
                    break;
            }
            return retVal;
        }
    }

    public class UUIDConverter
    {
        /// <summary>
        /// Braces are trimmed and the text lowercased before Guid.TryParse; text that doesn't
        /// parse, or is null or empty, gives Guid.Empty. Output is always the hyphenated lowercase
        /// form from Guid.ToString().
        /// </summary>
        public static UUID GetValue(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                value = value.TrimEnd('}').TrimStart('{').ToLower();
            }

            if (!Guid.TryParse(value, out var uuidValue))
            {
                return new UUID { Value = Guid.Empty.ToString() };
            }

            return new UUID { Value = uuidValue.ToString() };
        }

        /// <summary>
        /// Null, empty, and the Guid.Empty text that GetValue uses as its fallback all give an
        /// empty string, so unparsable input round-trips to empty.
        /// </summary>
        public static string GetDaltetecFieldValue(UUID value)
        {

            if (value == null)
            {
                return "";
            }

            if (string.IsNullOrEmpty(value.Value))
            {
                return "";
            }

            var result = value.Value == Guid.Empty.ToString() ? "" : value.Value ?? "";
            return result;
        }
    }

    public class VacationConverter { }
}

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.Extentions
{
    public static class DecimalValue
    {
        /// <summary>
        /// The fraction follows the sign of the whole part: Units -3, Nanos 5, Scale 10 gives -3.5.
        /// With Units 0 the sign comes from Nanos, so Nanos -50, Scale 100 gives -0.5; Scale 0
        /// means no fraction.
        /// </summary>
        public static decimal ToDecimal(this Money money)
        {
            var fraction = money.Scale == 0 ? 0m : (decimal)money.Nanos / money.Scale;
            return money.Units < 0 ? money.Units - fraction : money.Units + fraction;
        }

        /// <summary>
        /// Prints the decimal with the invariant culture, swaps the point for a comma and parses
        /// the result through MoneyConverter. Trailing zeros survive: 12.50m gives Units 12, Nanos
        /// 50, Scale 100.
        /// </summary>
        public static Money FromDecimal(this decimal value)
        {
            return MoneyConverter.GetValue(value.ToString(CultureInfo.InvariantCulture).Replace('.', ','));
        }
    }
}
