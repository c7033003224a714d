/*
 * Provides Enterprise Library validator attributes for classes and two plain data holders that
 * describe field validation rules. Each attribute's DoCreateValidator compares the target type
 * exactly and passes the attribute's Tag to the validator it builds. Any other target type gets
 * null. ValidationRuleNew bundles a rule name, a logic operation, a rule and the fields it covers,
 * each field named by FieldName and BlockName.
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
            else if (targetType == typeof(KeyValuePair<ProtoBufDataFieldMapper, ProtoBufDataFieldMapper>))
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

    public class ValidationRuleNew
    {
        public String RuleName { get; set; }
        public DaltetecLogicOpereation LogicOpereation { set; get; }
        public ProtobufDatafieldValidationRule Rule { get; set; }
        public List<DataFieldContext> DataFieldList { get; set; }
    }

    public class DataFieldContext
    {
        public DataFieldContext()
        {
        }
        public String FieldName { get; set; }
        public String BlockName { get; set; }
    }
}
