/*
 * Turns employee change JSON into HybridLohnDataContext key/value rows, and turns key/value data
 * back into typed objects. In the import direction, GetChangesForMultipleANs splits a JSON array
 * into employees; GetChangesForOneAN parses each one twice, once as a flattened key list and once
 * as EmployeeProtoMasterData; ExtractDataForAn then picks the pattern fields found in the JSON and
 * fills their values by reflection through GetDirektProperty, GetHeriachiyProperty and GetValue.
 * In the other direction, ConvertToHybridLohnDirection builds ProtoBufDataFieldMapper entries, and
 * ConvertTo writes them into a new object through SetDirektProperty, SetHierachyProperty and
 * SetValue. GetItems and GetListValue rebuild list items from flat keys or from a delimited
 * string. The field lists passed between these methods are changed as they go, by removing entries
 * or setting IsConverted, so the order of calls decides which step handles a field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Google.Protobuf.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DALTETEC.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.HybridLohn;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using DALTETEC.OneClick.Contracts.HybridLohn.LohnInterface;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Models.Logging;
using DALTETEC.OneClick.Contracts.Models.Validation;
using DALTETEC.OneClick.Contracts.Models.Validation.WebApi;
using DALTETEC.OneClick.HybridLohn.HybridLohn;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class DataExchanger
    {
        /// <summary>
        /// Matches any text in angle brackets; ConvertToHybridLohnDirection uses it to mark a key
        /// such as "&lt;Foo&gt;" as a list destination.
        /// </summary>
        const string ListenErkennungszeichen = @"<([^>]+)>";

        /// <summary>
        /// Used both as the name that groups communication items in flattened keys and as a
        /// property name that SetValue and GetValue skip.
        /// </summary>
        const string CommunicationItem = "CommunicationItems";
        const string Establishment = "Establishment";
        const string ChildInformation = "ChildInformation";
        /// <summary>
        /// Keys of capital building contracts contain this dotted path, so grouping looks for it as
        /// a substring of the flattened key.
        /// </summary>
        const string CapitalBuilding = "CapitalBuilding.Contracts";

        /// <summary>
        /// Keys a list item is matched on: most item types compare on their id value, and capital
        /// building contracts compare on their position.
        /// </summary>
        const string compareKeyIdValuey = "Id.Value";
        const string compareKeyPosition = "Position";

        const string CompensationAgreement = "CompensationAgreement";

        /// <summary>
        /// Filled only by the constructor that takes a file name; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private List<ValidationRule> _validationRules;

        /// <summary>
        /// Used by the static extraction methods, which need an instance only to call the instance
        /// helpers GetDirektProperty and GetValue.
        /// </summary>
        public DataExchanger()
        {
        }

        /// <summary>
        /// Built once on first use and then shared by every call to GetChangesForOneAN.
        /// </summary>
        private static JsonConverter[] _allConverter;
        /// <summary>
        /// Returns the enum converters that JsonConvert uses when it deserializes
        /// EmployeeProtoMasterData, so enum fields in the change JSON are read by
        /// CustomEnumConverter.
        /// </summary>
        private static JsonConverter[] GetConverter()
        {
            if (_allConverter != null)
            {
                return _allConverter;
            }

            _allConverter = new JsonConverter[]
            {

                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.PensionInsuranceStatus>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.Gender>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.PaymentInterval>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.TypeOfTaxation>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.TaxFlatRate>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.TypeOfTaxLiability>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.MainOrSecondaryEmployment>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.ReasonOfAccidentInsuranceExemption>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.ReducedHourCompensationPowerrate>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.ReducedHourCompensationFurtherTraining>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.ReducedHourCompensationPersonelChange>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.StaSocialInsuranceRefund>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.SeverelyDisabledPersonGroup>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.SeverelyDisabledWeeklyWorkingTime>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.SeverelyDisabledDepartment>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.PaymentMethod>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.TypeOfHealthInsurance>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.ContributionMethodU1U2>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.PensionInsuranceStatus>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.SocialInsuranceStatus>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.ContinuedRemuneration>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.PensionType>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.PensionTypeSpecification>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.PensionTypeContribution>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.InternshipPayment>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.VolumeOfEmployment>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.TaxClass>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.AllowanceType>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.WorkingTimeModelChangeReason>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.VersionType>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.PartTimeRetirementModel>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.SocialSecurityNumberSource>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.AdressOptions>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.ContactType>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.Jurisdiction>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.FederalState>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.SickNoteOperatingPeriod>(),
                new CustomEnumConverter<DALTETEC.OneClick.HybridLohn.HybridLohn.ContactUsage>()
            };

            return _allConverter;

        }

        /// <summary>
        /// Reads the validation rules as a JSON list from the given file. A missing file gives an
        /// empty list instead of an exception.
        /// </summary>
        public DataExchanger(string configFileName)
        {
            _validationRules = File.Exists(configFileName)
                ? GenericJsonSerializer.DeserializeItByJsonConvert<List<ValidationRule>>(File.ReadAllText(configFileName))
                : new List<ValidationRule>();

        }

        /// <summary>
        /// Takes a JSON array with one object per employee and returns one context that holds all
        /// of their rows. Children&lt;JObject&gt;() skips array elements that are not objects. An
        /// empty array gives a copy of the context whose four lists are empty.
        /// </summary>
        public static HybridLohnDataContext GetChangesForMultipleANs(string anChanges, HybridLohnDataContext hpLohnContxt)
        {
            // The deep copy keeps every other part of the given context. Only the four row lists
            // are emptied so that the per-employee rows can be appended in array order.
            HybridLohnDataContext retHybridLohnDataContext = HybridLohnDataContext.DeepCopyThePattern(hpLohnContxt);
            retHybridLohnDataContext.PersonalStamm.Clear();
            retHybridLohnDataContext.KinderInformations.Clear();
            retHybridLohnDataContext.Festbetrage.Clear();
            retHybridLohnDataContext.DiverseVertraege.Clear();

            IEnumerable<JObject> anChangesObjects = JArray.Parse(anChanges).Children<JObject>();
            foreach (JObject anchange in anChangesObjects)
            {
                // Each employee is converted against the same hpLohnContxt, which
                // GetChangesForOneAN leaves unchanged.
                HybridLohnDataContext retHybridLohnOneANDataContext =
                    GetChangesForOneAN(anchange.ToString(Formatting.None), hpLohnContxt);

                // Each employee's rows are appended in the same section order, so the
                // PersonalStamm rows of the first employee come before those of the second.
                retHybridLohnDataContext.PersonalStamm.AddRange(retHybridLohnOneANDataContext.PersonalStamm);
                retHybridLohnDataContext.Festbetrage.AddRange(retHybridLohnOneANDataContext.Festbetrage);
                retHybridLohnDataContext.DiverseVertraege.AddRange(retHybridLohnOneANDataContext.DiverseVertraege);
                retHybridLohnDataContext.KinderInformations.AddRange(retHybridLohnOneANDataContext.KinderInformations);

            }

            return retHybridLohnDataContext;

        }

        /// <summary>
        /// Parses the same JSON twice. The flattened key/value list tells which fields are present,
        /// and the typed object supplies their values. ExtractDataForAn needs both.
        /// </summary>
        public static HybridLohnDataContext GetChangesForOneAN(string anChanges, HybridLohnDataContext hpLohnContxt)
        {
            List<KeyValuePair<string, object>> flattendWithoutNullValues = JObject.Parse(anChanges)
                .Flatten("data.", false)
                .ToList();

            // The enum converters let enum fields in the JSON map onto the HybridLohn enum types
            // during deserialization.
            var tes =
                JsonConvert.DeserializeObject<EmployeeProtoMasterData>(
                    anChanges, GetConverter());

            return ExtractDataForAn(hpLohnContxt, flattendWithoutNullValues, tes);
        }

        /// <summary>
        /// hpLohnContxt stays unchanged. Each list section adds this employee's rows to the
        /// returned context; communication items go into PersonalStamm after the master-data row.
        /// </summary>
        private static HybridLohnDataContext ExtractDataForAn(HybridLohnDataContext hpLohnContxt,
            List<KeyValuePair<string, object>> flattendWithoutNullValues, EmployeeProtoMasterData tes)
        {
            // A throwaway instance, used only to call the instance methods GetDirektProperty and
            // GetValue.
            DataExchanger dataExchanger = new DataExchanger();

            // The copy supplies the context shell. Its four lists are emptied, and the pattern
            // rows are read from hpLohnContxt instead.
            var retHybridLohnOneANDataContext = HybridLohnDataContext.DeepCopyThePattern(hpLohnContxt);
            retHybridLohnOneANDataContext.PersonalStamm.Clear();
            retHybridLohnOneANDataContext.Festbetrage.Clear();
            retHybridLohnOneANDataContext.DiverseVertraege.Clear();
            retHybridLohnOneANDataContext.KinderInformations.Clear();

            // The master-data row is built from all PersonalStamm pattern rows. Pattern keys are
            // compared after their "MasterData." prefix is removed.
            retHybridLohnOneANDataContext.PersonalStamm.Add(ExtracData(hpLohnContxt.PersonalStamm,
                flattendWithoutNullValues, dataExchanger, tes, "MasterData."));

            if (tes.Data.CommunicationItems.Any())
            {
                // The grouping is built once for each section and then used up by ExtractListItem,
                // which removes each group it consumes.
                IDictionary<int, List<KeyValuePair<string, object>>> grouppedCommunicationItems = GrouppedListItem(flattendWithoutNullValues, CommunicationItem);
                // Each section works on its own deep copy of the pattern rows, so the pattern
                // lists in hpLohnContxt are not touched.
                var dataMuster = HybridLohnDataContext.DeepCopyPattern(hpLohnContxt.PersonalStamm);
                foreach (var communicationItem in tes.Data.CommunicationItems)
                {
                    retHybridLohnOneANDataContext.PersonalStamm.Add(
                        ExtractListItem(communicationItem, communicationItem.Id.Value, grouppedCommunicationItems, compareKeyIdValuey, dataMuster, dataExchanger, "CommunicationItem."));
                }
            }

            if (tes.Data.ChildInformation.Any())
            {
                IDictionary<int, List<KeyValuePair<string, object>>> grouppedChildInformation = GrouppedListItem(flattendWithoutNullValues, ChildInformation);
                var dataMuster = HybridLohnDataContext.DeepCopyPattern(hpLohnContxt.KinderInformations);
                foreach (var childInformation in tes.Data.ChildInformation)
                {
                    retHybridLohnOneANDataContext.KinderInformations.Add(
                        ExtractListItem(childInformation, childInformation.Id.Value, grouppedChildInformation, compareKeyIdValuey, dataMuster, dataExchanger, "ChildInformation."));
                }
            }

            if (tes.Data.CompensationAgreements.Any())
            {
                IDictionary<int, List<KeyValuePair<string, object>>> grouppedCompensationAgreements = GrouppedListItem(flattendWithoutNullValues, CompensationAgreement);
                var dataMuster = HybridLohnDataContext.DeepCopyPattern(hpLohnContxt.Festbetrage);
                foreach (var compensationAgreement in tes.Data.CompensationAgreements)
                {
                    retHybridLohnOneANDataContext.Festbetrage.Add(
                        ExtractListItem(compensationAgreement, compensationAgreement.Id.Value, grouppedCompensationAgreements, compareKeyIdValuey, dataMuster, dataExchanger, "CompensationAgreement."));
                }
            }

            // CapitalBuilding is a nested object that can be null, so it is checked before its
            // Contracts list. Contracts are matched on Position rather than on an id.
            if (tes.Data.CapitalBuilding != null && tes.Data.CapitalBuilding.Contracts.Any())
            {
                IDictionary<int, List<KeyValuePair<string, object>>> grouppedCapitalBuildings = GrouppedListItem(flattendWithoutNullValues, CapitalBuilding);
                var dataMuster = HybridLohnDataContext.DeepCopyPattern(hpLohnContxt.DiverseVertraege);
                foreach (var contract in tes.Data.CapitalBuilding.Contracts)
                {
                    retHybridLohnOneANDataContext.DiverseVertraege.Add(
                        ExtractListItem(contract, contract.Position, grouppedCapitalBuildings, compareKeyPosition, dataMuster, dataExchanger, "CapitalBuildingContract."));
                }
            }

            return retHybridLohnOneANDataContext;
        }

        /// <summary>
        /// The matched group is removed after use, so two items with the same id or position cannot
        /// claim the same group. If no group matches, GetItemGroup returns the default pair with
        /// key 0 and a null list, and the item gives no fields.
        /// </summary>
        private static List<DaltetecKeyValueContext> ExtractListItem<T>(T item, object valueToCompare, IDictionary<int, List<KeyValuePair<string, object>>> grouppedListItem, string compareKeIdValuey, List<List<DaltetecKeyValueContext>> muster, DataExchanger dataExchanger, string typename)
        {
            // Finds the flattened field group whose compare key has the same value as this item,
            // for example the group holding Id.Value equal to the item's Id.Value.
            KeyValuePair<int, List<KeyValuePair<string, object>>> itemGroup = GetItemGroup(valueToCompare, grouppedListItem, compareKeIdValuey);
            if (itemGroup.Value == null)
            {
                return new List<DaltetecKeyValueContext>();
            }

            // Only the pattern fields whose keys occur in this item's group are handed on, so an
            // item yields just the fields that are present in its JSON.
            List<DaltetecKeyValueContext> ret = ExtracData(GetPattern(muster, itemGroup.Value, typename),
                itemGroup.Value,
                dataExchanger, item, typename);

            // The matched group is removed right after use, as the summary describes.
            grouppedListItem.Remove(itemGroup.Key);
            return ret;
        }

        /// <summary>
        /// Returns the first group, in dictionary enumeration order, that has a key containing
        /// compareKEy (ignoring case) and a value whose text equals itemvalue's text (also ignoring
        /// case). If no group matches, it returns default(KeyValuePair), whose Value is null.
        /// </summary>
        private static KeyValuePair<int, List<KeyValuePair<string, object>>> GetItemGroup(object itemvalue, IDictionary<int, List<KeyValuePair<string, object>>> grouppedListItem, string compareKEy)
        {
            KeyValuePair<int, List<KeyValuePair<string, object>>> retVal = new KeyValuePair<int, List<KeyValuePair<string, object>>>();

            foreach (KeyValuePair<int, List<KeyValuePair<string, object>>> keyValuePairs in grouppedListItem)
            {
                if (keyValuePairs.Value.Any(x =>
                        x.Key.ToLower().Contains(compareKEy.ToLower()) &&
                        x.Value.ToString().Equals(itemvalue.ToString(), StringComparison.CurrentCultureIgnoreCase)))
                {
                    retVal = keyValuePairs;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Collects the flattened keys that belong to the list named itemName and groups them by
        /// their bracket index. The keys inside a group have everything up to and including the
        /// index removed.
        /// </summary>
        private static IDictionary<int, List<KeyValuePair<string, object>>> GrouppedListItem(
                             List<KeyValuePair<string, object>> flattendWithoutNullValues, string itemName)
        {

            // The filter applies the same test that GetThisListItem guards against, so the -1
            // fallback of GetThisListItem does not occur on this path.
            List<Tuple<int, KeyValuePair<string, object>>> collections = flattendWithoutNullValues
                .Where(x => IstThisListItem(x, itemName))
                .Select(y => GetThisListItem<Tuple<int, KeyValuePair<string, object>>>(y, itemName)).ToList();

            return GetIndexedListItem<IDictionary<int, List<KeyValuePair<string, object>>>>(collections);
        }

        /// <summary>
        /// Puts the tuples into a dictionary keyed by list index. Within each index the entries
        /// keep the order of the flattened list. An empty input gives an empty dictionary.
        /// </summary>
        private static IDictionary<int, List<KeyValuePair<string, object>>> GetIndexedListItem<TResult>(List<Tuple<int, KeyValuePair<string, object>>> listen)
        {
            Dictionary<int, List<KeyValuePair<string, object>>> retVal = new Dictionary<int, List<KeyValuePair<string, object>>>();
            foreach (Tuple<int, KeyValuePair<string, object>> tuple in listen)
            {
                if (retVal.ContainsKey(tuple.Item1))
                {
                    retVal[tuple.Item1].Add(tuple.Item2);
                }
                else
                {
                    retVal.Add(tuple.Item1, new List<KeyValuePair<string, object>>() { tuple.Item2 });
                }
            }

            return retVal;
        }

        /// <summary>
        /// Splits a list key into its index and the key relative to the item. For example,
        /// x.CommunicationItems[3].Id.Value gives bracket match [3], relative key Id.Value, and
        /// index 3.
        /// </summary>
        private static Tuple<int, KeyValuePair<string, object>> GetThisListItem<TResult>(KeyValuePair<string, object> keyValuePair, string itemName)
        {
            // Finds the first bracketed run of digits. The part of the key after it, without the
            // leading dot, becomes the item-relative key.
            Match match = Regex.Match(keyValuePair.Key, @"\[[0-9]+\]");
            if (!keyValuePair.Key.ToLower().Contains(itemName.ToLower()) || !match.Success)
            {
                return new Tuple<int, KeyValuePair<string, object>>(-1, new KeyValuePair<string, object>());
            }

            int indexOf = keyValuePair.Key.IndexOf(match.Value, StringComparison.Ordinal);

            string retKey = keyValuePair.Key.Substring(indexOf + match.Value.Length).TrimStart('.');
            // The index is read from the first run of digits anywhere in the key, using
            // Int32.Parse.
            match = Regex.Match(keyValuePair.Key, "[0-9]+");
            return new Tuple<int, KeyValuePair<string, object>>(Int32.Parse(match.Value),
                new KeyValuePair<string, object>(retKey, keyValuePair.Value));
        }

        /// <summary>
        /// True when the key contains itemName (ignoring case) and also has a bracketed numeric
        /// index somewhere.
        /// </summary>
        private static bool IstThisListItem(KeyValuePair<string, object> keyValuePair, string itemName)
        {
            Match match = Regex.Match(keyValuePair.Key, @"\[[0-9]+\]");
            return (keyValuePair.Key.ToLower().Contains(itemName.ToLower()) && match.Success);
        }
        /// <summary>
        /// Selects, from all pattern rows, the fields whose key without the typeName prefix is a
        /// prefix of some key in the item's group. GetPattern returns a new list, so callers may
        /// clear it without changing the muster.
        /// </summary>
        private static List<DaltetecKeyValueContext> GetPattern(List<List<DaltetecKeyValueContext>> dataMusterList, List<KeyValuePair<string, object>> flattendWithoutNullValues, string typeName)
        {
            return dataMusterList.SelectMany(x => x.Where(feld =>
                    flattendWithoutNullValues.Any(flattedFeld => ExistValueInJsonData(feld, flattedFeld, typeName))))
                .ToList();
        }

        /// <summary>
        /// Builds the master-data row. It first resolves fields against the Data part of the typed
        /// object, then resolves the remaining fields against the outer EmployeeProtoMasterData
        /// object.
        /// </summary>
        private static List<DaltetecKeyValueContext> ExtracData(List<List<DaltetecKeyValueContext>> orginalList,
            List<KeyValuePair<string, object>> flattendWithoutNullValues, DataExchanger dataExchanger,
            EmployeeProtoMasterData tes, string typeName)
        {
            // Pattern fields are wrapped as DaltetecKeyValueContextRueck so that their values can
            // be set without changing the pattern rows. Only fields whose key occurs in the JSON
            // are kept.
            List<DaltetecKeyValueContextRueck> itemIstInJsonData = orginalList.SelectMany(x => x.Where(feld =>
                    flattendWithoutNullValues.Any(flattedFeld => ExistValueInJsonData(feld, flattedFeld, typeName)))
                .Select(y => new DaltetecKeyValueContextRueck(y)))
                .ToList();

            // GetDirektProperty removes every field it resolves, or finds null, from
            // itemIstInJsonData. Whatever is still left after this call is tried against tes
            // itself.
            List<DaltetecKeyValueContextRueck> retVal = dataExchanger.GetDirektProperty<MasterData>(itemIstInJsonData, tes.Data);
            if (itemIstInJsonData.Any())
            {
                retVal.AddRange(dataExchanger.GetDirektProperty(itemIstInJsonData, tes));
            }

            return retVal.Select(x => (DaltetecKeyValueContext)x).ToList();
        }

        /// <summary>
        /// Builds one list item row from the item's pattern fields, read from the typed list
        /// element.
        /// </summary>
        private static List<DaltetecKeyValueContext> ExtracData<T>(List<DaltetecKeyValueContext> orginalList,
            List<KeyValuePair<string, object>> flattendWithoutNullValues, DataExchanger dataExchanger,
            T tes, string typeName)
        {
            List<DaltetecKeyValueContextRueck> itemIstInJsonData = orginalList.Where(feld =>
                    flattendWithoutNullValues.Any(flattedFeld => ExistValueInJsonData(feld, flattedFeld, typeName)))
                .Select(y => new DaltetecKeyValueContextRueck(y))
                .ToList();

            List<DaltetecKeyValueContextRueck> retVal = dataExchanger.GetDirektProperty(itemIstInJsonData, tes);
            // Empties the pattern list that GetPattern built for this item. The list is only ever
            // read here.
            orginalList.Clear();
            return retVal.Select(x => (DaltetecKeyValueContext)x).ToList();
        }

        /// <summary>
        /// Strips the typeName prefix from the pattern key and checks whether the flattened key
        /// starts with what remains. For example, "MasterData.Name" with typeName "MasterData."
        /// becomes "Name", which also matches a flattened key such as "Names". The comparison
        /// ignores case.
        /// </summary>
        private static bool ExistValueInJsonData(DaltetecKeyValueContext daltetecKeyValueContext, KeyValuePair<string, object> flattendWithoutNullValue, string typeName)
        {
            string keyElement = daltetecKeyValueContext.Key;
            if (daltetecKeyValueContext.Key.StartsWith(typeName, StringComparison.CurrentCultureIgnoreCase))
            {
                keyElement = daltetecKeyValueContext.Key.Replace(typeName, "");
            }

            return flattendWithoutNullValue.Key.StartsWith(keyElement, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Creates a T and fills each of its properties from masterData, using the path in the
        /// property's ProtoBufImportFieldMapAttribute. T needs a public parameterless constructor
        /// for Activator.CreateInstance.
        /// </summary>
        public T GetValueFrom<T>(object masterData)
        {
            T retVal = (T)Activator.CreateInstance(typeof(T));
            var retProperies = typeof(T).GetProperties().ToList();

            foreach (var property in retProperies)
            {
                // A property without the attribute gets whatever GetValueFrom returns for a
                // missing attribute.
                var value = GetValueFrom(property.GetCustomAttributes<ProtoBufImportFieldMapAttribute>().FirstOrDefault(), masterData);
                property.SetValue(retVal, value);
            }

            return retVal;
        }

        /// <summary>
        /// The attribute's path is walked one dotted segment at a time from masterData. A null
        /// value, an empty value or a missing property each yields "". A missing attribute yields null.
        /// </summary>
        private static object GetValueFrom(ProtoBufImportFieldMapAttribute propertyInfo, object masterData)
        {
            var retval = "";
            if (propertyInfo == null)
            {
                return null;
            }
            // The path is stated relative to MasterData. masterData is already that object, so a
            // leading "MasterData." is removed. For example, "MasterData.Address.Street" becomes
            // "Address.Street".
            string tempPropName = ((ProtoBufFieldMapAttribute)propertyInfo).PropertyName;

            string startElementName = "MasterData";
            if (tempPropName.StartsWith(startElementName))
            {
                tempPropName = tempPropName.Replace(startElementName + ".", "");
            }

            object tempObject = masterData;
            do
            {
                if (tempPropName.Contains("."))
                {
                    var indexofFirstPointChar = tempPropName.IndexOf('.');
                    // A path that starts with "." makes indexofFirstPointChar 0. In that case
                    // tempPropName never changes and the loop does not end.
                    if (indexofFirstPointChar > 0)
                    {
                        var firstPartOf = tempPropName.Substring(0, indexofFirstPointChar);
                        var restPartOf = tempPropName.Substring(indexofFirstPointChar);

                        // Property names are matched here with case-sensitive Equals, unlike the
                        // write-side walkers, which ignore case.
                        PropertyInfo istDruceJsonProperty = tempObject.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(firstPartOf));
                        if (istDruceJsonProperty != null)
                        {
                            var tempObjectValue = istDruceJsonProperty.GetValue(tempObject);

                            if (tempObjectValue == null)
                            {
                                return "";
                            }

                            // An intermediate object that BasicValuesConverter reports as having
                            // no value stops the walk and yields "". IsDetailCheckRequird is
                            // passed through to that check.
                            if (!BasicValuesConverter.HasValue(tempObjectValue, propertyInfo.IsDetailCheckRequird))
                            {
                                return "";
                            }

                            tempObject = tempObjectValue;
                            tempPropName = restPartOf.TrimStart('.');
                        }
                        else
                        {
                            return "";
                        }
                    }
                }
                else
                {
                    // This is the last path segment. Its value is converted to the Daltetec text
                    // form according to the property's type name.
                    var property = tempObject.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(tempPropName));

                    if (property == null)
                    {
                        return "";
                    }

                    var valueObject = property.GetValue(tempObject);
                    if (valueObject != null)
                    {
                        return BasisConverter.GetDaltetecValue(valueObject, property.PropertyType.Name);
                    }

                    return "";
                }
            } while (!string.IsNullOrEmpty(tempPropName));

            // Reached only when the remaining path becomes empty after a step, for example when
            // the path ends with a dot.
            return retval;
        }

        /// <summary>
        /// Wraps each key/value pair in an unconverted ProtoBufDataFieldMapper. The value goes into
        /// LohnFieldDefinition, and IsDestinationFieldAList records whether the key is bracketed.
        /// </summary>
        public List<ProtoBufDataFieldMapper> ConvertToHybridLohnDirection(List<DaltetecKeyValueContext> lohnDataList)
        {
            List<ProtoBufDataFieldMapper> retVal = new List<ProtoBufDataFieldMapper>();

            foreach (var item in lohnDataList)
            {
                var key = item.Key;
                var isList = Regex.IsMatch(item.Key, ListenErkennungszeichen);
                if (isList)
                {
                    // Only a leading '<' and a trailing '>' are trimmed, so "<Foo>" becomes "Foo".
                    key = item.Key.TrimStart('<').TrimEnd('>');
                }

                var mapFieldDefinition = new MapFieldDefinition()
                {
                    Value = item.Value,
                };
                var mappedItem = new ProtoBufDataFieldMapper(key)
                {
                    IsConverted = false,
                    IsDestinationFieldAList = isList,
                    LohnFieldDefinition = mapFieldDefinition
                };

                retVal.Add(mappedItem);
            }

            return retVal;
        }

        /// <summary>
        /// The order matters. ReplaceKeyWord first rewrites the field names. SetDirektProperty then
        /// sets top-level properties and marks them IsConverted, so SetHierachyProperty only walks
        /// dotted paths for the fields that are left.
        /// </summary>
        public T ConvertTo<T>(List<ProtoBufDataFieldMapper> mappedFields)
        {
            T retVal = (T)Activator.CreateInstance(typeof(T));
            ReplaceKeyWord<T>(mappedFields);

            SetDirektProperty(mappedFields, retVal);

            SetHierachyProperty(mappedFields, retVal);

            return retVal;
        }

        /// <summary>
        /// Only for CapitalBuildingContract: it rewrites "CapitalBuilding.Contracts.X" to
        /// "CapitalBuildingContract.X", so that SetHierachyProperty can strip the type-name prefix.
        /// For every other type the method returns without changes.
        /// </summary>
        private void ReplaceKeyWord<T>(List<ProtoBufDataFieldMapper> mappedFields)
        {
            string typName = typeof(T).Name;
            string ersetzenMitString = "";
            string zuErsetzendesString = "";
            if (typName == "CapitalBuildingContract")
            {
                ersetzenMitString = typName;
                zuErsetzendesString = "CapitalBuilding.Contracts.";
            }
            else
            {
                ersetzenMitString = "";
            }

            if (string.IsNullOrEmpty(ersetzenMitString))
            {
                return;
            }

            foreach (var mappedField in mappedFields)
            {
                string fieldName = mappedField.FieldName;
                // Names without a dot after the first character are left alone.
                if (fieldName.LastIndexOf(".") > 0)
                {
                    fieldName = fieldName.Replace(zuErsetzendesString, ersetzenMitString + ".");
                    mappedField.FieldName = fieldName;
                }
            }
        }

        /// <summary>
        /// Reads values from temp into the matched fields. Each field key, with "TypeName."
        /// removed, is matched case-insensitively to a top-level property. Fields with a non-null
        /// property get their value and are returned. The first field whose property is null ends
        /// the loop. All handled fields are removed from mappedFields, and the rest go on to
        /// GetHeriachiyProperty, whose results are appended.
        /// </summary>
        public List<DaltetecKeyValueContextRueck> GetDirektProperty<T>(List<DaltetecKeyValueContextRueck> mappedFields, T temp)
        {
            var ablehnListe = new List<DaltetecKeyValueContextRueck>();
            var zuprufendeListe = new List<DaltetecKeyValueContextRueck>();
            foreach (var mappedField in mappedFields)
            {
                string name = mappedField.Key;
                string typeName = typeof(T).Name;
                name = name.Replace(typeName + ".", "");
                // Keys that still contain a dot match no top-level property here, so they are
                // skipped and left for the hierarchy walk.
                var destinationProperty = typeof(T).GetProperties().FirstOrDefault(x => x.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));

                if (destinationProperty == null)
                {
                    continue;
                }

                if (destinationProperty.GetValue(temp) != null)
                {
                    mappedField.Value = GetValue(temp, destinationProperty);
                    ablehnListe.Add(mappedField);
                }
                else
                {
                    zuprufendeListe.Add(mappedField);
                    break;
                }
            }

            // Removal happens after the loop, because mappedFields cannot be changed while it is
            // being enumerated.
            foreach (var feld in ablehnListe)
            {
                mappedFields.Remove(feld);
            }

            foreach (var feld in zuprufendeListe)
            {
                mappedFields.Remove(feld);
            }

            ablehnListe.AddRange(GetHeriachiyProperty(mappedFields, temp));

            return ablehnListe;
        }


        /// <summary>
        /// Resolves dotted keys against nested objects of temp. It returns the fields whose leaf
        /// has a non-null value. Fields whose path passes through a null or default-valued object
        /// are removed from mappedFields but not returned. Fields with an unknown segment or leaf
        /// are logged and stay in mappedFields.
        /// </summary>
        public List<DaltetecKeyValueContextRueck> GetHeriachiyProperty<T>(List<DaltetecKeyValueContextRueck> mappedFields, T temp)
        {
            var retProtobufMapFields = new List<DaltetecKeyValueContextRueck>();
            var zuprufendeListe = new List<DaltetecKeyValueContextRueck>();

            foreach (var mappedField in mappedFields)
            {
                string tempPropName = mappedField.Key;
                string typeName = typeof(T).Name;
                // A key that starts with the type name loses that prefix. Otherwise the part after
                // the first ".TypeName." is used.
                if (tempPropName.StartsWith(typeName))
                {
                    tempPropName = tempPropName.Replace(typeName + ".", "");
                }
                else
                {
                    var searchItem = "." + typeName + ".";
                    if (tempPropName.Contains(searchItem))
                    {
                        var indexOf = tempPropName.IndexOf(searchItem, StringComparison.Ordinal);
                        if (indexOf >= 0)
                        {
                            // The substring starts after ".typeName.", so "Bar.Foo.A.B" becomes "A.B".
                            tempPropName = tempPropName.Substring(indexOf + searchItem.Length);
                        }
                    }
                }

                object tempObject = temp;
                do
                {
                    if (tempPropName.Contains("."))
                    {
                        var indexofFirstPointChar = tempPropName.IndexOf('.');
                        // A key with a leading dot never shortens here, so the loop keeps spinning.
                        if (indexofFirstPointChar > 0)
                        {
                            var firstPartOf = tempPropName.Substring(0, indexofFirstPointChar);
                            var restPartOf = tempPropName.Substring(indexofFirstPointChar);

                            PropertyInfo istDruceJsonProperty = tempObject.GetType()
                                .GetProperties()
                                .FirstOrDefault(x => x.Name.Equals(firstPartOf, StringComparison.CurrentCultureIgnoreCase));

                            if (istDruceJsonProperty == null)
                            {
                                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConvertionLogger).Warn(
                                    $"Der ersten Teil [{firstPartOf}] der zu konvertierenden Property {tempPropName} in dem Typ {typeName} ist nicht zu finden. Deswegen ist diese Konvertierung abgebrochen.");
                                break;
                            }

                            var tempObjectValue = istDruceJsonProperty.GetValue(tempObject);
                            // A freshly constructed instance is the reference for "empty": an
                            // intermediate object equal to it counts as having no data, the same
                            // as null.
                            var activatedObject = Activator.CreateInstance(istDruceJsonProperty.PropertyType);
                            if (tempObjectValue == null || tempObjectValue.Equals(activatedObject))
                            {
                                zuprufendeListe.Add(mappedField);
                                break;
                            }
                            else
                            {
                                tempObjectValue = istDruceJsonProperty.GetValue(tempObject);
                            }

                            tempObject = tempObjectValue;
                            tempPropName = restPartOf.TrimStart('.');
                        }
                    }
                    else
                    {
                        var destinationProperty = tempObject.GetType()
                            .GetProperties()
                            .FirstOrDefault(x => x.Name.Equals(tempPropName, StringComparison.CurrentCultureIgnoreCase));

                        // An unknown leaf is logged. The empty name then ends the loop, and the
                        // field is neither returned nor removed.
                        if (destinationProperty == null)
                        {
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConvertionLogger).Error($"ZielField {tempPropName} nicht gefunden!");
                            tempPropName = string.Empty;
                            continue;
                        }

                        // The field is added before its value is set. The value is read through
                        // GetValue, which converts it to the Daltetec form.
                        if (destinationProperty.GetValue(tempObject) != null)
                        {
                            retProtobufMapFields.Add(mappedField);
                            mappedField.Value = GetValue(tempObject, destinationProperty);
                            tempPropName = string.Empty;
                        }
                        else
                        {
                            zuprufendeListe.Add(mappedField);
                            break;
                        }
                    }
                } while (!string.IsNullOrEmpty(tempPropName));
            }

            // Removal waits until after the loop, for the same reason as in GetDirektProperty.
            retProtobufMapFields.ForEach(x => { mappedFields.Remove(x); });
            zuprufendeListe.ForEach(x => { mappedFields.Remove(x); });
            return retProtobufMapFields;
        }

        /// <summary>
        /// Writes each unconverted, non-list field whose name equals a top-level property of T,
        /// either as "Prop" or as "TypeName.Prop", ignoring case. Each field written is marked
        /// IsConverted, so SetHierachyProperty skips it.
        /// </summary>
        private void SetDirektProperty<T>(List<ProtoBufDataFieldMapper> mappedFields, T temp)
        {
            List<ProtoBufDataFieldMapper> benutztProtobufMapFields = new List<ProtoBufDataFieldMapper>();

            string typeName = typeof(T).Name;

            foreach (var field in mappedFields.Where(x => x.IsConverted == false))
            {
                if (field.IsDestinationFieldAList)
                {
                    continue;
                }

                object valueToInsert = field.LohnFieldDefinition.Value;
                var destinationProperty = typeof(T).GetProperties()
                    .FirstOrDefault(x => x.Name.Equals(field.FieldName, StringComparison.CurrentCultureIgnoreCase) ||
                                         (typeName + "." + x.Name).Equals(field.FieldName,
                                             StringComparison.CurrentCultureIgnoreCase));
                if (destinationProperty == null) continue;

                SetValue(temp, destinationProperty, valueToInsert, field.ProtobufFieldDefinition);

                field.IsConverted = true;

                // A field with an existence-check rule is flagged as required before it is
                // validated with ProtobufFieldDataValidationFactory.
                if (field.ValidationRules.Any(x => x.Rule == ProtobufDatafieldValidationRule.ExistenzCheck))
                {
                    field.IsRequiredField = true;
                    bool retVal = ProtobufFieldDataValidationFactory.IsValid(field, out List<string> msgs, true);
                }

                benutztProtobufMapFields.Add(field);
            }
        }

        /// <summary>
        /// Parses a '$'-separated string whose first part is a ';'-separated header, for example
        /// "A;B$1;2$3;4$". The header is "A;B". The remaining text "$1;2$3;4" splits into the rows
        /// "1;2" and "3;4", which become [{A:1,B:2},{A:3,B:4}].
        /// </summary>
        public static List<List<DaltetecKeyValueContext>> GetListValue(string valueAsListString)
        {
            if (string.IsNullOrEmpty(valueAsListString))
            {
                return new List<List<DaltetecKeyValueContext>>();
            }

            string first = valueAsListString.Split('$')[0];
            // The header text is removed from the string so that only the value rows remain. A
            // header with no rows gives an empty result.
            string itemData = valueAsListString
                .TrimEnd('$')
                .Replace(first ?? "", "");

            if (string.IsNullOrEmpty(itemData))
            {
                return new List<List<DaltetecKeyValueContext>>();
            }

            string[] splittedHeaderName = first.Split(';');
            List<string> valuesList = itemData.Split('$').Where(x => !string.IsNullOrEmpty(x)).ToList();

            List<List<DaltetecKeyValueContext>> retList = new List<List<DaltetecKeyValueContext>>();

            foreach (string valueRow in valuesList)
            {
                string[] splittetValues = valueRow.Split(';');
                List<DaltetecKeyValueContext> retVal = new List<DaltetecKeyValueContext>();
                // A row with a different number of columns than the header is logged and skipped.
                // The other rows are still returned.
                if (splittetValues.Length != splittedHeaderName.Length)
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConvertionLogger).Error(
                        $"Die Anzahl der Spalten in der Zeile {valueRow} stimmt nicht mit der Anzahl der Header überein.");
                    continue;
                }

                for (int i = 0; i < splittedHeaderName.Length; i++)
                {
                    retVal.Add(new DaltetecKeyValueContext()
                    {
                        Key = splittedHeaderName[i],
                        Value = splittetValues[i],
                    });
                }

                retList.Add(retVal);
            }

            return retList;
        }

        /// <summary>
        /// Converts a value and sets it on one property. Enum properties go through
        /// HelperClass.ToEnum, and other properties through BasisConverter.GetValue with the type
        /// name unwrapped from Nullable. When a MapFieldDefinition is given, it also stores the
        /// converted value and its type name. Any exception is logged, and the property keeps its
        /// previous value.
        /// </summary>
        private void SetValue<T>(T temp, PropertyInfo destinationProperty, object value,
            MapFieldDefinition protobufConvertedFeldValue, bool isListField = false)
        {
            try
            {
                // Enum types are recognised by their base type being named Enum. The generic
                // ToEnum is then closed over the property type through reflection.
                if (destinationProperty.PropertyType.BaseType != null &&
                    destinationProperty.PropertyType.BaseType.Name.Equals("Enum"))
                {
                    var enumVal = typeof(HelperClass)
                        .GetMethod("ToEnum")
                        .MakeGenericMethod(destinationProperty.PropertyType)
                        .Invoke(null, new object[] { value != null ? value.ToString() : null });

                    destinationProperty.SetValue(temp, enumVal);
                    if (protobufConvertedFeldValue == null)
                    {
                        return;
                    }

                    protobufConvertedFeldValue.Value = enumVal;
                    protobufConvertedFeldValue.TypeNameOfValue = destinationProperty.PropertyType.BaseType.Name + ":" + destinationProperty.PropertyType.Name;
                }
                else
                {
                    // A null value for a string property is stored as "" rather than null.
                    if (destinationProperty.PropertyType == typeof(string) && value == null)
                    {
                        value = "";
                    }

                    // The CommunicationItems and CompensationAgreements properties are never set
                    // here. Their items are built separately, for example by GetItems.
                    if (destinationProperty.Name == CommunicationItem || destinationProperty.Name == "CompensationAgreements")
                    {
                        return;
                    }

                    string typeName = GetPropertyTypeName(destinationProperty);
                    var newValue = BasisConverter.GetValue(value, typeName);

                    destinationProperty.SetValue(temp, newValue);
                    if (protobufConvertedFeldValue != null)
                    {
                        protobufConvertedFeldValue.Value = newValue;
                        protobufConvertedFeldValue.TypeNameOfValue = typeName;
                    }
                }
            }
            catch (Exception e)
            {
                // The failure is logged with the property name and the value. No exception reaches
                // the caller.
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConvertionLogger).Error(
                    $"Fehler bei der Konvertierung: {destinationProperty.Name}/{value}");
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConvertionLogger).Error(e);
            }
        }

        /// <summary>
        /// The reverse of SetValue: it reads a property and converts it to the Daltetec form. Enum
        /// values go through HelperClass.ParseEnum on their text, strings are returned as they are,
        /// and list properties give null. Other types go through BasisConverter.GetDaltetecValue.
        /// An exception is logged and gives null.
        /// </summary>
        private object GetValue<T>(T temp, PropertyInfo destinationProperty)
        {
            try
            {
                if (destinationProperty.PropertyType.BaseType != null && destinationProperty.PropertyType.BaseType
                        .Name.Equals("Enum"))
                {
                    var enumValue1 = typeof(HelperClass)
                        .GetMethod("ParseEnum")
                        .MakeGenericMethod(destinationProperty.PropertyType)
                        .Invoke(null, new object[] { destinationProperty.GetValue(temp)?.ToString() });

                    return enumValue1;
                }
                
                if (destinationProperty.PropertyType == typeof(string))
                {
                    return destinationProperty.GetValue(temp)?.ToString();
                }

                if (destinationProperty.Name == CommunicationItem || destinationProperty.Name == "CompensationAgreements")
                {
                    return null;
                }

                string typeName = GetPropertyTypeName(destinationProperty);
                var returnValue = BasisConverter.GetDaltetecValue(destinationProperty.GetValue(temp), typeName);
                return returnValue;
            }
            catch (Exception e)
            {
                // The log message reads the property again, and it can be null.
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConvertionLogger).Error(
                    $"Fehler bei der Konvertierung: {destinationProperty.Name}/{destinationProperty.GetValue(temp)?.ToString()}");
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConvertionLogger).Error(e);
                return null;
            }
        }


        /// <summary>
        /// For a Nullable&lt;T&gt; property this returns T's name, so int? gives "Int32". Otherwise
        /// it returns the property type's own name.
        /// </summary>
        private static string GetPropertyTypeName(PropertyInfo propertyInfo)
        {
            if (propertyInfo.PropertyType.IsGenericType &&
                propertyInfo.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                return propertyInfo.PropertyType.GetGenericArguments()[0].Name;
            }
            else
            {
                return propertyInfo.PropertyType.Name;
            }
        }

        /// <summary>
        /// Sets each unconverted, non-list field along its dotted path below temp. Missing
        /// intermediate objects are created with Activator.CreateInstance and attached, so they
        /// need a parameterless constructor. An unknown segment or leaf is logged, and the field
        /// stays unconverted.
        /// </summary>
        private void SetHierachyProperty<T>(List<ProtoBufDataFieldMapper> mappedFields, T temp)
        {
            List<ProtoBufDataFieldMapper> benutztProtobufMapFields = new List<ProtoBufDataFieldMapper>();

            string typeName = typeof(T).Name;

            foreach (var mappedField in mappedFields.Where(x => x.IsConverted == false))
            {
                object valueToInsert = mappedField.LohnFieldDefinition.Value;
                if (mappedField.IsDestinationFieldAList)
                {
                    continue;
                }

                string tempPropName = mappedField.FieldName;
                // Only a leading type name is removed. ReplaceKeyWord has already rewritten
                // CapitalBuildingContract paths into that form.
                if (tempPropName.StartsWith(typeName))
                {
                    tempPropName = tempPropName.Replace(typeName + ".", "");
                }

                object tempObject = temp;
                do
                {
                    if (tempPropName.Contains("."))
                    {
                        var indexofFirstPointChar = tempPropName.IndexOf('.');
                        if (indexofFirstPointChar > 0)
                        {
                            var firstPartOf = tempPropName.Substring(0, indexofFirstPointChar);
                            var restPartOf = tempPropName.Substring(indexofFirstPointChar);

                            PropertyInfo istDruceJsonProperty = tempObject.GetType()
                                                                          .GetProperties()
                                                                          .FirstOrDefault(x =>
                                                                              x.Name.Equals(firstPartOf, StringComparison.CurrentCultureIgnoreCase));

                            if (istDruceJsonProperty == null)
                            {
                                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConvertionLogger).Warn(
                                    $"Der ersten Teil [{firstPartOf}] der zu konvertierenden Property {tempPropName} in dem Typ {typeName} ist nicht zu finden. Deswegen ist diese Konvertierung abgebrochen.");
                                break;
                            }

                            var tempObjectValue = istDruceJsonProperty.GetValue(tempObject);
                            // A null intermediate object is created and stored on its parent
                            // before the walk goes on, so the later segments have an object to
                            // write into.
                            if (tempObjectValue == null)
                            {
                                tempObjectValue = Activator.CreateInstance(istDruceJsonProperty.PropertyType);
                                istDruceJsonProperty.SetValue(tempObject, tempObjectValue);
                            }

                            tempObject = tempObjectValue;
                            tempPropName = restPartOf.TrimStart('.');
                        }
                    }
                    else
                    {
                        var destinationProperty = tempObject.GetType()
                                                            .GetProperties()
                                                            .FirstOrDefault(x => x.Name.Equals(tempPropName, StringComparison.CurrentCultureIgnoreCase));
                        if (destinationProperty == null)
                        {
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConvertionLogger).Error($"ZielField {tempPropName} nicht gefunden!");
                            // A required field and an optional one both end their walk here. The
                            // required case does it by emptying the name, the optional case by
                            // breaking out of the loop.
                            if (mappedField.ProtobufFieldDefinition.IsRequired)
                            {
                                tempPropName = string.Empty;
                                continue;
                            }

                            break;
                        }

                        benutztProtobufMapFields.Add(mappedField);

                        // Writes the leaf value onto the nested object that the walk has reached,
                        // not onto temp.
                        SetValue(tempObject, destinationProperty, valueToInsert, mappedField.ProtobufFieldDefinition);
                        mappedField.IsConverted = true;

                        if (mappedField.ValidationRules.Any(x => x.Rule == ProtobufDatafieldValidationRule.ExistenzCheck))
                        {
                            mappedField.IsRequiredField = true;
                            bool retVal = ProtobufFieldDataValidationFactory.IsValid(mappedField, out List<string> msgs, true);
                        }

                        tempPropName = string.Empty;
                    }
                } while (!string.IsNullOrEmpty(tempPropName));
            }
        }

        /// <summary>
        /// Rebuilds typed list items from flat keys such as "X.CompensationAgreement.Amount_2",
        /// which becomes key Amount in item 2. The keys of the processed entries are rewritten in
        /// place, and those entries are removed from personalData. Items without an index suffix
        /// fall into item 0.
        /// </summary>
        public List<T> GetItems<T>(List<DaltetecKeyValueContext> personalData, ItemTypes itemteType)
        {
                   
            string itemName = CommunicationItem;
            switch (itemteType)
            {
                case ItemTypes.CommunicationItems:
                    itemName = CommunicationItem;
                    break;
                case ItemTypes.CompensationAgreements:
                    itemName = CompensationAgreement;
                    break;
                case ItemTypes.Establishments:
                case ItemTypes.WageTypes:
                    itemName = "";
                    break;
                case ItemTypes.ActiveHealthInsurance:
                    itemName = "ActiveHealthInsurance";
                    break;
                default:
                    itemName = "";
                    break;
            }

            List<T> retVal = new List<T>();
            List<ListenItemContext> contextList = new List<ListenItemContext>();
            List<DaltetecKeyValueContext> retList = new List<DaltetecKeyValueContext>();

            // For communication items every entry of personalData is taken. For the other types
            // only entries whose key contains itemName are taken.
            IEnumerable<DaltetecKeyValueContext> filterPersonalData = itemteType != ItemTypes.CommunicationItems
                ? personalData.Where(x => x.Key.ToLower().Contains(itemName.ToLower()))
                : personalData;

            foreach (var item in filterPersonalData)
            {
                int idx = 0;
                string tempKey = item.Key;
                string reduzierterKey = "";
                if (string.IsNullOrEmpty(itemName))
                {
                    reduzierterKey = tempKey;
                }
                else
                {
                    // Everything before itemName is cut off, and then itemName itself is removed.
                    // For example, "X.CompensationAgreement.Amount_2" becomes ".Amount_2".
                    var indexOf = tempKey.IndexOf(itemName, StringComparison.Ordinal);
                    if (indexOf > 0)
                    {
                        tempKey = tempKey.Substring(indexOf).TrimStart('.');
                    }

                    reduzierterKey = tempKey.Replace(itemName, "");
                }

                if (!string.IsNullOrEmpty(itemName) && reduzierterKey.Contains("_"))
                {
                    var index = reduzierterKey.IndexOf("_", StringComparison.Ordinal);
                    // Only the single character after the first underscore is parsed as the index,
                    // so indices run from 0 to 9. A non-digit character there makes Int32.Parse
                    // throw.
                    string nummer = reduzierterKey.Substring(index + 1, 1);
                    reduzierterKey = reduzierterKey.Substring(0, index).TrimStart('.');
                    idx = Int32.Parse(nummer);
                }
                else
                {
                    idx = 0;
                }

                item.Key = reduzierterKey.TrimStart('.');
                var noOfListItem = contextList.FirstOrDefault(x => x.ListenIndex == idx);
                if (noOfListItem == null)
                {
                    contextList.Add(new ListenItemContext()
                    {
                        ListenIndex = idx,
                        ItemType = itemteType,
                        ItemContext = new List<DaltetecKeyValueContext>() { item }
                    });
                }
                else
                {
                    noOfListItem.ItemContext.Add(item);
                }

                retList.Add(item);
            }

            // Removal happens after the loop, so the enumeration of personalData is not changed
            // while it runs.
            retList.ForEach(x => { personalData.Remove(x); });

            // contextList already has one entry per index, so each group holds one item. Items are
            // produced in the order their index first appeared.
            foreach (var numberOfItems in contextList.GroupBy(x => x.ListenIndex))
            {
                foreach (var listExstractedItem in numberOfItems.ToList())
                {
                    T retItem = (T)Activator.CreateInstance(typeof(T));

                    // Properties whose type lives in Google.Protobuf, such as repeated fields, are
                    // not filled.
                    var propertieOfT = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf")).ToList();
                    foreach (PropertyInfo propertyInfo in propertieOfT)
                    {
                        DaltetecKeyValueContext temp = listExstractedItem.ItemContext.FirstOrDefault(x => x.Key.Equals(propertyInfo.Name, StringComparison.InvariantCultureIgnoreCase));
                        var valueToInsert = temp?.Value;
                        // A property with no matching key gets a null value. Through SetValue this
                        // becomes "" for string properties.
                        SetValue(retItem, propertyInfo, valueToInsert, null);
                    }

                    retVal.Add(retItem);
                }
            }

            return retVal;
        }
    }
}
