/*
 * Validates ProtoBufDataFieldMapper fields, and lists of them, with Enterprise Library validators
 * and rule-specific checks, and writes each message it finds into the affected fields'
 * ValidationErrors lists. Single fields go through the IsValid overloads. The list overload
 * dispatches on a ProtobufDatafieldValidationRule to an XOR check on a pair, an all-or-none block
 * check, a duplicate-value check, or conditional checks that test a dependent block only when a
 * trigger field qualifies. Results come back as booleans while errors pile up on the fields, so
 * repeated calls add further messages. Most entry points log exceptions to the global exception
 * log and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.HybridLohn;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public static class ProtobufFieldDataValidationFactory
    {
        /// <summary>
        /// Runs the validator only when the field carries an ExistenzCheck rule; a field without
        /// one, including a field with an empty rule list, counts as valid with an empty error
        /// list. Otherwise the validator result decides, and its messages are both returned and
        /// appended to the field.
        /// </summary>
        public static bool IsValid(ProtoBufDataFieldMapper dataField, out List<string> errors)
        {
            if (dataField.ValidationRules.All(x => x.Rule != ProtobufDatafieldValidationRule.ExistenzCheck))
            {
                errors = new List<string>();
                return true;
            }

            var result = ValidationFactory.CreateValidator<ProtoBufDataFieldMapper>().Validate(dataField);
            errors = result.Select(x => x.Message).ToList();
            dataField.ValidationErrors.AddRange(errors);
            return result.IsValid;
        }

        /// <summary>
        /// Extension form reached by the pb.IsValid(out ...) calls below. When
        /// isRequiredExistenzCheck is true it defers to the overload above, which may skip
        /// validation; otherwise it always validates with IsRequiredField set to true. An exception
        /// is logged and gives false with an empty error list.
        /// </summary>
        public static bool IsValid(this ProtoBufDataFieldMapper dataField, out List<string> errors, bool isRequiredExistenzCheck = false)
        {
            try
            {
                if (isRequiredExistenzCheck)
                {
                    return IsValid(dataField, out errors);
                }

                var validator = ValidationFactory.CreateValidator<ProtoBufDataFieldMapper>();
                // The caller's IsRequiredField value is saved and put back right after validating,
                // so a normal return leaves the flag as it was.
                var origIsRequiredField = dataField.IsRequiredField;
                dataField.IsRequiredField = true;
                var result = validator.Validate(dataField);
                dataField.IsRequiredField = origIsRequiredField;
                errors = result.Select(x => x.Message).ToList();
                dataField.ValidationErrors.AddRange(errors);
                return result.IsValid;
            }
            catch (Exception e)
            {
                var ll = Log4NetLogger.GetLog4NetLogger(LogFileTypes.GlobalExceptionLog);
                ll.Error(e);
            }

            errors = new List<string>();
            return false;
        }

        /// <summary>
        /// Validates the pair as one KvValidationTargetContxt and copies the same messages onto
        /// both fields. The return value is not the validator result but the OR of the two fields'
        /// own IsValid properties, so the pair passes when either field reports valid. An exception
        /// is logged and gives false.
        /// </summary>
        public static bool IsValid(this KeyValuePair<ProtoBufDataFieldMapper, ProtoBufDataFieldMapper> xorExistenzDataField)
        {
            try
            {
                var kv = new KvValidationTargetContxt { Key = xorExistenzDataField.Key, Value = xorExistenzDataField.Value };
                var result = ValidationFactory.CreateValidator<KvValidationTargetContxt>().Validate(kv);
                xorExistenzDataField.Key.ValidationErrors.AddRange(result.Select(x => x.Message).ToList());
                xorExistenzDataField.Value.ValidationErrors.AddRange(result.Select(x => x.Message).ToList());
                return xorExistenzDataField.Key.IsValid || xorExistenzDataField.Value.IsValid;
            }
            catch (Exception e)
            {
                var ll = Log4NetLogger.GetLog4NetLogger(LogFileTypes.GlobalExceptionLog);
                ll.Error(e);
            }

            return false;
        }

        /// <summary>
        /// Empty blocks pass at once. Example: with three fields where the aggregate validation
        /// fails and only two report IsValid false, neither pass condition holds, so all three
        /// fields get the block message and false is returned.
        /// </summary>
        public static bool IsDataBlockValid(this List<ProtoBufDataFieldMapper> dataBlock)
        {
            try
            {
                if (dataBlock.Any() == false)
                {
                    return true;
                }

                // A block passes when every field is filled or every field is empty; only a partly
                // filled block fails. Non-short-circuit & so every field is validated first.
                if (dataBlock.Aggregate(true, (current, pb) => current & pb.IsValid(out _)))
                {
                    return true;
                }

                // Reads each field's IsValid property instead of validating again.
                if (dataBlock.All(y => y.IsValid == false))
                {
                    return true;
                }

                // The block name comes from the first field's AllExistenzInBlockCheck rule; if the
                // field or the rule is missing, the name is null and the message simply leaves it
                // out.
                string blockName = dataBlock.FirstOrDefault()?.ValidationRules.FirstOrDefault(x => x.Rule == ProtobufDatafieldValidationRule.AllExistenzInBlockCheck)?.RelatedProtobufDataFieldName;
                foreach (var pbfield in dataBlock)
                {
                    pbfield.ValidationErrors.Add("Mindesten ein Datenfield in Datablock  " + blockName + " besitzt keinen gültigen Wert!");
                }
            }
            catch (Exception e)
            {
                var ll = Log4NetLogger.GetLog4NetLogger(LogFileTypes.GlobalExceptionLog);
                ll.Error(e);
            }

            return false;
        }

        /// <summary>
        /// Returns true when two non-null values are equal under the default Equals used by
        /// Distinct. Example: values 5, null, 7, 5 give three non-null values but two distinct
        /// ones, so every field gets the duplicate message and true is returned. Nulls are left
        /// out, so several empty fields never count as duplicates. An exception is logged and
        /// reported as false, which the DoubletCheck caller turns into valid.
        /// </summary>
        public static bool ExistDoubletteInDataBlock(this List<ProtoBufDataFieldMapper> dataBlock)
        {
            try
            {
                List<object> values = dataBlock.Where(x => x.ProtobufFieldDefinition.Value != null).Select(y => y.ProtobufFieldDefinition.Value).ToList();
                List<object> distinctValues = values.Distinct().ToList();
                if (values.Count() != distinctValues.Count())
                {
                    string blockName = dataBlock.FirstOrDefault()?.ValidationRules.FirstOrDefault(x => x.Rule == ProtobufDatafieldValidationRule.DoubletCheck)?.RelatedProtobufDataFieldName;
                    foreach (var pbfield in dataBlock)
                    {
                        pbfield.ValidationErrors.Add("Mindesten ein Datenfield in Datablock " + blockName + " ist doppelt vorhanden!");
                    }
                }

                return values.Count() != distinctValues.Count();
            }
            catch (Exception e)
            {
                var ll = Log4NetLogger.GetLog4NetLogger(LogFileTypes.GlobalExceptionLog);
                ll.Error(e);
            }

            return false;
        }

        /// <summary>
        /// An empty list passes for every rule before the switch is reached. None and RelationCheck
        /// fall through to return true, unknown rules return false, and an exception from any
        /// branch is logged and gives false.
        /// </summary>
        public static bool IsValid(this List<ProtoBufDataFieldMapper> dataFields, ProtobufDatafieldValidationRule rule)
        {
            var isvalid = true;
            if (dataFields.Any() == false)
            {
                return true;
            }

            try
            {
                switch (rule)
                {
                    case ProtobufDatafieldValidationRule.XorExistenzCheck:
                        // Only the first two fields are paired and any others are ignored; a
                        // one-field list makes the second index throw, which the catch turns into
                        // false.
                        return (new KeyValuePair<ProtoBufDataFieldMapper, ProtoBufDataFieldMapper>(dataFields.ToArray()[0], dataFields.ToArray()[1])).IsValid();
                    case ProtobufDatafieldValidationRule.AllExistenzInBlockCheck:
                        return dataFields.IsDataBlockValid();
                    case ProtobufDatafieldValidationRule.DoubletCheck:
                        // The list is valid when no duplicates exist.
                        return !dataFields.ExistDoubletteInDataBlock();
                    // Each field with a ConditionalExistenceCheck rule is a trigger whose rule
                    // name selects the dependent fields. isvalid is combined with &= across
                    // triggers, so one failing block keeps the result false, and a trigger's own
                    // errors are removed only while every block checked so far has passed.
                    case ProtobufDatafieldValidationRule.ConditionalExistenceCheck:
                        foreach (var pb in dataFields.Where(x => x.ValidationRules.Any(y => y.Rule == ProtobufDatafieldValidationRule.ConditionalExistenceCheck)))
                        {
                            var vtc = pb.ValidationRules.FirstOrDefault(x => x.Rule == ProtobufDatafieldValidationRule.ConditionalExistenceCheck);
                            if (vtc == null)
                            {
                                continue;
                            }

                            // Rule names not listed here leave the trigger unchecked and isvalid
                            // unchanged.
                            switch (vtc.RelatedProtobufDataFieldName)
                            {
                                case "CondiExistAdressBlockThenCheck":
                                    // For this name the dependent address block is checked only
                                    // when the trigger itself fails validation through the
                                    // forced-required overload.
                                    if (pb.IsValid(out var errors) == false)
                                    {
                                        var dataBlock = dataFields.Where(x =>
                                            x.ValidationRules.Any(y =>
                                                y.Rule == ProtobufDatafieldValidationRule
                                                    .AllExistenzInBlockCheck &&
                                                y.RelatedProtobufDataFieldName ==
                                                "CondiExistAdressBlockThenCheck"));
                                        isvalid &= dataBlock.ToList().IsDataBlockValid();
                                        if (isvalid)
                                        {
                                            // Removes one occurrence of each message that the
                                            // trigger's validation returned.
                                            errors.ForEach(x => { pb.ValidationErrors.Remove(x); });
                                        }
                                    }

                                    break;
                                case "XorCheckInOderAuslandsPLZ":
                                    // Unlike the address case, the XOR partners are checked only
                                    // when the trigger passes; they are the fields whose
                                    // XorExistenzCheck rule has this name, sent back through this
                                    // method, so only the first two matches are compared.
                                    if (pb.IsValid(out var errors2))
                                    {
                                        var dataBlock = dataFields.Where(x =>
                                            x.ValidationRules.Any(y =>
                                                y.Rule == ProtobufDatafieldValidationRule.XorExistenzCheck &&
                                                y.RelatedProtobufDataFieldName == "XorCheckInOderAuslandsPLZ"));
                                        isvalid &= dataBlock.ToList().IsValid(ProtobufDatafieldValidationRule.XorExistenzCheck);
                                        if (isvalid)
                                        {
                                            errors2.ForEach(x => { pb.ValidationErrors.Remove(x); });
                                        }
                                    }

                                    break;
                                case "CondiExistPaymentInformationDataBlockThenCheck":
                                    // The null test comes first so the short-circuit && never
                                    // casts a null value; the block is checked only for a valid
                                    // trigger equal to PaymentMethod.PmBankTransfer, and any other
                                    // payment method leaves isvalid unchanged.
                                    if (pb.ProtobufFieldDefinition.Value != null && pb.IsValid(out var errors3) && (HybridLohn.PaymentMethod)pb.ProtobufFieldDefinition.Value == HybridLohn.PaymentMethod.PmBankTransfer)
                                    {
                                        var dataBlock = dataFields.Where(x =>
                                            x.ValidationRules.Any(y =>
                                                y.Rule == ProtobufDatafieldValidationRule
                                                    .AllExistenzInBlockCheck &&
                                                y.RelatedProtobufDataFieldName ==
                                                "CondiExistPaymentInformationDataBlockThenCheck"));
                                        isvalid &= dataBlock.ToList().IsDataBlockValid();
                                        if (isvalid)
                                        {
                                            errors3.ForEach(x => { pb.ValidationErrors.Remove(x); });
                                        }
                                    }

                                    break;
                                case "CondiExistSeverelyDisabledDataBlockThenCheck":
                                    // Same pattern with a boolean trigger: only a true value makes
                                    // the dependent block subject to the all-or-none check.
                                    if (pb.ProtobufFieldDefinition.Value != null && pb.IsValid(out var errors4) &&
                                        (bool)pb.ProtobufFieldDefinition.Value)
                                    {
                                        var dataBlock = dataFields.Where(x =>
                                            x.ValidationRules.Any(y =>
                                                y.Rule == ProtobufDatafieldValidationRule
                                                    .AllExistenzInBlockCheck && y.RelatedProtobufDataFieldName ==
                                                "CondiExistSeverelyDisabledDataBlockThenCheck"));
                                        isvalid &= dataBlock.ToList().IsDataBlockValid();
                                        if (isvalid)
                                        {
                                            errors4.ForEach(x => { pb.ValidationErrors.Remove(x); });
                                        }
                                    }

                                    else
                                    {
                                        // When the trigger is null, invalid or false, all of its
                                        // errors are cleared, including ones added by earlier
                                        // validations, so such a trigger reports no error.
                                        pb.ValidationErrors.Clear();
                                    }

                                    break;
                                case "CondiExistCommunicationItemBlockThenCheck":
                                    if (pb.ProtobufFieldDefinition.Value != null && pb.IsValid(out var errors5))
                                    {
                                        // Dependent fields here are chosen by ExistenzCheck rules
                                        // with this name, not by AllExistenzInBlockCheck as in the
                                        // other block cases.
                                        var dataBlock = dataFields.Where(x =>
                                            x.ValidationRules.Any(y =>
                                                y.Rule == ProtobufDatafieldValidationRule
                                                    .ExistenzCheck && y.RelatedProtobufDataFieldName ==
                                                "CondiExistCommunicationItemBlockThenCheck"));
                                        isvalid &= dataBlock.ToList().IsDataBlockValid();
                                        if (isvalid)
                                        {
                                            errors5.ForEach(x => { pb.ValidationErrors.Remove(x); });
                                        }
                                    }

                                    break;
                            }
                        }

                        return isvalid;
                    case ProtobufDatafieldValidationRule.ExistenzCheck:
                        // Validates each field through the forced-required overload; the
                        // non-short-circuit & keeps going after a failure so every field collects
                        // its own messages.
                        return dataFields.Aggregate(true, (current, pb) => current & pb.IsValid(out _));
                    case ProtobufDatafieldValidationRule.None:
                    case ProtobufDatafieldValidationRule.RelationCheck:
                        break;
                    default:
                        return false;
                }
            }
            catch (Exception e)
            {
                var ll = Log4NetLogger.GetLog4NetLogger(LogFileTypes.GlobalExceptionLog);
                ll.Error(e);
                isvalid = false;
            }

            return isvalid;
        }
    }
}
