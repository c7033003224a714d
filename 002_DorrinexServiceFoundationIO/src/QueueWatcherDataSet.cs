/*
 * Keeps queue configurations in a one-table DataSet saved as XML. Each row holds Id1 (a Guid
 * stored as text), a target plugin, a target system and an active flag. LoadFromFile builds an
 * instance: the constructor defines the columns and then reads the file if it exists. Add changes
 * rows only in memory until Save. Save first copies the existing file to a "_bak" copy and then
 * writes the data without a schema. Lookups parse Id1 back into a Guid for every row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Dorrinex.ServiceFoundation.IO
{
	public class QueueWatcherDataSet
	{
		/// <summary>
		/// These names become the table and column names, and through WriteXml the element names in
		/// the file.
		/// </summary>
		public static readonly string TABLE_QUEUE_CONFIGURATION = "QueueConfiguration";
		public static readonly string COL_ID1 = "Id1";
		public static readonly string COL_TARGET_PLUGIN = "TargetPlugin";
		public static readonly string COL_TARGET_SYSTEM = "TargetSystem";
		public static readonly string COL_ACTIVE = "Active";
		public static readonly string FILENAME = "QueueWatcherDataset.xml";

		private DataSet _dataSet;
		private DataTable _tableConfig;

		private string _filePathName;

		public static QueueWatcherDataSet LoadFromFile(string filePathName)
		{
			return new QueueWatcherDataSet(filePathName);
		}

		private QueueWatcherDataSet(string filePathName)
		{
			_filePathName = filePathName;

			_dataSet = new DataSet("QueueWatcherDataSet");

			// The typed columns are defined before ReadXml so the loaded data fills this layout.
			_tableConfig = _dataSet.Tables.Add(TABLE_QUEUE_CONFIGURATION);
			_tableConfig.Columns.Add(COL_ID1, typeof(string)).DefaultValue = "";  // DefaultValue Guid causes error when instanciating: "unable to create default value for Guid"
			_tableConfig.Columns.Add(COL_TARGET_PLUGIN, typeof(string)).DefaultValue = "";
			_tableConfig.Columns.Add(COL_TARGET_SYSTEM, typeof(string)).DefaultValue = "";
			_tableConfig.Columns.Add(COL_ACTIVE, typeof(bool)).DefaultValue = false;

			// A missing file leaves an empty table; read errors are traced and rethrown out of
			// LoadFromFile.
			Load(_filePathName);
		}

		private void Load(string filePathName)
		{
			try
			{
				if (File.Exists(filePathName))
				{
					_dataSet.ReadXml(filePathName);
					Static.Trace.TraceInformation($"{nameof(QueueWatcherDataSet)}: {_tableConfig.Rows.Count} entries " +
						$"loaded from file \"{filePathName}\"");
				}
				else
				{
					Static.Trace.TraceInformation($"{nameof(QueueWatcherDataSet)}: File not found \"{filePathName}\"");
				}
			}
			catch (Exception e)
			{
				Static.Trace.TraceEvent(TraceEventType.Error, 0,
					$"{nameof(QueueWatcherDataSet)}: Failed to load file \"{filePathName}\": {e}");
				throw;
			}
		}

		public void Save()
		{
			// Safe Backup
			try
			{
				// Any failure while making the backup is swallowed, so the write below still
				// happens.
				if (File.Exists(_filePathName))
				{
					FileInfo fileInfo = new FileInfo(_filePathName);
					// Example: C:\x\QueueWatcherDataset.xml is copied to
					// C:\x\QueueWatcherDataset_bak.xml, replacing any older backup.
					string backupFile = Path.Combine(fileInfo.DirectoryName, fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length) + "_bak" + fileInfo.Extension);
					if (File.Exists(backupFile))
						File.Delete(backupFile);
					File.Copy(_filePathName, backupFile);
				}
			}
			catch (Exception)
			{
			}

			try
			{
				// The file holds data only, so reloading depends on the constructor's column
				// definitions.
				_dataSet.WriteXml(_filePathName, XmlWriteMode.IgnoreSchema);
			}
			catch (Exception e)
			{
				Static.Trace.TraceEvent(TraceEventType.Error, 0,
					$"{nameof(QueueWatcherDataSet)}: Failed to save file \"{_filePathName}\": {e}");
				throw;
			}
		}

		public IEnumerable<DataRow> GetQueueConfigurations()
		{
			return _tableConfig.AsEnumerable();
		}

		public IEnumerable<DataRow> FindQueueConfigurations(Guid id1)
		{
			// Evaluated lazily. Guid.Parse runs per row while enumerating and throws for an Id1
			// that is not a valid Guid, such as the default "".
			return _tableConfig.AsEnumerable()
							.Where(r => id1.Equals(Guid.Parse(r[COL_ID1] as string)));
		}

		public DataRow FindQueueConfiguration(Guid id1, string targetPlugin, string targetSystem)
		{
			// Plugin and system must match exactly, including case; returns the first match or
			// null.
			return _tableConfig.AsEnumerable()
				.Where(r => id1.Equals(Guid.Parse(r[COL_ID1] as string)) && targetPlugin == r[COL_TARGET_PLUGIN] as string && targetSystem == r[COL_TARGET_SYSTEM] as string)
				.FirstOrDefault();
		}

		public void AddQueueConfiguration(Guid id1, string targetPlugin, string targetSystem, bool active)
		{
			var row = _tableConfig.NewRow();
			// Stored as text; lookups compare parsed Guids, so the text format does not affect
			// matching. Duplicate rows are not checked.
			row[COL_ID1] = id1.ToString();
			row[COL_TARGET_PLUGIN] = targetPlugin;
			row[COL_TARGET_SYSTEM] = targetSystem;
			row[COL_ACTIVE] = active;
			_tableConfig.Rows.Add(row);
		}
	}
}
