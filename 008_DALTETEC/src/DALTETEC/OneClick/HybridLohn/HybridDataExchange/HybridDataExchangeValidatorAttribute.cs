/*
 * Class-level Enterprise Library validation attributes that build a validator only when the
 * requested target type is one they recognise, passing the attribute's Tag on to it; for every
 * other type DoCreateValidator returns null.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ProtobufDataValidatorAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            if (targetType == typeof(ProtoBufDataFieldMapper))
            {
                return new ProtobufDataFieldValidator(Tag);
            }

            // A key/value pair of two mappers gets the same field validator as a single mapper.
            if (targetType == typeof(KeyValuePair<ProtoBufDataFieldMapper, ProtoBufDataFieldMapper>))
            {
                return new ProtobufDataFieldValidator(Tag);
            }

            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class XorDataValidatorAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            if (targetType == typeof(KvValidationTargetContxt))
            {
                return new XorExistenceDataFieldValidator(Tag);
            }

            return null;
        }
    }
}
