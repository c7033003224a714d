using System;
using System.Data;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO
{
	/// <summary>
	/// Layout of one field in an old record file: its COBOL picture, size, position in the raw
	/// record, key and sort role, and the data type its value maps to.
	/// </summary>
	public sealed class IsamFieldDefinition
	{
		#region Member Variables

		private readonly int _decimalParts;
		private readonly int _integerPartsOrSize;

		#endregion

		#region Constructors

		public IsamFieldDefinition()
		{
			
		}

		public IsamFieldDefinition(
			int id,
			string name,
			string description,
			InternalFieldTypes internalType,
			CobolBaseDataTypes cobolDataType,
			IsamDateFmt cobolDateFormat,
			IsamDateCenturyTypes cobolDateCenturyType,
			int integerPartsOrSize,
			int decimalParts,
			int rawDataPosition,
			AlternativeSortingFieldTypes asortType,
			LinkTypes fieldLinkType
			)
		{
			Id = id;
			Name = name;
			Description = description;
			InternalType = internalType;
			CobBaseDataType = cobolDataType;
			CobDateFormat = cobolDateFormat;
			CobDateCenturyType = cobolDateCenturyType;
			_integerPartsOrSize = integerPartsOrSize;
			_decimalParts = decimalParts;
			RawDataPosition = rawDataPosition;
			ASortType = asortType;
			FieldLinkType = fieldLinkType;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Set by the owning table definition when that table is built.
		/// </summary>
		public IsamTableDefinition TableDef { get; internal set; }

		/// <summary>
		///     Die Feld-Id vom SBT Ausgehend von 2
		/// </summary>
		public int Id { get; internal set; }

		/// <summary>
		///     Der eindeutige Feldname vom SBT in Grossbuchstaben
		/// </summary>
		public string Name { get; internal set; }

		/// <summary>
		///     Die Beschreibung des Feldes vom SBT
		/// </summary>
		public string Description { get; internal set; }

		/// <summary>
		/// Both nullable and non-nullable key types count as primary key parts.
		/// </summary>
		public bool IsPrimaryKey
		{
			get => InternalType == InternalFieldTypes.PrimaryKey || InternalType == InternalFieldTypes.NullablePrimaryKey;
		}

		/// <summary>
		///     Der ursprüngliche COBOL Datentyp
		/// </summary>
		public CobolBaseDataTypes CobBaseDataType { get; internal set; }

		public AlternativeSortingFieldTypes ASortType { get; internal set; }

		/// <summary>
		///     Typ vom Feldinhalt
		/// </summary>
		public IsamFieldContentTypes ContentType { get; internal set; }

		/// <summary>
		///     Datentyp vom DALTETEC-Development
		/// </summary>
		public InternalFieldTypes InternalType { get; internal set; }

		/// <summary>
		///     Die Programme fuer die das Feld gesperrt ist
		/// </summary>
		public Sperrkennzeichen LockedFor { get; internal set; }

		/// <summary>
		///     Falls das Feld in der Typbeschreibung ein Vorzeichen hat
		/// </summary>
		public bool IsSigned { get; internal set; }

		/// <summary>
		///     Falls das Feld in der Eingabemaske ein Vorzeichen hat
		/// </summary>
		public bool InputIsSigned { get; internal set; }

		/// <summary>
		///     Wie viele Stellen das Feld vor dem Komma in der Eingabemaske hat
		/// </summary>
		public int InputIntegerParts { get; internal set; }

		/// <summary>
		///     Teil des Datumstyps IsamFieldTypes.Datum. Wie viele Stellen das Feld nach dem Komma in der Eingabemaske hat
		/// </summary>
		public int InputDecimalParts { get; internal set; }

		/// <summary>
		///     Gibt an, ob die Jahreszahl des Datumstyps vollständig ist. Das Datum wird wie folgt behandelt:
		///     '6.2001' vollständig
		///     '6.01' vollständig falls CompleteYearIfSql = false; sonst 01.06.1900
		///     ' 6.01' vollständig nur falls CompleteYearIfSql = false
		/// </summary>
		public bool IsDatumComplete { get; set; }

		public bool CompleteYearIfSql { get; internal set; }

		/// <summary>
		///     Der Name einer Kennwertemittel-Eingabeline (für IsamFieldContentKennwert)
		/// </summary>
		public string ExternalFieldLinkName { get; internal set; }

		/// <summary>
		///     Zusätzliche Informationen für Kennwerteingabe
		/// </summary>
		public KennwertBesonderheiten KennwertBesonderheit { get; internal set; }

		/// <summary>
		///     Beachte Ausgabespalte, sql-Default und abweichende Erzeugung in sql
		/// </summary>
		public SqlAccessTypes SqlAccess { get; internal set; }

		/// <summary>
		///     Wird beim Sql-insert Packer benutzt, wie viele Dezimalzeichen ein eigabewert (NUM_READ) haben darf. -1 Wenn mehr als 5 drin stehen
		/// </summary>
		public int InputWithThousandDelimiters { get; internal set; }

		/// <summary>
		///     Anzahl Stellen vor dem Komma
		/// </summary>
		public int IntegerParts
		{
			get
			{
				// Date fields report no integer places even though their stored digits go into the
				// same size value.
				if (DbType == DbType.Date) return 0;
				// Only numeric pictures have integer places; for text and other types the same
				// value holds the byte length instead.
				if (CobBaseDataType == CobolBaseDataTypes.Pic9 || CobBaseDataType == CobolBaseDataTypes.Pic9Comp3 || CobBaseDataType == CobolBaseDataTypes.Binary)
					return _integerPartsOrSize;
				return 0;
			}
		}

		/// <summary>
		///     Anzahl Stellen nach dem Kommaka
		/// </summary>
		public int DecimalParts
		{
			get
			{
				// Binary numbers carry no decimal places here, unlike IntegerParts, which does
				// count them.
				if (CobBaseDataType == CobolBaseDataTypes.Pic9 || CobBaseDataType == CobolBaseDataTypes.Pic9Comp3)
					return _decimalParts;
				return 0;
			}
		}


		/// <summary>
		/// Total digit or character count, used as the byte length of unpacked fields, e.g. 7
		/// integer and 2 decimal places give 9.
		/// </summary>
		public int Size => _integerPartsOrSize + _decimalParts;


		/// <summary>
		///     Das Feld wird in gepackter Form abgelegt
		/// </summary>
		public int RawSize
		{
			get
			{
				if (CobBaseDataType == CobolBaseDataTypes.Pic9Comp3)
					return (Size + 1) / 2 + (Size + 1) % 2;
				return Size;
			}
		}

		/// <summary>
		/// zum Lesen mit TXtfile.Read (first bytfos == 0) 
		/// </summary>
		public int RawDataPosition { get; private set; }

		/// <summary>
		///     Ziel-Datentyp vom entsprechenden DALTETEC-Development
		/// </summary>
		public DbType DbType
		{
			get
			{
				switch (CobBaseDataType)
				{
					case CobolBaseDataTypes.PicX:
						if (InternalType == InternalFieldTypes.Filler) return DbType.Binary;
						return DbType.String;
					case CobolBaseDataTypes.Pic9:
					case CobolBaseDataTypes.Pic9Comp3:
						if (_decimalParts > 0) return DbType.Decimal;
						// A whole number counts as a date unless it is two digits wide or its date
						// format or century type marks it as a plain number; decimals are checked
						// first, so a field with decimal places is never a date.
						if (_integerPartsOrSize != 2 &&
							CobDateCenturyType != IsamDateCenturyTypes.Century19Xx &&
							CobDateFormat != IsamDateFmt.Unknown &&
							CobDateFormat != IsamDateFmt.Unknown &&
							CobDateFormat != IsamDateFmt.JJJJMM &&
							CobDateFormat != IsamDateFmt.None &&
							CobDateFormat != IsamDateFmt.JJMM) return DbType.Date;
						// A simple-century field is a date even when it is only two digits wide,
						// since the size check above would otherwise send it to Int64.
						if (CobDateCenturyType == IsamDateCenturyTypes.Century19Xx) return DbType.Date;
						return DbType.Int64;
					case CobolBaseDataTypes.Binary:
						return DbType.Binary;
					case CobolBaseDataTypes.Color:
						return DbType.Int32;
					case CobolBaseDataTypes.Pointer:
						return DbType.Binary;
					case CobolBaseDataTypes.Guid:
						return DbType.Guid;
					default:
						return DbType.Object;
				}
			}
		}

		/// <summary>
		///     Falls Feld ein Datum ist (IsamFieldContentTypes.Datum), so gibt dies das Format im SBT an
		/// </summary>
		public IsamDateFmt CobDateFormat { get; set; }

		/// <summary>
		///     Falls Feld ein Datum ist (IsamFieldContentTypes.Datum), so gibt dies die Jahrhundert-Typ an
		/// </summary>
		public IsamDateCenturyTypes CobDateCenturyType { get; set; }

		public LinkTypes FieldLinkType { get; private set; }

		#endregion Properties
	}
}
