/*
 * Turns a marketplace response into a configured app definition. On first use, a lazily built
 * table maps each class-level MarketPlaceMetadata name to a concrete MarketplaceAppDefinition
 * subclass found by reflection. Callers resolve a type with GetAppType and pass it to
 * CreateAppDefinition, which instantiates it, parses the task and copies configuration items onto
 * the properties tagged with MarketPlaceMetadata, validating the app switch keys along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DALTETEC.OneClick.Contracts.Helper;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    public class MarketPlaceAppFactory
    {
        /// <summary>
        /// Built once per factory instance; Lazy's default mode lets concurrent first callers share
        /// a single build.
        /// </summary>
        private readonly Lazy<Dictionary<string, Type>> _appNames;

        public MarketPlaceAppFactory()
        {
            _appNames = new Lazy<Dictionary<string, Type>>(CreateAppNames);
        }

        #region Load Types

        /// <summary>
        /// Scans only the assembly that declares MarketplaceAppDefinition, so subclasses elsewhere
        /// are not found. When two types carry the same name, the first one GetTypes yields is kept
        /// and the other is dropped without error.
        /// </summary>
        private Dictionary<string, Type> CreateAppNames()
        {
            var ret = new Dictionary<string, Type>();

            var marketplaceAssembly = System.Reflection.Assembly.GetAssembly(typeof(MarketplaceAppDefinition));

            var appDefinitions =
                 from t in marketplaceAssembly.GetTypes()
                 where
                     t.IsClass &&
                     !t.IsAbstract &&
                     t.IsSubclassOf(typeof(MarketplaceAppDefinition)) &&
                     t.IsDefined(typeof(MarketPlaceMetadataAttribute))
                 select t;

            if (appDefinitions != null)
            {
                foreach (var def in appDefinitions)
                {
                    var attr = def.GetCustomAttribute<MarketPlaceMetadataAttribute>();
                    if (!ret.ContainsKey(attr.PropertyName))
                    {
                        ret.Add(attr.PropertyName, def);
                    }
                }
            }

            return ret;
        }

        #endregion

        #region Properties

        private Dictionary<string, Type> AppNames { get { return _appNames.Value; } }

        #endregion

        /// <summary>
        /// Returns null when appType is null, so a failed GetAppType result passes straight
        /// through; appType needs a public parameterless constructor for Activator.
        /// </summary>
        public MarketplaceAppDefinition CreateAppDefinition(MarketPlaceResponseResource resource, Type appType)
        {
            if (appType == null)
            {
                return null;
            }
            var def = (MarketplaceAppDefinition)Activator.CreateInstance(appType);

            // Enum.Parse is case-sensitive and throws for a missing or unknown task name, before
            // the configuration check below runs.
            def.Task = GetTaskFromString(resource.Task);
            if (resource.Configuration == null)
            {
                throw new FormatException("Marketplace-Konfiguration fehlt.");
            }
            InitializeApp(def, resource.Configuration.Items);

            return def;
        }

        /// <summary>
        /// Exact, case-sensitive key lookup first; a null appName makes ContainsKey throw.
        /// </summary>
        public Type GetAppType(string appName)
        {
            if (AppNames.ContainsKey(appName))
            {
                return AppNames[appName];
            }

            // Nicht direkt passende Apps: Alternative Namen testen
            foreach (var pair in AppNames)
            {
                // Fallback: every registered type is instantiated just to read AlternativeNames,
                // and the first match in dictionary enumeration order wins; null means no app
                // knows the name. Example: "Bank-Upload (MU)" is not a key, so the scan finds it
                // in OnlineBankingApp's list.
                var app = (MarketplaceAppDefinition)Activator.CreateInstance(pair.Value);
                if (app.AlternativeNames.Contains(appName))
                {
                    return pair.Value;
                }
            }

            return null;
        }

        private MarketPlaceTask GetTaskFromString(string task)
        {
            return (MarketPlaceTask)Enum.Parse(typeof(MarketPlaceTask), task);
        }

        /// <summary>
        /// Copies configuration values onto the instance's tagged public properties; properties
        /// with no matching key keep their defaults, and items whose key matches no property are
        /// ignored.
        /// </summary>
        private void InitializeApp(MarketplaceAppDefinition instance,
            IEnumerable<MarketPlaceResponseResource.MarketPlaceKeyValuePairResource<string, string>> properties)
        {
            properties = properties ?? new MarketPlaceResponseResource.MarketPlaceKeyValuePairResource<string, string>[0];

            var propInfos = instance.GetType().GetProperties()
                .Where(p => p.IsDefined(typeof(MarketPlaceMetadataAttribute)));
            if (propInfos != null)
            {
                foreach (var propInfo in propInfos)
                {
                    var marketPlaceMetadataAttribute = propInfo.GetCustomAttribute<MarketPlaceMetadataAttribute>();
                    var marketPlaceMetadataKeyName = marketPlaceMetadataAttribute.PropertyName;
                    var marketPlaceMetadataKeyDbType = marketPlaceMetadataAttribute.DbType;
                    // Keys are compared exactly; all matches are kept so duplicates can be
                    // detected for the app switch keys.
                    var marketPlaceMetadataKeyValueList = properties.Where(p => p.Key == marketPlaceMetadataKeyName).ToList();
                    if (marketPlaceMetadataKeyValueList.Count > 0)
                    {
                        // For any other key, only the first of several entries is used and the
                        // rest are silently ignored.
                        var marketPlaceMetadataKeyValue = marketPlaceMetadataKeyValueList[0].Value;
                        // Only these three configuration keys count as app switches; every other
                        // key maps to None and skips validation.
                        MarketplaceAppType marketPlaceAddOnCode =
                            marketPlaceMetadataKeyName == "banking" ? MarketplaceAppType.OnlineBanking :
                            marketPlaceMetadataKeyName == "de_sdn_lohnag" ? MarketplaceAppType.SdnLohnAg :
                            marketPlaceMetadataKeyName == "de_sdn_lohnan" ? MarketplaceAppType.SdnLohnAn :
                            MarketplaceAppType.None;
                        switch (marketPlaceAddOnCode)
                        {
                            case MarketplaceAppType.None:
                                break;
                            default:
                                // Bei OnlineBanking kann auch noch 3 oder 5 anstelle des Booleans stehen
                                var isValid = marketPlaceAddOnCode == MarketplaceAppType.OnlineBanking
                                ? marketPlaceMetadataKeyValue == "" ||
                                  marketPlaceMetadataKeyValue == "0" ||
                                  marketPlaceMetadataKeyValue == "3" ||
                                  marketPlaceMetadataKeyValue == "5" ||
                                  String.Equals(marketPlaceMetadataKeyValue, bool.TrueString, StringComparison.OrdinalIgnoreCase) ||
                                  String.Equals(marketPlaceMetadataKeyValue, bool.FalseString, StringComparison.OrdinalIgnoreCase)
                                : bool.TryParse(marketPlaceMetadataKeyValue, out bool _);

                                // The flag is added whenever the value is valid, so "false" or "0"
                                // still sets it. Examples: banking="5" sets OnlineBanking;
                                // de_sdn_lohnag="yes" fails bool.TryParse and throws; two banking
                                // items throw even if both are valid.
                                if (isValid && marketPlaceMetadataKeyValueList.Count == 1)
                                {
                                    instance.ConfiguredApps |= marketPlaceAddOnCode;
                                } else
                                {
                                    throw new FormatException(
                                        "Ungültiger oder mehrfacher Marketplace-Konfigurationseintrag \"" +
                                        marketPlaceMetadataKeyName + "\": \"" + marketPlaceMetadataKeyValue + "\".");
                                }
                                break;
                        }
                        // just in case, double check CanWrite flag
                        if (marketPlaceMetadataKeyValue != null && propInfo.CanWrite)
                        {
                            // convert string value to its right type and set this typed value via
                            // property info to this app instance
                            var obj = StringToObjectConverter.ToObject(marketPlaceMetadataKeyValue,
                                marketPlaceMetadataKeyDbType);
                            // The string is converted using the DbType from the property's
                            // attribute, DbType.Object when none was given; a result that does not
                            // fit the property type makes SetValue throw.
                            propInfo.SetValue(instance, obj);
                        }
                    }
                }
            }
        }
    }
}
