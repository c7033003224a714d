/*
 * Converts employee data between JSON change documents, flat key/value field lists and typed
 * objects, by reflection over property paths. On import the JSON is parsed twice: the flattened
 * pairs decide which pattern fields of a HybridLohnDataContext are present, and
 * EmployeeProtoMasterData, deserialized with the cached enum converters, supplies their values.
 * List entries are grouped by their [n] index and paired by Id.Value or Position. For export,
 * ConvertToHybridLohnDirection wraps fields as mappers carrying rules from the config file, and
 * ConvertTo runs ReplaceKeyWord, SetDirektProperty and SetHierachyProperty in that order, sharing
 * each mapper's IsConverted flag. GetItems and GetListValue rebuild list entries from suffixed
 * keys and from '$'/';' text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DALTETEC.OneClick.HybridLohn.HybridLohn;
using DALTETEC.OneClick.Contracts.HybridLohn;
using DALTETEC.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using static Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger;
using PensionInsuranceStatus = DALTETEC.OneClick.HybridLohn.HybridLohn.PensionInsuranceStatus;
using Gender = DALTETEC.OneClick.HybridLohn.HybridLohn.Gender;
using PaymentInterval = DALTETEC.OneClick.HybridLohn.HybridLohn.PaymentInterval;
using TypeOfTaxation = DALTETEC.OneClick.HybridLohn.HybridLohn.TypeOfTaxation;
using TaxFlatRate = DALTETEC.OneClick.HybridLohn.HybridLohn.TaxFlatRate;
using TypeOfTaxLiability = DALTETEC.OneClick.HybridLohn.HybridLohn.TypeOfTaxLiability;
using MainOrSecondaryEmployment = DALTETEC.OneClick.HybridLohn.HybridLohn.MainOrSecondaryEmployment;
using ReasonOfAccidentInsuranceExemption = DALTETEC.OneClick.HybridLohn.HybridLohn.ReasonOfAccidentInsuranceExemption;
using ReducedHourCompensationPowerrate = DALTETEC.OneClick.HybridLohn.HybridLohn.ReducedHourCompensationPowerrate;
using ReducedHourCompensationFurtherTraining = DALTETEC.OneClick.HybridLohn.HybridLohn.ReducedHourCompensationFurtherTraining;
using ReducedHourCompensationPersonelChange = DALTETEC.OneClick.HybridLohn.HybridLohn.ReducedHourCompensationPersonelChange;
using StaSocialInsuranceRefund = DALTETEC.OneClick.HybridLohn.HybridLohn.StaSocialInsuranceRefund;
using SeverelyDisabledPersonGroup = DALTETEC.OneClick.HybridLohn.HybridLohn.SeverelyDisabledPersonGroup;
using SeverelyDisabledWeeklyWorkingTime = DALTETEC.OneClick.HybridLohn.HybridLohn.SeverelyDisabledWeeklyWorkingTime;
using SeverelyDisabledDepartment = DALTETEC.OneClick.HybridLohn.HybridLohn.SeverelyDisabledDepartment;
using PaymentMethod = DALTETEC.OneClick.HybridLohn.HybridLohn.PaymentMethod;
using TypeOfHealthInsurance = DALTETEC.OneClick.HybridLohn.HybridLohn.TypeOfHealthInsurance;
using ContributionMethodU1U2 = DALTETEC.OneClick.HybridLohn.HybridLohn.ContributionMethodU1U2;
using SocialInsuranceStatus = DALTETEC.OneClick.HybridLohn.HybridLohn.SocialInsuranceStatus;
using ContinuedRemuneration = DALTETEC.OneClick.HybridLohn.HybridLohn.ContinuedRemuneration;
using PensionType = DALTETEC.OneClick.HybridLohn.HybridLohn.PensionType;
using PensionTypeSpecification = DALTETEC.OneClick.HybridLohn.HybridLohn.PensionTypeSpecification;
using PensionTypeContribution = DALTETEC.OneClick.HybridLohn.HybridLohn.PensionTypeContribution;
using InternshipPayment = DALTETEC.OneClick.HybridLohn.HybridLohn.InternshipPayment;
using VolumeOfEmployment = DALTETEC.OneClick.HybridLohn.HybridLohn.VolumeOfEmployment;
using TaxClass = DALTETEC.OneClick.HybridLohn.HybridLohn.TaxClass;
using AllowanceType = DALTETEC.OneClick.HybridLohn.HybridLohn.AllowanceType;
using WorkingTimeModelChangeReason = DALTETEC.OneClick.HybridLohn.HybridLohn.WorkingTimeModelChangeReason;
using VersionType = DALTETEC.OneClick.HybridLohn.HybridLohn.VersionType;
using PartTimeRetirementModel = DALTETEC.OneClick.HybridLohn.HybridLohn.PartTimeRetirementModel;
using SocialSecurityNumberSource = DALTETEC.OneClick.HybridLohn.HybridLohn.SocialSecurityNumberSource;
using EmployeeProfileStatus = DALTETEC.OneClick.HybridLohn.HybridLohn.EmployeeProfileStatus;
using DaBPVRegistrationStatus = DALTETEC.OneClick.HybridLohn.HybridLohn.DaBPVRegistrationStatus;
using DaBPVStatus = DALTETEC.OneClick.HybridLohn.HybridLohn.DaBPVStatus;
using PensionAdminContractContributionStatus = DALTETEC.OneClick.HybridLohn.HybridLohn.PensionAdminContractContributionStatus;
using AdressOptions = DALTETEC.OneClick.HybridLohn.HybridLohn.AdressOptions;
using ContactType = DALTETEC.OneClick.HybridLohn.HybridLohn.ContactType;
using Jurisdiction = DALTETEC.OneClick.HybridLohn.HybridLohn.Jurisdiction;
using FederalState = DALTETEC.OneClick.HybridLohn.HybridLohn.FederalState;
using SickNoteOperatingPeriod = DALTETEC.OneClick.HybridLohn.HybridLohn.SickNoteOperatingPeriod;
using ContactUsage = DALTETEC.OneClick.HybridLohn.HybridLohn.ContactUsage;
using ClientTestMode = DALTETEC.OneClick.HybridLohn.HybridLohn.ClientTestMode;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public partial class DataExchanger
    {
        /// <summary>
        /// Matches any key containing text in angle brackets, such as "&lt;CommunicationItems&gt;".
        /// ConvertToHybridLohnDirection uses it to mark a field whose destination is a list.
        /// </summary>
        private const string ListenErkennungszeichen = @"<([^>]+)>";
        /// <summary>
        /// Serves both as the JSON group name for communication entries and as a property name that
        /// SetValue and GetValue skip.
        /// </summary>
        private const string CommunicationItem = "CommunicationItems";
        private const string Establishment = "Establishment";
        private const string ChildInformation = "ChildInformation";
        /// <summary>
        /// Because this name is dotted, GrouppedListItem keeps only flattened keys that contain the
        /// full path CapitalBuilding.Contracts.
        /// </summary>
        private const string CapitalBuilding = "CapitalBuilding.Contracts";
        /// <summary>
        /// Compare keys for GetItemGroup, matched as case-insensitive substrings of the grouped
        /// keys. Communication items, children and compensation agreements pair by Id.Value, and
        /// capital building contracts pair by Position.
        /// </summary>
        private const string compareKeyIdValuey = "Id.Value";
        private const string compareKeyPosition = "Position";
        private const string CompensationAgreement = "CompensationAgreement";
        /// <summary>
        /// Stays null when the object is built with the parameterless constructor, and
        /// ConvertToHybridLohnDirection then keeps each mapper's initial rules.
        /// </summary>
        private List<ValidationRule> _validationRules;
        /// <summary>
        /// Static, so once GetConverter has filled it, one converter array is shared by every
        /// instance and every call.
        /// </summary>
        private static JsonConverter[] _allConverter;
        public DataExchanger()
        {
        }

        /// <summary>
        /// Builds the enum converter array on first use and returns the same array afterwards.
        /// GetChangesForOneAN passes it to JsonConvert, so these enums deserialize through
        /// CustomEnumConverter.
        /// </summary>
        private static JsonConverter[] GetConverter()
        {
            if (_allConverter == null)
            {
                 _allConverter = new JsonConverter[]

                {
                    new CustomEnumConverter<PensionInsuranceStatus>(),
                    new CustomEnumConverter<Gender>(),
                    new CustomEnumConverter<PaymentInterval>(),
                    new CustomEnumConverter<TypeOfTaxation>(),
                    new CustomEnumConverter<TaxFlatRate>(),
                    new CustomEnumConverter<TypeOfTaxLiability>(),
                    new CustomEnumConverter<MainOrSecondaryEmployment>(),
                    new CustomEnumConverter<ReasonOfAccidentInsuranceExemption>(),
                    new CustomEnumConverter<ReducedHourCompensationPowerrate>(),
                    new CustomEnumConverter<ReducedHourCompensationFurtherTraining>(),
                    new CustomEnumConverter<ReducedHourCompensationPersonelChange>(),
                    new CustomEnumConverter<StaSocialInsuranceRefund>(),
                    new CustomEnumConverter<SeverelyDisabledPersonGroup>(),
                    new CustomEnumConverter<SeverelyDisabledWeeklyWorkingTime>(),
                    new CustomEnumConverter<SeverelyDisabledDepartment>(),
                    new CustomEnumConverter<PaymentMethod>(),
                    new CustomEnumConverter<TypeOfHealthInsurance>(),
                    new CustomEnumConverter<ContributionMethodU1U2>(),
                    new CustomEnumConverter<PensionInsuranceStatus>(),
                    new CustomEnumConverter<SocialInsuranceStatus>(),
                    new CustomEnumConverter<ContinuedRemuneration>(),
                    new CustomEnumConverter<PensionType>(),
                    new CustomEnumConverter<PensionTypeSpecification>(),
                    new CustomEnumConverter<PensionTypeContribution>(),
                    new CustomEnumConverter<InternshipPayment>(),
                    new CustomEnumConverter<VolumeOfEmployment>(),
                    new CustomEnumConverter<TaxClass>(),
                    new CustomEnumConverter<AllowanceType>(),
                    new CustomEnumConverter<WorkingTimeModelChangeReason>(),
                    new CustomEnumConverter<VersionType>(),
                    new CustomEnumConverter<PartTimeRetirementModel>(),
                    new CustomEnumConverter<SocialSecurityNumberSource>(),
                    new CustomEnumConverter<EmployeeProfileStatus>(),
                    new CustomEnumConverter<DaBPVRegistrationStatus>(),
                    new CustomEnumConverter<DaBPVStatus>(),
                    new CustomEnumConverter<PensionAdminContractContributionStatus>(),
                    new CustomEnumConverter<AdressOptions>(),
                    new CustomEnumConverter<ContactType>(),
                    new CustomEnumConverter<Jurisdiction>(),
                    new CustomEnumConverter<FederalState>(),
                    new CustomEnumConverter<SickNoteOperatingPeriod>(),
                    new CustomEnumConverter<ContactUsage>(),
                    new CustomEnumConverter<ClientTestMode>()

                };
            }
            return _allConverter;
        }

        public DataExchanger(string configFileName)
        {
            // A missing config file gives an empty rule list rather than null, so no field gets
            // rules from a file. An existing file must hold a JSON list of ValidationRule.
            _validationRules = File.Exists(configFileName) ?
                GenericJsonSerializer.DeserializeItByJsonConvert<List<ValidationRule>>(File.ReadAllText(configFileName)) : new List<ValidationRule>();
        }

        /// <summary>
        /// anChanges must be a JSON array, since JArray.Parse throws otherwise, and elements that
        /// are not objects are skipped by Children&lt;JObject&gt;(). Each employee is extracted
        /// against the unchanged hpLohnContxt and its four lists are appended to one result. Two
        /// employees therefore give two master data rows in PersonalStamm.
        /// </summary>
        public static HybridLohnDataContext GetChangesForMultipleANs(string anChanges, HybridLohnDataContext hpLohnContxt)
        {
            // The copy keeps the rest of the context from the pattern, while its four lists start
            // empty and receive only extracted rows.
            var backupContext = HybridLohnDataContext.DeepCopyThePattern(hpLohnContxt);
            backupContext.PersonalStamm.Clear();
            backupContext.KinderInformations.Clear();
            backupContext.Festbetrage.Clear();
            backupContext.DiverseVertraege.Clear();
            
            var alleChanges = JArray.Parse(anChanges);
            foreach (var anChange in alleChanges.Children<JObject>())
            {
                // Each element is serialized back to compact text because GetChangesForOneAN takes
                // a string.
                var singleChange = anChange.ToString(Formatting.None);
                var changesToApply = GetChangesForOneAN(singleChange, hpLohnContxt);
                backupContext.PersonalStamm.AddRange(changesToApply.PersonalStamm);
                backupContext.Festbetrage.AddRange(changesToApply.Festbetrage);
                backupContext.DiverseVertraege.AddRange(changesToApply.DiverseVertraege);
                backupContext.KinderInformations.AddRange(changesToApply.KinderInformations);
            }
            
            return backupContext;
        }

        /// <summary>
        /// The same text must be a JSON object for both JObject.Parse and the typed
        /// deserialization; parse errors are not caught here.
        /// </summary>
        public static HybridLohnDataContext GetChangesForOneAN(string anChanges, HybridLohnDataContext hpLohnContxt)
        {
            var obj = JObject.Parse(anChanges);
            // The flattened pairs only decide which pattern fields occur in the JSON. The values
            // themselves are read later from the typed employeeData.
            var flattendWithoutNullValues = obj.Flatten("data.", false).ToList();
            var employeeData = JsonConvert.DeserializeObject<EmployeeProtoMasterData>(anChanges, GetConverter());
            return ExtractDataForAn(hpLohnContxt, flattendWithoutNullValues, employeeData);
        }

        private static HybridLohnDataContext ExtractDataForAn(HybridLohnDataContext hpLohnContxt, List<KeyValuePair<string, object>> flattendWithoutNullValues, EmployeeProtoMasterData employeeData)
        {
            // A parameterless instance, so no config validation rules are loaded for extraction.
            var textExportImport = new DataExchanger();
            var backupContext = HybridLohnDataContext.DeepCopyThePattern(hpLohnContxt);
            backupContext.PersonalStamm.Clear();
            backupContext.Festbetrage.Clear();
            backupContext.DiverseVertraege.Clear();
            backupContext.KinderInformations.Clear();

            // The first PersonalStamm row is the master data row, built from all pattern rows with
            // the "MasterData." prefix, and list rows follow it.
            backupContext.PersonalStamm.Add(ExtracData(hpLohnContxt.PersonalStamm,
                                                        flattendWithoutNullValues,
                                                        textExportImport,
                                                        employeeData,
                                                        "MasterData."));

            // Takes the NetworkMemberId field from the first row, which is the master data row
            // just added. If that row has no such field, networkMemberId is null and null is
            // appended to every list row below.
            var networkMemberId = backupContext.PersonalStamm.Select(x => x.FirstOrDefault(y => y.Key.Equals("MasterData.NetworkMemberId.Value"))).FirstOrDefault();



            // Communication items reuse the PersonalStamm pattern and become extra PersonalStamm
            // rows. Unlike the other lists, they run even when that pattern is empty.
            if (employeeData.Data.CommunicationItems.Any())
            {
                var grouppedCommunicationItem = GrouppedListItem(flattendWithoutNullValues,
                    CommunicationItem);
                // One copy serves every entry in the loop. ExtractListItem reads it through
                // GetPattern and does not clear it.
                var musterCommunicationItem = HybridLohnDataContext.DeepCopyPattern(hpLohnContxt.PersonalStamm);

                foreach (var communicationItem in employeeData.Data.CommunicationItems)
                {
                    // The typed entry is paired with its JSON group by comparing its Id.Value with
                    // the group's value under an Id.Value key.
                    var resultCommunicationItem = ExtractListItem(communicationItem, communicationItem.Id.Value,
                        grouppedCommunicationItem, compareKeyIdValuey, musterCommunicationItem, textExportImport,
                        "CommunicationItem.");
                    // The member id field is appended whether or not a group matched, so an
                    // unmatched entry gives a row holding only that field.
                    resultCommunicationItem.Add(networkMemberId);
                    backupContext.PersonalStamm.Add(resultCommunicationItem);
                }
            }

            // Children need both a non-empty pattern and at least one ChildInformation entry,
            // otherwise KinderInformations stays empty.
            if (hpLohnContxt.KinderInformations.Any() && employeeData.Data.ChildInformation.Any())
            {

                var grouppedChildItem = GrouppedListItem(flattendWithoutNullValues,
                    ChildInformation);
                // A copy: the caller's pattern stays the same for every employee.
                var musterChildInformation = HybridLohnDataContext.DeepCopyPattern(hpLohnContxt.KinderInformations);
                foreach (var childItem in employeeData.Data.ChildInformation)
                {
                    var resultChildItem = ExtractListItem(childItem, childItem.Id.Value,
                        grouppedChildItem, compareKeyIdValuey, musterChildInformation, textExportImport,
                        "ChildInformation.");
                    resultChildItem.Add(networkMemberId);
                    backupContext.KinderInformations.Add(resultChildItem);
                }
            }

            // The same scheme applies to compensation agreements, with Festbetrage as both pattern
            // and target list.
            if (hpLohnContxt.Festbetrage.Any() && employeeData.Data.CompensationAgreements.Any())
            {
                var grouppedCompensationAgreement = GrouppedListItem(flattendWithoutNullValues,
                    CompensationAgreement);
                var musterCompensationAgreement = HybridLohnDataContext.DeepCopyPattern(hpLohnContxt.Festbetrage);
                foreach (var compensationAgreement in employeeData.Data.CompensationAgreements)
                {
                    var resultCompensationAgreement = ExtractListItem(compensationAgreement, compensationAgreement.Id.Value,
                        grouppedCompensationAgreement, compareKeyIdValuey, musterCompensationAgreement, textExportImport,
                        "CompensationAgreement.");
                    resultCompensationAgreement.Add(networkMemberId);
                    backupContext.Festbetrage.Add(resultCompensationAgreement);
                }
            }
            // Returns early when CapitalBuilding is null or has no contracts, leaving
            // DiverseVertraege empty.
            if (employeeData.Data?.CapitalBuilding == null || !employeeData.Data.CapitalBuilding.Contracts.Any()) return backupContext;
            var grouppedCapitalBuildingContract = GrouppedListItem(flattendWithoutNullValues,
                CapitalBuilding);
            var musterCapitalBuildingContract = HybridLohnDataContext.DeepCopyPattern(hpLohnContxt.DiverseVertraege);
            // Each contract becomes one DiverseVertraege row followed by the member id field, in
            // the same way as the lists above.
            foreach (var capitalBuildingContract in employeeData.Data.CapitalBuilding.Contracts)
            {
                // Contracts are matched by Position against a Position key in the groups, not by
                // Id.Value.
                var resultCapitalBuildingContract = ExtractListItem(capitalBuildingContract, capitalBuildingContract.Position,
                    grouppedCapitalBuildingContract, compareKeyPosition, musterCapitalBuildingContract, textExportImport,
                    "CapitalBuildingContract.");
                resultCapitalBuildingContract.Add(networkMemberId);
                backupContext.DiverseVertraege.Add(resultCapitalBuildingContract);
            }
            return backupContext;
        }

        /// <summary>
        /// Converts one list entry in four steps. It picks the JSON group whose compare key equals
        /// valueToCompare, narrows the pattern to the fields present in that group, and reads the
        /// values from item. It then removes the used group, so a second entry with an equal key
        /// gets a different group. An entry that no group matches gives no fields.
        /// </summary>
        private static List<DaltetecKeyValueContext> ExtractListItem<T>(T item, Object valueToCompare, IDictionary<int, List<KeyValuePair<string, object>>> grouppedListItem,
            string compareKeIdValuey, List<List<DaltetecKeyValueContext>> muster, DataExchanger TextExportImport, string typename)
        {
            var itemGroup = GetItemGroup(valueToCompare, grouppedListItem, compareKeIdValuey);
            if (itemGroup.Value == null) return new List<DaltetecKeyValueContext>();
            // GetPattern returns a new list, so the Clear inside the generic ExtracData empties
            // only that list, not the shared muster.
            var itemMuster = GetPattern(muster, itemGroup.Value, typename);
            var itemData = ExtracData(itemMuster, itemGroup.Value, TextExportImport, item, typename);
            // Removing the group from the caller's dictionary also shrinks it for the remaining
            // iterations of the loop in ExtractDataForAn.
            grouppedListItem.Remove(itemGroup.Key);
            return itemData;
        }

        /// <summary>
        /// Returns the first group, in dictionary enumeration order, holding a pair whose key
        /// contains compareKEy and whose value text equals itemvalue's text, both ignoring case.
        /// For example, with compareKEy "Id.Value" and itemvalue 7, a group holding ("Id.Value",
        /// "7") matches. With no match the result is the default pair, Key 0 and Value null, which
        /// ExtractListItem checks for.
        /// </summary>
        private static KeyValuePair<int, List<KeyValuePair<string, object>>> GetItemGroup(Object itemvalue,
            IDictionary<int, List<KeyValuePair<string, object>>> grouppedListItem, string compareKEy)
        {
            KeyValuePair<int, List<KeyValuePair<string, object>>> groupedListItem = new KeyValuePair<int, List<KeyValuePair<string, object>>> ();
            foreach (var commItem in grouppedListItem)
            {
                var hasgleicheId = commItem.Value.Any(x => x.Key.ToLower().Contains(compareKEy.ToLower()) && x.Value.ToString().Equals(itemvalue.ToString(), StringComparison.CurrentCultureIgnoreCase));
                if (!hasgleicheId) continue;

                groupedListItem = commItem;
                break;
            }

            return groupedListItem;
        }

        /// <summary>
        /// Keeps the flattened pairs whose key contains itemName, ignoring case, and has an [n]
        /// index, then groups their sub-keys by n. A key such as
        /// "data.CommunicationItems[2].Id.Value" lands in group 2 as the pair ("Id.Value", value).
        /// </summary>
        private static IDictionary<int, List<KeyValuePair<string, object>>> GrouppedListItem(List<KeyValuePair<string, object>> flattendWithoutNullValues, string itemName)
        {
            var grouppendListItem = flattendWithoutNullValues.Where(x => IstThisListItem(x, itemName))
                .Select(y => GetThisListItem<Tuple<int, KeyValuePair<string, object>>>(y, itemName)).ToList();
            var matchIndexGroup = GetIndexedListItem<IDictionary<int, List<KeyValuePair<string, object>>>>(grouppendListItem);
            return matchIndexGroup;
        }

        /// <summary>
        /// Each tuple's pair is appended to the list under its index, and the list is created on
        /// the first tuple with that index.
        /// </summary>
        private static IDictionary<int, List<KeyValuePair<string, object>>> GetIndexedListItem<TResult>(
            List<Tuple<int, KeyValuePair<string, object>>> listen)
        {
            Dictionary<int, List<KeyValuePair<string, object>>> matchIndexGroup =
                new Dictionary<int, List<KeyValuePair<string, object>>>();
            foreach (var tuple in listen)
            {
                if (matchIndexGroup.ContainsKey(tuple.Item1))
                    matchIndexGroup[tuple.Item1].Add(tuple.Item2);
                else
                    matchIndexGroup.Add(tuple.Item1, new List<KeyValuePair<string, object>>() { tuple.Item2 });
            }
            return matchIndexGroup;
        }

        /// <summary>
        /// The sub-key is the text after the first [n] bracket, with leading dots removed. The
        /// index comes from a second search for the first digit run anywhere in the key, which is n
        /// when no digit precedes the bracket. Keys that fail the test give index -1 and an empty
        /// pair.
        /// </summary>
        private static Tuple<int, KeyValuePair<string, object>> GetThisListItem<TResult>(
            KeyValuePair<string, object> keyValuePair, string itemName)
        {
            var match = Regex.Match(keyValuePair.Key, @"\[[0-9]+\]");
            if (!(keyValuePair.Key.ToLower().Contains(itemName.ToLower()) && match.Success))
                return new Tuple<int, KeyValuePair<string, object>>(-1, new KeyValuePair<string, object>());

            var eintragsIndex = keyValuePair.Key.IndexOf(match.Value, StringComparison.Ordinal);
            var keyContextAsString = keyValuePair.Key.Substring(eintragsIndex + match.Value.Length).TrimStart('.');

            match = Regex.Match(keyValuePair.Key, @"[0-9]+");
            var intAsNumbers = int.Parse(match.Value);

            return new Tuple<int, KeyValuePair<string, object>>(intAsNumbers,
                new KeyValuePair<string, object>(keyContextAsString, keyValuePair.Value));
        }

        /// <summary>
        /// The same test as the guard in GetThisListItem: the key contains itemName, ignoring case,
        /// and holds a bracketed number.
        /// </summary>
        private static bool IstThisListItem(KeyValuePair<string, object> keyValuePair, string itemName)
        {
            var match = Regex.Match(keyValuePair.Key, @"\[[0-9]+\]");
            return keyValuePair.Key.ToLower().Contains(itemName.ToLower()) && match.Success;
        }

        /// <summary>
        /// Flattens all pattern rows into one list and keeps each field that ExistValueInJsonData
        /// finds in the JSON. Fields with no JSON counterpart are left out and so are never filled.
        /// </summary>
        private static List<DaltetecKeyValueContext> GetPattern(List<List<DaltetecKeyValueContext>> dataMusterList,
            List<KeyValuePair<string, object>> flattendWithoutNullValues, string typeName)
        {
            var muster = dataMusterList.SelectMany(x => x.Where(
                feld => flattendWithoutNullValues.Any(flattedFeld =>
                    ExistValueInJsonData(feld, flattedFeld, typeName)))).ToList();
            return muster;
        }

        /// <summary>
        /// Runs in two passes. Fields are first resolved against employeeData.Data, and GetDirektProperty
        /// removes from werte every field it resolves or finds empty. The second pass, against employeeData
        /// itself, therefore sees only fields whose path matched no property of Data.
        /// </summary>
        private static List<DaltetecKeyValueContext> ExtracData(List<List<DaltetecKeyValueContext>> orginalList,
            List<KeyValuePair<string, object>> flattendWithoutNullValues, DataExchanger dataExchanger, EmployeeProtoMasterData employeeData,
            string typeName)
        {
            // Wraps each pattern field that the JSON names in a DaltetecKeyValueContextRueck,
            // whose Value GetDirektProperty fills. Fields still unresolved after both passes are
            // not returned.
            var werte = orginalList.SelectMany(x => x.Where(
                    feld => flattendWithoutNullValues.Any(flattedFeld =>
                        ExistValueInJsonData(feld, flattedFeld, typeName)))
                .Select(y => new DaltetecKeyValueContextRueck(y))).ToList();


            var changedDirectField = dataExchanger.GetDirektProperty(werte, employeeData.Data);
            // The second pass runs only if fields remain, and its results are appended after those
            // found under Data.
            if (werte.Any())
                changedDirectField.AddRange(dataExchanger.GetDirektProperty(werte, employeeData));
            return changedDirectField.Select(x => (DaltetecKeyValueContext)x).ToList();
        }


        /// <summary>
        /// A single pass against one list entry. Fields that GetDirektProperty cannot resolve are
        /// dropped from the result.
        /// </summary>
        private static List<DaltetecKeyValueContext> ExtracData<T>(List<DaltetecKeyValueContext> orginalList,
            List<KeyValuePair<string, object>> flattendWithoutNullValues, DataExchanger dataExchanger, T item, string typeName)
        {
            var werte = orginalList.Where(
                    feld => flattendWithoutNullValues.Any(flattedFeld =>
                        ExistValueInJsonData(feld, flattedFeld, typeName))).Select(y => new DaltetecKeyValueContextRueck(y))
                .ToList();

            var changedDirectField = dataExchanger.GetDirektProperty(werte, item);
            // Empties orginalList after use; when called from ExtractListItem, that is the
            // per-entry list built by GetPattern.
            orginalList.Clear();
            return changedDirectField.Select(x => (DaltetecKeyValueContext)x).ToList();

        }

        /// <summary>
        /// A pattern field counts as present when some JSON key starts with the pattern key minus
        /// its typeName prefix, ignoring case. For example, pattern "CommunicationItem.Id" with
        /// typeName "CommunicationItem." becomes "Id", which matches the JSON sub-key "Id.Value".
        /// Any longer key starting with "Id" matches too.
        /// </summary>
        private static bool ExistValueInJsonData(DaltetecKeyValueContext daltetecKeyValueContext,
            KeyValuePair<string, object> flattendWithoutNullValue, string typeName)
        {
            var tempKey = daltetecKeyValueContext.Key;
            if (daltetecKeyValueContext.Key.StartsWith(typeName, StringComparison.CurrentCultureIgnoreCase))
            {
                tempKey = daltetecKeyValueContext.Key.Replace(typeName, "");
            }
            return flattendWithoutNullValue.Key.StartsWith(tempKey, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Creates T with its public parameterless constructor and assigns every public property
        /// from masterData, following the property path named by the property's
        /// ProtoBufImportFieldMapAttribute. A property without the attribute is assigned null.
        /// </summary>
        public T GetValueFrom<T>(object masterData)
        {
            T convertedObject = (T)Activator.CreateInstance(typeof(T));

            foreach (var myPropInfo in typeof(T).GetProperties().ToList())
            {

                var attribute = myPropInfo.GetCustomAttributes<ProtoBufImportFieldMapAttribute>().FirstOrDefault();
                var propValue = GetValueFrom(attribute, masterData);
                myPropInfo.SetValue(convertedObject, propValue);

            }
            return convertedObject;

        }

        /// <summary>
        /// Unlike the other path walkers, this one compares property names case-sensitively. Every
        /// failure returns an empty string: an unknown segment, a null value, an intermediate value
        /// that BasicValuesConverter.HasValue rejects under the attribute's IsDetailCheckRequird
        /// flag, or a missing leaf. Only a missing attribute returns null.
        /// </summary>
        private static object GetValueFrom(ProtoBufImportFieldMapAttribute fieldMapAttribute, object masterData)
        {
            string returnValue = "";
            if (fieldMapAttribute == null) return null;
            string tempPropName = fieldMapAttribute.PropertyName;
            const string StrPrpperty = "MasterData";
            // A leading "MasterData." is stripped because the walk starts at masterData itself, so
            // "MasterData.Address.City" is walked as Address, then City.
            if (tempPropName.StartsWith(StrPrpperty))
            {
                tempPropName = tempPropName.Replace(StrPrpperty + ".", "");
            }
            object tempObject = masterData;
            do
            {
                if (tempPropName.Contains("."))
                {
                    var indexFirstPointer = tempPropName.IndexOf('.');
                    if (indexFirstPointer > 0)
                    {
                        var firstPartOf = tempPropName.Substring(0, indexFirstPointer);
                        var restOfPath = tempPropName.Substring(indexFirstPointer);
                        var propInfo = tempObject.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(firstPartOf));
                        if (propInfo == null)
                        {
                           
                            return "";
                        }

                        var propValue = propInfo.GetValue(tempObject);
                        if (propValue == null) return "";
                        var isItBasicValue = DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter.BasicValuesConverter.HasValue(propValue, fieldMapAttribute.IsDetailCheckRequird);
                        if (!isItBasicValue)
                        {

                            return "";
                        }
                        tempObject = propValue;
                        tempPropName = restOfPath.TrimStart('.');

                    }
                }
                else
                {
                    var propertyInfo = tempObject.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(tempPropName));
                    if (propertyInfo == null)
                    {
                        return "";
                    }

                    var value = propertyInfo.GetValue(tempObject);
                    // The leaf is converted by BasisConverter.GetDaltetecValue using the declared
                    // property type name, and a null leaf gives an empty string.
                    return value != null
                        ? DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter.BasisConverter.GetDaltetecValue(value, propertyInfo.PropertyType.Name)
                        : "";
                }

            }
            while (!string.IsNullOrEmpty(tempPropName));

            // Reached only when the remaining path becomes empty, as with a path ending in '.':
            // "Address." leaves "" after its first step.
            return returnValue;
        }

        /// <summary>
        /// Produces one mapper per field, in input order, with the field value held in
        /// LohnFieldDefinition.
        /// </summary>
        public List<ProtoBufDataFieldMapper> ConvertToHybridLohnDirection(
            List<DaltetecKeyValueContext> lohnDataList)
        {
            List<ProtoBufDataFieldMapper> mapFields = new List<ProtoBufDataFieldMapper>();
            foreach (var daltetecKeyValueContext in lohnDataList)
            {
                var destinationFeldName = daltetecKeyValueContext.Key;
                var isDataFieldDestinationAList = Regex.IsMatch(daltetecKeyValueContext.Key, ListenErkennungszeichen);
                if (isDataFieldDestinationAList)
                {
                    // Only a leading '<' and a trailing '>' are trimmed, so "<CommunicationItems>"
                    // becomes "CommunicationItems". A key with brackets in the middle is marked as
                    // a list but keeps its text.
                    destinationFeldName = daltetecKeyValueContext.Key.TrimStart('<').TrimEnd('>');
                }

                MapFieldDefinition lohnFieldDefinition = new MapFieldDefinition()
                {
                    Value = daltetecKeyValueContext.Value
                };
                // IsConverted starts false so that both setter passes of ConvertTo pick the mapper
                // up. A config rule entry is matched by exact, case-sensitive equality of names,
                // and the first match wins; without one, the mapper keeps its initial rules.
                ProtoBufDataFieldMapper dataFieldMapper = new ProtoBufDataFieldMapper(destinationFeldName)
                {
                    IsConverted = false,
                    IsDestinationFieldAList = isDataFieldDestinationAList,
                    LohnFieldDefinition = lohnFieldDefinition
                };
                // The rules of the config file (if any) that name this field.
                dataFieldMapper.ValidationRules = _validationRules?.FirstOrDefault(x => x.ProtobufDataFieldName == dataFieldMapper.FieldName)?.ValidationTargetContexts ?? dataFieldMapper.ValidationRules;
                mapFields.Add(dataFieldMapper);
            }
            return mapFields;
        }

        /// <summary>
        /// T needs a public parameterless constructor. The three steps must run in this order:
        /// ReplaceKeyWord renames fields so that SetDirektProperty can match them, and
        /// SetHierachyProperty handles only fields whose IsConverted is still false. The mappers in
        /// mappedFields are changed in place.
        /// </summary>
        public T ConvertTo<T>(List<ProtoBufDataFieldMapper> mappedFields)
        {
            T target = (T)Activator.CreateInstance(typeof(T));
            ReplaceKeyWord<T>(mappedFields);
            SetDirektProperty(mappedFields, target);
            SetHierachyProperty(mappedFields, target);
            return target;
        }

        /// <summary>
        /// Only CapitalBuildingContract has a keyword. For every other T the field names are left
        /// alone.
        /// </summary>
        private void ReplaceKeyWord<T>(List<ProtoBufDataFieldMapper> mappedFields)
        {
            var typeName = typeof(T).Name;
            var keyWordToReplace = "";
            var keyWord = "";

            switch(typeName)
            {
                case "CapitalBuildingContract":
                    keyWordToReplace = typeName;
                    keyWord = "CapitalBuilding.Contracts.";
                    break;
                default:
                    keyWordToReplace = "";
                    break;
            }

            if (string.IsNullOrEmpty(keyWordToReplace)) return;

            foreach (var feldMapper in mappedFields)
            {
                var feldName = feldMapper.FieldName;
                var starindex = feldName.LastIndexOf(".");
                if (starindex > 0)
                {
                    // For example, "CapitalBuilding.Contracts.Amount" becomes
                    // "CapitalBuildingContract.Amount", which SetDirektProperty then matches as
                    // type name plus property. Names without a dot after their first character are
                    // skipped.
                    feldName = feldName.Replace(keyWord, keyWordToReplace + ".");
                    feldMapper.FieldName = feldName;
                }
            }
        }



        /// <summary>
        /// Sets the properties of T that a field names either bare or as "TypeName.Property",
        /// ignoring case. Fields without such a property are left for SetHierachyProperty.
        /// </summary>
        private void SetDirektProperty<T>(List<ProtoBufDataFieldMapper> mappedFields, T target)
        {
            List<ProtoBufDataFieldMapper> convertedFields = new List<ProtoBufDataFieldMapper>();
            var typeName = typeof(T).Name;
            foreach (var feldMapper in mappedFields.Where(x => !x.IsConverted))
            {
                // List destinations are set by neither pass of ConvertTo.
                if (feldMapper.IsDestinationFieldAList) continue;

                var feldValue = feldMapper.LohnFieldDefinition.Value;
                var propertyInfo = typeof(T).GetProperties().FirstOrDefault(x => x.Name.Equals(feldMapper.FieldName,  System.StringComparison.CurrentCultureIgnoreCase) ||
                     (typeName +"." +x.Name).Equals(feldMapper.FieldName, System.StringComparison.CurrentCultureIgnoreCase));
                if (propertyInfo == null) continue;

                // SetValue logs and swallows conversion errors, so the mapper is marked converted
                // even when its value could not be set.
                SetValue(target, propertyInfo, feldValue, feldMapper.ProtobufFieldDefinition);
                feldMapper.IsConverted = true;
                // Fields with an existence rule are flagged as required and validated at once. The
                // messages from IsValid are not used here.
                if (feldMapper.ValidationRules.Any(x => x.Rule == ProtobufDatafieldValidationRule.ExistenzCheck))
                {
                    feldMapper.IsRequiredField = true;
                    ProtobufFieldDataValidationFactory.IsValid(feldMapper, out List <string> messages, true);
                }
                convertedFields.Add(feldMapper);
            }
        }

        /// <summary>
        /// Parses text of the form header$row$row$, with ';' between columns. For example,
        /// "A;B$1;2$3;4$" gives the header A;B and the row text "$1;2$3;4" after the trailing '$'
        /// and the header are removed, and then the rows {A=1,B=2} and {A=3,B=4}. A header alone
        /// gives an empty list.
        /// </summary>
        public static List<List<DaltetecKeyValueContext>> GetListValue(string valueAsListString)
        {
            if (string.IsNullOrEmpty(valueAsListString))
                return new List<List<DaltetecKeyValueContext>>();

            var schlusselKeys = valueAsListString.Split('$')[0];

            var dataValueString = valueAsListString.TrimEnd('$').Replace(schlusselKeys, "");
            if (string.IsNullOrEmpty(dataValueString)) return new List<List<DaltetecKeyValueContext>> { };

            var schlusselKeysAsList = schlusselKeys.Split(';');
            // Empty pieces between '$' separators are discarded.
            var zeilen = dataValueString.Split('$').Where(x => !string.IsNullOrEmpty(x)).ToList();

            var daterowList = new List<List<DaltetecKeyValueContext>>();

           
            foreach (var zeile in zeilen)
            {
                string[] dataValues = zeile.Split(';');
                var dataRowValues = new List<DaltetecKeyValueContext>();
                // A row whose column count differs from the header's is logged and skipped, so the
                // result can have fewer rows than the text.
                if (dataValues.Length != schlusselKeysAsList.Length)
                {
                    GetLog4NetLogger(LogFileTypes.HybridLohn)
                        .Error("Die Anzahl der Spalten in der Zeile " + zeile + " stimmt nicht mit der Anzahl der Header überein.");
                    continue;
                }
                for (int i = 0; i < schlusselKeysAsList.Length; i++)
                {
                    var keyValue = new DaltetecKeyValueContext
                    {
                        Key = schlusselKeysAsList[i],
                        Value = dataValues[i]
                    };
                    dataRowValues.Add(keyValue);
                }

                daterowList.Add(dataRowValues);
            }

            return daterowList;
        }
        
        /// <summary>
        /// Enum detection looks at the direct base type. A nullable enum property, whose base type
        /// is ValueType, therefore takes the general branch, with the unwrapped enum name as source
        /// type.
        /// </summary>
        private void SetValue<T>(T target, PropertyInfo destinationProperty, Object value,  MapFieldDefinition protobufConvertedFeldValue, bool isListField = false)
        {
            try
            {
                if (destinationProperty.PropertyType.BaseType != null && destinationProperty.PropertyType.BaseType.Name.Equals("Enum"))
                {
                    var genericMethodInfo = typeof(DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter.HelperClass).GetMethod("ToEnum");
                    var generic = genericMethodInfo.MakeGenericMethod(destinationProperty.PropertyType);
                    // HelperClass.ToEnum is called by reflection with the value's text, and a null
                    // value stays null. When a field definition is given, it records the enum
                    // value and "Enum:" plus the type name.
                    var enumValue = generic.Invoke(null, new object[] {value?.ToString()});
                    destinationProperty.SetValue(target, enumValue);
                    if(protobufConvertedFeldValue == null ) return;


                    protobufConvertedFeldValue.Value = enumValue;
                    protobufConvertedFeldValue.TypeNameOfValue = destinationProperty.PropertyType.BaseType.Name + ":" +destinationProperty.PropertyType.Name;
                }
                else
                {
                    if (destinationProperty.PropertyType == typeof(string) && value == null)
                    {
                        value = "";
                    }
                    // Properties named CommunicationItems or CompensationAgreements are never
                    // assigned here. Every other property gets BasisConverter.GetValue of the
                    // value, the source type name with nullable unwrapped, and the destination's
                    // full type name.
                    switch (destinationProperty.Name)
                    {
                      case CommunicationItem:

                        case "CompensationAgreements":
                            break;
                        default:
                            var sourceTypeName = GetPropertyTypeName(destinationProperty);
                            
                            var valueToMap =
                                DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter.BasisConverter.GetValue(value, sourceTypeName,
                                    destinationProperty.PropertyType.FullName);



                            destinationProperty.SetValue(target, valueToMap);

                            if (protobufConvertedFeldValue != null)
                            {
                                // The definition records the converted value together with the
                                // source type name, for example "Int32" for an int? property.
                                protobufConvertedFeldValue.Value = valueToMap;
                                protobufConvertedFeldValue.TypeNameOfValue = sourceTypeName;
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged with the property name and value and is not rethrown, so
                // callers continue with the next field.
                GetLog4NetLogger(LogFileTypes.HybridLohn).Error($"Fehler bei der Konvertierung: {destinationProperty.Name}/{value}");
                GetLog4NetLogger(LogFileTypes.HybridLohn).Error(e);
            }
        }

        /// <summary>
        /// Reverse of SetValue: reads the property as a Daltetec value. Enums go through ParseEnum
        /// with their name, strings stay text (null stays null), and the two list properties give
        /// null. Any exception is logged and yields null.
        /// </summary>
        private object GetValue<T>(T source, PropertyInfo destinationProperty)
        {
            object value;
            try
            {
                // A nullable enum has ValueType as its base type, so it goes through
                // GetDaltetecValue with the enum name rather than through ParseEnum.
                if (destinationProperty.PropertyType.BaseType != null && destinationProperty.PropertyType.BaseType.Name.Equals("Enum"))
                {
                    var genericMethodInfo = typeof(DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter.HelperClass).GetMethod("ParseEnum");
                    var generic = genericMethodInfo.MakeGenericMethod(destinationProperty.PropertyType);


                    var enumText = destinationProperty.GetValue(source)?.ToString();
                    value = generic.Invoke(null, new object[] { enumText });



                }
                else
                {
                    if (destinationProperty.PropertyType == typeof(string))
                    {
                        value = destinationProperty.GetValue(source)?.ToString();
                    }
                    else
                    {
                        switch (destinationProperty.Name)
                        {
                         

                            case CommunicationItem:
                            case "CompensationAgreements":

                                value = null;
                                break;
                            default:
                                var sourceTypeName = GetPropertyTypeName(destinationProperty);

                                // For example, an int? property is passed to GetDaltetecValue with
                                // the type name "Int32".
                                value =
                                    DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter.BasisConverter.GetDaltetecValue(destinationProperty.GetValue(source), sourceTypeName);

                                break;


                        }


                    }
                }
            }
            catch (Exception e)
            {
                // The log call reads the property again, and the method then returns null.
                GetLog4NetLogger(LogFileTypes.HybridLohn).Error("Fehler bei der Konvertierung: " + destinationProperty.Name + "/" + destinationProperty.GetValue(source)?.ToString());
                GetLog4NetLogger(LogFileTypes.HybridLohn).Error(e);
                value = null;
            }

            return value;
        }

        /// <summary>
        /// Unwraps Nullable&lt;T&gt;: int? gives "Int32", while DateTime gives "DateTime".
        /// </summary>
        private static string GetPropertyTypeName(PropertyInfo propertyInfo)
        {
            if (propertyInfo.PropertyType.IsGenericType && propertyInfo.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                return propertyInfo.PropertyType.GetGenericArguments()[0].Name;
            }
            return propertyInfo.PropertyType.Name;
        }


        /// <summary>
        /// Walks each remaining dotted field name from target, creates null intermediate objects on
        /// the way, and sets the leaf. With T named Foo, "Foo.A.B" sets target.A.B and creates A if
        /// it is null. Intermediate property types need a public parameterless constructor.
        /// </summary>
        private void SetHierachyProperty<T>(List<ProtoBufDataFieldMapper> mappedFields, T target)
        {
            var convertedFields = new List< ProtoBufDataFieldMapper>();
            var typeName = typeof(T).Name;
            foreach (var feldMapper in mappedFields.Where(x => !x.IsConverted))
            {
                var feldValue = feldMapper.LohnFieldDefinition.Value;
                if (feldMapper.IsDestinationFieldAList) continue;

                var tempPropName = feldMapper.FieldName;
                // Only a leading type name is removed here. Unlike in GetHeriachiyProperty, a type
                // name deeper in the key is not handled.
                if (tempPropName.StartsWith(typeName))
                {
                    tempPropName = tempPropName.Replace(typeName+ ".", "");
                }

                object current = target;
                do
                {
                    if (tempPropName.Contains("."))
                    {
                        var indexFirstPointer = tempPropName.IndexOf('.');
                        if (indexFirstPointer > 0)
                        {
                            var firstPartOf = tempPropName.Substring(0, indexFirstPointer);
                            var restOfPath = tempPropName.Substring(indexFirstPointer);
                            var propInfo = current.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(firstPartOf, System.StringComparison.CurrentCultureIgnoreCase));
                            if (propInfo == null)
                            {

                                GetLog4NetLogger(LogFileTypes.HybridLohn)
                                    .Warn("Der ersten Teil [" + firstPartOf + "] der zu konvertierenden Property "
                                          + tempPropName + " in dem Typ "
                                          + typeName + " ist nicht zu finden. Deswegen ist diese Konvertierung abgebrochen.");

                                break;
                            }

                            // A null intermediate is created and attached to current before the
                            // leaf is known. A path whose leaf is missing therefore still leaves
                            // the new objects in target.
                            var childValue = propInfo.GetValue(current);
                            if (childValue == null)
                            {
                                // CreateInstance needs a public parameterless constructor on the
                                // property type, and its exception is not caught here.
                                childValue = Activator.CreateInstance(propInfo.PropertyType);
                                propInfo.SetValue(current, childValue);
                            }
                            current = childValue;
                            tempPropName = restOfPath.TrimStart('.');
                        }
                    }
                    else
                    {
                        var propertyInfo = current.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(tempPropName, System.StringComparison.CurrentCultureIgnoreCase));
                        if (propertyInfo == null)
                        {
                            GetLog4NetLogger(LogFileTypes.HybridLohn).Warn("ZielField " + tempPropName + " nicht gefunden!");
                            // Both branches end the walk, one by break and the other by the empty
                            // name failing the while test, and both leave the field unconverted.
                            if (!feldMapper.ProtobufFieldDefinition.IsRequired )
                            {
                                break;
                            }
                            tempPropName = string.Empty;
                            continue;
                        }
                        convertedFields.Add(feldMapper);
                        
                        SetValue(current, propertyInfo, feldValue, feldMapper.ProtobufFieldDefinition);


                        feldMapper.IsConverted = true;
                        // Handles the existence rule as SetDirektProperty does.
                        if (feldMapper.ValidationRules.Any(x => x.Rule == ProtobufDatafieldValidationRule.ExistenzCheck))
                        {
                            feldMapper.IsRequiredField = true;
                            ProtobufFieldDataValidationFactory.IsValid(feldMapper, out List<string> messages, true);
                        }
                        tempPropName = string.Empty;
                    }
                }
                while (!string.IsNullOrEmpty(tempPropName));
            }
        }
        
        /// <summary>
        /// Builds list items of T from flattened pairs such as "X.CommunicationItems.Number_1". The
        /// part after the item name becomes the property name ("Number"), and the number after '_'
        /// becomes the entry index (1). Keys without '_' belong to entry 0. Matched pairs are
        /// re-keyed in place and removed from personalData.
        /// </summary>
        public List<T> GetItems<T>(List<DaltetecKeyValueContext> personalData, ItemTypes itemteType)
        {

            // The item name selects which keys belong to the list. Establishments, WageTypes and
            // unlisted types use an empty name.
            var itemName = CommunicationItem;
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
                    itemName = string.Empty;
                    break;
                case ItemTypes.ActiveHealthInsurance:
                    itemName = "ActiveHealthInsurance";
                    break;
                default:
                    itemName = "";
                    break;

            }

            var itemContainer = new List<T>();
            var listenItemContexts = new List<ListenItemContext>();
            var contextToRemoveFromOriginalContainer = new List<DaltetecKeyValueContext>();
            // For the default ItemTypes value all pairs are taken. An empty item name also selects
            // every pair, since every key contains "".
            var communicationItemContainer = itemteType == default(ItemTypes) ? personalData :
               personalData.Where(x => x.Key.ToLower().Contains(itemName.ToLower()));
            foreach (DaltetecKeyValueContext item in communicationItemContainer)
            {
                int listenIndex = 0;
                var givenKey = item.Key;
                var propertyName = "";
                if (string.IsNullOrEmpty(itemName))
                {
                    // With no item name, each pair keeps its whole key as property name and gets
                    // entry index 0, so all of them build one instance.
                    propertyName = givenKey;
                }
                else { 
                   

                        // Text before the item name is cut off and the item name removed, so
                        // "X.CommunicationItems.Number_1" becomes ".Number_1".
                        var indexOfFuegeEinContainertListenName = givenKey.IndexOf(itemName, StringComparison.Ordinal);
                    if (indexOfFuegeEinContainertListenName > 0)
                    {
                        givenKey = givenKey.Substring(indexOfFuegeEinContainertListenName).TrimStart('.');
                    }
                    propertyName = givenKey.Replace(itemName, "");
                }

                // The text after the first '_' must be an integer. Otherwise int.Parse throws
                // FormatException, and nothing here catches it.
                if (!string.IsNullOrEmpty(itemName) && propertyName.Contains("_"))
                {
                    var indexDieser = propertyName.IndexOf("_", StringComparison.Ordinal);
                    var indexWertOfindex = propertyName.Substring(indexDieser + 1);
                    
                    propertyName = propertyName.Substring(0, indexDieser).TrimStart('.');
                    listenIndex = int.Parse(indexWertOfindex);
                }
                else
                {
                    listenIndex = 0;
                }

                item.Key = propertyName.TrimStart('.');
                // One ListenItemContext per entry index collects the pairs of that entry.
                var itemList = listenItemContexts.FirstOrDefault(x => x.ListenIndex == listenIndex);
                if (itemList == null)
                {
                    listenItemContexts.Add(new ListenItemContext
                    {
                        ListenIndex = listenIndex,
                        ItemType = itemteType,
                        ItemContext = new List<DaltetecKeyValueContext>() { item }
                    });
                }
                else
                {
                    itemList.ItemContext.Add(item);
                }
                contextToRemoveFromOriginalContainer.Add(item);
            }
            // Removal waits until the loop ends, because the selection enumerates personalData and
            // changing it mid-loop throws InvalidOperationException.
            contextToRemoveFromOriginalContainer.ForEach(x => personalData.Remove(x));

            // Each index has exactly one context, so every group yields one instance. Entries come
            // out in the order in which their index first appeared.
            foreach (var listenItemContextGroup in listenItemContexts.GroupBy(x => x.ListenIndex))
            {
                foreach (var listenItemContext  in listenItemContextGroup.ToList())
                {
                    var instance = (T)Activator.CreateInstance(typeof(T));
                    // Properties whose type's full name starts with Google.Protobuf are not set.
                    var properties = typeof(T).GetProperties().Where(x=> !x.PropertyType.FullName.StartsWith("Google.Protobuf")).ToList();
                    foreach (var propertyInfo in properties)
                    {
                        
                        // Property names match keys ignoring case. A property with no key gets
                        // null, which SetValue turns into "" for strings and otherwise passes to
                        // ToEnum or BasisConverter. No field definition is passed, so nothing is
                        // recorded.
                        var value = listenItemContext.ItemContext
                            .FirstOrDefault(x => x.Key.Equals(propertyInfo.Name, StringComparison.InvariantCultureIgnoreCase))?.Value;
                        SetValue(instance, propertyInfo,  value, null);
                    }
                    itemContainer.Add(instance);
                }
                
            }
            return itemContainer;
        }
    }
}
