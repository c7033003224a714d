/*
 * Data holders for validation rules with no logic of their own: a named rule ties a logic
 * operation and a rule kind to field/block pairs, while a per-field rule lists target contexts
 * that each name a related field and carry free-form parameters.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class ValidationRuleNew
    {
        public string RuleName { get; set; }
        public DaltetecLogicOpereation LogicOpereation { get; set; }
        public ProtobufDatafieldValidationRule Rule { get; set; }
        public List<DataFieldContext> DataFieldList { get; set; }
    }

    public class DataFieldContext
    {
        public DataFieldContext() { }

        public string FieldName { get; set; }

        public string BlockName { get; set; }
    }

    public class ValidationRule
    {
        public string ProtobufDataFieldName { get; set; }
        /// <summary>
        /// Starts as an empty list, so entries can be added without a null check.
        /// </summary>
        public List<ValidationTargetContext> ValidationTargetContexts { get; set; } = new List<ValidationTargetContext>();
    }

    [XorDataValidator]
    public class ValidationTargetContext
    {
        public ValidationTargetContext()
        {
            ParameterList = new List<object>();
        }
        public ProtobufDatafieldValidationRule Rule { get; set; }
        public string RelatedProtobufDataFieldName { get; set; }
        public List<object> ParameterList { get; set; }
    }
}
