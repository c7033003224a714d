/*
 * Turns a marketplace response into a typed app definition. On first use it scans the assembly of
 * MarketplaceAppDefinition for concrete subclasses that carry MarketPlaceMetadataAttribute and
 * caches them by the attribute's name. GetAppType resolves an app name to one of those types, and
 * CreateAppDefinition instantiates it, parses its task and fills attributed properties from the
 * configuration items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DALTETEC.OneClick.Contracts.Helper;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    public class MarketPlaceAppFactory
    {
        #region Fields
        /// <summary>
        /// Built once, on the first access through AppNames; a Lazy created this way initializes in
        /// a thread-safe manner by default.
        /// </summary>
        private readonly Lazy<Dictionary<string, Type>> _appNames;
        #endregion

        #region Constructors
        public MarketPlaceAppFactory()
        {
            _appNames = new Lazy<Dictionary<string, Type>>(CreateAppNames);
        }
        #endregion

        #region Properties
        private Dictionary<string, Type> AppNames { get { return this._appNames.Value; } }
        #endregion

        #region Methods
        public MarketplaceAppDefinition CreateAppDefinition(MarketPlaceResponseResource resource, Type appType)
        {
            if (appType == null)
                return null;

            // Activator needs a public parameterless constructor on appType.
            MarketplaceAppDefinition appDef = (MarketplaceAppDefinition)Activator.CreateInstance(appType);
            appDef.Task = GetTaskFromString(resource.Task);
            InitializeApp(appDef, resource.Configuration.Items);
            return appDef;
        }

        /// <summary>
        /// Tries an exact key match first. Otherwise it instantiates each registered type and
        /// checks its AlternativeNames, the first hit in dictionary order wins, and null means no
        /// match. For example, Bank-Upload (MU) is not a key, but OnlineBankingApp lists it, so
        /// that type is returned.
        /// </summary>
        public Type GetAppType(string appName)
        {
            if (AppNames.ContainsKey(appName))
                return AppNames[appName];

            foreach (var appNameRow in AppNames)
            {
                MarketplaceAppDefinition appDef = (MarketplaceAppDefinition)Activator.CreateInstance(appNameRow.Value);
                if (appDef.AlternativeNames.Contains(appName))
                    return appNameRow.Value;
            }
            return null;
        }

        private MarketPlaceTask GetTaskFromString(string task)
        {
            // Enum.Parse is case-sensitive here and throws on null or on a name that isn't a
            // MarketPlaceTask member.
            return (MarketPlaceTask)Enum.Parse(typeof(MarketPlaceTask), task);
        }

        private void InitializeApp(MarketplaceAppDefinition instance, IEnumerable<MarketPlaceResponseResource.MarketPlaceKeyValuePairResource<string, string>> properties)
        {
            var members = instance.GetType().GetProperties().Where(p => p.IsDefined(typeof(MarketPlaceMetadataAttribute)));
            if (members != null)
            {
                foreach (var member in members)
                {
                    MarketPlaceMetadataAttribute marketPlaceMetadataAttribute = member.GetCustomAttribute<MarketPlaceMetadataAttribute>();
                    string marketPlacePropertyName = marketPlaceMetadataAttribute.PropertyName;
                    DbType dbType = marketPlaceMetadataAttribute.DbType;
                    // The items are structs, so when no key matches, FirstOrDefault yields the
                    // default pair with a null Value and the property keeps its current value.
                    var value = properties.FirstOrDefault(p => p.Key == marketPlacePropertyName);
                    if (value.Value != null)
                    {
                        if (member.CanWrite)
                        {
                            // The raw string is converted according to the DbType on the
                            // property's attribute, which is DbType.Object unless another was
                            // given.
                            object convertedValue = StringToObjectConverter.ToObject(value.Value, dbType);
                            member.SetValue(instance, convertedValue);
                        }
                    }
                }
            }
        }

        private Dictionary<string, Type> CreateAppNames()
        {
            Dictionary<string, Type> appDefinitions = new Dictionary<string, Type>();
            var appDefinitionTypes = Assembly.GetAssembly(typeof(MarketplaceAppDefinition)).GetTypes().Where(t => t.IsClass && t.IsSubclassOf(typeof(MarketplaceAppDefinition)) && !t.IsAbstract && t.IsDefined(typeof(MarketPlaceMetadataAttribute)));
            
            if (appDefinitionTypes != null)
			{
                foreach (var appDefinitionType in appDefinitionTypes)
                {
                    var type = appDefinitionType.GetCustomAttribute<MarketPlaceMetadataAttribute>();
                    // If two types share an attribute name, only the first one GetTypes returns is
                    // registered; later ones are silently dropped.
                    if (!appDefinitions.ContainsKey(type.PropertyName))
                        appDefinitions.Add(type.PropertyName, appDefinitionType);
                }
			}

            return appDefinitions;
        }
        #endregion
    }
}
