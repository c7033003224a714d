/*
 * Holds an immutable year, month and day, stored exactly as given with no range check, and
 * converts it to and from the fixed-width digit strings of the IsamDateFmt layouts. Parse strips
 * the delimiter and checks that the text is an integer. ParseAndGetDateValues then checks its
 * length against DigitCount, has ToDefaultFormat rearrange it into yyyyMMdd with AddCentury
 * supplying the century of two-digit years, and splits that into the three parts. Output goes the
 * other way through ConvertToFormat, which AsString, AsInt, ToString and Compare build on.
 * IsLegitDate accepts zero parts, while IsLegitDateTimeDate and ToDateTime need a real calendar
 * date.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace DALTETEC.OneClick.Contracts
{
  public sealed class IsamDate
  {
    #region Konstanten

    /// <summary>
    /// Cutoff for the Default century rule: two-digit years up to this value go to 20xx and higher
    /// ones to 19xx, so 50 becomes 2050 and 51 becomes 1951.
    /// </summary>
    private const int DefaultLastTwoDigitsOf20xxYear = 50;

    /// <summary>
    /// Cutoff for BirthDate: 12 becomes 2012, 13 becomes 1913.
    /// </summary>
    private const int BirthdayLastTwoDigitsOf20xxYear = 12;

    /// <summary>
    /// Cutoff for EntryDate: 24 becomes 2024, 25 becomes 1925.
    /// </summary>
    private const int EintrittLastTwoDigitsOf20xxYear = 24;

    /// <summary>
    /// Value of every part of the zero date, which all-zero input strings also parse to.
    /// </summary>
    private const int DefaultValue = 0;

    /// <summary>
    /// Index marker for ToDefaultFormat meaning the layout has no such part; any index above it is
    /// read.
    /// </summary>
    private const int NotAvailable = -1;

    /// <summary>
    /// These bounds feed IsLegitDate, MinValueLegit and MaxValueLegit. Zero is allowed for each
    /// part, so partial dates still count as legit.
    /// </summary>
    private const int LEGIT_MINIMUM_YEAR = 0;

    private const int LEGIT_MAXIMUM_YEAR = 9999;

    private const int LEGIT_MINIMUM_MONTH = 0;

    private const int LEGIT_MAXIMUM_MONTH = 12;

    private const int LEGIT_MINIMUM_DAY = 0;

    /// <summary>
    /// Upper day bound IsLegitDate uses when the year or month is zero, because DaysInMonth cannot
    /// be asked then.
    /// </summary>
    private const int LEGIT_ABSOLUTE_MAXIMUM_DAY = 31;

    private const IsamDateFmt internalDefaultFormat = IsamDateFmt.JJJJMMTT;

    /// <summary>
    /// Custom DateTime pattern matching the JJJJMMTT output, so IsLegitDateTimeDate can check for a
    /// real date.
    /// </summary>
    private const string internalDefaultFormatPatternForDateTime = "yyyyMMdd";

    #endregion Konstanten

    #region Properties

    public int Year { get; }

    public int Month { get; }

    public int Day { get; }

    /// <summary>
    /// Each read builds a new instance from the local date, dropping the time.
    /// </summary>
    public static IsamDate Now => new IsamDate(DateTime.Now);

    /// <summary>
    /// Same value as MinValueLegit and ZeroDate, 0000-00-00.
    /// </summary>
    public static IsamDate MinValue => MinValueLegit;

    public static IsamDate ZeroDate => new IsamDate(DefaultValue, DefaultValue, DefaultValue);

    /// <summary>
    /// The current time of day as the number HHmmss, for the time columns kept beside a date.
    /// </summary>
    public static long Time => long.Parse(DateTime.Now.ToString("HHmmss"));

    /// <summary>
    /// Month and day 99 lie outside the LEGIT bounds, so this value fails IsLegitDate; its JJJJMMTT
    /// string is 99999999.
    /// </summary>
    public static IsamDate MaxValue => new IsamDate(LEGIT_MAXIMUM_YEAR, 99, 99);

    public static IsamDate MinValueLegit => new IsamDate(LEGIT_MINIMUM_YEAR, LEGIT_MINIMUM_MONTH, LEGIT_MINIMUM_DAY);

    /// <summary>
    /// Passes IsLegitDate, since December 9999 has 31 days.
    /// </summary>
    public static IsamDate MaxValueLegit => new IsamDate(LEGIT_MAXIMUM_YEAR, LEGIT_MAXIMUM_MONTH, LEGIT_ABSOLUTE_MAXIMUM_DAY);

    #endregion Properties

    #region Public constructors

    /// <summary>
    /// Stores the parts as given, so out-of-range or negative values are kept; IsLegitDate and
    /// IsLegitDateTimeDate tell whether they are valid.
    /// </summary>
    public IsamDate(int year, int month, int day)
    {
      Year = year;
      Month = month;
      Day = day;
    }

    /// <summary>
    /// Keeps only the calendar date of the DateTime; the time of day is dropped.
    /// </summary>
    public IsamDate(DateTime dateTime)
      : this(dateTime.Year, dateTime.Month, dateTime.Day)
    {
    }
    /// <summary>
    /// Copies the three parts; a null argument throws NullReferenceException when its Year is read.
    /// </summary>
    public IsamDate(IsamDate date)
      : this(date.Year, date.Month, date.Day)
    {
    }



    /// <summary>
    /// Same as the full overload, using the Default century rule.
    /// </summary>
    public static IsamDate Parse(string dateString, IsamDateFmt usedFormat, DateDel usedDelimiter)
    {
      return Parse(dateString, usedFormat, IsamDateCenturyTypes.Default, usedDelimiter);
    }

    /// <summary>
    /// The result is not checked against the calendar: "310224" in TTMMJJ gives day 31, month 2,
    /// year 2024.
    /// </summary>
    public static IsamDate Parse(string dateString, IsamDateFmt usedFormat, IsamDateCenturyTypes usedCenturyType = IsamDateCenturyTypes.Default, DateDel usedDelimiter = DateDel.None)
    {
      // Null, empty or whitespace text fails here, before any delimiter is removed.
      if (string.IsNullOrWhiteSpace(dateString))
        throw new FormatException("Illegal Format");

      //Entferne Delimiter aus der Datumszeichenfolge
      dateString = DeleteDelimiterValueFromDateString(dateString, usedDelimiter);

      int dateInteger;
      // Rejects text that int.TryParse cannot read as an int, such as letters or a leftover
      // separator of another kind. The parsed number itself is not used afterwards.
      if (!int.TryParse(dateString, out dateInteger))
        throw new FormatException("Illegal Format: Das Datum enthält alphanumerische Zeichen!");

      int year, month, day;

      // May throw FormatException for a wrong length or NotImplementedException for a format with
      // no case.
      ParseAndGetDateValues(dateString, usedFormat, usedCenturyType, out year, out month, out day);

      return new IsamDate(year, month, day);
    }

    public static IsamDate Parse(long dateInteger, IsamDateFmt usedFormat, IsamDateCenturyTypes usedCenturyType = IsamDateCenturyTypes.Default)
    {
      // Pads the number with leading zeros to the layout width first, so 10524 in TTMMJJ becomes
      // "010524": day 1, month 5, and year 2024 under the default cutoff. A format
      // ConvertToDateString does not list yields null, which Parse rejects with FormatException.
      return Parse(ConvertToDateString(dateInteger, usedFormat), usedFormat, usedCenturyType);
    }
    #endregion Public constructors

    #region Parse

    /// <summary>
    /// The layout's own member name, declared before its aliases, has one letter per digit.
    /// </summary>
    private static int DigitCount(IsamDateFmt format)
    {
      // Takes the first public static field whose value equals the format and returns its name
      // length, so JJJJMMTT gives 8 and TTMM gives 4. A value matching no field makes First throw
      // InvalidOperationException.
      return typeof(IsamDateFmt).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
        .First(f => (IsamDateFmt)f.GetValue(null) == format).Name.Length;
    }

    private static string ConvertToDateString(long dateInteger, IsamDateFmt format)
    {
      // DigitCount runs before the switch, so its exception comes first for a value with no enum
      // field.
      int formatLength = DigitCount(format);
      switch (format)
      {
        case IsamDateFmt.TTMMJJ:
        case IsamDateFmt.TTMMJJJJ:
        case IsamDateFmt.MMJJ:
        case IsamDateFmt.MMJJJJ:
        case IsamDateFmt.TTMM:
        case IsamDateFmt.TT:
        case IsamDateFmt.MM:
        case IsamDateFmt.JJ:
        case IsamDateFmt.JJJJ:
        case IsamDateFmt.JJJJMMTT:
        case IsamDateFmt.JJMMTT:
        case IsamDateFmt.JJMM:
        case IsamDateFmt.JJJJMM:
        case IsamDateFmt.JJMMKK:
          // PadLeft never truncates, so 1234567 for TTMMJJ stays seven digits long and later fails
          // the length check in ParseAndGetDateValues.
          return dateInteger.ToString().PadLeft(formatLength, '0');
      }
      // Formats outside the list give null, which makes Parse throw FormatException.
      return null;
    }

    #region TryParse

    /// <summary>
    /// Only reports success; the parsed date is discarded.
    /// </summary>
    public static bool TryParse(long dateInteger, IsamDateFmt usedFormat, IsamDateCenturyTypes usedCenturyType = IsamDateCenturyTypes.Default)
    {
      return TryParse(ConvertToDateString(dateInteger, usedFormat), usedFormat, usedCenturyType, DateDel.None);
    }

    public static bool TryParse(string dateString, IsamDateFmt usedFormat, DateDel usedDelimiter, out IsamDate result)
    {
      // Parses twice, first to test and then through Parse to get the value, both times with the
      // Default century rule; on failure result is null.
      result = TryParse(dateString, usedFormat, IsamDateCenturyTypes.Default, usedDelimiter) ? Parse(dateString, usedFormat, usedDelimiter) : null;
      return result != null;
    }

    public static bool TryParse(string dateString, IsamDateFmt usedFormat, IsamDateCenturyTypes usedCenturyType = IsamDateCenturyTypes.Default, DateDel usedDelimiter = DateDel.None)
    {
      // Any exception from Parse counts as failure, including NotImplementedException for a format
      // with no case and InvalidOperationException from DigitCount.
      try
      {
        Parse(dateString, usedFormat, usedCenturyType, usedDelimiter);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    #endregion TryParse

    #region ParseAndGetDateValues

    /// <summary>
    /// Parst einen übergebenen String mit dem angegebenen Format und gibt die Jahr, Monat und Tag Parameter zurück.
    /// </summary>
    /// <param name="dateString">Der zu parsende String.</param>
    /// <param name="format">Das angegebene Format des zu parsenden Strings.</param>
    /// <param name="centuryType">Der zu parsende String wird ergänzt mit dem entsprechenden Jahrhundert.</param>
    /// <param name="year">Der Parameter des Jahres des geparsten Strings.</param>
    /// <param name="month">Der Parameter des Monats des geparsten Strings.</param>
    /// <param name="day">Der Parameter den Tag des geparsten Strings.</param>
    private static void ParseAndGetDateValues(string dateString, IsamDateFmt format, IsamDateCenturyTypes centuryType, out int year, out int month, out int day)
    {
      // A string of zeros of any length, such as "0" or "00.00.00" after the delimiter is removed,
      // gives the zero date before the length check.
      if (dateString.Replace("0", "").Length == 0)
      {
        year = DefaultValue;
        month = DefaultValue;
        day = DefaultValue;
        return;
      }
      string dateResult = string.Empty;

      int defaultDateFormatLength = DigitCount(format);
      // The digit count must match exactly, e.g. eight for JJJJMMTT, so an unpadded "1052024" for
      // TTMMJJJJ fails.
      if (dateString.Length != defaultDateFormatLength)
        throw new FormatException(string.Format("Illegal Format: Erhaltener Wert {0} entspricht nicht dem Datumsformat {1}!", dateString, format));

      // Each case gives ToDefaultFormat the start index of day, month and year, with NotAvailable
      // for absent parts. Four-digit-year layouts pass Default and false, so the caller's century
      // rule is ignored for them.
      switch (format)
      {
        case IsamDateFmt.TTMMJJ:
          dateResult = ToDefaultFormat(dateString, 0, 2, 4, centuryType, true);
          break;

        case IsamDateFmt.TTMMJJJJ:
          dateResult = ToDefaultFormat(dateString, 0, 2, 4, IsamDateCenturyTypes.Default, false);
          break;

        case IsamDateFmt.MMJJ:
          dateResult = ToDefaultFormat(dateString, NotAvailable, 0, 2, centuryType, true);
          break;

        case IsamDateFmt.MMJJJJ:
          dateResult = ToDefaultFormat(dateString, NotAvailable, 0, 2, IsamDateCenturyTypes.Default, false);
          break;

        case IsamDateFmt.JJJJMMTT:
          dateResult = ToDefaultFormat(dateString, 6, 4, 0, IsamDateCenturyTypes.Default, false);
          break;

        case IsamDateFmt.JJMMTT:
        // JJMMKK is read like JJMMTT, with its last two digits taken as the day.
        case IsamDateFmt.JJMMKK:
          dateResult = ToDefaultFormat(dateString, 4, 2, 0, centuryType, true);
          break;

        case IsamDateFmt.JJMM:
          dateResult = ToDefaultFormat(dateString, NotAvailable, 2, 0, centuryType, true);
          break;

        case IsamDateFmt.JJJJMM:
          dateResult = ToDefaultFormat(dateString, NotAvailable, 4, 0, IsamDateCenturyTypes.Default, false);
          break;

        case IsamDateFmt.TTMM:
          dateResult = ToDefaultFormat(dateString, 0, 2, NotAvailable, IsamDateCenturyTypes.Default, false);
          break;

        case IsamDateFmt.JJJJ:
          dateResult = ToDefaultFormat(dateString, NotAvailable, NotAvailable, 0, IsamDateCenturyTypes.Default, false);
          break;

        case IsamDateFmt.TT:
          dateResult = ToDefaultFormat(dateString, 0, NotAvailable, NotAvailable, IsamDateCenturyTypes.Default, false);
          break;

        case IsamDateFmt.MM:
          dateResult = ToDefaultFormat(dateString, NotAvailable, 0, NotAvailable, IsamDateCenturyTypes.Default, false);
          break;

        case IsamDateFmt.JJ:
          // A bare two-digit year also gets its century, so "99" becomes 1999 under the default
          // cutoff.
          dateResult = ToDefaultFormat(dateString, NotAvailable, NotAvailable, 0, centuryType, true);
          break;

        default:
          throw new NotImplementedException(format.ToString());
      }

      // dateResult is eight characters in yyyyMMdd order: "241231" in JJMMTT gives "20241231",
      // which is split into 2024, 12 and 31.
      year = Convert.ToInt32(dateResult.Substring(0, 4));
      month = Convert.ToInt32(dateResult.Substring(4, 2));
      day = Convert.ToInt32(dateResult.Substring(6, 2));
    }

    /// <summary>
    /// Konvertiert ein Datum, das im String-Format übergeben wird in das vorgegebene Default-Formst
    /// </summary>
    /// <param name="dateString">
    /// Ein im COBOL-Format vorliegender Datumswert.
    /// </param>
    /// <param name="dayIndex">
    /// Der Index des Tages im Datumsstring.
    /// </param>
    /// <param name="monthIndex">
    /// Der Index des Monats im Datumsstring.
    /// </param>
    /// <param name="yearIndex">
    /// Der Index des Jahres im Datumsstring.
    /// </param>
    /// <param name="centuryType">
    /// Der Typ der Jahrhundert-Umrechnung
    /// </param>
    /// <param name="twoDigitYear">
    /// Info, ob das Jahr 2- oder 4-stellig ist
    /// </param>
    /// <returns>
    /// Ein im Default-Format vorliegender Datumswert
    /// </returns>
    private static string ToDefaultFormat(string dateString, int dayIndex, int monthIndex, int yearIndex, IsamDateCenturyTypes centuryType, bool twoDigitYear)
    {
      // Absent parts stay zero, so TTMM yields year 0000 and MM yields year 0000 with day 00.
      string day = "00";
      string month = "00";
      string year = "0000";

      if (dayIndex > NotAvailable)
        day = dateString.Substring(dayIndex, 2);

      if (monthIndex > NotAvailable)
        month = dateString.Substring(monthIndex, 2);

      if (yearIndex > NotAvailable)
      {
        year = dateString.Substring(yearIndex, twoDigitYear ? 2 : 4);
        // AddCentury turns 0..99 into 1900..2099, so the year part is four characters either way.
        if (twoDigitYear)
          year = AddCentury(Convert.ToInt32(year), centuryType);
      }

      // Returns yyyyMMdd, the order ParseAndGetDateValues splits by.
      return year + month + day;
    }

    /// <summary>
    /// Fügt zum übergebenen Jahr das Jahrhundert hinzu.
    /// </summary>
    /// <param name="year">Ein zweistelliges Jahresdatum.</param>
    /// <param name="centuryType">Der Jahrhundertwert.</param>
    /// <returns>Ein 4-stelliges Jahresdatum</returns>
    private static string AddCentury(int year, IsamDateCenturyTypes centuryType)
    {
      // Default, BirthDate and EntryDate use the cutoffs 50, 12 and 24. The two fixed types add
      // 1900 or 2000 whatever the year, and other values throw NotImplementedException.
      switch (centuryType)
      {
        case IsamDateCenturyTypes.Default:
          return Convert.ToString(AddCentury(year, DefaultLastTwoDigitsOf20xxYear));
        case IsamDateCenturyTypes.BirthDate:
          return Convert.ToString(AddCentury(year, BirthdayLastTwoDigitsOf20xxYear));
        case IsamDateCenturyTypes.EntryDate:
          return Convert.ToString(AddCentury(year, EintrittLastTwoDigitsOf20xxYear));
        case IsamDateCenturyTypes.Century19Xx:
          return Convert.ToString(year + 1900);
        case IsamDateCenturyTypes.Century20Xx:
          return Convert.ToString(year + 2000);
        default:
          throw new NotImplementedException(centuryType.ToString());
      }
    }

    private static int AddCentury(int year, int lastTwoDigitsOf20xxYear)
    {
      // The cutoff itself maps to 20xx: with 24, 24 gives 2024 and 25 gives 1925.
      if (year > lastTwoDigitsOf20xxYear)
        return year + 1900;

      return year + 2000;
    }

    #endregion ParseAndGetDateValues

    #endregion Parse

    #region IsZeroDate

    /// <summary>
    /// Prüft, ob ein Datum "00000000" ist.
    /// </summary>
    public bool IsZeroDate()
    {
      // MinValue, ZeroDate and any all-zero parsed string satisfy this.
      return Year.Equals(DefaultValue) && Month.Equals(DefaultValue) && Day.Equals(DefaultValue);
    }

    #endregion IsZeroDate

    #region IsLegitDate

    public bool IsLegitDateTimeDate()
    {
      DateTime result;
      // Builds yyyyMMdd; TryParseExact with the invariant culture then rejects zero parts, year 0,
      // a five-digit year, or days like 31 February.
      string dateTimeString = AsString(IsamDateFmt.JJJJMMTT);
      return DateTime.TryParseExact(dateTimeString, internalDefaultFormatPatternForDateTime, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result);
    }

    public bool IsLegitDate()
    {
      // The checks run left to right and stop at the first false, so DaysInMonth only sees year
      // 1..9999 and month 1..12, where it cannot throw. With a zero year or month the day may go
      // up to 31; otherwise leap years count, so 2024-02-29 passes and 2023-02-29 fails.
      return Year >= LEGIT_MINIMUM_YEAR &&
        Year <= LEGIT_MAXIMUM_YEAR &&
        Month >= LEGIT_MINIMUM_MONTH &&
        Month <= LEGIT_MAXIMUM_MONTH &&
        Day >= LEGIT_MINIMUM_DAY &&
        Day <= (Year > LEGIT_MINIMUM_YEAR && Month > LEGIT_MINIMUM_MONTH ? DateTime.DaysInMonth(Year, Month) : LEGIT_ABSOLUTE_MAXIMUM_DAY);
    }

    #endregion IsLegitDate

    #region Ausgabe

    public string AsString(IsamDateFmt outputFormat, DateDel outputDelimiter = DateDel.None)
    {
      // The delimiter goes only between parts: 2024-03-07 in TTMMJJJJ with Point gives
      // "07.03.2024".
      return ConvertToFormat(outputFormat, outputDelimiter);
    }

    public string ToString(IsamDateFmt outputFormat, DateDel outputDelimiter = DateDel.None) => AsString(outputFormat, outputDelimiter);

    public int AsInt(IsamDateFmt outputFormat)
    {
      // Formats without a delimiter and reads the digits as a number, so leading zeros are lost:
      // 2024-03-07 in TTMMJJ gives 70324.
      return Convert.ToInt32(ConvertToFormat(outputFormat));
    }

    public int ToInt(IsamDateFmt outputFormat) => AsInt(outputFormat);

    #endregion Ausgabe

    #region ConvertTo

    /// <summary>
    /// Konvertiert ein Jahr-Monat-Tag-Datum in das angegebene Format.
    /// </summary>
    /// <param name="outputFormat">Das Format, in dem das Datum ausgegeben werden soll.</param>
    /// <returns>Ein im angegebenen Format vorliegendes Datum</returns>
    private string ConvertToFormat(IsamDateFmt outputFormat, DateDel delimiter = DateDel.None)
    {
      string deli = DelimiterAsString(delimiter);

      string dateConverted = string.Empty;
      // D2 and D4 pad with zeros but never cut, so a part wider than its slot makes the string
      // longer.
      switch (outputFormat)
      {
        case IsamDateFmt.TTMMJJ:
          // Two-digit-year layouts keep only Year % 100 and lose the century: 1999 and 2099 both
          // give 99, and parsing back picks the century anew.
          dateConverted = string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", Day, deli, Month, deli, Year % 100);
          break;

        case IsamDateFmt.TTMMJJJJ:
          dateConverted = string.Format("{0:D2}{1}{2:D2}{3}{4:D4}", Day, deli, Month, deli, Year);
          break;

        case IsamDateFmt.MMJJ:
          dateConverted = string.Format("{0:D2}{1}{2:D2}", Month, deli, Year % 100);
          break;

        case IsamDateFmt.MMJJJJ:
          dateConverted = string.Format("{0:D2}{1}{2:D4}", Month, deli, Year);
          break;

        case IsamDateFmt.TTMM:
          dateConverted = string.Format("{0:D2}{1}{2:D2}", Day, deli, Month);
          break;

        case IsamDateFmt.JJJJMMTT:
          dateConverted = string.Format("{0:D4}{1}{2:D2}{3}{4:D2}", Year, deli, Month, deli, Day);
          break;

        case IsamDateFmt.JJMMTT:
        case IsamDateFmt.JJMMKK:
          dateConverted = string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", Year % 100, deli, Month, deli, Day);
          break;

        case IsamDateFmt.JJMM:
          dateConverted = string.Format("{0:D2}{1}{2:D2}", Year % 100, deli, Month);
          break;

        case IsamDateFmt.JJJJMM:
          dateConverted = string.Format("{0:D4}{1}{2:D2}", Year, deli, Month);
          break;

        // Single-part layouts ignore the delimiter.
        case IsamDateFmt.TT:
          dateConverted = string.Format("{0:D2}", Day);
          break;

        case IsamDateFmt.MM:
          dateConverted = string.Format("{0:D2}", Month);
          break;

        case IsamDateFmt.JJ:
          dateConverted = string.Format("{0:D2}", Year % 100);
          break;

        case IsamDateFmt.JJJJ:
          dateConverted = string.Format("{0:D4}", Year);
          break;

        default:
          // Formats with no case throw ArgumentException.
          throw new ArgumentException("Illegal format");
      }

      return dateConverted;
    }

    private static string DelimiterAsString(DateDel delimiter)
    {
      switch (delimiter)
      {
        case DateDel.None:
          return string.Empty;
        case DateDel.Point:
          return ".";
        case DateDel.Slash:
          return "/";
        case DateDel.Hyphen:
          return "-";
        // Values outside the four known ones give an empty string, the same as None.
        default:
          return string.Empty;
      }
    }

    private static string DeleteDelimiterValueFromDateString(string dateString, DateDel del)
    {
      // Removes every occurrence of the chosen separator only. Other separators stay and make
      // Parse's int.TryParse fail, e.g. "07.03.2024" with Slash.
      switch (del)
      {
        case DateDel.None:
          return dateString;
        case DateDel.Point:
          return dateString.Replace(".", "");
        case DateDel.Slash:
          return dateString.Replace("/", "");
        case DateDel.Hyphen:
          return dateString.Replace("-", "");
        default:
          return dateString;
      }
    }


    public DateTime ToDateTime()
    {
      // A date that is not a real calendar date, the zero date included, returns DateTime.MinValue
      // instead of letting the constructor throw.
      if (!IsLegitDateTimeDate())
        return DateTime.MinValue;

      return new DateTime(Year, Month, Day);
    }

    #endregion ConvertTo

    #region public methods

    public override int GetHashCode()
    {
      // Packs the parts into the number yyyyMMdd, e.g. 2024-03-07 gives 20240307, so equal dates
      // hash equal.
      return (Year * 100 + Month) * 100 + Day;
    }

    public override bool Equals(object obj)
    {
      // Null and other types are never equal; only the three parts are compared.
      if (!(obj is IsamDate))
        return false;

      IsamDate date = (IsamDate)obj;

      return Year.Equals(date.Year) && Month.Equals(date.Month) && Day.Equals(date.Day);
    }

    /// <summary>
    /// Compares the dates by value, like Equals; two nulls are equal.
    /// </summary>
    public static bool operator ==(IsamDate left, IsamDate right) => left is null ? right is null : left.Equals(right);

    /// <summary>
    /// Negates ==, keeping its null handling.
    /// </summary>
    public static bool operator !=(IsamDate left, IsamDate right) => !(left == right);

    public override string ToString()
    {
      // Gives yyyyMMdd with no separator, e.g. "20240307".
      return AsString(IsamDateFmt.JJJJMMTT);
    }

    public static int Compare(IsamDate d1, IsamDate d2)
    {
      // Compares the yyyyMMdd strings. For years 0..9999 and parts 0..99 these are eight digits,
      // so text order is date order, e.g. "19991231" comes before "20240101". A null argument
      // throws NullReferenceException.
      return string.Compare(d1.AsString(IsamDateFmt.JJJJMMTT), d2.AsString(IsamDateFmt.JJJJMMTT));
    }

    #endregion
  }
}
