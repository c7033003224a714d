using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Dorrinex.ServiceFoundation.IO
{
	/// <summary>
	/// Keeps settings in the user config of <see cref="ConfigFileHelper"/>: the settings of a group are
	/// &lt;setting&gt; elements under userSettings/&lt;group name&gt; in <see cref="ConfigFileHelper.UserConfigPath"/>.
	/// Settings classes name it with [SettingsProvider(typeof(UserConfigSettingsProvider))].
	/// </summary>
	public class UserConfigSettingsProvider : SettingsProvider
	{
		public override string ApplicationName { get; set; }

		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(name ?? nameof(UserConfigSettingsProvider), config);
		}

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
		{
			var section = Load().Root?.Element("userSettings")?.Element(GroupName(context));
			var values = new SettingsPropertyValueCollection();
			foreach (SettingsProperty property in properties)
			{
				var value = new SettingsPropertyValue(property);
				var stored = Find(section, property.Name)?.Element("value");
				if (stored != null)
				{
					value.SerializedValue = property.SerializeAs == SettingsSerializeAs.String
						? stored.Value
						: stored.Elements().FirstOrDefault()?.ToString();
					value.IsDirty = false;
				}
				values.Add(value);
			}
			return values;
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
		{
			var doc = Load();
			var userSettings = Child(doc.Root, "userSettings");
			var section = Child(userSettings, GroupName(context));
			foreach (SettingsPropertyValue value in values)
			{
				// Mono keeps a collection changed in place marked as its default and would not serialize
				// it again; assigning it back does.
				if (value.IsDirty)
					value.PropertyValue = value.PropertyValue;
				var serialized = value.SerializedValue as string;
				object content = value.Property.SerializeAs == SettingsSerializeAs.String || string.IsNullOrEmpty(serialized)
					? serialized
					: XDocument.Parse(serialized).Root;
				var setting = new XElement("setting", new XAttribute("name", value.Name),
					new XAttribute("serializeAs", value.Property.SerializeAs), new XElement("value", content));
				var old = Find(section, value.Name);
				if (old != null)
					old.ReplaceWith(setting);
				else
					section.Add(setting);
			}
			doc.Save(ConfigFileHelper.UserConfigPath);
		}

		private static XDocument Load()
		{
			return File.Exists(ConfigFileHelper.UserConfigPath)
				? XDocument.Load(ConfigFileHelper.UserConfigPath)
				: new XDocument(new XElement("configuration"));
		}

		private static string GroupName(SettingsContext context)
		{
			return XmlConvert.EncodeLocalName((string)context["GroupName"]);
		}

		private static XElement Find(XElement section, string name)
		{
			return section?.Elements("setting").FirstOrDefault(e => (string)e.Attribute("name") == name);
		}

		private static XElement Child(XElement parent, string name)
		{
			var child = parent.Element(name);
			if (child == null)
				parent.Add(child = new XElement(name));
			return child;
		}
	}
}
