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
        /// Resolves dotted keys against nested properties of temp and fills Value from the leaf.
        /// Found fields are returned and removed from mappedFields. Fields with an absent value
        /// along the path are removed and dropped. Fields naming an unknown property stay in
        /// mappedFields for the caller.
        /// </summary>
        public List<DaltetecKeyValueContextRueck> GetHeriachiyProperty<T>(List<DaltetecKeyValueContextRueck> mappedFields, T temp)
        {
            var convertedDateFields = new List<DaltetecKeyValueContextRueck>();
            var notFoundFeature = new List<DaltetecKeyValueContextRueck>();
            var typeName = typeof(T).Name;
            foreach (var feldMapper in mappedFields)
            {

                var tempPropName = feldMapper.Key;
                // The type name is cut either from the start or after a ".TypeName." segment: with
                // T named Foo, "Bar.Foo.A.B" becomes "A.B".
                if (tempPropName.StartsWith(typeName))
                {
                    tempPropName = tempPropName.Replace(typeName + ".", "");
                }
                else
                {
                    var ddd = "."+ typeName + ".";
                    if(tempPropName.Contains(ddd))
                    {
                        var cccc = tempPropName.IndexOf(ddd, System.StringComparison.Ordinal);
                       if(cccc >=0)
                        {
                            tempPropName = tempPropName.Substring(cccc + ddd.Length);


                        }
                    }
                }

                object tempTemp = temp;
                do
                {
                    if (tempPropName.Contains("."))
                    {

                        var indexFirstPointer = tempPropName.IndexOf('.');
                        if (indexFirstPointer > 0)
                        {
                            var firstPartOf = tempPropName.Substring(0, indexFirstPointer);

                            var restOfList1 = tempPropName.Substring(indexFirstPointer);
                            PropertyInfo propertyInfo12 = tempTemp.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(firstPartOf, System.StringComparison.CurrentCultureIgnoreCase));
                            if (propertyInfo12 == null)
                            {
                                GetLog4NetLogger(LogFileTypes.HybridLohn)
                                    .Warn("Der ersten Teil [" + firstPartOf + "] der zu konvertierenden Property "
                                          + tempPropName + " in dem Typ "
                                          + typeName + " ist nicht zu finden. Deswegen ist diese Konvertierung abgebrochen.");

                                break;
                            }

                            var hubba = propertyInfo12.GetValue(tempTemp);
                            // An intermediate value counts as absent when it is null or equal to a
                            // fresh instance of its type. This needs a public parameterless
                            // constructor or a value type; for a value type the default value
                            // counts as absent.
                            var hubba1 = System.Activator.CreateInstance(propertyInfo12.PropertyType);
                            var hubba2 = hubba == null || hubba.Equals(hubba1);
                            if (!hubba2)
                            {
                                hubba = propertyInfo12.GetValue(tempTemp);
                            }
                            else
                            {
                                notFoundFeature.Add(feldMapper);
                                break;
                            }

                            tempTemp = hubba;
                            tempPropName = restOfList1.TrimStart('.');

                        }
                    }
                    else
                    {
                        var endfeature = tempTemp.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(tempPropName, System.StringComparison.CurrentCultureIgnoreCase));
                        if (endfeature == null)
                        {
                            // The field is neither found nor dropped, so it stays in mappedFields.
                            GetLog4NetLogger(LogFileTypes.HybridLohn).Warn("ZielField " + tempPropName + " nicht gefunden!");
                            tempPropName = string.Empty;
                            continue;
                        }
                        var hubba = endfeature.GetValue(tempTemp);
                        if (hubba != null)
                        {
                            convertedDateFields.Add(feldMapper);
                            feldMapper.Value = GetValue(tempTemp, endfeature);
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
            // Removal waits until after the loop because a List cannot be changed while it is
            // being enumerated.
            foreach (var mappedField in convertedDateFields)
            {
                mappedFields.Remove(mappedField);
            }

            foreach (var mappedField in notFoundFeature)
            {
                mappedFields.Remove(mappedField);
            }
            return convertedDateFields;
        }
    }
}
