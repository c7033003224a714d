/*
 * Passes when at least one of a key field and a value field has a value, and logs a single message
 * naming both fields when neither does. A side takes part only if its rule list contains the
 * XorExistenzCheck rule. A side without that rule counts as having no value.
 */
using Common.Foundation.Global.ConnectSDN;
using System;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class XorExistenceDataFieldValidator : Validator<KvValidationTargetContxt>
    {
        public XorExistenceDataFieldValidator(string tag)
            : base(string.Empty, tag)
        {
        }

        public XorExistenceDataFieldValidator(string messageTemplate, string tag)
            : base(messageTemplate, tag)
        {
        }

        protected override string DefaultMessageTemplate
        {
            get { return string.Empty; }
        }

        protected override void DoValidate(KvValidationTargetContxt dataField, object currentTarget, string key, ValidationResults validationResults)
        {
            try
            {
                var resKeyResult = false;
                var resValueResult = false;
                // A key with no rule list skips the check; a value with no rule list counts as
                // lacking the either-or rule.
                if (dataField.Key.ValidationRules == null)
                {
                    return;
                }
                if (dataField.Key.ValidationRules.Any(x => x.Rule == ProtobufDatafieldValidationRule.XorExistenzCheck))
                {
                    // Without the rule on the key, resKeyResult stays false, so the outcome
                    // depends on the value alone.
                    resKeyResult = ExistsCheck(dataField.Key);
                }
                if (dataField.Value.ValidationRules != null && dataField.Value.ValidationRules.Any(x => x.Rule == ProtobufDatafieldValidationRule.XorExistenzCheck))
                {
                    resValueResult = ExistsCheck(dataField.Value);
                }

                // For example, an empty key with a set value gives true here and logs nothing; if
                // both are empty, the message is logged.
                if (resValueResult || resKeyResult)
                {
                    validationResults.ToList().Clear();
                }
                else
                {
                    LogValidationResult(validationResults, dataField.Key.FieldName + " oder " + dataField.Value.FieldName + " muss einen Wert besitzen!!", currentTarget, key);
                }
            }
            catch (Exception e)
            {

                throw e;
            }
       

           
        }

        /// <summary>
        /// Only null or empty text counts as missing. No type-specific check is made, so an Int32
        /// of 0, whose text is "0", counts as present.
        /// </summary>
        private bool ExistsCheck(ProtoBufDataFieldMapper dataField)
        {
            return (dataField.ProtobufFieldDefinition.Value != null &&
                                     !string.IsNullOrEmpty(dataField.ProtobufFieldDefinition.Value.ToString()));
        }



    }
  
}
