/*
 * Maps one fixed-layout output record describing a single ISAM field onto the shared byte buffer
 * and turns it into an IsamFieldDefinition. GetChildren emits the declared elements in buffer
 * order, which gives the record its size and offsets once CobolStruct initializes them.
 * GetFieldDef decodes the codes in those elements through small lookup methods and advances a
 * running raw position. A caller therefore reads field definitions one after another and calls
 * Reset before starting over.
 */
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
  /// <summary>
  /// Representiert die Out-Satz-Struktur in technischer Direktheit aus dem Cobol-Source.
  /// Ersetzt die interne Vererbungs-Deklaration seitens Cobol.
  /// </summary>
  internal sealed class OutSatzStruct : CobolStruct
  {
    /// <summary>
    /// Field initializers run before the CobolStruct constructor calls GetChildren, so every
    /// element below already exists when the layout is collected. The sizes given here fix the byte
    /// layout of the record.
    /// </summary>
    private readonly Pic9 _feldNr = new Pic9(4, false);
    private readonly PicX _filler1 = new PicX(1);
    private readonly PicX _feldBezeichnung = new PicX(50);
    private readonly PicX _filler2 = new PicX(1);
    private readonly PicX _feldTyp = new PicX(1);
    private readonly PicX _filler3 = new PicX(1);
    private readonly Pic9 _vorkommaStelle = new Pic9(5, false);
    private readonly PicX _filler4 = new PicX(1);
    private readonly Pic9 _nachkommStellen = new Pic9(2, false);
    private readonly PicX _filler5 = new PicX(1);
    private readonly Pic9 _hatVorzeichen = new Pic9(1, false);
    private readonly PicX _filler6 = new PicX(1);
    private readonly Pic9 _inputIntegerParts = new Pic9(5, false);
    private readonly PicX _filler7 = new PicX(1);
    private readonly Pic9 _inputDecimalParts = new Pic9(2, false);
    private readonly PicX _filler8 = new PicX(1);
    private readonly Pic9 _inputIsSigned = new Pic9(1, false);
    private readonly PicX _filler9 = new PicX(1);
    private readonly Pic9 _inputWithThousandDelimiter = new Pic9(2, false);
    private readonly PicX _filler10 = new PicX(1);
    private readonly PicX _feldArt = new PicX(1);
    private readonly PicX _filler11 = new PicX(1);
    /// <summary>
    /// Ten lock entries whose Sperrkennzeichen values GetLockedFor combines. The list takes ten
    /// times the size of one OutSatzFeldSperreStruct in the record.
    /// </summary>
    private readonly CobolStructList<OutSatzFeldSperreStruct> _feldSperreStruct = new CobolStructList<OutSatzFeldSperreStruct>(10);
    private readonly PicX _rechteFeldTyp = new PicX(1);
    private readonly PicX _filler12 = new PicX(1);
    private readonly PicX _dbZugriff = new PicX(1);
    private readonly PicX _filler13 = new PicX(1);
    private readonly Pic9 _reihenfolgeAlternativeSortierung = new Pic9(1, false);
    private readonly PicX _filler14 = new PicX(1);
    private readonly Pic9 _datumArt = new Pic9(1, false);
    private readonly PicX _filler15 = new PicX(1);
    private readonly Pic9 _datumVollstaendig = new Pic9(1, false);
    private readonly PicX _filler16 = new PicX(1);
    private readonly PicX _datumsErweiterung = new PicX(1);
    private readonly PicX _filler17 = new PicX(1);
    private readonly PicX _datumFormat = new PicX(8);
    private readonly PicX _filler18 = new PicX(1);
    private readonly Pic9 _zusatz = new Pic9(1, false);
    private readonly PicX _filler19 = new PicX(1);
    private readonly Pic9 _kennwertTyp = new Pic9(1, false);
    private readonly PicX _filler20 = new PicX(1);
    private readonly PicX _referenzDateiname = new PicX(10);
    private readonly PicX _filler21 = new PicX(1);
    private readonly Pic9 _kennwertBesonderheit = new Pic9(1, false);
    private readonly PicX _filler22 = new PicX(1);
    private readonly PicX _feldNameInLoFDatei = new PicX(40);
    private readonly PicX _filler23 = new PicX(1);
    private readonly PicX _freie = new PicX(16);

    /// <summary>
    /// Running sum of the RawSize of the definitions returned since the last Reset, passed to each
    /// new definition as its position.
    /// </summary>
    private int _rawPosition;

    /// <summary>
    /// The order must match the record layout exactly. CobolStruct assigns offsets by walking this
    /// sequence, so moving, adding or dropping an element shifts every later field and changes
    /// ByteCount.
    /// </summary>
    protected override IEnumerable<CobolElementBase> GetChildren()
    {
      yield return _feldNr;
      yield return _filler1;
      yield return _feldBezeichnung;
      yield return _filler2;
      yield return _feldTyp;
      yield return _filler3;
      yield return _vorkommaStelle;
      yield return _filler4;
      yield return _nachkommStellen;
      yield return _filler5;
      yield return _hatVorzeichen;
      yield return _filler6;
      yield return _inputIntegerParts;
      yield return _filler7;
      yield return _inputDecimalParts;
      yield return _filler8;
      yield return _inputIsSigned;
      yield return _filler9;
      yield return _inputWithThousandDelimiter;
      yield return _filler10;
      yield return _feldArt;
      yield return _filler11;
      yield return _feldSperreStruct;
      yield return _rechteFeldTyp;
      yield return _filler12;
      yield return _dbZugriff;
      yield return _filler13;
      yield return _reihenfolgeAlternativeSortierung;
      yield return _filler14;
      yield return _datumArt;
      yield return _filler15;
      yield return _datumVollstaendig;
      yield return _filler16;
      yield return _datumsErweiterung;
      yield return _filler17;
      yield return _datumFormat;
      yield return _filler18;
      yield return _zusatz;
      yield return _filler19;
      yield return _kennwertTyp;
      yield return _filler20;
      yield return _referenzDateiname;
      yield return _filler21;
      yield return _kennwertBesonderheit;
      yield return _filler22;
      yield return _feldNameInLoFDatei;
      yield return _filler23;
      yield return _freie;
    }

    /// <summary>
    /// Call before reading the first field of a new sequence; otherwise positions continue from the
    /// previous run.
    /// </summary>
    public void Reset() => _rawPosition = 0;

    /// <summary>
    /// Builds the definition from the element values currently in the buffer, then advances
    /// _rawPosition. Example: three successive fields with RawSize 4, 10 and 2 get positions 0, 4
    /// and 14, and the next call would use 16.
    /// </summary>
    public IsamFieldDefinition GetFieldDef()
    {
      // Only the sign code "1" and the extension code "D" count as true. IsDatumComplete is false
      // only for the value 2, so 0 or 1 both mean complete.
      var fieldDef = new IsamFieldDefinition(_feldNr, _feldNameInLoFDatei, _feldBezeichnung, GetInternalFieldType(), GetCobBaseDataType(), GetCobDateFormat(), GetCobolDateCenturyType(), _vorkommaStelle, _nachkommStellen, _rawPosition, GetSortType(), GetLinkType())
      {
        LockedFor = GetLockedFor(),
        IsSigned = ((string)_hatVorzeichen != null) && ((string)_hatVorzeichen == "1"),
        InputIntegerParts = _inputIntegerParts,
        InputDecimalParts = _inputDecimalParts,
        InputIsSigned = _inputIsSigned == 1,
        InputWithThousandDelimiters = _inputWithThousandDelimiter,
        ContentType = GetContentType(),
        IsDatumComplete = _datumVollstaendig != 2,
        CompleteYearIfSql = ((string)_datumsErweiterung != null) && ((string)_datumsErweiterung == "D"),
        ExternalFieldLinkName = _referenzDateiname,
        KennwertBesonderheit = GetKennwertBesonderheit(),
        SqlAccess = GetSqlAccess(),
      };

      // RawSize is taken from the finished definition, so it reflects whatever IsamFieldDefinition
      // computes from the type and digit counts passed in.
      _rawPosition += fieldDef.RawSize;

      return fieldDef;
    }

    /// <summary>
    /// Codes 3 and 4 select the two special cases; any other digit, including 0, maps to None.
    /// </summary>
    private KennwertBesonderheiten GetKennwertBesonderheit()
    {
      switch ((int)_kennwertBesonderheit)
      {
        case 3:
          return KennwertBesonderheiten.InCaptialLetters;
        case 4:
          return KennwertBesonderheiten.WithLeadingZeros;
        default:
          return KennwertBesonderheiten.None;
      }
    }

    /// <summary>
    /// Combines the Sperrkennzeichen of all ten lock entries. While the result is still None, an
    /// entry's value replaces it; after that, each further value is ORed in.
    /// </summary>
    private Sperrkennzeichen GetLockedFor()
    {
      var lockedFor = Sperrkennzeichen.None;

      foreach (var sperreType in _feldSperreStruct)
      {
        if (lockedFor == Sperrkennzeichen.None)
          lockedFor = sperreType.Sperrkennzeichen;
        else
          lockedFor |= sperreType.Sperrkennzeichen;
      }

      return lockedFor;
    }

    /// <summary>
    /// Code 1 gives Kennwert, 2 gives Extern, and any other value gives None.
    /// </summary>
    private LinkTypes GetLinkType()
    {
      if (_kennwertTyp == 1)
        return LinkTypes.Kennwert;
      else if (_kennwertTyp == 2)
        return LinkTypes.Extern;
      else
        return LinkTypes.None;
    }

    /// <summary>
    /// Alternative sorting only applies when SQL access is one of the alternative-sort modes.
    /// Default and DirectAccess always give None.
    /// </summary>
    private AlternativeSortingFieldTypes GetSortType()
    {
      var saveAccessType = GetSqlAccess();
      switch (saveAccessType)
      {
        case SqlAccessTypes.Default:
        case SqlAccessTypes.DirectAccess:
          return AlternativeSortingFieldTypes.None;
        default:
          // A zero digit is treated as the first alternative. Any other digit is cast to the enum
          // as is, so digit 2 gives the member with value 2.
          if (_reihenfolgeAlternativeSortierung == 0)
            return AlternativeSortingFieldTypes.Alternative1;

          return (AlternativeSortingFieldTypes)(int)_reihenfolgeAlternativeSortierung;
      }
    }

    /// <summary>
    /// Date codes 3 and 4 choose the two special century rules; everything else uses Default.
    /// </summary>
    private IsamDateCenturyTypes GetCobolDateCenturyType()
    {
      switch ((int)_datumArt)
      {
        case 3:
          return IsamDateCenturyTypes.BirthDate;
        case 4:
          return IsamDateCenturyTypes.EntryDate;
        default:
          return IsamDateCenturyTypes.Default;
      }
    }

    /// <summary>
    /// A date picture that TryParse rejects gives IsamDateFmt.None instead of throwing.
    /// </summary>
    private IsamDateFmt GetCobDateFormat()
    {
      IsamDateFmt pictureFormat;

      return !IsamDateFmt.TryParse(_datumFormat, out pictureFormat) ? IsamDateFmt.None : pictureFormat;
    }

    /// <summary>
    /// Only the first character of the type code matters, and the letters A, E and X all map to
    /// PicX. A null or empty code throws ArgumentNullException and an unlisted character throws
    /// NotSupportedException, so a new type code must be added here before such records can be
    /// read.
    /// </summary>
    private CobolBaseDataTypes GetCobBaseDataType()
    {
      var strPicture = (string)_feldTyp;
      if (string.IsNullOrEmpty(strPicture))
        throw new System.ArgumentNullException("_feldTyp");
      var picture = strPicture.First();
      switch (picture)
      {
        case 'A':
        case 'E':
        case 'X':
          return CobolBaseDataTypes.PicX;
        case '3':
          return CobolBaseDataTypes.Pic9Comp3;
        case '0':
          return CobolBaseDataTypes.Pic9;
        case 'B':
          return CobolBaseDataTypes.Binary;
        case 'C':
          return CobolBaseDataTypes.Color;
        case 'P':
          return CobolBaseDataTypes.Pointer;
        case 'G':
          return CobolBaseDataTypes.Guid;
      }
      throw new System.NotSupportedException(string.Format("{0} for _feldTyp not supported", picture));
    }

    /// <summary>
    /// Only a single-character code is inspected. An empty or longer string, a blank and any
    /// unlisted character all give Default, while null throws.
    /// </summary>
    private InternalFieldTypes GetInternalFieldType()
    {
      var strType = (string)_feldArt;
      if (strType == null)
        throw new System.ArgumentNullException("_feldArt");

      if (strType.Length == 1)
      {
        switch (strType[0])
        {
          // ' ' Normales Feld
          case ' ':
            break;
          // '*' primärzugriffsfähig
          case '*':
            return InternalFieldTypes.PrimaryKey;
          // '+' primärzugriffsfähig und im DB nullbar
          case '+':
            return InternalFieldTypes.NullablePrimaryKey;
          // 'R' Zielfeld im Rubrikenprogramm (isam-sbt.rub)
          case 'R':
            // Rubric target fields map to Filler rather than to a type of their own.
            return InternalFieldTypes.Filler;
          // 'F' Freies Feld
          case 'F':
            return InternalFieldTypes.FreiesFeld;
          // 'I' internes Feld
          case 'I':
            return InternalFieldTypes.InternesFeld;
          // 'D' redefinierte Felder
          case 'D':
            return InternalFieldTypes.Redefiniert;
        }
      }
      return InternalFieldTypes.Default;
    }

    /// <summary>
    /// Blank, empty and unknown codes all mean Default. The four listed symbols select direct
    /// access, three of them with alternative sorting, and GetSortType relies on this distinction.
    /// </summary>
    private SqlAccessTypes GetSqlAccess()
    {
      switch ((string)_dbZugriff)
      {
        case "":
        case " ":
          return SqlAccessTypes.Default;
        case "+":
          return SqlAccessTypes.DirectAccess;
        case "A":
          return SqlAccessTypes.DirectAccessAlternativSort;
        case "a":
          return SqlAccessTypes.DirectAccessAlternativSortNextField;
        case "E":
          return SqlAccessTypes.DirectAccessExplicitAlternativSort;
      }
      return SqlAccessTypes.Default;
    }

    /// <summary>
    /// Stricter than the other lookups: null throws ArgumentNullException and any value not listed
    /// throws NotSupportedException. Only the empty string means no content type.
    /// </summary>
    private IsamFieldContentTypes GetContentType()
    {
      var strType = (string)_rechteFeldTyp;
      if (strType == null)
        throw new System.ArgumentNullException("_rechteFeldTyp");

      switch (strType)
      {
        case "F":
          return IsamFieldContentTypes.CompanyNo;
        case "G":
          return IsamFieldContentTypes.Abrechnungsgruppe;
        case "P":
          return IsamFieldContentTypes.EmployeeNo;
        case "N":
          return IsamFieldContentTypes.Shortname;
        case "B":
          return IsamFieldContentTypes.Caption;
        case "A":
          return IsamFieldContentTypes.LastChangeDate;
        case "":
          return IsamFieldContentTypes.None;
      }
      throw new System.NotSupportedException("_rechteFeldTyp == " + strType);
    }
  }
}
