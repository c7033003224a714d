/*
 * Turns flat CSV rows with dotted column names into protobuf payroll messages, writes protobuf
 * messages into per-company folders, and flattens protobuf messages back into field lists and
 * one-row semicolon files. On import each row dictionary is read destructively: To and Get remove
 * every key they use, so the order of calls decides which columns a later step still sees and
 * which are logged as unmapped. On export, recursive descriptor walks build entries through
 * create, createNew or createNewOnlyValue, which derive path-style IDs with GetProtoBufId. All
 * walkers share the static _dictionary, and the first one to set it fixes how GetCorrectFullName
 * rewrites full names for every later call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.Foundation.Global.ConnectSDN;
using DALTETEC.OneClick.Contracts.Helper;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
// ReSharper disable PossibleNullReferenceException
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantIfElseBlock
// ReSharper disable RedundantToStringCall

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class BasicValuesConverter : BasisConverter
    {
        /// <summary>
        /// Maps a full-name prefix to the text that GetCorrectFullName puts in front of it. It
        /// stays null until one of the four reflection walkers runs. GetFieldsByReflection fills it
        /// with entries and the other three set an empty map. None of them replaces a map that is
        /// already set, so whichever runs first decides the content for the rest of the process.
        /// </summary>
        private static Dictionary<string, string> _dictionary;
        /// <summary>
        /// Builds one sync context per data row of each .csv file found directly in directory. A
        /// missing directory gives an empty list, and so does a directory without CSV files.
        /// </summary>
        public static List<HybridLohnDatenSyncContext> GetConvertedData(string directory)
        {
            var dataToSync = new List<HybridLohnDatenSyncContext>();
            // Passed to To as alternativeKeys. A nested message of type BasicValues that has no
            // columns under its own full type name is read from columns starting with "BasicData."
            // instead.
            var keyValuePairs = new Dictionary<string, string>
            {
                {"BasicValues", "BasicData"}
            };
            if (System.IO.Directory.Exists(directory))
            {
                string[] files = System.IO.Directory.GetFiles(directory, "*.csv");
                foreach (var file in files)
                {
                    var daltetecValues = FileHelper.ReadFileAsDictionaryList(file);
                    foreach (var singlesbsValue in daltetecValues)
                    {
                        // These two are read with the indexer and not with Get, so their keys stay
                        // in the row and GetMessageDescription can still take them below.
                        var organizationIdKey = "organizationDescription.organizationId";
                        var organizationId = "";
                        var clientNumberKey = "organizationDescription.clientNumber";
                        var clientNumber = "";
                        if (singlesbsValue.ContainsKey(organizationIdKey))
                            organizationId = singlesbsValue[organizationIdKey];
                        if (singlesbsValue.ContainsKey(clientNumberKey))
                            clientNumber = singlesbsValue[clientNumberKey];
                        // To runs before GetMessageDescription and removes the MasterData columns
                        // it maps. Columns such as organizationDescription.* and the address
                        // columns are still in the row when To logs its leftovers, and they are
                        // taken out only afterwards.
                        var masterData = To<MasterData>(singlesbsValue, "MasterData", keyValuePairs);
                        var messageDescription = GetMessageDescription(singlesbsValue);
                        // There is one folder per company. For example, organizationId 4711 and
                        // clientNumber 12 give <directory>/4711_12, and with both columns missing
                        // the folder is named "_". The folder is created only when it is absent,
                        // so rows of the same company share it.
                        string tempCompanyDir = System.IO.Path.Combine(directory, organizationId + "_" + clientNumber);
                        if (!System.IO.Directory.Exists(tempCompanyDir))
                            System.IO.Directory.CreateDirectory(tempCompanyDir);
                        // This requires masterData.ContractData to be non-null here, which To
                        // ensures for message-typed properties because it always builds an
                        // instance for them. LeavingDate is cleared on every imported record,
                        // whatever the CSV holds.
                        masterData.ContractData.LeavingDate = null;
                        // BetriebsNummer is read with Get, which removes it from the row.
                        // LpExportFileName holds the path of the CSV the row came from.
                        dataToSync.Add(new HybridLohnDatenSyncContext
                        {
                            BetriebsNummer = Get(singlesbsValue, "organizationDescription.BetriebsNummer"),
                            LpExportFileName = file,
                            DirectoryToProtoFiles = tempCompanyDir,
                            MessageDescription = messageDescription,
                            MasterData = masterData
                        });
                    }
                }
            }
            return dataToSync;
        }

        /// <summary>
        /// The file name is the prefix, a dash and a new GUID, for example
        /// "payroll-&lt;guid&gt;.protobuf", so repeated saves into one folder each get their own
        /// file. The message is written in protobuf binary form.
        /// </summary>
        public static void Save(string tempCompanyDir, IMessage masterData, string filenamePrefix)
        {
            using (var file = System.IO.File.Create(System.IO.Path.Combine(tempCompanyDir, filenamePrefix + "-" + Guid.NewGuid() + ".protobuf")))
            {
                masterData.WriteTo(file);
            }
        }

        /// <summary>
        /// Works like the IMessage overload, with the fixed prefix "employee".
        /// </summary>
        public static void Save(string tempCompanyDir, MasterData masterData)
        {
            using (var file = System.IO.File.Create(System.IO.Path.Combine(tempCompanyDir, "employee" + "-" + Guid.NewGuid() + ".protobuf")))
            {
                masterData.WriteTo(file);
            }
        }

        /// <summary>
        /// Each list entry becomes its own file, named from NetworkMemberId.Value instead of a
        /// GUID. Two entries with the same id, or saving the same list twice, therefore hit the
        /// same path, and File.Create overwrites the earlier file.
        /// </summary>
        public static void Save(string tempCompanyDir, List<EmployeeMasterDataList> masterData)
        {
            foreach (var employeeMasterDataList in masterData)
            {
                using (var file = System.IO.File.Create(System.IO.Path.Combine(tempCompanyDir, "employee" + "-" + employeeMasterDataList.NetworkMemberId.Value + ".protobuf")))
                {
                    employeeMasterDataList.WriteTo(file);
                }
            }
        }
        /// <summary>
        /// Wraps the single company record in a CompanyMasterDataList, copies the record's
        /// UniqueIdentifier onto the list, and writes that list rather than the bare record.
        /// </summary>
        public static void Save(string tempCompanyDir, CompanyMasterData masterData)
        {
            using (var file = System.IO.File.Create(System.IO.Path.Combine(tempCompanyDir, "company" + "-" + Guid.NewGuid() + ".protobuf")))
            {
               new CompanyMasterDataList
                {
                    Items = { masterData},
                    UniqueIdentifier = masterData.UniqueIdentifier
                }.WriteTo(file);
            }
        }
        /// <summary>
        /// Writes a fixed license that does not depend on any input: the PlPrepayroll licence with
        /// the four features listed below. The file gets a fresh GUID name, like the other writers.
        /// </summary>
        public static void SaveLicenseInformation(string tempCompanyDir)
        {
            var licenseInformation = new LicenseInformation()
            {
                PredefinedLicence = PredefinedLicenses.PlPrepayroll
            };
            licenseInformation.ActivatedFeatures.Add(new List<PredefinedFeature>
            {
                    PredefinedFeature.PfExternalDataInterfaces,
                    PredefinedFeature.PfIncapacityOfWorkAbsences,
                    PredefinedFeature.PfMasterData,
                    PredefinedFeature.PfVariableData
            });
            
            using (var file = System.IO.File.Create(System.IO.Path.Combine(tempCompanyDir, "license-information" + "-" + Guid.NewGuid() + ".protobuf")))
            {
                licenseInformation.WriteTo(file);
            }
        }
        public static void Save(string tempCompanyDir, WageTypes masterData)
        {
            using (var file = System.IO.File.Create(System.IO.Path.Combine(tempCompanyDir, "wage-types" + "-" + Guid.NewGuid() + ".protobuf")))
            {
                masterData.WriteTo(file);
            }
        }

        /// <summary>
        /// Builds the organisation header from the row with Get, so every column read here is
        /// removed from the row. The contact address starts empty and is filled field by field
        /// below.
        /// </summary>
        public static MessageDescription GetMessageDescription(Dictionary<string, string> daltetecValue)
        {
            var messageDescription = new MessageDescription();
            messageDescription.organizationDescription = new OrganizationDescription
            {
                name = Get(daltetecValue, "organizationDescription.name"),
                organizationId = Get(daltetecValue, "organizationDescription.organizationId"),
                clientNumber = Get(daltetecValue, "organizationDescription.clientNumber"),
                contact = new Contact
                {
                    address = new Common.Foundation.Global.ConnectSDN.Address
                    {
                    },
                    name1 = Get(daltetecValue, "organizationDescription.contact.name1"),
                    name2 = Get(daltetecValue, "organizationDescription.contact.name2"),
                    tel = Get(daltetecValue, "organizationDescription.contact.tel"),
                    fax = Get(daltetecValue, "organizationDescription.contact.fax"),
                    email = Get(daltetecValue, "organizationDescription.contact.email"),
                    department = Get(daltetecValue, "organizationDescription.contact.department")
                }
            };

            messageDescription.organizationDescription.contact.address.state = Get(daltetecValue, "organizationDescription.contact.address.state");
            // Address-Art chooses how street is filled. Values 0, 3 and 4 take the Straße column.
            // Value 1 builds a post-box text, so a Postfach value of 1234 gives "Postfach 1234".
            // Value 2 sets an empty street. Any other value, including a missing column (Get
            // returns ""), leaves street unset. Straße and Postfach are read, and so removed, only
            // in the branch that uses them.
            var t = Get(daltetecValue, "Address-Art");
            switch (t)
            {
                case "0":
                case "3":
                case "4":
                    messageDescription.organizationDescription.contact.address.street = Get(daltetecValue, "Straße");
                    break;
                case "1":
                    messageDescription.organizationDescription.contact.address.street = "Postfach " + Get(daltetecValue, "Postfach");
                    break;
                case "2":
                    messageDescription.organizationDescription.contact.address.street = "";
                    break;
                default:
                    break;
            }

            messageDescription.organizationDescription.contact.address.city = Get(daltetecValue, "organizationDescription.contact.address.city");
            // An empty or missing country, or "D", counts as domestic and takes Deutsche PLZ; any
            // other value takes Auslands PLZ. The domestic branch also calls Get on Auslands PLZ,
            // so that column is removed from the row in both branches.
            var country = Get(daltetecValue, "organizationDescription.contact.address.country");
            if (string.IsNullOrEmpty(country) || country == "D" )
            {
                messageDescription.organizationDescription.contact.address.zipCode = Get(daltetecValue, "Deutsche PLZ");
                var autoPLZ = Get(daltetecValue, "Auslands PLZ");
            }
            else
            {
                messageDescription.organizationDescription.contact.address.zipCode = Get(daltetecValue, "Auslands PLZ");
            }
            
            var t1 = Get(daltetecValue, "organizationDescription.contact.address.zipCode");

            // Without an organizationDescription.name column, the name falls back to name1 and
            // name2 joined by a space, so "A" and "B" give "A B". If both are empty as well, the
            // name is a single space.
            if (string.IsNullOrEmpty(messageDescription.organizationDescription.name))
            {
                messageDescription.organizationDescription.name = messageDescription.organizationDescription.contact.name1 + " " + messageDescription.organizationDescription.contact.name2;
            }
            return messageDescription;

        }

        /// <summary>
        /// Destructive read: it returns the value and removes the key. A second Get for the same
        /// key therefore returns string.Empty, just like a key that was never there. Code that must
        /// keep a column reads it with the indexer, as GetConvertedData does for organizationId.
        /// </summary>
        private static string Get(Dictionary<String, string> dc, string key)
        {
            if (dc.ContainsKey(key))
            {
                var retVal = dc[key];
                dc.Remove(key);
                return retVal;
            }
            return string.Empty;
        }

        /// <summary>
        /// Fills a new T from flat "Prefix.Property" keys. Every key that is consumed is removed
        /// from daltetecValue, so what is left at the end is the set of unmapped keys.
        /// </summary>
        public static T To<T>(Dictionary<string, string> daltetecValue, string keyPrefix, Dictionary<string, string> alternativeKeys)
        {
            // pm is the single instance that every mapped property is written into, and it is
            // returned at the end.
            T pm = GetObject<T>();
            // Type.GetProperties also returns protobuf's generated static Parser and Descriptor
            // properties and RepeatedField collections. Skipping every property whose type lives
            // under Google.Protobuf keeps those out of the mapping.
            var allProperties = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf"));
            foreach (PropertyInfo propertyInfo in allProperties)
            {
                var listOfKeys = new List<string>();
                var tempKeyValuePairs = new Dictionary<string, string>();
                // This is the direct lookup. With prefix "MasterData" and a property X, only the
                // exact key "MasterData.X" matches; with an empty prefix, the bare property name
                // must match. At most one key can match, because dictionary keys are unique, and a
                // key with a "#..." suffix does not match here.
                if (string.IsNullOrEmpty(keyPrefix))
                {
                    tempKeyValuePairs = daltetecValue.Where(x => x.Key.Equals(propertyInfo.Name)).ToDictionary(x => x.Key, x => x.Value);
                }
                if (!string.IsNullOrEmpty(keyPrefix))
                {
                    tempKeyValuePairs = daltetecValue.Where(x => x.Key.Equals(keyPrefix + "." + propertyInfo.Name)).ToDictionary(x => x.Key, x => x.Value);
                }
                // If no direct "prefix.Name" key exists, a message-typed property is treated as a
                // nested object and keys are looked up by the property type's full name, then by
                // the alternative name from alternativeKeys.
                if (tempKeyValuePairs.Count == 0 && typeof(IMessage).IsAssignableFrom(propertyInfo.PropertyType))
                {
                    // Example: a property of type BasicValues with no keys under its full type
                    // name finds "BasicValues" in alternativeKeys. Keys such as
                    // "BasicData.Something" are then used, and tempkeyPrefix becomes "BasicData".
                    var tempkeyPrefix = propertyInfo.PropertyType.FullName;

                    tempKeyValuePairs = daltetecValue.Where(x => x.Key.StartsWith($"{tempkeyPrefix}.")).ToDictionary(x => x.Key, x => x.Value);
                    if (tempKeyValuePairs.Count == 0 && alternativeKeys.ContainsKey(propertyInfo.PropertyType.Name))
                    {
                        tempkeyPrefix = alternativeKeys[propertyInfo.PropertyType.Name];
                        tempKeyValuePairs = daltetecValue.Where(x => x.Key.StartsWith($"{tempkeyPrefix}.")).ToDictionary(x => x.Key, x => x.Value);
                    }

                    if (propertyInfo != null)
                    {
                        // SetPropertyValue runs for every message-typed property that has no
                        // direct key, even when no key matched at all. Each such property
                        // therefore ends up holding a new instance rather than null.
                        SetPropertyValue(propertyInfo, tempKeyValuePairs, daltetecValue, tempkeyPrefix, listOfKeys, pm);
                        
                        // SetValue has already removed the keys it mapped from tempKeyValuePairs.
                        // Adding what is left means every key under this prefix, mapped or not, is
                        // removed from the row below and never reaches the leftover log.
                        listOfKeys.AddRange(tempKeyValuePairs.Keys);
                    }
                    
                    listOfKeys.ForEach(x => daltetecValue.Remove(x));
                }
                else
                {
                    // On this path SetValue strips the prefix from the matched key and sets the
                    // property of that name on pm. A key is removed from the row only if a
                    // property took it.
                    SetValue(tempKeyValuePairs, keyPrefix, allProperties, pm, listOfKeys);
                    listOfKeys.ForEach(x => daltetecValue.Remove(x));
                }
            }
            // Whatever is still in daltetecValue was not mapped and is logged as an error, one entry
            // per unmapped column.
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.UiClient).Error(daltetecValue, false, "");
            return pm;
        }

        /// <summary>
        /// Creates a fresh instance of the property's type. Nested message properties are filled
        /// first, by looking for keys under each sub-property's full type name. The scalar
        /// sub-properties are then set from tempKeyValuePairs, and the instance is finally assigned
        /// to pm. Keys mapped at any depth are collected in listOfKeys.
        /// </summary>
        private static void SetPropertyValue<T>(PropertyInfo propertyInfo, Dictionary<string, string> tempKeyValuePairs, Dictionary<string, string> daltetecValue, string tempkeyPrefix, List<string> listOfKeys, T pm)
        {
            var newObject = Activator.CreateInstance(propertyInfo.PropertyType);
            var subPropertyInfos = propertyInfo.PropertyType.GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf"));
            foreach (var subPropertyInfo in subPropertyInfos)
            {
                var propertyTypeFullName = subPropertyInfo.PropertyType.FullName;
                // The nested search runs over the whole row, not only over tempKeyValuePairs.
                // Nested columns are therefore named after the nested type's full name, not after
                // a path below the parent.
                var subtempKeyValuePairs = daltetecValue.Where(x => x.Key.StartsWith($"{propertyTypeFullName}.")).ToDictionary(x => x.Key, x => x.Value);
                if (subtempKeyValuePairs.Count > 0)
                {
                    SetPropertyValue(subPropertyInfo, subtempKeyValuePairs, daltetecValue, propertyTypeFullName, listOfKeys, newObject);
                }
            }
            // SetValue removes the keys it mapped from tempKeyValuePairs. To relies on this when
            // it adds the remaining keys to listOfKeys.
            SetValue(tempKeyValuePairs, tempkeyPrefix, subPropertyInfos, newObject, listOfKeys);
            propertyInfo.SetValue(pm, newObject);
        }

        /// <summary>
        /// Lists every public property of T with its dotted path and the chain of declaring type
        /// names. It recurses into class-typed properties from an assembly whose full name contains
        /// the DataAccess name checked below. For example, property ContractData with sub-property
        /// LeavingDate gives the paths "ContractData" and "ContractData.LeavingDate"; Trim('.')
        /// removes the leading dot left by an empty parent.
        /// </summary>
        public static List<FieldContext> GetDeepPropertyValue<T>(object obj, string parentPropName = "", string reflectedType = "")
        {
            var props = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf")).ToList();
            var allContext = new List<FieldContext>();
            foreach (var prop in props)
            {
                var context = new FieldContext
                {
                    Name = prop.Name,
                    PropertyType = prop.PropertyType.FullName,
                    FullName = "",
                    PropertyPath = (parentPropName + "." + prop.Name).Trim('.'),
                    ReflectedType = (reflectedType + "." + prop.ReflectedType.FullName).Trim('.')
                };
                allContext.Add(context);
                if (prop.PropertyType.IsClass && prop.PropertyType.Assembly.FullName.Contains("DALTETEC.OneClick.DataAccess") && !prop.PropertyType.FullName.Equals("UUID"))
                {
                    // The nested type is known only at run time, so the generic method is closed
                    // over it by reflection. It is then invoked statically with null as obj, the
                    // parent path and the ReflectedType chain built so far.
                    var getDeepProperty = typeof(BasicValuesConverter).GetMethod("GetDeepPropertyValue").MakeGenericMethod(prop.PropertyType);
                    var deepContext = getDeepProperty.Invoke(null, new object[] { null, context.PropertyPath, context.ReflectedType });
                    allContext.AddRange((List<FieldContext>)deepContext);
                }
            }
            return allContext;
        }

        /// <summary>
        /// Performs the same walk as GetDeepPropertyValue without the object argument, and returns
        /// the same FieldContext list for the same T and arguments.
        /// </summary>
        public static List<FieldContext> GetDeepProperties<T>(string parentPropName = "", string reflectedType = "")
        {
            var props = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf")).ToList();
            var allContext = new List<FieldContext>();
            foreach (var prop in props)
            {
                var context = new FieldContext
                {
                    Name = prop.Name,
                    PropertyType = prop.PropertyType.FullName,
                    FullName = "",
                    PropertyPath = (parentPropName + "." + prop.Name).Trim('.'),
                    ReflectedType = (reflectedType + "." + prop.ReflectedType.FullName).Trim('.')
                };
                allContext.Add(context);
                if (prop.PropertyType.IsClass && prop.PropertyType.Assembly.FullName.Contains("DALTETEC.OneClick.DataAccess") && !prop.PropertyType.FullName.Equals("UUID"))
                {
                    var getDeepProperty = typeof(BasicValuesConverter).GetMethod("GetDeepProperties").MakeGenericMethod(prop.PropertyType);
                    var deepContext = getDeepProperty.Invoke(null, new[] { context.PropertyPath, context.ReflectedType });
                    allContext.AddRange((List<FieldContext>)deepContext);
                }
            }
            return allContext;
        }

        /// <summary>
        /// Flattens message into allFields: one entry per field, in field-number order, descending
        /// into set sub-messages and passing their PropertyName as both parent values. Fields
        /// without presence, which includes repeated fields and plain proto3 scalars, get an entry
        /// but are never descended into. Unset fields are treated the same way.
        /// </summary>
        public static void GetFieldsByReflection(IMessage message, List<FieldDescriptorContext> allFields, string parentType = "Employee", string parentproperty = "")
        {
            if (_dictionary == null)
            {
                // This table is installed only while _dictionary is still null. If another walker
                // has already set an empty map, this table is never used. GetCorrectFullName
                // matches its keys as prefixes of descriptor full names.
                _dictionary = new Dictionary<string, string>
                {
                   { "MasterData", "Employee." },
                   { "BasicValues", "Employee." },
                   { "ContractValues", "Employee.MasterData." },
                   { "OccupationKey", "Employee.MasterData.ContractData." },
                   { "TaxValues", "Employee.MasterData." },
                   { "SocialInsuranceValues", "Employee.MasterData." },
                   { "PensionValues", "Employee.MasterData." },
                   { "AccidentInsurance", "Employee.MasterData.."},
                   { "WorkingTime", "Employee.MasterData."},
                   { "PermitDetails", "Employee.MasterData."}
                };
            }

            var fields = message.Descriptor.Fields.InFieldNumberOrder();
            foreach (var fieldDescriptor in fields)
            {
                // A field whose processing throws is skipped, and the walk goes on with the next
                // field.
                try
                {
                    // An unset or presence-less field is recorded with its default or list value
                    // and is not descended into.
                    if (!fieldDescriptor.HasPresence || !fieldDescriptor.Accessor.HasValue(message))
                    {
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Console).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}", false, "");
                        allFields.Add(create(fieldDescriptor, parentType, parentproperty, message));
                        continue;
                    }
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Console).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}", false, "");
                    // as IMessage gives null for scalar and enum values, so only set message
                    // fields can be descended into below.
                    var submessage = fieldDescriptor.Accessor.GetValue(message) as IMessage;
                    // A message type from custom_types.proto other than Address is recorded as a
                    // single entry, and submessage is cleared so the descent below does not expand
                    // it into allFields. Address, like a message from any other file, is recorded
                    // and then expanded.
                    if (submessage != null && fieldDescriptor.FieldType == FieldType.Message && fieldDescriptor.MessageType.File.Name == "custom_types.proto")
                    {
                        if (GetType(fieldDescriptor) != "Address")
                        {
                            var nestedFields = new List<FieldDescriptorContext>();
                            GetFieldsByReflection(submessage, nestedFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName);
                            allFields.Add(create(fieldDescriptor, parentType, parentproperty, message));
                            submessage = null;
                        }
                        else
                        {
                            allFields.Add(create(fieldDescriptor, parentType, parentproperty, message));
                        }
                    }
                    else
                    {
                        allFields.Add(create(fieldDescriptor, parentType, parentproperty, message));
                    }
                    // UUID sub-messages are recorded but never expanded.
                    if (submessage == null || (fieldDescriptor.FieldType == FieldType.Message && fieldDescriptor.MessageType.Name == "UUID"))
                    {
                        continue;
                    }
                    GetFieldsByReflection(submessage, allFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName);
                }
                catch (Exception e)
                {
                }
            }
        }
        /// <summary>
        /// With onlyStammCheck false, any set field that has presence counts. With it
        /// true, any custom-type field makes the result true at once, and any value with non-empty
        /// text also counts.
        /// </summary>
        public static bool HasValue(object obj, bool onlyStammCheck)
        {
            // null counts as having no value.
            if (obj == null)
            {
                return false;
            }

            try
            {
                // A non-message object makes this cast throw; the catch logs the exception and
                // returns false.
                var message = (IMessage)obj;
                var fields = message.Descriptor.Fields.InFieldNumberOrder();
                var hasValue = false;
                foreach (var fieldDescriptor in fields)
                {
                    if (fieldDescriptor.HasPresence && fieldDescriptor.Accessor.HasValue(message))
                    {
                        hasValue = true;
                    }
                    if (!onlyStammCheck) continue;
                    if (fieldDescriptor.File.Name == "custom_types.proto" && IsCustomType(fieldDescriptor))
                    {
                        return true;
                    }
                    // Any non-null value whose text is non-empty counts. A numeric 0 prints as "0"
                    // and counts, a set sub-message counts because its text form is never empty,
                    // and an empty string does not count.
                    var value = fieldDescriptor.Accessor.GetValue(message);
                    if (value != null)
                    {
                        hasValue |= !string.IsNullOrEmpty(value.ToString());
                    }
                }
                return hasValue;
            }
            catch (Exception e)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.UiClient).Error(e, false, "");
                return false;
            }
        }

        /// <summary>
        /// Works like GetFieldsByReflection but records only fields that are set; unset and
        /// presence-less fields get no entry at all. A set message with at least one set field is
        /// replaced by the entries of its own fields, with the path carried down through
        /// parentType.
        /// </summary>
        public static void GetFieldsByReflectionOnlyValueFields(IMessage message, List<FieldDescriptorContext> allFields, string parentType = "Employee", string parentproperty = "")
        {
            if (_dictionary == null)
            {
                _dictionary = new Dictionary<string, string>{ };
            }

            var fields = message.Descriptor.Fields.InFieldNumberOrder();
            foreach (var fieldDescriptor in fields)
            {
                try
                {
                    if (!fieldDescriptor.HasPresence || !fieldDescriptor.Accessor.HasValue(message))
                    {
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Console).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}", false, "");
                        continue;
                    }
                    var submessage = fieldDescriptor.Accessor.GetValue(message) as IMessage;
                    // hasValue looks only one level down. A sub-message counts only if one of its
                    // own presence-tracking fields is set. Otherwise it is recorded as a single
                    // entry.
                    var hasValue = submessage != null && submessage.Descriptor.Fields.InFieldNumberOrder().ToList()
                                   .Any(x => x.HasPresence && x.Accessor.HasValue(submessage));
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Console).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}", false, "");
                    if (hasValue && fieldDescriptor.FieldType == FieldType.Message)
                    {
                        var savedState = new List<FieldDescriptorContext>();
                        // keyContext is used here only for its Modified_Protobuff_ID, which
                        // becomes the parent of the nested walk. For example, parent "Employee"
                        // and field Address give "Employee.Address", and a nested ZipCode field
                        // then gets "Employee.Address.ZipCode".
                        var keyContext = createNewOnlyValue(fieldDescriptor, parentType, parentproperty, message);
                        GetFieldsByReflectionOnlyValueFields(submessage, savedState, keyContext.Modified_Protobuff_ID, fieldDescriptor.PropertyName);
                        allFields.AddRange(savedState);
                        // Cleared so the descent below does not walk the same sub-message a second
                        // time.
                        submessage = null;
                    }
                    else
                    {
                        allFields.Add(createNewOnlyValue(fieldDescriptor, parentType, parentproperty, message));
                    }
                    if (submessage == null || (fieldDescriptor.FieldType == FieldType.Message && fieldDescriptor.MessageType.Name == "UUID"))
                    {
                        continue;
                    }
                    GetFieldsByReflectionOnlyValueFields(submessage, allFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName);
                }
                catch (Exception e)
                {
                }
            }
        }


        /// <summary>
        /// Runs the same walk as GetFieldsByReflection, with two differences. Entries come from
        /// createNew, and the single-entry rule applies to every custom_types.proto message for
        /// which IsCustomType holds. Address, NationalityIdentifier and YearMonth messages are
        /// expanded instead.
        /// </summary>
        public static void GetFieldsByReflectionNew(IMessage message, List<FieldDescriptorContext> allFields, string parentType = "Employee", string parentproperty = "")
        {
            if (_dictionary == null)
            {
                _dictionary = new Dictionary<string, string>{ };
            }

            var fields = message.Descriptor.Fields.InFieldNumberOrder();
            foreach (var fieldDescriptor in fields)
            {
                try
                {
                    if (!fieldDescriptor.HasPresence || !fieldDescriptor.Accessor.HasValue(message))
                    {
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Console).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}", false, "");
                        allFields.Add(createNew(fieldDescriptor, parentType, parentproperty, message));
                        continue;
                    }
                    var submessage = fieldDescriptor.Accessor.GetValue(message) as IMessage;
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Console).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}", false, "");
                    if (submessage != null && fieldDescriptor.FieldType == FieldType.Message && fieldDescriptor.MessageType.File.Name == "custom_types.proto" && IsCustomType(fieldDescriptor))
                    {
                        var nestedFields = new List<FieldDescriptorContext>();
                        GetFieldsByReflectionNew(submessage, nestedFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName);
                        allFields.Add(createNew(fieldDescriptor, parentType, parentproperty, message));
                        submessage = null;
                    }
                    else
                    {
                        allFields.Add(createNew(fieldDescriptor, parentType, parentproperty, message));
                    }
                    if (submessage == null || (fieldDescriptor.FieldType == FieldType.Message && fieldDescriptor.MessageType.Name == "UUID"))
                    {
                        continue;
                    }
                    GetFieldsByReflectionNew(submessage, allFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName);
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Extends GetFieldsByReflectionNew so that it also walks repeated message fields and keeps
        /// CamelCaseNameName unique through Add. ListIndex marks entries that are direct fields of
        /// a list element. The nested walks started below do not pass it on, so their entries get
        /// -1 and are not marked.
        /// </summary>
        public static void GetFieldsByReflectionNewWithReapeatedItem(IMessage message, List<FieldDescriptorContext> allFields, string parentType = "Employee", string parentproperty = "", int ListIndex = -1)
        {
            if (_dictionary == null)
            {
                _dictionary = new Dictionary<string, string> { };
            }

            var fields = message.Descriptor.Fields.InFieldNumberOrder();
            foreach (var fieldDescriptor in fields)
            {
                if (!fieldDescriptor.IsRepeated)
                {
                    try
                    {
                        if (!fieldDescriptor.HasPresence || !fieldDescriptor.Accessor.HasValue(message))
                        {
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Console).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}", false, "");
                            Add(message, allFields, parentType, parentproperty, ListIndex, fieldDescriptor);
                            continue;
                        }

                        var submessage = fieldDescriptor.Accessor.GetValue(message) as IMessage;
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Console).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}", false, "");
                        if (submessage != null && fieldDescriptor.FieldType == FieldType.Message && fieldDescriptor.MessageType.File.Name == "custom_types.proto" && IsCustomType(fieldDescriptor))
                        {
                            var nestedFields = new List<FieldDescriptorContext>();
                            GetFieldsByReflectionNewWithReapeatedItem(submessage, nestedFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName);
                            Add(message, allFields, parentType, parentproperty, ListIndex, fieldDescriptor);
                            submessage = null;
                        }
                        else
                        {
                            Add(message, allFields, parentType, parentproperty, ListIndex, fieldDescriptor);
                        }
                        // UUID sub-messages are recorded but not expanded. Any other remaining
                        // message is walked into allFields with -1 as its list index.
                        if (submessage == null || (fieldDescriptor.FieldType == FieldType.Message && fieldDescriptor.MessageType.Name == "UUID"))
                        {
                            continue;
                        }
                        GetFieldsByReflectionNewWithReapeatedItem(submessage, allFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName);
                    }
                    catch (Exception e)
                    {
                    }
                }
                else
                {
                    try
                    {
                        // Repeated values are read as IList. Each message element is walked with
                        // its position 0, 1, 2 and so on as ListIndex, and with the field's
                        // PropertyName as parent. Repeated scalars and enums produce no entries,
                        // and the repeated field itself gets no entry either.
                        var items = fieldDescriptor.Accessor.GetValue(message) as IList;
                        if (items == null)
                        {
                            continue;
                        }
                        var index = 0;
                        foreach (var submessageTemp in items)
                        {
                            if (fieldDescriptor.FieldType == FieldType.Message)
                            {
                                GetFieldsByReflectionNewWithReapeatedItem(submessageTemp as IMessage, allFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName, index);
                                index++;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Adds the entry only under a CamelCaseNameName that no existing entry uses, ignoring
        /// case, checking at most five times. Example for a clash on "Street": checks 1 and 2 both
        /// test "Street". Check 3 tests Modified_Protobuff_ID without dots, check 4 tests
        /// parentproperty in front of that, and check 5 tests an empty name. If the empty name is
        /// also taken, the entry is not added.
        /// </summary>
        private static void Add(IMessage message, List<FieldDescriptorContext> allFields, string parentType, string parentproperty, int ListIndex, FieldDescriptor fieldDescriptor)
        {
            var temp = createNew(fieldDescriptor, parentType, parentproperty, message, ListIndex);
            int[] combinationArray = { 0, 1, 2, 3, 4 };
            for (int i = 0; i < combinationArray.Length; i++)
            {
                if (!allFields.Any(x => x.CamelCaseNameName.Equals(temp.CamelCaseNameName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    allFields.Add(temp);
                    return;
                }
                else {
                    temp.CamelCaseNameName = GetNewName(combinationArray, i, temp, parentproperty);
                }
            }
        }

        /// <summary>
        /// Picks the candidate name for pass i. Case 0 keeps the name. Case 1 turns
        /// Modified_Protobuff_ID "A.Employee.Street" into "AEmployeeStreet". Case 2 gives
        /// "ItemsAEmployeeStreet" for parent "Items". Any other value gives an empty string. Cases
        /// 1 and 2 also write the new name into temp.
        /// </summary>
        private static string GetNewName(int[] arr, int i, FieldDescriptorContext temp, string parentPropertyName)
        {
            int item = arr[i];

            switch (item)
            {
                case 0:
                    return temp.CamelCaseNameName;
                case 1:
                    return temp.CamelCaseNameName = GetProtoBufId(temp.Modified_Protobuff_ID,"").Replace(".", "");
                case 2:
                    return temp.CamelCaseNameName = parentPropertyName + GetProtoBufId(temp.Modified_Protobuff_ID, "").Replace(".","");
                default:
                    return "";
            }
        }

        /// <summary>
        /// True for every type string from GetType except the three names listed. Scalar fields get
        /// type strings such as "String", and those count as custom here.
        /// </summary>
        private static bool IsCustomType(FieldDescriptor fieldDescriptor)
        {
            var t = GetType(fieldDescriptor);
            return t != "Address" &&
                   t != "NationalityIdentifier" &&
                   t != "YearMonth";
        }


        /// <summary>
        /// Builds one export entry; any exception yields an empty context. The second argument (the
        /// walkers pass their parentType) prefixes PropertyName to form propertyPath, so "Employee"
        /// and Address give "Employee.Address"; an empty one falls back to the descriptor's full
        /// name. The third argument, joined with the full name, forms PropertyName; PropertyPath
        /// repeats it, and ParentType takes the third argument.
        /// </summary>
        private static FieldDescriptorContext createNewOnlyValue(FieldDescriptor fieldDescriptor, string parentPropertyName, string parentpropertyType, IMessage message, int ListIndex = -1)
        {
            try
            {
                var propertyName = (string.IsNullOrEmpty(parentpropertyType)) ? (fieldDescriptor.FullName) : (parentpropertyType + "." + fieldDescriptor.FullName);
                var propertyPath = (string.IsNullOrEmpty(parentPropertyName)) ? (fieldDescriptor.FullName) : (parentPropertyName + "." + fieldDescriptor.PropertyName);
                var context = new FieldDescriptorContext
                {
                    ContainingType = fieldDescriptor.ContainingType.FullName,
                    ReflectedType = fieldDescriptor.ContainingType.FullName,
                    PropertyType = GetType(fieldDescriptor),
                    FieldNumber = fieldDescriptor.FieldNumber,
                    FullName = GetCorrectFullName(fieldDescriptor.FullName),
                    ParentType = parentpropertyType,
                    UniqueProtoBufId = GetCorrectF(fieldDescriptor),
                    Name = fieldDescriptor.Name,
                    CamelCaseNameName = GetProtoBufId(fieldDescriptor.JsonName, ""),
                    Index = fieldDescriptor.Index,
                    JsonName = fieldDescriptor.JsonName,
                    PropertyName = propertyName,
                    PropertyPath = propertyName,
                    Modified_Protobuff_ID = GetProtoBufId(propertyPath, ""),
                    LP_Field = GetLPField(fieldDescriptor, GetProtoBufId(propertyPath, "")),
                    LP_Field_Type = $"{propertyPath}#{GetType(fieldDescriptor)}",
                    IsMessageType = fieldDescriptor.FieldType == FieldType.Message,
                    Value = fieldDescriptor.Accessor.GetValue(message),
                    FieldDescriptor = fieldDescriptor
                };
                // ListIndex -1 means the field is outside any list; an index of 0 or more marks
                // the entry as a list element.
                if (ListIndex > -1)
                {
                    context.IsListElement = true;
                    context.ListElementIndex = ListIndex;
                }
                return context;
            }
            catch (Exception e)
            {
                return new FieldDescriptorContext();
            }
        }


        /// <summary>
        /// Fills the same fields as createNewOnlyValue, with one exception: a non-empty second
        /// argument makes propertyPath the containing type's full name plus PropertyName. For
        /// example, containing type a.b.Employee and PropertyName FirstName give
        /// "a.b.Employee.FirstName" and Modified_Protobuff_ID "A.B.Employee.FirstName".
        /// </summary>
        private static FieldDescriptorContext createNew(FieldDescriptor fieldDescriptor, string parentPropertyName, string parentpropertyType, IMessage message, int ListIndex = -1)
        {
            try
            {
                var propertyName = (string.IsNullOrEmpty(parentpropertyType)) ? (fieldDescriptor.FullName) : (parentpropertyType + "." + fieldDescriptor.FullName);
                var propertyPath = (string.IsNullOrEmpty(parentPropertyName)) ? (fieldDescriptor.FullName) : (fieldDescriptor.ContainingType.FullName + "." + fieldDescriptor.PropertyName);
                var context = new FieldDescriptorContext
                {
                    ContainingType = fieldDescriptor.ContainingType.FullName,
                    ReflectedType = fieldDescriptor.ContainingType.FullName,
                    PropertyType = GetType(fieldDescriptor),
                    FieldNumber = fieldDescriptor.FieldNumber,
                    FullName = GetCorrectFullName(fieldDescriptor.FullName),
                    ParentType = parentpropertyType,
                    UniqueProtoBufId = GetCorrectF(fieldDescriptor),
                    Name = fieldDescriptor.Name,
                    CamelCaseNameName = GetProtoBufId(fieldDescriptor.JsonName, ""),
                    Index = fieldDescriptor.Index,
                    JsonName = fieldDescriptor.JsonName,
                    PropertyName = propertyName,
                    PropertyPath = propertyName,
                    Modified_Protobuff_ID = GetProtoBufId(propertyPath, ""),
                    LP_Field = GetLPField(fieldDescriptor, GetProtoBufId(propertyPath, "")),
                    LP_Field_Type = $"{propertyPath}#{GetType(fieldDescriptor)}",
                    IsMessageType = fieldDescriptor.FieldType == FieldType.Message,
                    Value = fieldDescriptor.Accessor.GetValue(message),
                    FieldDescriptor = fieldDescriptor
                };
                if (ListIndex > -1)
                {
                    context.IsListElement = true;
                    context.ListElementIndex = ListIndex;
                }
                return context;
            }
            catch (Exception e)
            {
                return new FieldDescriptorContext();
            }
        }

        /// <summary>
        /// Entry builder for GetFieldsByReflection. parentproperty decides both PropertyName and
        /// propertyPath, while parentType only fills ParentType. It sets no list-element fields.
        /// </summary>
        private static FieldDescriptorContext create(FieldDescriptor fieldDescriptor, string parentType, string parentproperty, IMessage message)
        {
            try
            {
                var propertyName = (string.IsNullOrEmpty(parentproperty)) ? (fieldDescriptor.FullName) : (parentproperty + "." + fieldDescriptor.FullName);
                var propertyPath = (string.IsNullOrEmpty(parentproperty)) ? (fieldDescriptor.FullName) : (fieldDescriptor.ContainingType.FullName + "." + fieldDescriptor.PropertyName);

                var context = new FieldDescriptorContext
                {
                    ContainingType = fieldDescriptor.ContainingType.FullName,
                    ReflectedType = fieldDescriptor.ContainingType.FullName,
                    PropertyType = GetType(fieldDescriptor),
                    FieldNumber = fieldDescriptor.FieldNumber,
                    FullName = GetCorrectFullName(fieldDescriptor.FullName),
                    ParentType = parentType,
                    UniqueProtoBufId = GetCorrectF(fieldDescriptor),
                    Name = fieldDescriptor.Name,
                    CamelCaseNameName = GetProtoBufId(fieldDescriptor.JsonName, ""),
                    Index = fieldDescriptor.Index,
                    JsonName = fieldDescriptor.JsonName,
                    PropertyName = propertyName,
                    PropertyPath = propertyName,
                    Modified_Protobuff_ID = GetProtoBufId(propertyPath, ""),
                    LP_Field = GetLPField(fieldDescriptor, GetProtoBufId(propertyPath, "")),
                    LP_Field_Type = $"{propertyPath}#{GetType(fieldDescriptor)}",
                    IsMessageType = fieldDescriptor.FieldType == FieldType.Message,
                    Value = fieldDescriptor.Accessor.GetValue(message),
                    FieldDescriptor = fieldDescriptor
                };
                return context;
            }
            catch (Exception)
            {
                return new FieldDescriptorContext();
            }
        }

        /// <summary>
        /// Normalises a dotted name. It first removes every occurrence of remove, then trims spaces
        /// and trailing dots. In each segment it upper-cases the first character and the character
        /// after each underscore, then drops the underscores. Example: "employee.first_name." gives
        /// "Employee.FirstName". Null or empty input gives an empty string.
        /// </summary>
        public static string GetProtoBufId(string field, string remove)
        {
            if (string.IsNullOrEmpty(field))
            {
                return string.Empty;
            }
            var str = string.IsNullOrEmpty(remove) ? field.Trim().TrimEnd('.') : field.Replace(remove, "").Trim().TrimEnd('.');
            var s = str.Split('.');
            var retVal = "";
            foreach (var s1 in s)
            {
                var tmp = s1.ToCharArray();
                if (tmp.Length > 0)
                {
                    tmp[0] = tmp[0].ToString().ToUpper().ToCharArray()[0];
                }
                //E_Mail
                for (int i = 0; i < tmp.Length; i++)
                {
                    if (tmp[i] == '_')
                    {
                        var next = i + 1;
                        if (next < tmp.Length)
                        {
                            tmp[next] = tmp[next].ToString().ToUpper().ToCharArray()[0];
                        }
                    }
                }
                // Each segment is added back with a trailing dot. The final Trim('.') removes the
                // extra dot at the end, and also a leading dot left by an empty first segment.
                retVal += new string(tmp).Replace("_", "") + ".";
            }
            return retVal.Trim('.');
        }

        /// <summary>
        /// Enum fields give the enum's full name and message fields the message's full name. Other
        /// fields give the FieldType name, such as "String" or "Int32".
        /// </summary>
        private static string GetType(FieldDescriptor fieldDescriptor)
        {
            if (fieldDescriptor.FieldType != FieldType.Enum)
            {
                return fieldDescriptor.FieldType != FieldType.Message ? fieldDescriptor.FieldType.ToString() : fieldDescriptor.MessageType.FullName;
            }
            return fieldDescriptor.EnumType.FullName;
        }

        /// <summary>
        /// Fields declared in a message from employee.proto use the modified ID as it is. All
        /// others get "#" plus the containing type's full name and field number, for example
        /// "X.Street#a.b.Address:3", so same-named fields of different types yield different keys.
        /// </summary>
        private static string GetLPField(FieldDescriptor fieldDescriptor, string modifiedProtoBufIx)
        {
            var protobufId = $"{fieldDescriptor.ContainingType.FullName}:{fieldDescriptor.FieldNumber.ToString()}";
            return fieldDescriptor.ContainingType.File.Name == "employee.proto" ? modifiedProtoBufIx : modifiedProtoBufIx + "#" + protobufId;
        }

        /// <summary>
        /// Builds an ID from the containing type and the field number, for example "a.b.Address:3".
        /// Fields from employee.proto get an "Employee-" prefix, for example
        /// "Employee-a.b.Employee:5".
        /// </summary>
        private static string GetCorrectF(FieldDescriptor fieldDescriptor)
        {
            var protobufId = $"{fieldDescriptor.ContainingType.FullName}:{fieldDescriptor.FieldNumber.ToString()}";
            return fieldDescriptor.File.Name == "employee.proto" ? "Employee-" + protobufId : protobufId;
        }
        /// <summary>
        /// Puts the mapped text in front of the name for the first _dictionary key the name starts
        /// with, in the order the dictionary enumerates. With the table from GetFieldsByReflection,
        /// "MasterData.x" becomes "Employee.MasterData.x". With an empty table the name is returned
        /// unchanged.
        /// </summary>
        private static string GetCorrectFullName(string fieldDescriptorFullName)
        {
            var retVal = fieldDescriptorFullName;
            foreach (var keyValue in _dictionary)
            {
                if (retVal.StartsWith(keyValue.Key))
                {
                    retVal = keyValue.Value + retVal;
                    break;
                }
            }
            return retVal;
        }

        public static Dictionary<string, string> From<T>(T protoBufObj, string keyPrefix, Dictionary<string, string> alternativeKeys)
        {
            var retVal = new Dictionary<string, string>();

            var allFields = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf"));

            return retVal;
        }
        /// <summary>
        /// Maps each key of daltetecValue that starts with keyPrefix to the property named by the
        /// rest of the key. It then removes the mapped keys from daltetecValue and leaves them in
        /// listOfKeys, so the caller can remove them from the row.
        /// </summary>
        private static void SetValue<T>(Dictionary<string, string> daltetecValue, string keyPrefix, IEnumerable<PropertyInfo> allProperties, T pm, List<string> listOfKeys)
        {
            foreach (var keyValuePair in daltetecValue.Where(x => x.Key.StartsWith(keyPrefix))) // SetValue for string, bool, Enum... prtoperties
            {
                var propertyName = keyValuePair.Key;
                if (!string.IsNullOrEmpty(keyPrefix))
                {
                    // Prefix "MasterData" and key "MasterData.Name#2" give "Name": Replace drops
                    // the prefix, Trim removes the dot, and the text from the first '#' onward is
                    // cut off unless '#' is the first character. With an empty keyPrefix, the
                    // whole key is the property name.
                    propertyName = keyValuePair.Key.Replace(keyPrefix, "").Trim('.');
                    if (!string.IsNullOrEmpty(propertyName))
                    {
                        if (propertyName.Contains("#"))
                        {
                            var index = propertyName.IndexOf("#", StringComparison.Ordinal);
                            if (index > 0)
                            {
                                propertyName = propertyName.Substring(0, index);
                            }
                        }
                    }
                }

                // Property names are matched case-sensitively. A key with no matching property
                // stays in daltetecValue.
                var propInfo = allProperties.ToList().FirstOrDefault(x => x.Name.Equals(propertyName));
                if (propInfo != null)
                {
                    // Enum properties go through HelperClass.ToEnum, closed over the property
                    // type. Everything else goes through GetValue with the type name, using the
                    // underlying type for nullables, so int? gives "Int32".
                    if (propInfo.PropertyType.BaseType.Name == "Enum")
                    {
                        var method = typeof(HelperClass).GetMethod("ToEnum").MakeGenericMethod(propInfo.PropertyType);
                        var employeeType = method.Invoke(null, new[] { keyValuePair.Value });
                        propInfo.SetValue(pm, employeeType);
                    }
                    else
                    {
                        propInfo.SetValue(pm, GetValue(keyValuePair.Value, (Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType).Name));
                    }
                    listOfKeys.Add(keyValuePair.Key);
                }
            }
            listOfKeys.ForEach(x => daltetecValue.Remove(x));
        }

        /// <summary>
        /// Single-value setter with the same enum and GetValue split. A null propInfo does nothing.
        /// The BaseType null check lets properties whose type has no base type go straight to
        /// GetValue.
        /// </summary>
        public static void SetValue<T>(string daltetecValue, PropertyInfo propInfo, T pm)
        {
            if (propInfo == null)
            {
                return;
            }

            if (propInfo.PropertyType.BaseType != null && propInfo.PropertyType.BaseType.Name.Equals("Enum"))
            {
                var method = typeof(HelperClass).GetMethod("ToEnum").MakeGenericMethod(propInfo.PropertyType);
                var employeeType = method.Invoke(null, new[] { daltetecValue });
                propInfo.SetValue(pm, employeeType);
            }
            else
            {
                propInfo.SetValue(pm, GetValue(daltetecValue, (Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType).Name));
            }
        }

        /// <summary>
        /// Writes a two-line semicolon file: the LP_Field names as the header and the formatted
        /// values below, in the order the dictionary enumerates. LP_Field must be unique across
        /// allFields, because Dictionary.Add throws on a repeated key. When it throws, the file has
        /// already been created and stays empty, since both lines are written after the loop.
        /// </summary>
        public static Dictionary<string, string> OutputDaltetecFieldValues(string fileName, List<FieldDescriptorContext> allFields)
        {
            var stringretVal = new Dictionary<string, string>();
            using (var writer = new System.IO.StreamWriter(fileName))
            {
                foreach (var fieldDescriptorContext in allFields)
                {
                    stringretVal.Add(fieldDescriptorContext.LP_Field, GetDaltetecValue(fieldDescriptorContext.Value, fieldDescriptorContext.PropertyType));
                }

                var header = string.Join(";", stringretVal.Keys.ToList());
                writer.WriteLine(header);
                var valueLine = string.Join(";", stringretVal.Values.ToList());
                writer.WriteLine(valueLine);
            }
            return stringretVal;
        }

        /// <summary>
        /// Produces the same file and dictionary as OutputDaltetecFieldValues for the same input.
        /// </summary>
        public static Dictionary<string, string> OutputDaltetecFieldValuesNew(string fileName, List<FieldDescriptorContext> allFields)
        {
            var stringretVal = new Dictionary<string, string>();
            using (var writer = new System.IO.StreamWriter(fileName))
            {
                foreach (var fieldDescriptorContext in allFields)
                {
                    stringretVal.Add(fieldDescriptorContext.LP_Field, GetDaltetecValue(fieldDescriptorContext.Value, fieldDescriptorContext.PropertyType));
                }

                var header = string.Join(";", stringretVal.Keys.ToList());
                writer.WriteLine(header);
                var valueLine = string.Join(";", stringretVal.Values.ToList());
                writer.WriteLine(valueLine);
            }
            return stringretVal;
        }

        /// <summary>
        /// Skips lines up to and including the header that starts with "Pfad Smart Payroll", then
        /// reads one mapping per line. Each line needs at least 19 columns, and column 12 is not
        /// used. Rows whose OnPremise column is "DORRINEX", ignoring case, are dropped.
        /// </summary>
        public static List<HybridLohnDALTETECLohnMapping> GetZuOrdnugnen(string name)
        {
            var zuordnungen = new List<HybridLohnDALTETECLohnMapping>();
            using (var file = new System.IO.StreamReader(name))
            {
                var isStartReadingMapping = false;
                while (!file.EndOfStream)
                {
                    var line = file.ReadLine();
                    // The header line itself is not parsed. A later line that starts the same way
                    // is also skipped.
                    if (line.StartsWith("Pfad Smart Payroll"))
                    {
                        isStartReadingMapping = true;
                        continue;
                    }
                    if (!isStartReadingMapping)
                    {
                        continue;
                    }
                    var tempLine = line.Split(';');
                    // Protobuff_Name comes from column 9 and Protobuff_ID from column 10.
                    // Modified_Protobuff_ID is column 9 normalised by GetProtoBufId, so
                    // "employee.first_name" becomes "Employee.FirstName", the same form the create
                    // methods produce.
                    var tempZuordnung = new HybridLohnDALTETECLohnMapping()
                    {
                        PfadSmartPayroll = tempLine[0],
                        Row = tempLine[1],
                        Position = tempLine[2],
                        KeyTable = tempLine[3],
                        ExistKeyInPuZ = tempLine[4],
                        Name = tempLine[5],
                        Feldname = tempLine[6],
                        Feldgruppe = tempLine[7],
                        ID = tempLine[8],
                        Protobuff_ID = tempLine[10],
                        Protobuff_Name = tempLine[9],
                        Modified_Protobuff_ID = GetProtoBufId(tempLine[9],""),
                        OnPremise = tempLine[11],
                        Daltetec_FieldName = tempLine[13],
                        Daltetec_Feldgruppe = tempLine[14],
                        Daltetec_FeldID = tempLine[15],
                        FieldBezeichnung = tempLine[16],
                        Personalstamm_Maske = tempLine[17],
                        Sonstige_Hinweise= tempLine[18]
                    };
                    if (tempZuordnung.OnPremise.ToUpper() == "DORRINEX")
                    {
                        continue;
                    }
                    zuordnungen.Add(tempZuordnung);
                }
            }
            return zuordnungen;
        }
    }
}
