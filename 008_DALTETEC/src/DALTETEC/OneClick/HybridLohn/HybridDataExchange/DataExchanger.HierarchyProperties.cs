/*
 * Second stage of reading values out of an object by reflection. GetDirektProperty hands over the
 * fields whose keys it could not match to a top-level property, and this walk follows their dotted
 * paths into nested objects. Each key is first cut down to the path below the type named by T. It
 * is then followed one segment at a time, with a case-insensitive name lookup on the current
 * object's runtime type. Found leaves are converted by GetValue from the main DataExchanger part.
 * The outcome for each field is kept in two local lists and applied to the caller's list only
 * after the walk.
 */
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using static Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public partial class DataExchanger
    {

        /// <summary>
        /// Resolves dotted keys against nested properties of source and fills Value from the leaf.
        /// Found fields are returned and removed from mappedFields. Fields with an absent value
        /// along the path are removed and dropped. Fields naming an unknown property stay in
        /// mappedFields for the caller.
        /// </summary>
        public List<DaltetecKeyValueContextRueck> GetHeriachiyProperty<T>(List<DaltetecKeyValueContextRueck> mappedFields, T source)
        {
            var resolvedFields = new List<DaltetecKeyValueContextRueck>();
            var notFoundFeature = new List<DaltetecKeyValueContextRueck>();
            var typeName = typeof(T).Name;
            foreach (var feldMapper in mappedFields)
            {

                var tempPropName = feldMapper.Key;
                // StartsWith here is case-sensitive and uses the current culture, and Replace
                // strips every "TypeName." occurrence. With T named Employee,
                // "Employee.Address.Street" becomes "Address.Street".
                if (tempPropName.StartsWith(typeName))
                {
                    tempPropName = tempPropName.Replace(typeName + ".", "");
                }
                else
                {
                    // Keys that carry the type name deeper inside keep only the part after its
                    // first occurrence, so "MasterData.Employee.Address.Street" becomes
                    // "Address.Street". Keys in neither form are walked unchanged from source.
                    var typeNameSegment = "."+ typeName + ".";
                    if(tempPropName.Contains(typeNameSegment))
                    {
                        var segmentIndex = tempPropName.IndexOf(typeNameSegment, System.StringComparison.Ordinal);
                       if(segmentIndex >=0)
                        {
                            tempPropName = tempPropName.Substring(segmentIndex + typeNameSegment.Length);


                        }
                    }
                }

                // Each iteration consumes one segment, starting at source. Lookups use the runtime
                // type of current, so properties declared only on a derived instance are found
                // too.
                object current = source;
                do
                {
                    if (tempPropName.Contains("."))
                    {

                        var indexFirstPointer = tempPropName.IndexOf('.');
                        if (indexFirstPointer > 0)
                        {
                            var firstPartOf = tempPropName.Substring(0, indexFirstPointer);

                            var restOfPath = tempPropName.Substring(indexFirstPointer);
                            PropertyInfo propertyInfo = current.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(firstPartOf, System.StringComparison.CurrentCultureIgnoreCase));
                            if (propertyInfo == null)
                            {
                                GetLog4NetLogger(LogFileTypes.HybridLohn)
                                    .Warn("Der ersten Teil [" + firstPartOf + "] der zu konvertierenden Property "
                                          + tempPropName + " in dem Typ "
                                          + typeName + " ist nicht zu finden. Deswegen ist diese Konvertierung abgebrochen.");

                                break;
                            }

                            var propertyValue = propertyInfo.GetValue(current);
                            // A segment counts as absent when its value is null or equals a
                            // freshly constructed instance of the property type. An int segment
                            // holding 0, or an object whose Equals reports it equal to a new one,
                            // stops the walk. CreateInstance needs a public parameterless
                            // constructor (a string segment has none), and its exception is not
                            // caught here.
                            var freshInstance = System.Activator.CreateInstance(propertyInfo.PropertyType);
                            var isAbsent = propertyValue == null || propertyValue.Equals(freshInstance);
                            if (!isAbsent)
                            {
                                propertyValue = propertyInfo.GetValue(current);
                            }
                            else
                            {
                                notFoundFeature.Add(feldMapper);
                                break;
                            }

                            current = propertyValue;
                            tempPropName = restOfPath.TrimStart('.');

                        }
                    }
                    else
                    {
                        var endfeature = current.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(tempPropName, System.StringComparison.CurrentCultureIgnoreCase));
                        if (endfeature == null)
                        {
                            GetLog4NetLogger(LogFileTypes.HybridLohn).Warn("ZielField " + tempPropName + " nicht gefunden!");
                            tempPropName = string.Empty;
                            // continue jumps to the while test, which now fails, so the walk ends
                            // and the field stays in mappedFields.
                            continue;
                        }
                        var propertyValue = endfeature.GetValue(current);
                        // Only the leaf is tested for null, so unlike an intermediate segment, a
                        // default value such as 0 still counts as found. GetValue reads it from
                        // current, not from source.
                        if (propertyValue != null)
                        {
                            resolvedFields.Add(feldMapper);
                            feldMapper.Value = GetValue(current, endfeature);
                            tempPropName = string.Empty;

                        }
                        else
                        {
                            notFoundFeature.Add(feldMapper);
                            break;
                        }


                    }
                }
                while (!string.IsNullOrEmpty(tempPropName));
            }
            // Removal waits until the foreach over mappedFields has finished, because changing a
            // List while enumerating it throws InvalidOperationException.
            foreach (var mappedField in resolvedFields)
            {
                mappedFields.Remove(mappedField);
            }

            foreach (var mappedField in notFoundFeature)
            {
                mappedFields.Remove(mappedField);
            }
            return resolvedFields;
        }
    }
}
