using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using System.Linq;
using System.Reflection;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public partial class DataExchanger
    {
        /// <summary>
        /// Resolves each key against a top-level property of source, ignoring case, and fills its
        /// Value from that property. Resolved fields are removed from the caller's list. The rest
        /// go to GetHeriachiyProperty, and whatever that cannot resolve stays in mappedFields for
        /// the caller.
        /// </summary>
        public List<DaltetecKeyValueContextRueck> GetDirektProperty<T>(List<DaltetecKeyValueContextRueck> mappedFields, T source)
        {
            List<DaltetecKeyValueContextRueck>  resolvedFields = new List<DaltetecKeyValueContextRueck> ();
            List<DaltetecKeyValueContextRueck> notFoundFeature = new List<DaltetecKeyValueContextRueck>();
            foreach (var dataField in mappedFields)
            {
                var tempPropName = dataField.Key;
                var typeName = typeof(T).Name;
                // With T named Foo, "Foo.Street" becomes "Street". Keys that still hold a dot
                // match no top-level property and fall through to the hierarchy pass.
                tempPropName = tempPropName.Replace(typeName + ".", "");
                var propertyInfo = typeof(T).GetProperties().FirstOrDefault(x => x.Name.Equals(tempPropName, System.StringComparison.CurrentCultureIgnoreCase));
                if (propertyInfo != null)
                {
                    var feldValue = propertyInfo.GetValue(source);
                    var isDataFeldExist = feldValue != null;
                    if (isDataFeldExist)
                    {
                        dataField.Value = GetValue(source, propertyInfo);
                        resolvedFields.Add(dataField);
                    }
                    else
                    {
                        notFoundFeature.Add(dataField);
                        break;
                    }
                }
            }

            // Removal waits until after the loop because a List cannot be changed while it is
            // being enumerated.
            foreach (var feld in resolvedFields)
            {
                mappedFields.Remove(feld);
            }
            foreach (var feld in notFoundFeature)
            {
                mappedFields.Remove(feld);
            }
            
            resolvedFields.AddRange(GetHeriachiyProperty(mappedFields, source));
            return resolvedFields;
        }

        

    }
}
