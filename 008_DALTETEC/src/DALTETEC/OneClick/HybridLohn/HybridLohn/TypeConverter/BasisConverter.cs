/*
 * Maps between string field values and protobuf-generated types by switching on a type name.
 * GetValue(object, ...) turns its input into text, writing a DateTime as yyyy-MM-dd, and hands it
 * to GetValue(string, ...). That overload dispatches to the per-type converters or to
 * GenericConverter, and returns the text unchanged for names it does not list. GetDaltetecValue
 * goes the other way: it casts the object to the named type and renders it as text, giving empty
 * text for null.
 */
using System;
using System.IO;
using Google.Protobuf;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.Helper;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public abstract class BasisConverter
    {
        /// <summary>
        /// Value types and string get their default value (0, false, null). Any other type needs a
        /// public parameterless constructor, or Activator.CreateInstance throws.
        /// </summary>
        protected static T GetObject<T>()
        {
            if (typeof(T).IsValueType
                || typeof(T) == typeof(string))
            {
                return default;
            }
            else
            {
                return (T)Activator.CreateInstance(typeof(T));
            }
        }

        /// <summary>
        /// A missing key gives empty text instead of a KeyNotFoundException.
        /// </summary>
        protected static string GetValue(Dictionary<string, string> daltetecValue, string key)
        {
            string keyValue = "";
            if (daltetecValue.ContainsKey(key))
            {
                keyValue = daltetecValue[key];
            }

            return keyValue;
        }

        public static object GetValue(Object value, String type, String typefullName)
        {
            // The time part is dropped and typefullName is not passed on, so a UUID type takes the
            // wrapped branch.
            if (value is DateTime)
                return GetValue(((DateTime) value).ToString("yyyy-MM-dd"), type, "");

            // Null becomes empty text before it reaches the converters.
            return GetValue(value == null ? "" : value.ToString(), type, typefullName);
        }

        public static object GetValue(String value, String type,
            String typefullName = "")
        {
            // Names are matched exactly and case-sensitively. Both short names and reflected names
            // such as System.Nullable`1[System.Int64] are listed.
            switch (type)
            {
                case "NationalityIdentifier":
                    return NationalityIdentifierConverter.GetValue(value);
                case "Days":
                    return DaysConverter.GetValue(value);
                case "Percentage":
                    return PercentageConverter.GetValue(value);
                case "Minutes":
                    return MinutesConverter.GetValue(value);
                case "Money":
                    return MoneyConverter.GetValue(value);
                case "Decimal":
                    return DecimalConverter.GetValue(value);
                // The guarded case is tested first. When typefullName contains HybridLohn, the
                // converter's UUID is returned as is; otherwise its Value is copied into a newly
                // built UUID.
                case "UUID" when !string.IsNullOrEmpty(typefullName) && typefullName.Contains("HybridLohn"):
                    return UUIDConverter.GetValue(value);
                case "UUID":
                    {
                        var uuid = UUIDConverter.GetValue(value);
                        return new UUID
                        {
                            Value = uuid.Value
                        };
                    }
                case "Int64":
                case "System.Nullable`1[System.Int64]":
                    return GenericConverter.Parse<long>(value);
                case "Bool":
                case "Boolean":
                case "System.Boolean":
                case "System.Nullable`1[System.Boolean]":
                    return GenericConverter.Parse<bool>(value);
                case "DateTime":
                    {
                        // A parsed DateTime.MinValue counts as no date and yields null. The Date,
                        // YearMonth and NullableDate cases repeat this check.
                        var dateTime = GenericConverter.Parse<DateTime>(value);

                        if (dateTime == DateTime.MinValue)
                            return null;

                        return dateTime;
                    }
                case "Date":
                    {
                        var dateTime = GenericConverter.Parse<DateTime>(value);

                        if (dateTime == DateTime.MinValue)
                            return null;

                        return new Date
                        {
                            Day = dateTime.Day,
                            Month = dateTime.Month,
                            Year = dateTime.Year
                        };
                    }

                case "YearMonth":
                    {
                        var dateTime = GenericConverter.Parse<DateTime>(value);

                        if (dateTime == DateTime.MinValue)
                            return null;

                        // Only Month and Year of the parsed date are kept; the day is dropped.
                        return new YearMonth
                        {
                            Month = dateTime.Month,
                            Year = dateTime.Year
                        };
                    }

                case "NullableDate":
                    {
                        var dateTime = GenericConverter.Parse<DateTime>(value);

                        if (dateTime == DateTime.MinValue)
                            return null;

                        return new NullableDate
                        {
                            Day = dateTime.Day,
                            Month = dateTime.Month,
                            Year = dateTime.Year
                        };
                    }
                case "Int32":
                case "System.Int32":
                case "Int":
                    return GenericConverter.Parse<int>(value);
            }

            // Any type name not listed falls through here and returns the text unchanged.
            return value;
        }
        public static string GetDaltetecValue(object value, string type)
        {
            // The cast must match the named type, or an InvalidCastException is thrown. A null
            // passes the cast to reference types, and each converter then returns its own default
            // text, such as "0" or "0,00".
            switch (type)
            {
                case "Days":
                    return DaysConverter.GetDaltetecFieldValue((Days)value);
                case "Percentage":
                    return PercentageConverter.GetDaltetecFieldValue((Percentage)value);
                case "Minutes":
                    return MinutesConverter.GetDaltetecFieldValue((Minutes)value);
                case "Money":
                    return MoneyConverter.GetDaltetecFieldValue((Money)value);
                case "Decimal":
                    return DecimalConverter.GetDaltetecFieldValue((Decimal)value);
                case "UUID":
                    return UUIDConverter.GetDaltetecFieldValue((UUID)value);
                case "NationalityIdentifier":
                    return NationalityIdentifierConverter.GetDaltetecFieldValue((NationalityIdentifier)value);
                case "Boolean":
                case "Int64":
                case "Int32":
                case "System.Int32":
                case "Bool":
                case "Int":
                case "System.Boolean":
                case "System.Nullable`1[System.Boolean]":
                case "System.Nullable`1[System.Int64]":
                    // Primitive values use ToString, so booleans come out as True or False.
                    return value != null ? value.ToString() : "";
                case "Date":
                {
                    if (value == null)
                        return "";

                    // The message is serialized and its bytes merged into a fresh Date, so any
                    // IMessage whose wire fields match Date works. Year 1 means empty. Otherwise
                    // the result is day/month/year, zero-padded: Day 5, Month 3, Year 987 gives
                    // 05/03/0987.
                    using (var inputStream = new MemoryStream(((IMessage)value).ToByteArray()))
                    {
                        var convertedDate = ReadMessage<Date>(inputStream);

                        return convertedDate == null || convertedDate.Year == 1 ?
                            "" :
                            convertedDate.Day.ToString().PadLeft(2, '0')
                            + "/" + convertedDate.Month.ToString().PadLeft(2, '0')
                            + "/" + convertedDate.Year.ToString().PadLeft(4, '0');
                    }
                }
                case "YearMonth":
                {
                    if (value == null)
                        return "";

                    using (var inputStream = new MemoryStream(((IMessage)value).ToByteArray()))
                    {
                        // Month and year are each padded to at least two digits: Month 7, Year
                        // 2024 gives 07/2024.
                        var convertedDate = ReadMessage<YearMonth>(inputStream);

                        return convertedDate == null || convertedDate.Year == 1 ?
                            "" :
                            convertedDate.Month.ToString().PadLeft(2, '0')
                            + "/" + convertedDate.Year.ToString().PadLeft(2, '0');
                    }
                }
                    case "NullableDate":
                    {
                        if (value == null)
                            return "";

                        // NullableDate is cast directly rather than round-tripped. Its Year is
                        // nullable, and only a value of 1 yields empty text.
                        var nullableDate = (NullableDate)value;
                        return nullableDate.Year.GetValueOrDefault() == 1 ? 
                            "" :
                            nullableDate.Day.ToString().PadLeft(2, '0')
                            + "/" + nullableDate.Month.ToString().PadLeft(2, '0')
                            + "/" + nullableDate.Year.ToString().PadLeft(4, '0');
                    }
            }

            return value != null?value.ToString():"";
        }

        public static T ReadMessage<T>(Stream stream)
            where T : IMessage, new()
        {
            // MergeFrom reads the rest of the stream as one message, so the stream must hold
            // exactly that message's bytes.
            var m = new T();
            m.MergeFrom(stream);
            return m;
        }
    }
}
