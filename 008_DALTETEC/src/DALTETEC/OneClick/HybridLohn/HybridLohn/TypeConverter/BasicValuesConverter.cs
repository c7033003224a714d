/*
 * Converts flat CSV rows of string key/value pairs into protobuf-generated payroll objects, writes
 * such objects as .protobuf files, and walks protobuf messages back into flat field lists for CSV
 * output. GetConvertedData reads each row and fills MasterData through To<T>, SetPropertyValue and
 * SetValue, which match keys to property names by reflection and remove every key they consume.
 * Later readers such as GetMessageDescription and Get therefore only see what is left of the row.
 * The GetFieldsByReflection walkers read a message descriptor in field-number order and turn
 * fields into FieldDescriptorContext records through the create helpers, whose names come from
 * GetProtoBufId, GetLPField, GetCorrectF and GetCorrectFullName; OutputDaltetecFieldValues writes
 * such a list as a header line and a value line. The static _dictionary is shared by all four
 * walkers and GetCorrectFullName, so the first walker to run decides its contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.Foundation.Global.ConnectSDN;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.Helper;
using Newtonsoft.Json.Linq;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    /// <summary>
    /// All members are static, so the only state kept between calls is _dictionary.
    /// GetObject&lt;T&gt;, GetValue and GetDaltetecValue are called unqualified and are not
    /// declared in this class.
    /// </summary>
    public class BasicValuesConverter : BasisConverter

    {
        /// <summary>
        /// Maps a prefix of a field's full name to the text GetCorrectFullName puts in front of it.
        /// It stays null until a walker runs. GetFieldsByReflection fills it with ten entries,
        /// while the other three walkers put an empty map in place. Once the map is non-null it is
        /// never replaced.
        /// </summary>
        static Dictionary<string, string> _dictionary;


        /// <summary>
        /// Returns one context per row of every *.csv file directly in directory; a missing
        /// directory gives an empty list. Each row dictionary is consumed in order:
        /// To&lt;MasterData&gt; removes the keys it maps, GetMessageDescription removes the
        /// organization and address keys, and the final Get removes the BetriebsNummer key. As a
        /// side effect, one subfolder per organization is created under directory.
        /// </summary>
        public static List<HybridLohnDatenSyncContext> GetConvertedData(string directory)
        {
            var hybridLohnDatenSyncContexts = new List<HybridLohnDatenSyncContext>();

            // Keyed by a property type's full name. It lets a property whose type name is
            // "BasicValues" be filled from keys starting with "BasicData." when no "BasicValues."
            // keys exist.
            var alternativeKeys = new Dictionary<string, string> {{"BasicValues", "BasicData"}};

            if (Directory.Exists(directory))
            {
                foreach (var fileName in Directory.GetFiles(directory, "*.csv"))
                {
                    // Each element is one row as a key/value dictionary, and the conversion below
                    // removes entries from it.
                    var dcs = FileHelper.ReadFileAsDictionaryList(fileName);

                    foreach (var daltetecRow in dcs)
                    {
                        var organizationId = "organizationDescription.organizationId";
                        var orgId = "";

                        var organizationClientNumber = "organizationDescription.clientNumber";
                        var orgClientNumber = "";

                        // Read with the indexer rather than Get, so the entries stay in the row
                        // and GetMessageDescription can read them again. A missing key leaves an
                        // empty string.
                        if (daltetecRow.ContainsKey(organizationId))
                            orgId = daltetecRow[organizationId];
                        if (daltetecRow.ContainsKey(organizationClientNumber))
                            orgClientNumber = daltetecRow[organizationClientNumber];

                     

                        // Runs before GetMessageDescription and the BetriebsNummer lookup, so any
                        // key that To maps into MasterData is gone by the time those read the row.
                        var protoData   = To<MasterData>(daltetecRow, "MasterData", alternativeKeys);

                        var messageDescription = GetMessageDescription(daltetecRow);


                        // Example: organizationId "12" and clientNumber "7" give the folder "12_7"
                        // under directory. With both keys missing, the folder is named "_".
                        var cp = Path.Combine(directory, orgId + "_" + orgClientNumber);

                        // Rows of the same organization share one folder, so it may already exist
                        // from an earlier row or file.
                        if (!Directory.Exists(cp))

                        {
                            Directory.CreateDirectory(cp);
                        }
                       // Clears the leaving date on every converted record, whatever the row held.
                       protoData.ContractData.LeavingDate = null;


                        // LpExportFileName keeps the source CSV path, and DirectoryToProtoFiles is
                        // the per-organization folder built above.
                        hybridLohnDatenSyncContexts.Add(new HybridLohnDatenSyncContext()
                        {
                            BetriebsNummer = Get(daltetecRow, "organizationDescription.BetriebsNummer"),
                            LpExportFileName = fileName,
                            DirectoryToProtoFiles = cp,
                            MessageDescription = messageDescription,
                            MasterData = protoData
                        });
                    }
                }
            }

            return hybridLohnDatenSyncContexts;
        }

        /// <summary>
        /// Writes the message in protobuf binary form to a new file named
        /// "&lt;prefix&gt;-&lt;guid&gt;.protobuf" in tempCompanyDir. The GUID keeps repeated saves
        /// from overwriting each other. The folder must already exist, because File.Create does not
        /// create it.
        /// </summary>
        public static void Save(string tempCompanyDir, IMessage masterData, string filenamePrefix)
        {
            var deadFile = Path.Combine(tempCompanyDir,
                filenamePrefix + "-" + System.Guid.NewGuid().ToString() + ".protobuf");

            using (FileStream stream = File.Create(deadFile))
            {
                masterData.WriteTo(stream);
            }
        }

        /// <summary>
        /// Writes a fixed LicenseInformation with the PlPrepayroll licence and the four features
        /// below. The file is named "license-information-&lt;guid&gt;.protobuf" in tempCompanyDir.
        /// </summary>
        public static void SaveLicenseInformation(string tempCompanyDir)
        {
            var e = new LicenseInformation()
            {
                PredefinedLicence = PredefinedLicenses.PlPrepayroll,
            };
            e.ActivatedFeatures.Add(new List<PredefinedFeature>()
            {
                PredefinedFeature.PfExternalDataInterfaces,
                PredefinedFeature.PfIncapacityOfWorkAbsences,
                PredefinedFeature.PfMasterData,
                PredefinedFeature.PfVariableData,
               
            });

            var deadFile = Path.Combine(tempCompanyDir,
                "license-information-" + System.Guid.NewGuid().ToString() + ".protobuf");

            using (FileStream stream = File.Create(deadFile))
            {
                e.WriteTo(stream);
            }
        }

        /// <summary>
        /// Same pattern as the IMessage overload, with the fixed file prefix "wage-types".
        /// </summary>
        public static void Save(string tempCompanyDir, WageTypes masterData)
        {
            var deadFile = Path.Combine(tempCompanyDir,
                "wage-types-" + System.Guid.NewGuid().ToString() + ".protobuf");
            using (FileStream stream = File.Create(deadFile))
            {
                masterData.WriteTo(stream);
            }
        }

        /// <summary>
        /// Builds the organization header from the row through Get, so every key read here is
        /// removed from the row. Missing keys become empty strings.
        /// </summary>
        public static MessageDescription GetMessageDescription(Dictionary<string , string> daltetecValue)
        {
            MessageDescription messageDescription = new MessageDescription();

            messageDescription.organizationDescription = new OrganizationDescription()
            {
                name = Get(daltetecValue, "organizationDescription.name"),
                organizationId = Get(daltetecValue, "organizationDescription.organizationId"),
                clientNumber = Get(daltetecValue, "organizationDescription.clientNumber"),

                contact = new Contact()
                {
                    address = new Address(),
                    name1 = Get(daltetecValue, "organizationDescription.contact.name1"),
                    name2 = Get(daltetecValue, "organizationDescription.contact.name2"),
                    tel = Get(daltetecValue, "organizationDescription.contact.tel"),
                    fax = Get(daltetecValue, "organizationDescription.contact.fax"),
                    email = Get(daltetecValue, "organizationDescription.contact.email"),
                    department = Get(daltetecValue, "organizationDescription.contact.department"),
                },
            };

            messageDescription.organizationDescription.contact.address.state =
                Get(daltetecValue, "organizationDescription.contact.address.state");
            var validatorStreetString =
                Get(daltetecValue, "Address-Art");

            // Picks the street text from the address kind. 0, 3 and 4 take "Straße"; 1 builds
            // "Postfach " plus the box number, e.g. "Postfach 1234"; 2 gives an empty street. Any
            // other value, including a missing key that yields an empty string, leaves street as
            // new Address() set it.
            switch (validatorStreetString)
            {
                case "0":
                case "3":
                case "4":
                    messageDescription.organizationDescription.contact.address.street =
                        Get(daltetecValue, "Straße");
                    break;
                case "1":
                    messageDescription.organizationDescription.contact.address.street = 
                        "Postfach " + Get(daltetecValue, "Postfach");
                    break;
                case "2":
                    messageDescription.organizationDescription.contact.address.street =
                        "";
                    break;
            }

            messageDescription.organizationDescription.contact.address.city =
                Get(daltetecValue, "organizationDescription.contact.address.city");
            var country = Get(daltetecValue, "organizationDescription.contact.address.country");

            // An empty country or "D" selects the German postal code, and any other country
            // selects the foreign one. Example: country "A" takes "Auslands PLZ".
            if (string.IsNullOrEmpty(country) || country == "D")
            {
                messageDescription.organizationDescription.contact.address.zipCode =
                      Get(daltetecValue, "Deutsche PLZ");
                // Get removes the foreign postal code key from the row in this branch as well.
                Get(daltetecValue, "Auslands PLZ");
            }
            else
            {
                messageDescription.organizationDescription.contact.address.zipCode =
                    Get(daltetecValue, "Auslands PLZ");
            }

            // Removes the generic zipCode key from the row. zipCode itself was set from the
            // country branch above.
            Get(daltetecValue, "organizationDescription.contact.address.zipCode");

            // The fallback name joins name1 and name2 with a space. When both are empty, the name
            // becomes a single space.
            if (string.IsNullOrEmpty(messageDescription.organizationDescription.name))
            {
                messageDescription.organizationDescription.name = messageDescription.organizationDescription.contact.name1 + " " + messageDescription.organizationDescription.contact.name2;
            }

            return messageDescription;
        }

        /// <summary>
        /// Reads and removes the key, so each key can be taken only once. A second Get of the same
        /// key, or a missing key, returns string.Empty. dc must not be null.
        /// </summary>
        private static string Get(Dictionary<string, string> dc, string key)
        {
            if (dc.ContainsKey(key))
            {
                var val = dc[key];
                dc.Remove(key);
                return val;
            }

            return string.Empty;
        }



        /// <summary>
        /// Fills a new T from flat keys by reflection and removes every consumed key from
        /// daltetecValue. For each property it first looks for the exact key "keyPrefix.Name", or
        /// just "Name" without a prefix; if found, SetValue assigns the plain value. Otherwise it
        /// collects keys starting with the property type's full name plus ".", then with its
        /// alternativeKeys name, and builds a nested object through SetPropertyValue.
        /// </summary>
        public static T To<T>(Dictionary<string, string> daltetecValue, string keyPrefix,
            Dictionary<string, string> alternativeKeys)

        {
            var pm = GetObject<T>();

            // Skips properties whose type lives under Google.Protobuf, such as the generated
            // Descriptor and Parser. This also excludes RepeatedField and MapField properties,
            // which are therefore never filled here.
            var allProperties = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf"));
            
                foreach (var propertyInfo in allProperties)
                {
                    var listOfKeys = new List<string>();

                    var tempKeyValuePairs = new Dictionary<string, string>();

                    // Example with keyPrefix "MasterData" and property ContractData: only the key
                    // "MasterData.ContractData" matches. Without a prefix, only "ContractData"
                    // matches.
                    if (string.IsNullOrEmpty(keyPrefix))
                    {
                        tempKeyValuePairs = daltetecValue
                            .Where(x => x.Key.Equals(propertyInfo.Name))
                            .ToDictionary(x => x.Key, x => x.Value);
                    }

                    if (!string.IsNullOrEmpty(keyPrefix))
                    {
                        tempKeyValuePairs = daltetecValue
                            .Where(x => x.Key.Equals(keyPrefix + "." + propertyInfo.Name))
                            .ToDictionary(x => x.Key, x => x.Value);
                    }

                    // No exact key was found, so the property is treated as a nested object. Its
                    // keys start with its type's full name, e.g. "ns.ContractData.LeavingDate" for
                    // a type ns.ContractData.
                    if (tempKeyValuePairs.Count == 0)
                    {
                        var tempkeyPrefix = propertyInfo.PropertyType.FullName;
                        tempKeyValuePairs = daltetecValue
                            .Where(x => x.Key.StartsWith(tempkeyPrefix + "."))
                            .ToDictionary(x => x.Key, x => x.Value);
                        // The alternative lookup is keyed by the type's full name and runs only
                        // when the first search found nothing.
                        if (tempKeyValuePairs.Count == 0 && alternativeKeys.ContainsKey(propertyInfo.PropertyType.FullName))
                        {
                            tempkeyPrefix = alternativeKeys[propertyInfo.PropertyType.FullName];
                            tempKeyValuePairs = daltetecValue
                                .Where(x => x.Key.StartsWith(tempkeyPrefix + "."))
                                .ToDictionary(x => x.Key, x => x.Value);
                        }

                        if (propertyInfo != null)
                        {
                            // Runs even when no keys were found, so the property is still replaced
                            // by a newly constructed instance. Its type therefore needs a
                            // parameterless constructor.
                            SetPropertyValue(propertyInfo, tempKeyValuePairs, daltetecValue, tempkeyPrefix, listOfKeys, pm);

                            //we need to save the key for later removing from the dictionary, so we do not analyze the same key multiple times...
                            listOfKeys.AddRange(tempKeyValuePairs.Keys);
                        }

                        // listOfKeys holds the keys the nested call consumed plus every collected
                        // key. All of them leave the row, so later properties cannot match them
                        // again.
                        listOfKeys.ForEach(x => daltetecValue.Remove(x));
                    }
                    else
                    {
                        // tempKeyValuePairs holds just the one exact key. SetValue strips
                        // keyPrefix, finds the matching property in allProperties and converts the
                        // string.
                        SetValue(tempKeyValuePairs, keyPrefix, allProperties, pm, listOfKeys);

                        listOfKeys.ForEach(x => daltetecValue.Remove(x));
                    }
                }
            

            // Whatever remains in the row after all properties were processed is logged at error
            // level. These keys stay in the caller's row.
            Log4NetLogger.GetLog4NetLogger().Error(daltetecValue);


            return pm;
        }



        /// <summary>
        /// Builds one nested object of propertyInfo's type and assigns it to pm. Sub-properties
        /// whose own type prefix has keys anywhere in the row are built first, by recursion with
        /// that type name as prefix. Then tempKeyValuePairs, stripped of tempkeyPrefix, fill the
        /// plain sub-properties. Consumed keys are collected in listOfKeys for the caller to remove
        /// from the row.
        /// </summary>
        private static void SetPropertyValue<T>(PropertyInfo propertyInfo,
            Dictionary<string, string> tempKeyValuePairs, Dictionary<string, string> daltetecValue, string tempkeyPrefix,
            List<string> listOfKeys, T pm)

        {
            // Activator.CreateInstance needs a public parameterless constructor; for a value type
            // it gives the default value.
            var pv = System.Activator.CreateInstance(propertyInfo.PropertyType);



            var tempAllProperties = propertyInfo.PropertyType.GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf"));

            foreach (var prop in tempAllProperties)
            {
                var propertyTypeFullName = prop.PropertyType.FullName;
                Dictionary<string, string> templist;

                // Searches the whole row, not only tempKeyValuePairs, so nested keys are found by
                // their type name.
                templist = daltetecValue.Where(x => x.Key.StartsWith(propertyTypeFullName + "."))
                    .ToDictionary(x => x.Key, x => x.Value);

                if (templist.Count > 0)
                {
                    SetPropertyValue(prop, templist, daltetecValue, propertyTypeFullName, listOfKeys, pv);
                }
            }

            // SetValue also removes the keys it assigns from tempKeyValuePairs, which is the
            // caller's dictionary. The keys left there are added to listOfKeys by To afterwards.
            SetValue(tempKeyValuePairs, tempkeyPrefix, tempAllProperties, pv, listOfKeys);

            //set value of the property of our struct/object we dynamically create
            propertyInfo.SetValue(pm, pv);
        }

        /// <summary>
        /// Flattens the property tree of T into FieldContext entries, listing each property before
        /// its nested properties (depth-first). PropertyPath and ReflectedType chain the parent's
        /// values with dots, and Trim drops the leading dot at the top level. Example: a top-level
        /// property Contact gets the path "Contact", and its property Name gets "Contact.Name".
        /// </summary>
        public static List<FieldContext> GetDeepPropertyValue<T>(object obj, string parentPropName = "",
            string reflectedType = "")
        {
            var allProperties = typeof(T).GetProperties()
                .Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf")).ToList();

            var fieldsData = new List<FieldContext>();

            foreach (var property in allProperties)
            {
                var fieldData = new FieldContext()
                {
                    Name = property.Name,
                    PropertyType = property.PropertyType.FullName,
                    FullName = "",
                    PropertyPath = (parentPropName + "." + property.Name).Trim(new char[] { '.' }),
                    ReflectedType = (reflectedType + "." + property.ReflectedType.FullName).Trim(new char[] { '.' })
                };

                fieldsData.Add(fieldData);

                if (property.PropertyType.IsClass &&
                    (property.PropertyType.Assembly.FullName.Contains("DALTETEC.OneClick.DataAccess") &&
                     !property.PropertyType.FullName.Equals("UUID")))
                {
                    // The recursion runs only into class types from an assembly whose name
                    // contains "DALTETEC.OneClick.DataAccess". This keeps strings and other
                    // framework classes out. A type whose full name is exactly "UUID" is not
                    // expanded.
                    MethodInfo mi = typeof(BasicValuesConverter).GetMethod("GetDeepPropertyValue");
                    MethodInfo generic = mi.MakeGenericMethod(property.PropertyType);
                    // The generic method is bound to the property's type at run time. GetMethod by
                    // name requires this to remain the only public method named
                    // GetDeepPropertyValue. A null obj is passed down as null instead of reading
                    // the property.
                    var subFameFields = generic.Invoke(null, new object[] { obj == null ? null : property.GetValue(obj), fieldData.PropertyPath, fieldData.ReflectedType });

                    fieldsData.AddRange((List<FieldContext>)subFameFields);
                }
            }

            return fieldsData;
        }

        /// <summary>
        /// Same depth-first walk and recursion test as GetDeepPropertyValue, but without an object,
        /// so it yields type and path information only.
        /// </summary>
        public static List<FieldContext> GetDeepProperties<T>(string parentPropName = "", string reflectedType = "")
        {
            var allProperties = typeof(T).GetProperties()
                .Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf")).ToList();

            var fieldsData = new List<FieldContext>();

            foreach (var property in allProperties)
            {
                var fieldData = new FieldContext()
                {
                    Name = property.Name,
                    PropertyType = property.PropertyType.FullName,
                    FullName = "",
                    PropertyPath = (parentPropName + "." + property.Name).Trim(new char[] { '.' }),
                    ReflectedType = (reflectedType + "." + property.ReflectedType.FullName).Trim(new char[] { '.' })
                };

                fieldsData.Add(fieldData);

                if (property.PropertyType.IsClass &&
                    (property.PropertyType.Assembly.FullName.Contains("DALTETEC.OneClick.DataAccess") &&
                     !property.PropertyType.FullName.Equals("UUID")))
                {
                    MethodInfo mi = typeof(BasicValuesConverter).GetMethod("GetDeepProperties");
                    MethodInfo generic = mi.MakeGenericMethod(property.PropertyType);
                    var subFameFields = generic.Invoke(null, new[] { fieldData.PropertyPath, fieldData.ReflectedType });

                    fieldsData.AddRange((List<FieldContext>)subFameFields);
                }
            }

            return fieldsData;
        }


        /// <summary>
        /// Appends one FieldDescriptorContext per field of message, in field-number order,
        /// recursing into nested messages. Set message fields are recorded and then expanded, with
        /// two exceptions: custom_types.proto messages other than Address are recorded without
        /// expansion, and UUID messages are never expanded. Unset fields and fields without
        /// presence tracking go through the else branch and are recorded too, so no field is
        /// filtered out.
        /// </summary>
        public static void GetFieldsByReflection(IMessage message, List<FieldDescriptorContext> allFields,
            string parentType = "Employee",
            string parentproperty = "")
        {
            // GetCorrectFullName prepends the value of the first key that prefixes a field's full
            // name. Example: "TaxValues.x" becomes "Employee.MasterData.TaxValues.x".
            if (_dictionary == null)
            {
                _dictionary = new Dictionary<string, string>()
                {
                    {"MasterData", "Employee."},
                    {"BasicValues", "Employee."},
                    {"ContractValues", "Employee.MasterData."},
                    {"OccupationKey", "Employee.MasterData.ContractData."},
                    {"TaxValues", "Employee.MasterData."},
                    {"SocialInsuranceValues", "Employee.MasterData."},
                    {"PensionValues", "Employee.MasterData."},
                    {"AccidentInsurance", "Employee.MasterData.."},
                    {"WorkingTime", "Employee.MasterData."},
                    {"PermitDetails", "Employee.MasterData."}
                };
            }

            var message_Fields = message.Descriptor.Fields.InFieldNumberOrder();
            

            foreach (var field in message_Fields)
            {
                try
                {
                    // HasPresence is false for repeated fields and for proto3 scalars without
                    // optional. These never take this branch, even when they hold data.
                    if (field.HasPresence && field.Accessor.HasValue(message))
                    {
                        // The as cast leaves value null for scalar, enum and string fields, which
                        // stops the recursion below.
                        var value = field.Accessor.GetValue(message) as IMessage;
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.DataConnectivity).Info(
                            $"{field.PropertyName}/{field.Name}/{field.JsonName}/{field.Index}/{field.FieldNumber}/{field.FullName}");

                        // A set message from custom_types.proto is recorded as one field. For
                        // Address the value is kept, so it is expanded below; for any other custom
                        // type, value is cleared at the end of the branch.
                        if (value != null && field.FieldType == FieldType.Message &&
                            field.MessageType.File.Name == "custom_types.proto")
                        {
                            if (GetType(field) != "Address")
                            {
                                var subFields = new List<FieldDescriptorContext>();
                                GetFieldsByReflection(value, subFields, field.PropertyName, field.PropertyName);
                                allFields.Add(create(field, parentType, parentproperty, message));
                                value = null;
                            }
                            else
                            {
                                allFields.Add(create(field, parentType, parentproperty, message));
                            }
                        }

                        else
                        {
                            allFields.Add(create(field, parentType, parentproperty, message));
                        }


                        // Recurses with the field's property name as both parent type and parent
                        // property, so child records build their names from it.
                        if (value != null && !(field.FieldType == FieldType.Message && field.MessageType.Name == "UUID"))
                        {
                            GetFieldsByReflection(value, allFields, field.PropertyName, field.PropertyName);
                        }
                    }
                    else
                    {
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.DataConnectivity).Info(
                            $"{field.PropertyName}/{field.Name}/{field.JsonName}/{field.Index}/{field.FieldNumber}/{field.FullName}");
                        allFields.Add(create(field, parentType, parentproperty, message));
                    }
                }
                catch (Exception e)
                {
                    ;
                }
            }
        }

        /// <summary>
        /// With onlyStammCheck false, the result is true when any presence-tracked field is set.
        /// With it true, a field whose declaring file is custom_types.proto and whose type passes
        /// IsCustomType returns true immediately, before its value is read. Otherwise any field
        /// whose value has a non-empty ToString also counts; for example, an int field holding 0
        /// gives "0", which counts. A null obj gives false.
        /// </summary>
        public static bool HasValue(object obj, bool onlyStammCheck)
        {
            if (obj == null)
            {
                return false;
            }
            try
            {
                // An obj that is not an IMessage makes this cast throw. The catch then logs the
                // exception and returns false.
                IMessage message = (IMessage)obj;
                bool result = false;

                foreach (var field in message.Descriptor.Fields.InFieldNumberOrder())
                {
                    if (field.HasPresence && field.Accessor.HasValue(message))
                    {
                        result = true;
                    }
                    // field.File is the file declaring the inspected message, not the file of the
                    // field's type.
                    if (!onlyStammCheck)
                    {
                        continue;
                    }
                    else if (field.File.Name == "custom_types.proto" && IsCustomType(field))
                    {
                        return true;
                    }
                    var value = field.Accessor.GetValue(message);
                    if (value != null)
                    {
                        result |= !string.IsNullOrEmpty(value.ToString());
                    }
                }
                return result;
            }
            catch(Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }


        /// <summary>
        /// Collects set fields only. A set message with at least one set sub-field is replaced by
        /// its leaf fields: the nested walk gets the field's Modified_Protobuff_ID as parentType,
        /// its results are appended, and no entry is made for the message itself. A set message
        /// with no set sub-field, and any set non-message field, is recorded as itself. Unset
        /// fields are only logged.
        /// </summary>
        public static void GetFieldsByReflectionOnlyValueFields(IMessage message, List<FieldDescriptorContext> allFields,
            string parentType = "Employee",
            string parentproperty = "")
        {
            // If this runs first, _dictionary stays empty from now on, and GetCorrectFullName then
            // adds no prefixes in any later call.
            if (_dictionary == null)
            {
                _dictionary = new Dictionary<string, string>();
            }

            foreach (var field in message.Descriptor.Fields.InFieldNumberOrder())
            {
                try
                {
                    if (field.HasPresence && field.Accessor.HasValue(message))
                    {
                        var value = field.Accessor.GetValue(message) as IMessage;
                        // Looks one level down only: a message counts as filled when any of its
                        // direct presence-tracked fields is set.
                        var hasValue = value != null && value.Descriptor.Fields.InFieldNumberOrder().ToList()
                            .Any(x => x.HasPresence && x.Accessor.HasValue(value));

                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.DataConnectivity).Info(
                            $"{field.PropertyName}/{field.Name}/{field.JsonName}/{field.Index}/{field.FieldNumber}/{field.FullName}");

                        if (hasValue && field.FieldType == FieldType.Message)
                        {
                            var subFields = new List<FieldDescriptorContext>();
                            // Arguments go by position: parentType fills createNewOnlyValue's
                            // parentPropertyName, and parentproperty fills its parentpropertyType.
                            // Only Modified_Protobuff_ID of this temporary record is used.
                            var temp = createNewOnlyValue(field, parentType, parentproperty, message);
                            GetFieldsByReflectionOnlyValueFields(value, subFields, temp.Modified_Protobuff_ID,
                                field.PropertyName);
                            allFields.AddRange(subFields);
                            value = null;
                        }
                        else
                        {
                            allFields.Add(createNewOnlyValue(field, parentType, parentproperty, message));
                        }


                        // Reached only for a set message with no set sub-field. The nested walk
                        // then finds every sub-field unset, so it records nothing and only logs.
                        if (value != null && !(field.FieldType == FieldType.Message && field.MessageType.Name == "UUID"))
                        {
                            GetFieldsByReflectionOnlyValueFields(value, allFields, field.PropertyName,
                                field.PropertyName);
                        }
                    }
                    else
                    {
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.DataConnectivity).Info(
                            $"{field.PropertyName}/{field.Name}/{field.JsonName}/{field.Index}/{field.FieldNumber}/{field.FullName}");
                    }
                }
                catch (Exception e)
                {
                    ;
                }
            }
        }


        /// <summary>
        /// Same walk as GetFieldsByReflection, but records through createNew and stops expansion at
        /// any set custom_types.proto message that IsCustomType accepts. Address,
        /// NationalityIdentifier and YearMonth messages are expanded instead. Unset fields and
        /// fields without presence are recorded as well.
        /// </summary>
        public static void GetFieldsByReflectionNew(IMessage message, List<FieldDescriptorContext> allFields,
            string parentType = "Employee",
            string parentproperty = "")
        {
            if (_dictionary == null)
            {
                _dictionary = new Dictionary<string, string>();
            }

            foreach (var field in message.Descriptor.Fields.InFieldNumberOrder())
            {
                try
                {
                    if (field.HasPresence && field.Accessor.HasValue(message))
                    {
                        var value = field.Accessor.GetValue(message) as IMessage;
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.DataConnectivity).Info(
                            $"{field.PropertyName}/{field.Name}/{field.JsonName}/{field.Index}/{field.FieldNumber}/{field.FullName}");
                        if (value != null && field.FieldType == FieldType.Message &&
                            field.MessageType.File.Name == "custom_types.proto" && IsCustomType(field))
                        {
                            var subFields = new List<FieldDescriptorContext>();
                            GetFieldsByReflectionNew(value, subFields, field.PropertyName, field.PropertyName);
                            allFields.Add(createNew(field, parentType, parentproperty, message));
                            value = null;
                        }
                        else
                        {
                            allFields.Add(createNew(field, parentType, parentproperty, message));
                        }


                        if (value != null && !(field.FieldType == FieldType.Message && field.MessageType.Name == "UUID"))
                        {
                            GetFieldsByReflectionNew(value, allFields, field.PropertyName, field.PropertyName);
                        }
                    }
                    else
                    {
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.DataConnectivity).Info(
                            $"{field.PropertyName}/{field.Name}/{field.JsonName}/{field.Index}/{field.FieldNumber}/{field.FullName}");
                        allFields.Add(createNew(field, parentType, parentproperty, message));
                    }
                }
                catch (Exception e)
                {
                    ;
                }
            }
        }


        /// <summary>
        /// Like GetFieldsByReflectionNew, but records through Add, which renames clashing names,
        /// and walks into repeated fields. Each message element of a repeated field is walked with
        /// its position as ListIndex, so its fields are marked as list elements. Scalar elements
        /// and the repeated field itself are not recorded. Nested calls for singular messages pass
        /// no index, so the fields below them get -1.
        /// </summary>
        public static void GetFieldsByReflectionNewWithReapeatedItem(IMessage message,
            List<FieldDescriptorContext> allFields,
            string parentType = "Employee",
            string parentproperty = "",
            int ListIndex = -1)
        {
            if (_dictionary == null)
            {
                _dictionary = new Dictionary<string, string>();
            }

            foreach (var field in message.Descriptor.Fields.InFieldNumberOrder())
            {
                if (!field.IsRepeated)
                {
                    try
                    {
                        if (field.HasPresence && field.Accessor.HasValue(message))
                        {
                            var value = field.Accessor.GetValue(message) as IMessage;
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.DataConnectivity).Info(
                                $"{field.PropertyName}/{field.Name}/{field.JsonName}/{field.Index}/{field.FieldNumber}/{field.FullName}");
                            if (value != null && field.FieldType == FieldType.Message &&
                                field.MessageType.File.Name == "custom_types.proto" && IsCustomType(field))
                            {
                                var subFields = new List<FieldDescriptorContext>();
                                GetFieldsByReflectionNewWithReapeatedItem(value, subFields, field.PropertyName,
                                    field.PropertyName);
                                Add(message, allFields, parentType, parentproperty, ListIndex, field);
                                value = null;
                            }
                            else
                            {
                                Add(message, allFields, parentType, parentproperty, ListIndex, field);
                            }


                            if (value != null && !(field.FieldType == FieldType.Message &&
                                                   field.MessageType.Name == "UUID"))
                            {
                                GetFieldsByReflectionNewWithReapeatedItem(value, allFields, field.PropertyName,
                                    field.PropertyName);
                            }
                        }
                        else
                        {
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.DataConnectivity).Info(
                                $"{field.PropertyName}/{field.Name}/{field.JsonName}/{field.Index}/{field.FieldNumber}/{field.FullName}");
                            Add(message, allFields, parentType, parentproperty, ListIndex, field);
                        }
                    }
                    catch (Exception e)
                    {
                        ;
                    }
                }
                else
                {
                    try
                    {
                        // The as cast gives null when the accessor returns something that is not a
                        // list, and that field is then skipped.
                        var value = field.Accessor.GetValue(message) as System.Collections.IList;
                        if (value == null)
                        {
                            continue;
                        }

                        var i = 0;
                        // i counts message elements only; for a message list this is the element's
                        // position, so the third element gets ListIndex 2.
                        foreach (var item in value)
                        {
                            if (field.FieldType == FieldType.Message)
                            {
                                var msg = item as IMessage;
                                // Every element gets the repeated field's property name as parent,
                                // so names from different elements clash. They are told apart by
                                // Add's renaming and by ListIndex.
                                GetFieldsByReflectionNewWithReapeatedItem(msg, allFields, field.PropertyName,
                                    field.PropertyName, i);
                                i++;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        ;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the record once, renaming it when its name clashes case-insensitively with an
        /// existing record. Candidates are checked in this order: the JsonName-based name, the same
        /// name again, Modified_Protobuff_ID without dots, parentproperty plus that, and finally an
        /// empty string. If all five clash, nothing is added.
        /// </summary>
        private static void Add(IMessage message, List<FieldDescriptorContext> allFields, string parentType,
            string parentproperty, int ListIndex, FieldDescriptor fieldDescriptor)
        {
            var temp = createNew(fieldDescriptor, parentType, parentproperty, message, ListIndex);
            var arr = new int[] { 0, 1, 2, 3, 4 };

            for (int i = 0; i < arr.Length; i++)
            {
                var exist = allFields.Any(x =>
                    x.CamelCaseNameName.Equals(temp.CamelCaseNameName, StringComparison.InvariantCultureIgnoreCase));

                if (!exist)
                {
                    allFields.Add(temp);
                    break;
                }

                // GetNewName writes the new name into temp itself for cases 1 and 2; this
                // assignment also covers case 0 and the empty default.
                temp.CamelCaseNameName = GetNewName(arr, i, temp, parentproperty);
            }
        }

        /// <summary>
        /// Example: Modified_Protobuff_ID "Ns.Person.FirstName" gives "NsPersonFirstName" in case
        /// 1. With parent "Items", case 2 gives "ItemsNsPersonFirstName".
        /// </summary>
        private static string GetNewName(int[] arr, int i, FieldDescriptorContext temp, string parentPropertyName)
        {
            var idx = arr[i];
            switch (idx)
            {
                case 0:
                    return temp.CamelCaseNameName;
                case 1:
                    return temp.CamelCaseNameName = GetProtoBufId(temp.Modified_Protobuff_ID, "").Replace(".", "");
                case 2:
                    return temp.CamelCaseNameName =
                        parentPropertyName + GetProtoBufId(temp.Modified_Protobuff_ID, "").Replace(".", "");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns false for the three listed type names and true for everything else, including
        /// scalar names such as "String" that GetType returns. It compares the full name, so these
        /// names match only types declared without a package.
        /// </summary>
        private static bool IsCustomType(FieldDescriptor fieldDescriptor)
        {
            var type = GetType(fieldDescriptor);
            if (type == "Address" || type == "NationalityIdentifier" || type == "YearMonth")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the record for one field, with Value holding the field's current value.
        /// PropertyName and PropertyPath are parentpropertyType plus the field's full name, while
        /// Modified_Protobuff_ID is GetProtoBufId of parentPropertyName plus the property name.
        /// Example: parent "Ns.Person" and field first_name with property FirstName give
        /// "Ns.Person.FirstName". If anything throws, an empty record is returned, and the callers
        /// still add it.
        /// </summary>
        private static FieldDescriptorContext createNewOnlyValue(FieldDescriptor fieldDescriptor,
            string parentPropertyName,
            string parentpropertyType, IMessage message, int ListIndex = -1)
        {
            try
            {
                var protoBufTempId = string.IsNullOrEmpty(parentpropertyType)
                    ? fieldDescriptor.FullName
                    : parentpropertyType + "." + fieldDescriptor.FullName;
                var fieldPropertyProtoBufTempId = string.IsNullOrEmpty(parentPropertyName)
                    ? fieldDescriptor.FullName
                    : parentPropertyName + "." + fieldDescriptor.PropertyName;

                var x = new FieldDescriptorContext()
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
                    PropertyName = protoBufTempId,
                    PropertyPath = protoBufTempId,
                    Modified_Protobuff_ID = GetProtoBufId(fieldPropertyProtoBufTempId, ""),
                    LP_Field = GetLPField(fieldDescriptor, GetProtoBufId(fieldPropertyProtoBufTempId, "")),
                    LP_Field_Type = fieldPropertyProtoBufTempId + "#" + GetType(fieldDescriptor),
                    IsMessageType = (fieldDescriptor.FieldType == FieldType.Message),
                    Value = fieldDescriptor.Accessor.GetValue(message),
                    FieldDescriptor = fieldDescriptor
                };

                if (ListIndex > -1)
                {
                    x.IsListElement = true;
                    x.ListElementIndex = ListIndex;
                }

                return x;
            }
            catch (Exception e)
            {
                return new FieldDescriptorContext();
            }
        }

        /// <summary>
        /// Differs from createNewOnlyValue in Modified_Protobuff_ID: with a non-empty
        /// parentPropertyName, the id comes from the containing message's full name, not from the
        /// parent. Example: field first_name (property FirstName) in ns.Person gives
        /// "Ns.Person.FirstName". With an empty parent, the full name "ns.Person.first_name" gives
        /// the same id.
        /// </summary>
        private static FieldDescriptorContext createNew(FieldDescriptor fieldDescriptor, string parentPropertyName,
            string parentpropertyType, IMessage message, int ListIndex = -1)
        {
            try
            {
                var protoBufTempId = string.IsNullOrEmpty(parentpropertyType)
                    ? fieldDescriptor.FullName
                    : parentpropertyType + "." + fieldDescriptor.FullName;

                var fieldPropertyProtoBufTempId = string.IsNullOrEmpty(parentPropertyName)
                    ? fieldDescriptor.FullName
                    : fieldDescriptor.ContainingType.FullName + "." + fieldDescriptor.PropertyName;

                var x = new FieldDescriptorContext()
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
                    PropertyName = protoBufTempId,
                    PropertyPath = protoBufTempId,
                    Modified_Protobuff_ID = GetProtoBufId(fieldPropertyProtoBufTempId, ""),
                    LP_Field = GetLPField(fieldDescriptor, GetProtoBufId(fieldPropertyProtoBufTempId, "")),
                    LP_Field_Type = fieldPropertyProtoBufTempId + "#" + GetType(fieldDescriptor),
                    IsMessageType = (fieldDescriptor.FieldType == FieldType.Message),
                    Value = fieldDescriptor.Accessor.GetValue(message),
                    FieldDescriptor = fieldDescriptor
                };

                if (ListIndex > -1)
                {
                    x.IsListElement = true;
                    x.ListElementIndex = ListIndex;
                }

                return x;
            }
            catch (Exception e)
            {
                return new FieldDescriptorContext();
            }
        }

        /// <summary>
        /// Same record as createNew, without list marking. Both ids depend on parentproperty, and
        /// ParentType takes parentType.
        /// </summary>
        private static FieldDescriptorContext create(FieldDescriptor fieldDescriptor, string parentType,
            string parentproperty, IMessage message)
        {
            try
            {
                var protoBufTempId = string.IsNullOrEmpty(parentproperty)
                    ? fieldDescriptor.FullName
                    : parentproperty + "." + fieldDescriptor.FullName;

                var fieldPropertyProtoBufTempId = string.IsNullOrEmpty(parentproperty)
                    ? fieldDescriptor.FullName
                    : fieldDescriptor.ContainingType.FullName + "." + fieldDescriptor.PropertyName;

                var x = new FieldDescriptorContext()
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
                    PropertyName = protoBufTempId,
                    PropertyPath = protoBufTempId,
                    Modified_Protobuff_ID = GetProtoBufId(fieldPropertyProtoBufTempId, ""),
                    LP_Field = GetLPField(fieldDescriptor, GetProtoBufId(fieldPropertyProtoBufTempId, "")),
                    LP_Field_Type = fieldPropertyProtoBufTempId + "#" + GetType(fieldDescriptor),
                    IsMessageType = (fieldDescriptor.FieldType == FieldType.Message),
                    Value = fieldDescriptor.Accessor.GetValue(message),
                    FieldDescriptor = fieldDescriptor,
                };

                return x;
            }
            catch (Exception e)
            {
                return new FieldDescriptorContext();
            }
        }

        /// <summary>
        /// Turns a dotted snake_case name into dotted PascalCase by upper-casing each segment's
        /// first letter and every letter after an underscore, then removing underscores; other
        /// letters keep their case. Example: "ns.person.first_name." becomes "Ns.Person.FirstName".
        /// A non-empty remove is deleted everywhere first, and null or empty input gives an empty
        /// string.
        /// </summary>
        public static string GetProtoBufId(string field, string remove)
        {
            if (string.IsNullOrEmpty(field))
            {
                return string.Empty;
            }

            var newfield = string.IsNullOrEmpty(remove)
                ? field.Trim().TrimEnd(new char[] { '.' })
                : field.Replace(remove, "").Trim().TrimEnd(new char[] { '.' });

            var splits = newfield.Split('.');

            var temp = "";

            foreach (var s in splits)
            {
                char[] chars = s.ToCharArray();

                if (chars.Length != 0)
                {
                    chars[0] = chars[0].ToString().ToUpper().ToCharArray()[0];

                }

                // An underscore as the last character has nothing after it to upper-case and is
                // simply dropped.
                for (int i = 0; i < chars.Length; i++)
                {
                    if (chars[i] == '_')
                    {
                        var tempId = i + 1;
                        if (tempId < chars.Length)
                        {

                            chars[tempId] = chars[tempId].ToString().ToUpper().ToCharArray()[0];
                        }
                    }
                }

                // Empty segments from doubled dots keep their dots inside the result, e.g. "a..b"
                // gives "A..B"; only the outer dots are trimmed.
                temp = temp + new string(chars).Replace("_", "") + ".";

            }

            return temp.Trim(new char[] { '.' });

        }

        /// <summary>
        /// get Type of the field
        /// </summary>
        /// <param name="fieldDescriptor"></param>
        /// <returns></returns>
        private static string GetType(FieldDescriptor fieldDescriptor)
        {
            // Example: a message field yields its message's full name, and an int32 field yields
            // the enum name "Int32".
            if (fieldDescriptor.FieldType == FieldType.Message)
            {
                return fieldDescriptor.MessageType.FullName;
            }
            else if (fieldDescriptor.FieldType == FieldType.Enum)
            {
                return fieldDescriptor.EnumType.FullName;
            }
            else
            {
                return fieldDescriptor.FieldType.ToString();
            }
        }

        /// <summary>
        /// returns the concatinated field name containigtype + fileder number
        /// </summary>
        /// <param name="fieldDescriptor"></param>
        /// <returns></returns>
        private static string GetLPField(FieldDescriptor fieldDescriptor, string modifiedProtoBufIx)
        {
            // Example: field 3 of ns.Person with id "Ns.Person.X" gives "Ns.Person.X#ns.Person:3"
            // outside employee.proto and just "Ns.Person.X" inside it. These values become the CSV
            // column keys in OutputDaltetecFieldValues.
            var LP_Field = fieldDescriptor.ContainingType.FullName + ":" + fieldDescriptor.FieldNumber;
            return fieldDescriptor.ContainingType.File.Name == "employee.proto"
                ? modifiedProtoBufIx
                : modifiedProtoBufIx + "#" + LP_Field;
        }


        /// <summary>
        /// returns the concatinated field name containigtype + fileder number
        /// </summary>
        /// <param name="fieldDescriptor"></param>
        /// <returns></returns>
        private static string GetCorrectF(FieldDescriptor fieldDescriptor)
        {
            // Uses the file declaring the field, giving e.g. "Employee-ns.Person:3" in
            // employee.proto and "ns.Person:3" elsewhere.
            var containigType = fieldDescriptor.ContainingType.FullName + ":" + fieldDescriptor.FieldNumber;
            return fieldDescriptor.File.Name == "employee.proto" ? "Employee-" + containigType : containigType;
        }

        /// <summary>
        /// Applies only the first matching key. _dictionary must be non-null here; the walkers set
        /// it before any record is built.
        /// </summary>
        private static string GetCorrectFullName(string fieldDescriptorFullName)
        {
            var temp = fieldDescriptorFullName;

            foreach (KeyValuePair<string, string> dictionary in _dictionary)
            {
                if (temp.StartsWith(dictionary.Key))
                {
                    temp = dictionary.Value + temp;
                    break;
                }
            }

            return temp;
        }


        public static Dictionary<string, string> From<T>(T protoBufObj, string keyPrefix,
            Dictionary<string, string> alternativeKeys)
        {
            var resultDictionary = new Dictionary<string, string>();

            var allProperties = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf"));

            

            return resultDictionary;
        }

        /// <summary>
        /// Assigns each entry whose key starts with keyPrefix to the property of pm named by the
        /// rest of the key, then removes every key in listOfKeys from daltetecValue. Example:
        /// prefix "MasterData" and key "MasterData.FirstName#2" give the property name "FirstName".
        /// A key with no matching property is skipped and left in place.
        /// </summary>
        private static void SetValue<T>(Dictionary<string, string> daltetecValue, string keyPrefix,
            IEnumerable<PropertyInfo> allProperties, T pm, List<string> listOfKeys)
        {
            foreach (var pair in daltetecValue.Where(x => x.Key.StartsWith(keyPrefix)))
            {
                var key = pair.Key;

                if (!string.IsNullOrEmpty(keyPrefix))
                {
                    // Replace removes the prefix wherever it occurs in the key, not only at the
                    // start.
                    key = pair.Key.Replace(keyPrefix, "").Trim(new char[] { '.' });

                    if (!string.IsNullOrEmpty(key) && key.Contains("#"))
                    {
                        var idx = key.IndexOf("#", StringComparison.Ordinal);
                        // idx > 0 keeps a key that starts with "#" whole.
                        if (idx > 0)
                        {
                            key = key.Substring(0, idx);
                        }
                    }
                }

                var allPropss = new List<PropertyInfo>(allProperties);
                
                var propertyInfo = allPropss.FirstOrDefault(x => x.Name.Equals(key));

                if (propertyInfo != null)
                {
                    // Enum properties are parsed through HelperClass.ToEnum bound to the property
                    // type. All other types go through GetValue with the type's name, e.g.
                    // "System.Int32".
                    if (propertyInfo.PropertyType.BaseType.Name == "Enum")
                    {
                        propertyInfo.SetValue(pm, typeof(HelperClass)
                            .GetMethod("ToEnum").MakeGenericMethod(propertyInfo.PropertyType)
                            .Invoke(null, new string[] { pair.Value }));
                    }
                    else
                    {
                        propertyInfo.SetValue(pm,
                            GetValue(pair.Value, propertyInfo.PropertyType.ToString(), "" ));
                    }

                    // The original, unstripped key is recorded so callers can remove it from the
                    // full row.
                    listOfKeys.Add(pair.Key);
                }
            }

            // listOfKeys may also hold keys from earlier calls; removing keys that are absent has
            // no effect.
            listOfKeys.ForEach(x => daltetecValue.Remove(x));
        }

        /// <summary>
        /// Converts one string into propInfo's type on pm, and a null propInfo does nothing. Unlike
        /// the private overload, it checks BaseType for null first, so types without a base type go
        /// to GetValue.
        /// </summary>
        public static void SetValue<T>(string daltetecValue, PropertyInfo propInfo, T pm)
        {
           
            if (propInfo == null)
            {
                return;
            }
            
            if (propInfo.PropertyType.BaseType != null && propInfo.PropertyType.BaseType.Name.Equals("Enum"))
            {
                propInfo.SetValue(pm, typeof(HelperClass)
                    .GetMethod("ToEnum").MakeGenericMethod(propInfo.PropertyType)
                    .Invoke(null, new string[] { daltetecValue }));
            }
            else
            {
                propInfo.SetValue(pm, GetValue(daltetecValue, propInfo.PropertyType.ToString(), ""));
            }
        }

        /// <summary>
        /// Creates or overwrites fileName1 with two lines: the records' LP_Field values joined by
        /// ';', then the converted values in the same order. Two records with the same LP_Field
        /// make Add throw, which leaves the file empty because the writer was already opened.
        /// Returns the same key/value map.
        /// </summary>
        public static Dictionary<string, string> OutputDaltetecFieldValues(string fileName1,
            List<FieldDescriptorContext> allFields)
        {
            var resDic = new Dictionary<string, string>();

            using (StreamWriter sw1 = new StreamWriter(fileName1))
            
            {
                foreach (var field in allFields)
                {
                    resDic.Add(field.LP_Field,
                        GetDaltetecValue(field.Value, field.PropertyType));
                }

                // Keys and Values of one Dictionary enumerate in matching order, so each value
                // sits under its own header column.
                var header = string.Join(";", resDic.Keys.ToList());
                sw1.WriteLine(header);
                
                var valueHeader = string.Join(";", resDic.Values.ToList());
                sw1.WriteLine(valueHeader);
            }

            return resDic;
        }


        /// <summary>
        /// Behaves exactly like OutputDaltetecFieldValues.
        /// </summary>
        public static Dictionary<string, string> OutputDaltetecFieldValuesNew(string fileName1,
            List<FieldDescriptorContext> allFields)
        {
            var resDic = new Dictionary<string, string>();

            using (StreamWriter sw1 = new StreamWriter(fileName1))
            {
                foreach (var field in allFields)
                {
                    resDic.Add(field.LP_Field,
                        GetDaltetecValue(field.Value, field.PropertyType));
                }

                var header = string.Join(";", resDic.Keys.ToList());
                sw1.WriteLine(header);

                var valueHeader = string.Join(";", resDic.Values.ToList());
                sw1.WriteLine(valueHeader);
            }

            return resDic;
        }

        /// <summary>
        /// Reads a ';'-separated mapping table, skipping everything up to and including the line
        /// that starts with "Pfad Smart Payroll". Every later line needs at least 19 columns, or
        /// indexing throws; an empty line fails the same way. Rows whose OnPremise column,
        /// upper-cased, equals "DORRINEX" are left out.
        /// </summary>
        public static List<HybridLohnDALTETECLohnMapping> GetZuOrdnugnen(string name)
        {
            var hybridLohnDALTETECLohnMapping = new List<HybridLohnDALTETECLohnMapping>();
            using (StreamReader sw1 = new StreamReader(name))
            {
                var startsRead = false;
                while (!sw1.EndOfStream)
                {
                    var line = sw1.ReadLine();

                    if (line.StartsWith("Pfad Smart Payroll"))
                    {
                        startsRead = true;
                        continue;
                    }

                    if (startsRead)
                    {
                        var dataInRow = line.Split(';');
                        // Column 9 feeds both Protobuff_Name and, through GetProtoBufId,
                        // Modified_Protobuff_ID, so that id has the same form as the ids built by
                        // the create helpers.
                        var obj = new HybridLohnDALTETECLohnMapping()
                        {
                            PfadSmartPayroll = dataInRow[0],
                            Row = dataInRow[1],
                            Position = dataInRow[2],
                            KeyTable = dataInRow[3],
                            ExistKeyInPuZ = dataInRow[4],
                            Name = dataInRow[5],
                            Feldname = dataInRow[6],
                            Feldgruppe = dataInRow[7],
                            ID = dataInRow[8],
                            Protobuff_ID = dataInRow[10],
                            Protobuff_Name = dataInRow[9],
                            Modified_Protobuff_ID = GetProtoBufId(dataInRow[9], ""),
                            OnPremise = dataInRow[11],
                            Daltetec_FieldName = dataInRow[13],
                            Daltetec_Feldgruppe = dataInRow[14],
                            Daltetec_FeldID = dataInRow[15],
                            FieldBezeichnung = dataInRow[16],
                            Personalstamm_Maske = dataInRow[17],
                            Sonstige_Hinweise = dataInRow[18]
                        };

                        if (obj.OnPremise.ToUpper() != "DORRINEX")
                        {
                            hybridLohnDALTETECLohnMapping.Add(obj);
                        }
                    }
                }
            }

            return hybridLohnDALTETECLohnMapping;
        }
    }
}
