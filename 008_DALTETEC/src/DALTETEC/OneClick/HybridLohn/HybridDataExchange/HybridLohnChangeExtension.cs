/*
 * Converts JSON change payloads into either HybridLohnChange objects or per-change lists of field
 * mappers carrying new values, and links field mappers to validation rules and block names. Each
 * change object's data subtree is passed to Parser.ParseJson and removed; the old path converts
 * the rest of the object, while the new path walks data along each mapper's dotted field name. The
 * second SetValidationRules overload stores block names in RelatedProtobufDataFieldName, which
 * GetDataFieldListByBlockName later matches, so it has to run first. CreateKeyValueList groups
 * contexts by block, and GetPair and GetDataFieldList resolve contexts back to mappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.OneClick.Contracts.Extensions;
using static DALTETEC.OneClick.HybridLohn.HybridLohn.MasterData;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public static class HybridLohnChangeExtension
    {
        /// <summary>
        /// Parses one JSON object and returns it as a HybridLohnChange; SerializeChanges does the
        /// same for each element of an array.
        /// </summary>
        public static HybridLohnChange SerializeChange(this string changeValue)
        {
            return GetHybridLohnChange(JObject.Parse(changeValue));
        }

        private static HybridLohnChange GetHybridLohnChange(JObject obj)
        {
            // A change without a data key makes token null, and the ToString call below then
            // throws.
            var token = obj["data"];
            Parser.ParseJson(token.ToString());
            // data is removed before conversion, so the data subtree never reaches ToObject.
            obj.Remove("data");
            return obj.ToObject<HybridLohnChange>();
        }

        public static void SetValidationRules(this ProtoBufDataFieldMapper fieldMap, List<ValidationRule>? rules)
        {
            // Only the first rule whose ProtobufDataFieldName equals FieldName (case-sensitive) is
            // used, and it replaces the list; with no match the mapper's existing ValidationRules
            // are left as they were.
            var rule = rules.FirstOrDefault(x => x.ProtobufDataFieldName.Equals(fieldMap.FieldName));
            if (rule != null)
            {
                fieldMap.ValidationRules = rule.ValidationTargetContexts;
            }
        }

        /// <summary>
        /// Unlike the overload above, this one appends: every rule listing the mapper's FieldName
        /// adds one context, and calling it twice adds the same contexts twice.
        /// </summary>
        public static void SetValidationRules(this ProtoBufDataFieldMapper fieldMap, List<ValidationRuleNew> rules)
        {
            var rule = rules.Where(x => x.DataFieldList.Any(y => y.FieldName.Equals(fieldMap.FieldName)));
            // Ensures ValidationRules is non-null, which GetDataFieldListByBlockName relies on
            // when it calls Any on it.
            if (fieldMap.ValidationRules == null)
            {
                fieldMap.ValidationRules = new List<ValidationTargetContext>();
            }
            foreach (var validationRuleNew in rule)
            {
                var dataField = validationRuleNew.DataFieldList.FirstOrDefault(x => x.FieldName.Equals(fieldMap.FieldName));
                if (dataField != null)
                {
                    // RelatedProtobufDataFieldName gets the data field's BlockName; ParameterList
                    // holds the mapper's Value as it is at this call, so a Value assigned later is
                    // not reflected.
                    fieldMap.ValidationRules.Add(new ValidationTargetContext
                    {
                        Rule = validationRuleNew.Rule,
                        RelatedProtobufDataFieldName = dataField.BlockName,
                        ParameterList = new List<object>
                        {
                            fieldMap.LohnFieldDefinition.Value,
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Resolves only the first two contexts to mappers by exact FieldName; fewer than two
        /// contexts throws IndexOutOfRangeException, extra ones are ignored, and a name without a
        /// mapper gives null in that slot.
        /// </summary>
        public static KeyValuePair<ProtoBufDataFieldMapper, ProtoBufDataFieldMapper> GetPair(this List<DataFieldContext> va, List<ProtoBufDataFieldMapper> dataList)
        {
            DataFieldContext first1 = va.ToArray()[0];
            DataFieldContext second1 = va.ToArray()[1];
            ProtoBufDataFieldMapper protoBufDataFieldMapper1 = dataList.FirstOrDefault(x => x.FieldName.Equals(first1.FieldName));
            ProtoBufDataFieldMapper protoBufDataFieldMapper2 = dataList.FirstOrDefault(x => x.FieldName.Equals(second1.FieldName));

            return new KeyValuePair<ProtoBufDataFieldMapper, ProtoBufDataFieldMapper>(protoBufDataFieldMapper1!, protoBufDataFieldMapper2!);
        }

        /// <summary>
        /// Maps each context, in order, to the first mapper whose FieldName matches ignoring case
        /// under the current culture; unmatched contexts are dropped, so the result can be shorter
        /// than va and can repeat a mapper.
        /// </summary>
        public static List<ProtoBufDataFieldMapper> GetDataFieldList(this List<DataFieldContext> va, List<ProtoBufDataFieldMapper> dataList)
        {
            var resultList = new List<ProtoBufDataFieldMapper>();
            foreach (var dataFieldContext in va)
            {
                var fieldMapper = dataList.FirstOrDefault(x => x.FieldName.Equals(dataFieldContext.FieldName, StringComparison.CurrentCultureIgnoreCase));
                if (fieldMapper != null)
                {
                    resultList.Add(fieldMapper);
                }
            }
            return resultList;
        }

        /// <summary>
        /// Selects mappers having any validation context whose RelatedProtobufDataFieldName equals
        /// blockName ignoring case; a mapper whose ValidationRules is null makes Any throw.
        /// </summary>
        public static List<ProtoBufDataFieldMapper> GetDataFieldListByBlockName(this string blockName, List<ProtoBufDataFieldMapper> dataList)
        {
            return dataList.Where(dfc => dfc.ValidationRules.Any(x => blockName.Equals(x.RelatedProtobufDataFieldName, StringComparison.CurrentCultureIgnoreCase))).ToList();
        }

        /// <summary>
        /// Groups contexts by BlockName, keeping each item's input order inside its group; e.g.
        /// A(X), B(Y), C(X) gives [X: A, C] and [Y: B]. A null BlockName throws from ContainsKey.
        /// </summary>
        public static List<KeyValuePair<string, List<DataFieldContext>>> CreateKeyValueList(this List<DataFieldContext> liNew)
        {
            var kvList = new List<KeyValuePair<string, List<DataFieldContext>>>();

            var dict = new Dictionary<string, List<DataFieldContext>>();
            foreach (var item in liNew)
            {
                if (!dict.ContainsKey(item.BlockName))
                {
                    dict[item.BlockName] = new List<DataFieldContext>();
                }
                dict[item.BlockName].Add(item);
            }

            foreach (var kvp in dict)
            {
                kvList.Add(new KeyValuePair<string, List<DataFieldContext>>(kvp.Key, kvp.Value));
            }

            return kvList;

        }

        public static List<HybridLohnChange> SerializeChanges(this string changeValue)
        {
            JArray arr = JArray.Parse(changeValue);
            var changeList = new List<HybridLohnChange>();
            foreach (JToken obj in arr)
            {
                changeList.Add(GetHybridLohnChange(obj.ToObject<JObject>()!));
            }
            return changeList;
        }

        /// <summary>
        /// Same data handling as GetHybridLohnChange, but the removed data token is kept and walked
        /// against the mappers instead of converting the rest of the object.
        /// </summary>
        private static List<ProtoBufDataFieldMapper> GetHybridLohnChangeNew(JObject obj, List<ProtoBufDataFieldMapper> dataFields)
        {
            var token = obj["data"];
            Parser.ParseJson(token.ToString());
            obj.Remove("data");
            var result = GetChangedFields(dataFields, token);

            return result;
        }

        /// <summary>
        /// Each change is read into its own JSON copy of the mappers (IsConverted is not copied), so
        /// each result list holds that change's values; the passed mappers stay unchanged.
        /// </summary>
        public static List<List<ProtoBufDataFieldMapper>> SerializeChangesNew(this string changeValue, List<ProtoBufDataFieldMapper> dataFields)
        {
            JArray arr = JArray.Parse(changeValue);
            var changeList = new List<List<ProtoBufDataFieldMapper>>();
            foreach (JToken obj in arr)
            {
                changeList.Add(GetHybridLohnChangeNew(obj.ToObject<JObject>()!, JArray.FromObject(dataFields).ToObject<List<ProtoBufDataFieldMapper>>()!));
            }
            return changeList;
        }

        /// <summary>
        /// Keeps, in input order, the mappers whose value was found as a leaf in data; the others
        /// may still have had Value overwritten.
        /// </summary>
        private static List<ProtoBufDataFieldMapper> GetChangedFields(List<ProtoBufDataFieldMapper> dataFields, JToken data)
        {
            List<ProtoBufDataFieldMapper> changedFields = [];
            foreach (var dataField in dataFields)
            {
                if (GetChangedFieldsByPath(dataField, dataField.LohnFieldDefinition.Name, data))
                {
                    changedFields.Add(dataField);
                }
            }

            return changedFields;
        }

        /// <summary>
        /// Returns true only when the name resolves to a leaf token; any exception is logged and
        /// reported as false, so one bad field does not stop the rest.
        /// </summary>
        private static bool GetChangedFieldsByPath(ProtoBufDataFieldMapper fieldMapper, string restOfName, JToken data)
        {
            try
            {
                // Every MasterData. occurrence is removed, e.g. MasterData.TaxData.TaxClass
                // becomes TaxData.TaxClass; an empty result returns false below.
                var nameWithoutMasterData = restOfName.Replace("MasterData.", "");
                var path = restOfName;
                if (!string.IsNullOrEmpty(nameWithoutMasterData))
                {
                    var parts = nameWithoutMasterData.Split('.');
                    if (parts.Length != 0)
                    {
                        // Each segment goes through ToCamelCase and is joined with dots; Aggregate
                        // leaves a leading dot that TrimStart removes, e.g. .a.b becomes a.b.
                        path = parts.Aggregate(string.Empty, (current, s) => current + "." + s.ToCamelCase());
                        path = path.TrimStart('.');
                    }
                }
                else
                {
                    return false;
                }

                // SelectToken reads the path relative to data; a path that is not found gives null
                // and the method returns false.
                var token = data.SelectToken(path);
                if (token == null)
                {
                    return false;
                }
                if (!token.HasValues)
                {
                    fieldMapper.LohnFieldDefinition.Value = token.Value<string>();
                    return true;
                }
                else
                {
                    // An object or array with content is stored as its JSON text but reported as
                    // unchanged, so GetChangedFields leaves the mapper out.
                    var newValue = token.ToString();
                    fieldMapper.LohnFieldDefinition.Value = newValue;
                    return false;
                }

            }
            catch (Exception e)
            {
                Log4NetLogger log4NetLogger = Log4NetLogger.GetLog4NetLogger();
                log4NetLogger.Error(e);
                return false;
            }

        }
    }
}
