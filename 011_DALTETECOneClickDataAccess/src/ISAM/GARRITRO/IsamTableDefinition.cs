/*
 * Builds a table layout from an array of field definitions. The constructor walks the fields once,
 * in array order. It links each field back to this table and indexes it by name and, unless it is
 * a filler, by Id. It collects primary-key and alternative-sort fields in field order and sums
 * their byte sizes. Lookups by name or number return null for unknown keys. InCompanyIndivDir uses
 * FileType and a company number to decide whether the table lives in a company-specific directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO
{
	public sealed class IsamTableDefinition
	{
		#region Member Variables

		private readonly IsamFieldDefinition[] _asort1FieldDefs;
		private readonly IsamFieldDefinition[] _asort2FieldDefs;
		private readonly IsamFieldDefinition[] _externalPrimaryKeyFieldDefs;
		private readonly IsamFieldDefinition[] _fieldDefs;
		private readonly IsamFieldDefinition[] _primaryKeyFieldDefs;
		/// <summary>
		/// Name lookup ignores case under the current culture, so "fi_nr" and "FI_NR" find the same
		/// field. Two fields whose names differ only in case make Add throw during construction.
		/// </summary>
		private readonly Dictionary<string, IsamFieldDefinition> _dicName2FieldDef = new Dictionary<string, IsamFieldDefinition>(StringComparer.CurrentCultureIgnoreCase);
		private readonly Dictionary<long, IsamFieldDefinition> _dicNo2FieldDef = new Dictionary<long, IsamFieldDefinition>();

		#endregion

		#region Constructors
		internal IsamTableDefinition(string tableName, string description, IsamFieldDefinition[] fieldDefs, SbtFileTypes fileType, IsamFieldDefinition[] externalPrimaryKeyFieldDefs)
		{
			if (string.IsNullOrWhiteSpace(tableName)) throw new ArgumentException("tableName is null or whitespace");

			TableName = tableName.ToUpper();
			_fieldDefs = fieldDefs;
			FileType = fileType;
			List<IsamFieldDefinition> primaryKeyFieldDefs = new List<IsamFieldDefinition>();
			List<IsamFieldDefinition> asortS1FieldDefs = new List<IsamFieldDefinition>();
			List<IsamFieldDefinition> asortS2FieldDefs = new List<IsamFieldDefinition>();
			RawPrimaryKeySize = 0;
			RawSize = 0;
			foreach (IsamFieldDefinition isamFieldDef in _fieldDefs)
			{
				// Sets the back reference on the shared field object, so a field passed to a
				// second table ends up pointing at that later table.
				isamFieldDef.TableDef = this;
				_dicName2FieldDef.Add(isamFieldDef.Name, isamFieldDef);
				// Fillers are left out of the Id index, so several fillers may share an Id. A
				// repeated Id among non-filler fields throws from Add.
				if (isamFieldDef.InternalType != InternalFieldTypes.Filler)
					_dicNo2FieldDef.Add(isamFieldDef.Id, isamFieldDef);
				if (isamFieldDef.IsPrimaryKey)
				{
					primaryKeyFieldDefs.Add(isamFieldDef);
					// The raw key size sums stored bytes, while PrimayKeySizeTotal sums digits. A
					// packed Pic9Comp3 key field with Size 5 adds (5+1)/2 + (5+1)%2 = 3 bytes to
					// the raw size but 5 to the total.
					RawPrimaryKeySize += isamFieldDef.RawSize;
					PrimayKeySizeTotal += isamFieldDef.Size;
				}
				if (isamFieldDef.ASortType == AlternativeSortingFieldTypes.Alternative1)
					asortS1FieldDefs.Add(isamFieldDef);
				else if (isamFieldDef.ASortType == AlternativeSortingFieldTypes.Alternative2)
					asortS2FieldDefs.Add(isamFieldDef);
				// Every field counts here, fillers included, so RawSize is the full record length
				// in bytes.
				RawSize += isamFieldDef.RawSize;
			}
			_primaryKeyFieldDefs = primaryKeyFieldDefs.ToArray();
			// The external key fields are stored as passed in, not derived from fieldDefs. If this
			// array is null, reading ExternalPrimaryKeyFieldDefs throws from Array.AsReadOnly.
			_externalPrimaryKeyFieldDefs = externalPrimaryKeyFieldDefs;
			_asort1FieldDefs = asortS1FieldDefs.ToArray();
			_asort2FieldDefs = asortS2FieldDefs.ToArray();
			Description = description;
		}

		#endregion

		#region Properties
		public string TableName { get; }
		public int RawPrimaryKeySize { get; }
		public int RawSize { get; }
		public int PrimayKeySizeTotal { get; }
		public SbtFileTypes FileType { get; }
		/// <summary>
		/// Each read wraps the internal array in a new read-only list, so callers cannot add or
		/// replace entries. The field objects themselves stay mutable.
		/// </summary>
		public IList<IsamFieldDefinition> FieldDefs => Array.AsReadOnly(_fieldDefs);
		public IList<IsamFieldDefinition> PrimaryKeyFieldDefs => Array.AsReadOnly(_primaryKeyFieldDefs);
		public IList<IsamFieldDefinition> ExternalPrimaryKeyFieldDefs => Array.AsReadOnly(_externalPrimaryKeyFieldDefs);
		public IList<IsamFieldDefinition> ASort1FieldDefs => Array.AsReadOnly(_asort1FieldDefs);
		public IList<IsamFieldDefinition> ASort2FieldDefs => Array.AsReadOnly(_asort2FieldDefs);
		public string Description { get; }

		#endregion

		#region Methods

		public IsamFieldDefinition GetFieldByName(string name)
		{
			// An unknown name yields null rather than throwing, but a null name makes ContainsKey
			// throw.
			if (!_dicName2FieldDef.ContainsKey(name)) return null;
			return _dicName2FieldDef[name];
		}

		public IsamFieldDefinition GetFieldByNo(long no)
		{
			if (!_dicNo2FieldDef.ContainsKey(no)) return null;
			return _dicNo2FieldDef[no];
		}

		/// <summary>
		/// A company number above zero selects the company directory only for tables of type Both.
		/// Any FileType outside the four listed values throws NotSupportedException.
		/// </summary>
		public bool InCompanyIndivDir(int fiNr)
		{
			switch (FileType)
			{
				case SbtFileTypes.General:
				case SbtFileTypes.IndividualInGeneralDir:
					return false;
				case SbtFileTypes.CompanyIndiviudal:
					return true;
				case SbtFileTypes.Both:
					return fiNr > 0;
				default:
					throw new NotSupportedException();
			}
		}

		public override string ToString() => $"{TableName} / {FieldDefs.Count} fields / {RawSize} bytes";

		#endregion
	}
}
