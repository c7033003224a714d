/*
 * Works out where the per-user configuration file lives from a "/datapath:" command-line argument,
 * then reads and writes user settings through registered ApplicationSettingsBase objects.
 * InitUserConfigPath has to run first. It sets the scheduler paths, points the trace listeners at
 * the data path, creates the LMQ\LocalData folder and sets UserConfigPath, which GetConfiguration
 * and DeleteSettingsFromFile read. RememberSetting registers settings objects under a lowercased
 * key. The Get and Save methods strip a "userSettings/" prefix from the section name and lowercase
 * it to find that object; an unregistered section reads as empty and saves nothing. Errors in the
 * settings methods are written to the UserConfig activity trace and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Dorrinex.ServiceFoundation.IO
{
	public static class ConfigFileHelper
	{
		private const string UserConfig = "user.config";

		/// <summary>
		/// Null until InitUserConfigPath sets it. While empty, GetConfiguration falls back to the
		/// default exe configuration and DeleteSettingsFromFile finds no file and returns false.
		/// </summary>
		public static string UserConfigPath { get; private set; }

		public static void InitUserConfigPath(string[] args)
		{
			using (ActivityTracerScope activity = new ActivityTracerScope(Static.Trace, TraceActivity.UserConfig))
			{
				Static.Trace.TraceInformation("Start InitUserConfigPath");
				// The prefix match ignores case, and only the first matching argument is used.
				var dataPath = args.FirstOrDefault(a => a.ToLower().StartsWith("/datapath:"));
				if (!string.IsNullOrWhiteSpace(dataPath))
				{
					Static.Trace.TraceInformation($"DataPath aus commandline params: \"{dataPath}\"");

					// Example: /datapath:"D:\Data" becomes D:\Data once the prefix and quotes are
					// removed.
					dataPath = dataPath.Replace("/datapath:","").Replace("\"", "").Trim();

					// The program's own folder; under Mono the process's main module is the mono binary.
					var messageDispatcherPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
					if (!string.IsNullOrEmpty(messageDispatcherPath))
					{
						string schedulerDataPath = dataPath;
						// A relative data path is resolved against the program folder, so "Data"
						// with base C:\App becomes C:\App\Data.
						if (!Path.IsPathRooted(schedulerDataPath))
						{
							schedulerDataPath = Path.Combine(messageDispatcherPath, schedulerDataPath);
						}

						LegacyApplicationHelper.ConfigValues.SetSchedulerPaths(messageDispatcherPath, schedulerDataPath);
					}
				}
				else
				{
					Static.Trace.TraceInformation("Kein DataPath in commandline params gefunden");
				}

				// Without a datapath argument SetSchedulerPaths is not called, so these are
				// whatever values ConfigValues already holds.
				Static.Trace.TraceInformation($"SchedulerPath=\"{LegacyApplicationHelper.ConfigValues.SchedulerPath}\"");
				Static.Trace.TraceInformation($"SchedulerDataPath=\"{LegacyApplicationHelper.ConfigValues.SchedulerDataPath}\"");

				// Listeners are redirected to the data path before anything is written to the
				// activity trace below.
				ActivityTracerScope.UpdateTraceListeners(LegacyApplicationHelper.ConfigValues.SchedulerDataPath);

				// Example: a data path of D:\Data gives D:\Data\LMQ\LocalData, with a literal
				// backslash separator.
				var path = Path.Combine(LegacyApplicationHelper.ConfigValues.SchedulerDataPath, @"LMQ\LocalData");
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
					Static.Trace.TraceInformation("Directory created {0}", path);
				}

				UserConfigPath = Path.Combine(path, UserConfig);
				Static.Trace.TraceInformation($"UserConfigPath=\"{UserConfigPath}\"");

				Static.Trace.TraceInformation(
					$"Switching tracing for activity \"{TraceActivity.UserConfig.GetDescription()}\" to separate logfile");

				// The process start time in the banner marks where each run begins in the separate
				// activity log.
				activity.Trace.TraceInformation("=============== Start (" +
				                                Process.GetCurrentProcess().StartTime.ToString("yyyy-MM-dd HH:mm:ss") +
				                                ") ===============");
				// A failure here is logged to the activity trace and rethrown, so initialisation
				// stops.
				try
				{
					activity.Trace.TraceInformation(string.Format("UserConfigPath=\"{0}\" (file exists={1})",
						UserConfigPath,
						File.Exists(UserConfigPath)));
				}
				catch (Exception e)
				{
					activity.Trace.TraceEvent(TraceEventType.Error, 0, string.Format("Error accessing file \"{0}\": {1}", UserConfigPath, e));
					throw;
				}
			}
		}

		private static Configuration GetConfiguration()
		{
			Configuration config = null;

			// With a custom path, both the roaming and the local user file map to that one file.
			// The exe file is the main module path plus ".config".
			if (!string.IsNullOrEmpty(UserConfigPath))
			{
				// Get the configuration file from the application's data directory.
				config = ConfigurationManager.OpenMappedExeConfiguration(
					new ExeConfigurationFileMap
					{
						ExeConfigFilename = Process.GetCurrentProcess().MainModule.FileName + ".config",
						LocalUserConfigFilename = UserConfigPath,
						RoamingUserConfigFilename = UserConfigPath
					},
					ConfigurationUserLevel.PerUserRoamingAndLocal);
			}
			else
			{
				// Get the configuration file for the application.
				config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
			}

			return config;
		}

		/// <summary>
		/// Shared static registry. Dictionary.Add throws if two settings objects have the same key.
		/// </summary>
		private static Dictionary<string, ApplicationSettingsBase>  _dictSettings = new Dictionary<string, ApplicationSettingsBase>();

		public static void RememberSetting(ApplicationSettingsBase setting)
		{
			// Example: group "My Settings" is encoded to "My_x0020_Settings" and stored as
			// "my_x0020_settings". Lookups only lowercase, so callers must pass the encoded form.
			_dictSettings.Add(XmlConvert.EncodeLocalName((string)setting.Context["GroupName"]).ToLower(), setting);
		}

		public static string[] GetSettings(string sectionName, string name)
		{
			// Stays empty when no settings object is registered for the section.
			var value = new string[0];
			try
			{
				sectionName = sectionName.Replace("userSettings/", "").ToLower();

				if (_dictSettings.TryGetValue( sectionName, out ApplicationSettingsBase setting))
				{
					var stringCollection = setting[name] as StringCollection;
					if (stringCollection != null)
					{
						value = new string[stringCollection.Count];
						stringCollection.CopyTo(value, 0);
					}
					else
					{
						// A plain string becomes a one-element array and is not split on ';', even
						// though SaveSettingArray joins with ';'. A null value falls through to
						// the exception below.
						var valueString = setting[name] as string;
						if (valueString != null)
						{
							value = new string[1];
							value[0] = valueString;
						}
						else
						{
							// unerwarteter Datentyp

							throw new ArgumentException("Setting \"" + name + "\" in section \"" + sectionName + "\" with unexpected type \"" + setting.Properties[name].PropertyType.ToString() + "\"");
						}
					}
				}
			}
			catch (Exception e)
			{
				ActivityTracerScope.GetTrace(TraceActivity.UserConfig).TraceEvent(TraceEventType.Error, 0, GetTraceMessage("GetSettings", e));
				throw;
			}
			return value;
		}

		public static string GetSetting(string sectionName, string name)
		{
			try
			{
				sectionName = sectionName.Replace("userSettings/", "").ToLower();

				if (_dictSettings.TryGetValue(sectionName, out ApplicationSettingsBase setting))
				{
					// Whatever type the value has is turned into text with ToString; a null value
					// returns null, and an unregistered section returns "".
					return (setting[name])?.ToString();
				}
			}
			catch (Exception e)
			{
				ActivityTracerScope.GetTrace(TraceActivity.UserConfig).TraceEvent(TraceEventType.Error, 0, GetTraceMessage("GetSetting", e));
				throw;
			}
			return "";
		}

		public static void ProtectSection(string sectionName)
		{
		}

		/// <summary>
		/// Encrypted Sections werden bei einem Synchronize-Änderung nicht überschrieben:
		/// Daher händisch alle Kind-Elemente von Section löschen
		/// </summary>
		public static bool DeleteSettingsFromFile(string sectionName)
		{
			// Edits the XML file directly instead of going through the settings objects. Returns
			// true only when a matching section had child nodes and the file was rewritten.
			if (File.Exists(UserConfigPath))
			{
				try
				{
					sectionName = sectionName.Replace("userSettings/", "");
					var doc = XDocument.Load(UserConfigPath);
					if (doc.Root != null)
					{
						// The section is matched on its full element name, ignoring case, and the
						// prefix-stripped name is not lowercased here.
						var sectionSettings = doc.Root?.Element("userSettings")?.Elements().FirstOrDefault(x => x.Name.ToString().ToUpper().Equals(sectionName.ToUpper()));
						if (sectionSettings != null && sectionSettings.HasElements)
						{
							// RemoveNodes empties the section but keeps the element itself and its
							// attributes.
							sectionSettings.RemoveNodes();
							doc.Save(UserConfigPath);

							ActivityTracerScope.GetTrace(TraceActivity.UserConfig)
								.TraceEvent(TraceEventType.Information, 0,
									"ConfigFileHelper.DeleteSettingsFromFile: old data deleted from \"" +
									sectionName + "\" in " + UserConfigPath);
							return true;
						}
					}
				}
				catch (Exception e)
				{
					ActivityTracerScope.GetTrace(TraceActivity.UserConfig).TraceEvent(TraceEventType.Error, 0, GetTraceMessage("DeleteSettingsFromFile", e));
					throw;
				}
			}
			return false;
		}

		public static void SaveSettingArray(string sectionName, string name, string[] settings, bool encryptSection)
		{
			try
			{
				sectionName = sectionName.Replace("userSettings/", "").ToLower();

				if (_dictSettings.TryGetValue(sectionName, out ApplicationSettingsBase setting))
				{
					// A StringCollection is cleared and refilled in place rather than assigned.
					var stringCollection = setting[name] as StringCollection;
					if (stringCollection != null)
					{
						stringCollection.Clear();
						stringCollection.AddRange(settings);
					}
					else
					{
						if (setting[name] is string)
						{
							// A string setting stores the joined values, so ["a","b"] becomes
							// "a;b".
							setting[name] = string.Join(";", settings);
						}
						else
						{
							throw new ArgumentException("Setting \"" + name + "\" in section \"" + sectionName +
							                            "\" with unexpected type \"" +
							                            setting.Properties[name].PropertyType.ToString() + "\"");
						}
					}
					// Save persists every property of this settings object, not only the one
					// changed.
					setting.Save();
				}
			}
			catch (Exception e)
			{
				ActivityTracerScope.GetTrace(TraceActivity.UserConfig).TraceEvent(TraceEventType.Error, 0, GetTraceMessage("SaveSettingArray", e));
				throw;
			}
		}

		public static void SaveSettings(string sectionName, string[] names, string[] values, bool encryptSection)
		{
			try
			{
				// Lengths are checked before any setting is touched.
				if (names.Length != values.Length)
				{
					throw new ArgumentOutOfRangeException("values", "names and values must have the same length");
				}

				sectionName = sectionName.Replace("userSettings/", "").ToLower();

				if (_dictSettings.TryGetValue(sectionName, out ApplicationSettingsBase setting))
				{
					for (int i = 0; i < names.Length; i++)
					{
						var name = names[i];
						// A name the settings class does not have makes Properties[name] null, and
						// this line throws.
						if (setting.Properties[name].PropertyType != typeof(string))
						{
							// Non-string properties are converted with Convert.ChangeType using
							// the current culture, so "42" becomes int 42. If a conversion fails,
							// earlier assignments stay in memory but Save is not reached.
							setting[name] = Convert.ChangeType(values[i], setting.Properties[name].PropertyType);
						}
						else

						{
							setting[name] = values[i];
						}
					}

					setting.Save();
				}
			}
			catch (Exception e)
			{
				ActivityTracerScope.GetTrace(TraceActivity.UserConfig).TraceEvent(TraceEventType.Error, 0, GetTraceMessage("SaveSettings", e));
				throw;
			}
		}

		/// <summary>
		/// Builds "ConfigFileHelper.&lt;fktName&gt;: &lt;type&gt;: &lt;message&gt;" and appends
		/// only the first inner exception.
		/// </summary>
		private static string GetTraceMessage(string fktName, Exception e)
		{
			string errText = string.Format("ConfigFileHelper.{0}: {1}: {2}",
				fktName,
				e.GetType(),
				e.Message);
			if (e.InnerException != null)
			{
				errText += string.Format(" (Inner: {0} {1}",
					e.InnerException.GetType(),
					e.InnerException.Message);
			}
			return errText;
		}
	}

	/// <summary>
	/// Plain holder that pairs a Version with a directory path.
	/// </summary>
	internal class VersionDirectory
	{

		#region Properties

		public Version Version { get; set; }

		public string Directory { get; set; }

		#endregion

		#region Methods

		public VersionDirectory(Version version, string directory)
		{
			Version = version;
			Directory = directory;
		}

		#endregion
	}

}
