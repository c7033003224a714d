/*
 * Checks that a required protobuf-mapped field holds a real value, and logs a validation message
 * naming the field when it does not. DoValidate passes on only fields that are required and have a
 * non-null rule list. ExistsCheck then rejects null, empty text, or a value that
 * IsNullValueByTypeName judges empty for the field definition's type name. Exceptions raised while
 * checking are rethrown to the caller.
 */
using Common.Foundation.Global.ConnectSDN;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System;
using DALTETEC.OneClick.HybridLohn.HybridLohn;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class ProtobufDataFieldValidator : Validator<ProtoBufDataFieldMapper>
    {
        public ProtobufDataFieldValidator(string tag)
            : base(string.Empty, tag)
        {
        }

        public ProtobufDataFieldValidator(string messageTemplate, string tag)
            : base(messageTemplate, tag)
        {
        }

        protected override string DefaultMessageTemplate
        {
            get { return string.Empty; }
        }

        protected override void DoValidate(ProtoBufDataFieldMapper dataField, object currentTarget, string key, ValidationResults validationResults)
        {
            try
            {
                // The contents of the rule list are not inspected; only its presence matters.
                if (!dataField.IsRequiredField)
                {
                    return;
                }

                if (dataField.ValidationRules == null)
                {
                    return;
                }

                ExistsCheck(dataField, currentTarget, key, validationResults);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void ExistsCheck(ProtoBufDataFieldMapper dataField, object currentTarget, string key, ValidationResults validationResults)
        {
            var val = dataField.ProtobufFieldDefinition.Value;
            // Null and empty text are caught before the type-specific test, so
            // IsNullValueByTypeName never receives null from here.
            if (val == null || string.IsNullOrEmpty(val.ToString()) || IsNullValueByTypeName(dataField.ProtobufFieldDefinition.TypeNameOfValue, val))
            {
                LogValidationResult(validationResults, dataField.FieldName + " darf nicht leer sein!", currentTarget, key);
            }
        }

        private bool IsNullValueByTypeName(string typeName, object value)
        {
            // Starts true, so a type name that matches no case below, or a UUID with no inner
            // value, counts as empty.
            var res = true;

            if (typeName.StartsWith("Enum:"))
            {
                return value == null || string.IsNullOrEmpty(value.ToString());
            }

            switch (typeName)
            {
                case "UUID":
                    var uuidVal = value as UUID;
                    if (uuidVal?.Value != null)
                    {
                        // Guid.Parse throws on text that is not a GUID; an all-zero GUID string
                        // parses to Guid.Empty and counts as empty.
                        return Guid.Parse(uuidVal.Value) == Guid.Empty;
                    }
                    break;

                case "Int32":
                    // Unboxing needs the boxed value to be exactly int; a required Int32 field set
                    // to 0 fails.
                    res = ((int) value == 0);
                    break;
                case "Int64":
                    res = ((long) value == 0);
                    break;
                case "Money":
                    res = ((Money) value).Units == 0 && ((Money) value).Nanos == 0;
                    break;

                case "String":
                    res = string.IsNullOrEmpty(value.ToString());
                    break;
                case "Date":
                case "DateTime":
                    // A DateTime is empty at MinValue; any other value is compared with a
                    // default-constructed Date.
                    res = value is DateTime dateTime ? dateTime == DateTime.MinValue : value.Equals(new Date());
                    break;
                case "NullableDate":
                    res = (value == null || (((DALTETEC.OneClick.HybridLohn.HybridLohn.NullableDate)value).Equals(new NullableDate() { Day = 0, Month = 0, Year = 0 })));
                    break;
                case "Boolean":
                    // Only null counts as empty, so false is a valid value.
                    return value == null;
                    
            }

            return res;

        }
    }


}
