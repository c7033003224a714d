/*
 * Turns flat CSV rows of dotted keys into protobuf MasterData objects, and turns protobuf messages
 * back into flat field records. GetConvertedData reads each row, fills a MasterData through To,
 * SetPropertyValue and SetValue, builds a MessageDescription from the organization keys, saves the
 * message to a per-company folder and returns one sync context per row. Each helper that consumes
 * a key removes it from the shared row dictionary, so the order of calls decides which reads still
 * find a value and which keys are left to be logged. In the other direction, GetFieldsByReflection
 * walks a populated message into FieldDescriptorContext entries whose ids come from GetProtoBufId,
 * GetLPField and GetCorrectF, and OutputDaltetecFieldValues writes them as a header line and a
 * value line. GetZuOrdnugnen reads the semicolon-separated mapping sheet that links those ids to
 * payroll fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Newtonsoft.Json;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Common.Foundation.Global.ConnectSDN;
using Newtonsoft.Json.Linq;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    /// <summary>
    /// Every member is static; the only state shared between calls is the lazily built _dictionary.
    /// </summary>
    public class BasicValuesConverter1 : BasisConverter
    {
        /// <summary>
        /// Maps a field full-name prefix to the path that GetCorrectFullName puts in front of it;
        /// it stays null until the first GetFieldsByReflection call builds it.
        /// </summary>
        private static Dictionary<string, string> _dictionary;
        /// <summary>
        /// Returns one context per CSV row across all *.csv files in the directory, and an empty
        /// list with no folders created when the directory does not exist. Each row is saved as its
        /// own employee-&lt;guid&gt;.protobuf file, so running again on the same input adds new
        /// files instead of replacing the old ones.
        /// </summary>
        public static List<HybridLohnDatenSyncContext> GetConvertedData(string directory)
        {
            List<HybridLohnDatenSyncContext> hybridLohnDatenSyncContext = new List<HybridLohnDatenSyncContext>();

            // Lets To look under the prefix BasicData when a property's type full name is
            // BasicValues and no key starts with BasicValues.
            var alternativeKeys = new Dictionary<string, string>()
            {
                {"BasicValues","BasicData" }
            };

            // Reading the Dictionary and Serialising the data 
            if (Directory.Exists(directory))
            {
                string[] allFilesInCurrentDirectory = Directory.GetFiles(directory, "*.csv");
                foreach (var fileName in allFilesInCurrentDirectory)
                {
                    // Each element is one row as a column-name to value map; the helpers below
                    // remove keys from it as they consume them.
                    var allValues = Contracts.Helper.FileHelper.ReadFileAsDictionaryList(fileName);
                    foreach (Dictionary<string, string> daltetecValue in allValues)
                    {
                        // The organization id and client number are read by indexer, which leaves
                        // them in the row so GetMessageDescription can still read them; a missing
                        // column leaves the empty default.
                        var orgID_Key = "organizationDescription.organizationId";
                        var oID_Value = "";
                        var ckey = "organizationDescription.clientNumber";
                        var cValue = "";

                        if (daltetecValue.ContainsKey(orgID_Key))
                        {
                            oID_Value = daltetecValue[orgID_Key];
                        }

                        if (daltetecValue.ContainsKey(ckey))
                        {
                            cValue = daltetecValue[ckey];
                        }

                        // To runs first and logs whatever it leaves unmapped, and at that point
                        // the row still holds the organizationDescription keys that
                        // GetMessageDescription consumes next.
                        var convertedCompanyData = To<MasterData>(daltetecValue, "MasterData", alternativeKeys);
                        var messageDescription = GetMessageDescription(daltetecValue);
                        // Rows with the same two ids share a folder, e.g. organization 4711 and
                        // client 12 give 4711_12; a row with neither gives a folder named _.
                        var tempCompanyDir = Path.Combine(directory, oID_Value + "_" + cValue);
                        if (!Directory.Exists(tempCompanyDir))
                        {
                            Directory.CreateDirectory(tempCompanyDir);
                        }
                        
                        // Relies on To having created ContractData; the saved file and the
                        // returned MasterData both carry no leaving date, whatever the row held.
                        convertedCompanyData.ContractData.LeavingDate = null;
                        Save(tempCompanyDir, convertedCompanyData);

                        // BetriebsNummer is read through Get, which also removes it from the row;
                        // it is empty when the column is absent.
                        hybridLohnDatenSyncContext.Add(new HybridLohnDatenSyncContext
                        {
                            BetriebsNummer = Get(daltetecValue, "organizationDescription.BetriebsNummer"),
                            LpExportFileName = fileName,
                            DirectoryToProtoFiles = tempCompanyDir,
                            MessageDescription = messageDescription,
                            MasterData = convertedCompanyData
                        });
                    }
                }
            }
            return hybridLohnDatenSyncContext;
        }

        /// <summary>
        /// File.Create would overwrite an existing file, but the new GUID in the name gives every
        /// save a new file.
        /// </summary>
        private static void Save(string tempCompanyDir, MasterData masterData)
        {
            using (var file = File.Create(Path.Combine(tempCompanyDir, $"employee-{Guid.NewGuid()}" + ".protobuf")))
            {
                masterData.WriteTo(file);
            }
        }

        /// <summary>
        /// Unlike the private overload, the first argument is the full file path, not a folder; an
        /// existing file at that path is overwritten.
        /// </summary>
        public static void Save(string tempCompanyDir, CompanyMasterData masterData)
        {
            using (var file = File.Create(tempCompanyDir))
            {
                masterData.WriteTo(file);
            }
        }

        /// <summary>
        /// Builds the message header for one row. Every value is read through Get, so each key used
        /// here is removed from the row and a second read of the same key would return empty.
        /// </summary>
        public static MessageDescription GetMessageDescription(Dictionary<string, string> daltetecValue)
        {
            MessageDescription messageDescription = new MessageDescription();
            messageDescription.organizationDescription = new OrganizationDescription
            {
                name = Get(daltetecValue, "organizationDescription.name"),
                organizationId = Get(daltetecValue, "organizationDescription.organizationId"),
                clientNumber = Get(daltetecValue, "organizationDescription.clientNumber"),
                contact = new Contact
                {
                    address = new Common.Foundation.Global.ConnectSDN.Address(),
                    name1 = Get(daltetecValue, "organizationDescription.contact.name1"),
                    name2 = Get(daltetecValue, "organizationDescription.contact.name2"),
                    tel = Get(daltetecValue, "organizationDescription.contact.tel"),
                    fax = Get(daltetecValue, "organizationDescription.contact.fax"),
                    email = Get(daltetecValue, "organizationDescription.contact.email"),
                    department = Get(daltetecValue, "organizationDescription.contact.department"),
                }
            };
            // Address is created empty above, so only state, street, city and zipCode get values
            // here; its other members keep their defaults.
            messageDescription.organizationDescription.contact.address.state = Get(daltetecValue, "organizationDescription.contact.address.state");
            #region PPV Address Improvement

            // Address-Art picks the street line: 0, 3 and 4 take the Straße column, 1 builds a
            // line such as Postfach 1234 from the Postfach column, and 2 clears it. Any other
            // value, including a missing column, leaves street at its default and consumes neither
            // column.
            string addressType = Get(daltetecValue, "Address-Art");
            switch (addressType)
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
            }
            messageDescription.organizationDescription.contact.address.city = Get(daltetecValue, "organizationDescription.contact.address.city");

            string countryAbbreviation = Get(daltetecValue, "organizationDescription.contact.address.country");
            // An empty country or D takes the German zip column; any other country takes the
            // foreign zip column and leaves Deutsche PLZ in the row.
            if (string.IsNullOrEmpty(countryAbbreviation) || countryAbbreviation == "D")
            {
                messageDescription.organizationDescription.contact.address.zipCode = Get(daltetecValue, "Deutsche PLZ");
                // The result is discarded; the call only removes the foreign zip column from the
                // row so it is consumed in both branches.
                Get(daltetecValue, "Auslands PLZ");
            }
            else
            {
                messageDescription.organizationDescription.contact.address.zipCode = Get(daltetecValue, "Auslands PLZ");
            }
            // Read and discarded, so this key is removed from the row whatever the country.
            Get(daltetecValue, "organizationDescription.contact.address.zipCode");
            #endregion
            // Falls back to the contact names, e.g. Muster and GmbH give Muster GmbH; with both
            // empty the name becomes a single space.
            if (string.IsNullOrEmpty(messageDescription.organizationDescription.name))
            {
                messageDescription.organizationDescription.name = messageDescription.organizationDescription.contact.name1 + " " + messageDescription.organizationDescription.contact.name2;
            }
            return messageDescription;
        }

        /// <summary>
        /// Consuming read: returns the value and removes the key, or returns string.Empty when the
        /// key is absent, so callers cannot tell a missing column from an empty cell.
        /// </summary>
        private static string Get(Dictionary<string, string> dc, string key)
        {
            if (dc.ContainsKey(key))
            {
                var returnValue = dc[key];
                dc.Remove(key);
                return returnValue;
            }
            return string.Empty;
        }

        /// <summary>
        /// Fills a new T from flat dotted keys. A direct match of Prefix.PropertyName sets a simple
        /// value. Otherwise, keys that start with the property type's full name, or its alternative
        /// prefix, build a nested object. Every consumed key is removed from daltetecValue, so
        /// whatever is left is what gets logged as unmapped.
        /// </summary>
        public static T To<T>(Dictionary<string, string> daltetecValue, string keyPrefix, Dictionary<string, string> alternativeKeys)
        {
            T pm = GetObject<T>();
            // Properties whose types come from the Google.Protobuf namespace are excluded, so only
            // data properties are matched against keys.
            var allProperties = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf"));

            foreach (var propertyInfo in allProperties)
            {
                List<string> listOfKeys = new List<string>();
                Dictionary<string, string> tempKeyValuePairs = new Dictionary<string, string>();
                // A direct match is a key equal to the property name, or to keyPrefix.PropertyName
                // when a prefix is given; e.g. with prefix MasterData the key MasterData.X sets
                // property X. The two checks exclude each other, so exactly one runs.
                if (string.IsNullOrEmpty(keyPrefix))
                {
                    tempKeyValuePairs = daltetecValue.Where(x => x.Key.Equals(propertyInfo.Name)).ToDictionary(x => x.Key, x => x.Value);
                }
                if (!string.IsNullOrEmpty(keyPrefix))
                {
                    tempKeyValuePairs = daltetecValue.Where(x => x.Key.Equals(keyPrefix + "." + propertyInfo.Name)).ToDictionary(x => x.Key, x => x.Value);
                }
                // Without a direct match the property is treated as a nested object whose keys
                // start with its type's full name plus a dot; the alternative prefix is tried only
                // when that finds nothing.
                if (tempKeyValuePairs.Count == 0)
                {
                    var tempkeyPrefix = propertyInfo.PropertyType.FullName;
                    tempKeyValuePairs = daltetecValue.Where(x => x.Key.StartsWith(tempkeyPrefix + ".")).ToDictionary(x => x.Key, x => x.Value);
                    if (tempKeyValuePairs.Count == 0 && alternativeKeys.ContainsKey(propertyInfo.PropertyType.FullName))
                    {
                        tempkeyPrefix = alternativeKeys[propertyInfo.PropertyType.FullName];
                        tempKeyValuePairs = daltetecValue.Where(x => x.Key.StartsWith(tempkeyPrefix + ".")).ToDictionary(x => x.Key, x => x.Value);
                    }
                    // propertyInfo comes from the loop and is not null, so SetPropertyValue runs
                    // and assigns a new instance even when tempKeyValuePairs is empty.
                    if (propertyInfo != null)
                    {
                        SetPropertyValue(propertyInfo, tempKeyValuePairs, daltetecValue, tempkeyPrefix, listOfKeys, pm);

                        // Every key under the nested prefix is marked consumed, including keys no
                        // property matched, so those keys leave the row and do not reach the
                        // unmapped log.
                        listOfKeys.AddRange(tempKeyValuePairs.Keys);
                    }
                    // Removing right away means later properties in this loop no longer see these
                    // keys.
                    listOfKeys.ForEach(x => daltetecValue.Remove(x));
                }
                else
                {
                    SetValue(tempKeyValuePairs, keyPrefix, allProperties, pm, listOfKeys);
                    listOfKeys.ForEach(x => daltetecValue.Remove(x));
                }
            }
            // Logs the whole remaining row at error level; when every key was consumed an empty
            // dictionary is logged.
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.ErrorLogs).Error(daltetecValue);

            return pm;
        }

        /// <summary>
        /// Creates the nested object with Activator.CreateInstance, so the property type needs a
        /// public parameterless constructor. Child properties are looked up by their own type's
        /// full name across the whole row, not only under the parent's prefix, and are filled
        /// before this object's simple values. Consumed keys go into the shared listOfKeys, and the
        /// caller removes them from the row.
        /// </summary>
        private static void SetPropertyValue<T>(PropertyInfo propertyInfo, Dictionary<string, string> tempKeyValuePairs, Dictionary<string, string> daltetecValue, string tempkeyPrefix, List<string> listOfKeys, T pm)
        {
            object instanceOfPropertyPropertyType = Activator.CreateInstance(propertyInfo.PropertyType);
            var allSiblings = propertyInfo.PropertyType.GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf"));
            foreach (var childProperty in allSiblings)
            {
                var childPropertiesKey = childProperty.PropertyType.FullName;
                var childPropertiesKeyValuePairs = daltetecValue.Where(x => x.Key.StartsWith(childPropertiesKey + ".")).ToDictionary(x => x.Key, x => x.Value);

                if (childPropertiesKeyValuePairs.Count > 0)
                {
                    SetPropertyValue(childProperty, childPropertiesKeyValuePairs, daltetecValue, childPropertiesKey, listOfKeys, instanceOfPropertyPropertyType);
                }
            }
            // Fills this level's simple properties from the keys found for its prefix, then
            // attaches the finished object to its parent.
            SetValue(tempKeyValuePairs, tempkeyPrefix, allSiblings, instanceOfPropertyPropertyType, listOfKeys);
            propertyInfo.SetValue(pm, instanceOfPropertyPropertyType);
        }
        /// <summary>
        /// Flattens T's property tree into FieldContext entries, one per property, each parent
        /// before its children. PropertyPath joins names with dots and trims outer dots, e.g. a
        /// top-level Tax gives Tax and its member Rate gives Tax.Rate. Recursion goes only into
        /// class types from an assembly whose name contains DALTETEC.OneClick.DataAccess, which
        /// stops at strings and other framework types, and it calls GetDeepPropertyValue on
        /// BasicValuesConverter through reflection, not on this class.
        /// </summary>
        public static List<FieldContext> GetDeepPropertyValue<T>(object obj, string parentPropName = "", string reflectedType = "")
        {
            var allProperties = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf")).ToList();            
            List<FieldContext> fieldContext = new List<FieldContext>();
            foreach (var propertyInfo in allProperties)
            {
                FieldContext context = new FieldContext()
                {
                    Name = propertyInfo.Name,
                    PropertyType = propertyInfo.PropertyType.FullName,
                    FullName = "",
                    PropertyPath = (parentPropName + "." + propertyInfo.Name).Trim(new char[] { '.' }),
                    ReflectedType = (reflectedType + "." + propertyInfo.ReflectedType.FullName).Trim(new char[] { '.' })
                };

                fieldContext.Add(context);
                if (propertyInfo.PropertyType.IsClass && propertyInfo.PropertyType.Assembly.FullName.Contains("DALTETEC.OneClick.DataAccess") && !propertyInfo.PropertyType.FullName.Equals("UUID"))
                {
                    var method = typeof(BasicValuesConverter).GetMethod("GetDeepPropertyValue").MakeGenericMethod(propertyInfo.PropertyType);

                    var list = method.Invoke(null, new object[] { null, context.PropertyPath, context.ReflectedType });

                    fieldContext.AddRange((List<FieldContext>)list);
                }
            }
            return fieldContext;
        }

        /// <summary>
        /// Builds the same per-property FieldContext entries as GetDeepPropertyValue for T's own
        /// properties, without taking an object argument.
        /// </summary>
        public static List<FieldContext> GetDeepProperties<T>(string parentPropName = "", string reflectedType = "")
        {
            var allProperties = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf")).ToList();
            List<FieldContext> fieldContext = new List<FieldContext>();
            foreach (var propertyInfo in allProperties)
            {
                FieldContext context = new FieldContext()
                {
                    Name = propertyInfo.Name,
                    PropertyType = propertyInfo.PropertyType.FullName,
                    FullName = "",
                    PropertyPath = (parentPropName + "." + propertyInfo.Name).Trim(new char[] { '.' }),
                    ReflectedType = (reflectedType + "." + propertyInfo.ReflectedType.FullName).Trim(new char[] {'.'})
                };

                fieldContext.Add(context);
                if (propertyInfo.PropertyType.IsClass && propertyInfo.PropertyType.Assembly.FullName.Contains("DALTETEC.OneClick.DataAccess") && !propertyInfo.PropertyType.FullName.Equals("UUID"))
                {
                    var method = typeof(BasicValuesConverter).GetMethod("GetDeepPropertyValue").MakeGenericMethod(propertyInfo.PropertyType);
                    
                    var list = method.Invoke(null, new object[] { context.PropertyPath, context.ReflectedType });

                    fieldContext.AddRange((List<FieldContext>)list);
                }
            }
            return fieldContext;
        }

        /// <summary>
        /// Appends one FieldDescriptorContext per field of message, in field-number order, to
        /// allFields, which the caller owns and which grows across recursive calls. A set message
        /// field is descended into with parentType and parentproperty both set to the field's
        /// property name, so nested entries get a dotted PropertyName. Unset fields and fields
        /// without presence are still listed with their current value.
        /// </summary>
        public static void GetFieldsByReflection(IMessage message, List<FieldDescriptorContext> allFields, string parentType = "Employee", string parentproperty = "")
        {
            // Built on first use; create reads it through GetCorrectFullName, which is reached
            // only from this method.
            if (_dictionary == null)
            {
                _dictionary = new Dictionary<string, string>()
                {
                    { "MasterData", "Employee."  },
                    { "BasicValues", "Employee."  },
                    { "ContractValues", "Employee.MasterData."  },
                    { "OccupationKey", "Employee.MasterData.ContractData."  },
                    { "TaxValues", "Employee.MasterData."  },
                    { "SocialInsuranceValues", "Employee.MasterData."  },
                    { "PensionValues", "Employee.MasterData."  },
                    { "AccidentInsurance", "Employee.MasterData.."  },
                    { "WorkingTime", "Employee.MasterData."  },
                    { "PermitDetails", "Employee.MasterData."  },
                };
            }
            foreach (FieldDescriptor fieldDescriptor in message.Descriptor.Fields.InFieldNumberOrder())
            {
                // An exception on one field is swallowed so the rest are still listed; that field
                // gets no entry unless the failure came after its Add.
                try
                {
                    // Only set fields with explicit presence take this branch; message values cast
                    // to IMessage, any other value gives null.
                    if (fieldDescriptor.HasPresence && fieldDescriptor.Accessor.HasValue(message))
                    {
                        var fMessage = fieldDescriptor.Accessor.GetValue(message) as IMessage;

                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.InfoLogs).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}");

                        // A set message from custom_types.proto, other than a type whose full name
                        // is exactly Address, becomes one entry of its own; its children go into
                        // nestedFields, which is not added to allFields, and clearing fMessage
                        // skips the walk below.
                        if (fMessage != null && fieldDescriptor.FieldType == FieldType.Message && fieldDescriptor.MessageType.File.Name == "custom_types.proto" && GetType(fieldDescriptor)!="Address")
                        {
                            var nestedFields = new List<FieldDescriptorContext>();
                            GetFieldsByReflection(fMessage, nestedFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName);
                            allFields.Add(create(fieldDescriptor, parentType, parentproperty, message));
                            fMessage = null;
                        }
                        
                        else
                        {
                            allFields.Add(create(fieldDescriptor, parentType, parentproperty, message));
                        }


                        // Other set messages are listed and then walked, except UUID messages,
                        // which stay a single entry.
                        if (fMessage != null)
                        {
                            // UUID
                            if (!(fieldDescriptor.FieldType == FieldType.Message && fieldDescriptor.MessageType.Name == "UUID"))
                            {
                                GetFieldsByReflection(fMessage, allFields, fieldDescriptor.PropertyName, fieldDescriptor.PropertyName);
                            }
                        }

                        // Skips the add below, which would list the field a second time.
                        continue;
                    }


                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.InfoLogs).Info($"{fieldDescriptor.PropertyName}/{fieldDescriptor.Name}/{fieldDescriptor.JsonName}/{fieldDescriptor.Index}/{fieldDescriptor.FieldNumber}/{fieldDescriptor.FullName}");
                    allFields.Add(create(fieldDescriptor, parentType, parentproperty, message));
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Any exception inside returns an empty FieldDescriptorContext, which the caller still
        /// adds. At top level PropertyName and PropertyPath are the descriptor's full name; nested,
        /// they are parentproperty, a dot and that full name. The id base modifiedFullName is the
        /// full name at top level and ContainingType.FullName plus the property name when nested,
        /// and GetProtoBufId turns it into Modified_Protobuff_ID and the base of LP_Field.
        /// </summary>
        private static FieldDescriptorContext create(FieldDescriptor fieldDescriptor, string parentType, string parentproperty, IMessage message)
        {
            try
            {
                var propertyFullName = string.IsNullOrEmpty(parentproperty) ? fieldDescriptor.FullName : parentproperty + "." + fieldDescriptor.FullName;
                var modifiedFullName = string.IsNullOrEmpty(parentproperty) ? fieldDescriptor.FullName : fieldDescriptor.ContainingType.FullName + "." + fieldDescriptor.PropertyName;


                return new FieldDescriptorContext()
                {
                    ContainingType = fieldDescriptor.ContainingType.FullName,
                    ReflectedType = fieldDescriptor.ContainingType.FullName,
                    PropertyType = GetType(fieldDescriptor),
                    FieldNumber = fieldDescriptor.FieldNumber,
                    FullName = GetCorrectFullName(fieldDescriptor.FullName),
                    ParentType = parentType,
                    UniqueProtoBufId = GetCorrectF(fieldDescriptor),
                    Name = fieldDescriptor.Name,
                    Index = fieldDescriptor.Index,
                    JsonName = fieldDescriptor.JsonName,
                    PropertyName = propertyFullName,
                    PropertyPath = propertyFullName,
                    Modified_Protobuff_ID = GetProtoBufId(modifiedFullName, ""),
                    LP_Field = GetLPField(fieldDescriptor, GetProtoBufId(modifiedFullName, "")),
                    LP_Field_Type = modifiedFullName + "#" + GetType(fieldDescriptor),
                    IsMessageType = (fieldDescriptor.FieldType == FieldType.Message),
                    Value = fieldDescriptor.Accessor.GetValue(message),
                    FieldDescriptor = fieldDescriptor,
                };
            }
            catch (Exception)
            {
                return new FieldDescriptorContext();
            }
        }

        /// <summary>
        /// Converts a dotted snake_case name to dotted PascalCase: each segment gets its first
        /// letter and every letter after an underscore upper-cased, then its underscores dropped;
        /// e.g. pkg.master_data.tax_values becomes Pkg.MasterData.TaxValues. remove, when given, is
        /// deleted everywhere in field first; a null or empty field returns empty.
        /// </summary>
        public static string GetProtoBufId(string field, string remove)
        {
            if(string.IsNullOrEmpty(field))
            {
                return string.Empty;
            }
            var splittedValues = ( string.IsNullOrEmpty(remove) ? field.Trim().TrimEnd(new char[] { '.' }) : field.Replace(remove, "").Trim().TrimEnd(new char[] { '.' })) .Split('.');
            var returnValue = "";
            foreach (var item in splittedValues)
            {
                var tempValue = item.ToCharArray();
                if (tempValue.Length > 0)
                {
                    tempValue[0] = tempValue[0].ToString().ToUpper().ToCharArray()[0];
                }
                for (int j = 0; j < tempValue.Length; j++)
                {
                    if (tempValue[j] == '_')
                    {
                        // A trailing underscore has no next character, so the bounds check leaves
                        // it for the Replace below to drop.
                        var tempValueIndex = j + 1;
                        if(tempValueIndex < tempValue.Length)
                        {
                            tempValue[tempValueIndex] = tempValue[tempValueIndex].ToString().ToUpper().ToCharArray()[0];
                        }
                    }
                }
                // Each segment is followed by a dot; the final Trim removes the last one and a
                // leading dot from an empty first segment.
                returnValue += new string(tempValue).Replace("_", "")+".";
            }
            return returnValue.Trim(new char[] { '.' });
        }

        /// <summary>
        /// Message and enum fields report their proto full name; scalar fields report the FieldType
        /// name, e.g. String or Int32.
        /// </summary>
        private static string GetType(FieldDescriptor fieldDescriptor)
        {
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
        /// Fields of a message declared in employee.proto use the PascalCase id alone; any other
        /// field gets # plus its containing type and field number appended, e.g.
        /// Pkg.Tax.Rate#pkg.Tax:3.
        /// </summary>
        private static string GetLPField(FieldDescriptor fieldDescriptor, string modifiedProtoBufIx)
        {
            string modifiedFullName = $"{fieldDescriptor.ContainingType.FullName}:{fieldDescriptor.FieldNumber}";


            if (fieldDescriptor.ContainingType.File.Name == "employee.proto")
            {
                return $"{modifiedProtoBufIx}";
            }
            return $"{modifiedProtoBufIx}#{modifiedFullName}";
        }
        /// <summary>
        /// Gives containing type full name and field number, e.g. pkg.Tax:3, with an Employee-
        /// prefix for fields from employee.proto.
        /// </summary>
        private static string GetCorrectF(FieldDescriptor fieldDescriptor)
        {
            string modifiedFullName = $"{fieldDescriptor.ContainingType.FullName}:{fieldDescriptor.FieldNumber}";


            if (fieldDescriptor.File.Name == "employee.proto")
            {
                return $"Employee-{modifiedFullName}";
            }
            return $"{modifiedFullName}";
        }
        
        /// <summary>
        /// Prefixes the path of the first _dictionary entry whose key starts the full name, e.g.
        /// TaxValues.rate becomes Employee.MasterData.TaxValues.rate; names matching no key come
        /// back unchanged. The match is a plain StartsWith, so MasterDataX also matches MasterData.
        /// </summary>
        private static string GetCorrectFullName(string fieldDescriptorFullName)
        {
            string modifiedFullName = fieldDescriptorFullName;
            foreach (KeyValuePair<string, string> kvp in _dictionary)
            {
                if (modifiedFullName.StartsWith(kvp.Key))
                {
                    modifiedFullName = kvp.Value + modifiedFullName;
                    break;
                }
            }
            return modifiedFullName;
        }

        public static Dictionary<string, string> From<T>(T protoBufObj, string keyPrefix, Dictionary<string, string> alternativeKeys)
        {
            Dictionary<string, string> returnValue = new Dictionary<string, string>();
            var allProperties = typeof(T).GetProperties().Where(x => !x.PropertyType.FullName.StartsWith("Google.Protobuf"));

            return returnValue;
        }

        /// <summary>
        /// Sets each property whose name equals a key once keyPrefix is removed. Replace deletes
        /// every occurrence of the prefix and surrounding dots are trimmed, then any # suffix is
        /// cut, e.g. BasicData.Name#2 with prefix BasicData matches Name. With an empty prefix
        /// every key is compared as it stands. Matched original keys are appended to listOfKeys;
        /// unmatched ones stay.
        /// </summary>
        private static void SetValue<T>(Dictionary<string, string> daltetecValue, string keyPrefix, IEnumerable<PropertyInfo> allProperties, T pm, List<string> listOfKeys)
        {
            foreach (var item in daltetecValue.Where(x => x.Key.StartsWith(keyPrefix)))
            {
                var key = item.Key;
                if (!string.IsNullOrEmpty(keyPrefix))
                {
                    key = item.Key.Replace(keyPrefix, "").Trim(new char[] { '.' });
                    if (!string.IsNullOrEmpty(key) && key.Contains("#"))
                    {
                        int index = key.IndexOf("#", StringComparison.Ordinal);
                        // A # at position 0 is kept, so such a key matches no property.
                        if (index > 0)
                            key = key.Substring(0, index);
                    }
                }
                var property = allProperties.ToList().FirstOrDefault(x => x.Name.Equals(key));
                if (property != null)
                {
                    // Enum properties go through HelperClass.ToEnum made generic for the property
                    // type; every other type goes through GetValue with the type name.
                    if (property.PropertyType.BaseType.Name == "Enum")
                    {
                        var method = typeof(HelperClass).GetMethod(nameof(HelperClass.ToEnum)).MakeGenericMethod(property.PropertyType);
                        var enumValue = method.Invoke(null, new string[] { item.Value });
                        property.SetValue(pm, enumValue);
                    }
                    else
                    {
                        property.SetValue(pm, GetValue(item.Value, property.PropertyType.ToString()));
                    }
                    listOfKeys.Add(item.Key);
                }
            }

            // Removal waits until the loop ends, since removing while the Where query enumerates
            // the dictionary would break the enumeration. In To and SetPropertyValue the
            // dictionary passed in is a filtered copy, so the row itself is cleaned by the caller.
            listOfKeys.ForEach(x => daltetecValue.Remove(x));
        }

        /// <summary>
        /// Writes a two-line file: the LP_Field ids joined by semicolons, then their values in the
        /// same order, which holds because both lines come from one dictionary's Keys and Values.
        /// The file is created or overwritten, and Add throws when two entries share an LP_Field.
        /// </summary>
        public static Dictionary<string, string> OutputDaltetecFieldValues(string fileName, List<FieldDescriptorContext> allFields)
        {
            Dictionary<string, string> daltetecFieldValues = new Dictionary<string, string>();
            using (var writer = new StreamWriter(fileName))
            {
                foreach (var item in allFields)
                    daltetecFieldValues.Add(item.LP_Field, GetDaltetecValue(item.Value, item.PropertyType));

                var head = string.Join(";", daltetecFieldValues.Keys.ToList());
                writer.WriteLine(head);


                var line = string.Join(";", daltetecFieldValues.Values.ToList());
                writer.WriteLine(line);
            }

            return daltetecFieldValues;
        }
        /// <summary>
        /// Reads the mapping sheet. Lines are skipped up to and including the header that starts
        /// with "Pfad Smart Payroll". Each later line needs at least 19 ";"-separated fields, or
        /// indexing throws. Rows marked DORRINEX in OnPremise, in any case, are dropped.
        /// </summary>
        public static List<HybridLohnDALTETECLohnMapping> GetZuOrdnugnen(string name)
        {
            var zuOrdnungen = new List<HybridLohnDALTETECLohnMapping>();
            using (var reader = new StreamReader(name))
            {
                bool startWriting = false;
                while (!reader.EndOfStream)
                {
                    var nextLine = reader.ReadLine();
                    // The check runs on every line, so a repeated header later in the file is
                    // skipped rather than read as data.
                    if (nextLine.StartsWith("Pfad Smart Payroll"))
                    {
                        startWriting = true;
                        continue;
                    }
                    if (startWriting == true)
                    {
                        // Column 12 is not read, columns 9 and 10 go to Protobuff_Name and
                        // Protobuff_ID in that order, and the PascalCase id is derived from column
                        // 9 through BasicValuesConverter.GetProtoBufId.
                        var allFields = nextLine.Split(';');

                        var hl = new HybridLohnDALTETECLohnMapping
                        {
                            PfadSmartPayroll = allFields[0],
                            Row = allFields[1],
                            Position = allFields[2],
                            KeyTable = allFields[3],
                            ExistKeyInPuZ = allFields[4],
                            Name = allFields[5],
                            Feldname = allFields[6],
                            Feldgruppe = allFields[7],
                            ID = allFields[8],
                            Protobuff_ID = allFields[10],
                            Protobuff_Name = allFields[9],
                            Modified_Protobuff_ID = BasicValuesConverter.GetProtoBufId(allFields[9], ""),
                            OnPremise = allFields[11],
                            Daltetec_FieldName = allFields[13],
                            Daltetec_Feldgruppe = allFields[14],
                            Daltetec_FeldID = allFields[15],
                            FieldBezeichnung = allFields[16],
                            Personalstamm_Maske = allFields[17],
                            Sonstige_Hinweise = allFields[18]
                        };
                        if (hl.OnPremise.ToUpper() == "DORRINEX")
                        {
                            continue;
                        }
                        zuOrdnungen.Add(hl);
                    }
                }
            }
            return zuOrdnungen;
        }
    }
}
