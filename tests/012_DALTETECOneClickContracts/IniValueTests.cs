using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Attributes;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.Contracts.Enums;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.Ini;
using DALTETEC.OneClick.Contracts.LMG;
using Daltetec.OneClick.Contracts.Extensions;
using Xunit;

namespace Daltetec.Lohn.Tests.Contracts
{
    public class IniValueTests
    {
        public class ServerSettings
        {
            [IniEntry("Server", "Host", DbType.String)]
            public string Host { get; set; }

            [IniEntry("Server", "Port", DbType.Int32)]
            public int Port { get; set; }

            [IniEntry("Server", "Aktiv", DbType.Boolean, false)]
            public bool Aktiv { get; set; }
        }

        public enum Farbe
        {
            Rot = 1,
            [XmlEnum("gruen")] Gruen = 5
        }

        [Fact]
        public void Ini_ReadsSerializesWritesAndKnowsTheDataFolderFiles()
        {
            using var folder = new TestFolder();
            var dir = folder.Path;
            var file = Path.Combine(dir, "test.ini");
            File.WriteAllText(file, "verloren=1\n[Server]\n  Host = lohn01 \nPort=8080\n\n[Leer]\n");
            var ini = IniReader.Read(file);
            Assert.True(ini.TryGetValue("Server", "Host", out var host));
            Assert.Equal("lohn01", host);
            Assert.False(ini.TryGetValue("Server", "verloren", out _));

            var settings = IniSerializer.Deserialize<ServerSettings>(file);
            Assert.Equal(("lohn01", 8080, false), (settings.Host, settings.Port, settings.Aktiv));

            var copy = Path.Combine(dir, "copy.ini");
            IniWriter.Write(copy, ini);
            Assert.Equal(8080, IniSerializer.Deserialize<ServerSettings>(copy).Port);

            File.WriteAllText(Path.Combine(dir, "DALTETEC-LOHN.VER"), "[Allgemein]\nVersion=17.00\nDatum=01.02.2024\nUpdNr=5\n");
            Assert.Equal(new Version(17, 0, 5), DaltetecLohnVer.GetLohnVersion(dir));

            Assert.Null(DaltetecLohnIni.GetLohnIni(dir));
            File.WriteAllText(Path.Combine(dir, DaltetecLohnIni.DaltetecLohnIniName),
                "[SQL]\nMSQL_SERVER=sql01\nMSQL_DATENBANK=lohn\nMAIN_DATACONTAINER=mssql\n[LMG]\nPIPELOGGER_AKTIV=1\nARCHIV_TYP=Standard\n");
            var lohnIni = DaltetecLohnIni.GetLohnIni(dir);
            Assert.Equal(("sql01", "lohn", true, "Standard"), (lohnIni.MsqlServer, lohnIni.MsqlDatenbank, lohnIni.PipeLoggerAktiv, lohnIni.LmgArchivType));
            Assert.True(lohnIni.IstMssqlMainDataContainer());

            Assert.Null(LmgHandlerIni.GetHandlerIni(dir));
            File.WriteAllText(Path.Combine(dir, LmgHandlerIni.LmgHandlerIniName), "[Allgemein]\nLohnDataPath=/daten/lohn\n");
            Assert.Equal("/daten/lohn", LmgHandlerIni.GetHandlerIni(dir).LohnDataPath);
        }

        [Fact]
        public void IniReader_KeepsAnEqualsSignInTheValue()
        {
            using var folder = new TestFolder();
            var file = folder.File("lohn.ini");
            File.WriteAllText(file, "[SQL]\nVerbindung=Server=sql01;Database=lohn\n");
            Assert.True(IniReader.Read(file).TryGetValue("SQL", "Verbindung", out var value));
            Assert.Equal("Server=sql01;Database=lohn", value);
        }

        [Fact]
        public void Values_ParseFormatAndLookUp()
        {
            var date = new IsamDate(2024, 5, 1);
            var formats = new (IsamDateFmt Format, string Text, int Year, int Month, int Day)[]
            {
                (IsamDateFmt.TTMMJJ, "010524", 2024, 5, 1), (IsamDateFmt.TTMMJJJJ, "01052024", 2024, 5, 1),
                (IsamDateFmt.MMJJ, "0524", 2024, 5, 0), (IsamDateFmt.MMJJJJ, "052024", 2024, 5, 0),
                (IsamDateFmt.TTMM, "0105", 0, 5, 1), (IsamDateFmt.TT, "01", 0, 0, 1), (IsamDateFmt.MM, "05", 0, 5, 0),
                (IsamDateFmt.JJ, "24", 2024, 0, 0), (IsamDateFmt.JJJJ, "2024", 2024, 0, 0),
                (IsamDateFmt.JJJJMMTT, "20240501", 2024, 5, 1), (IsamDateFmt.JJMMTT, "240501", 2024, 5, 1),
                (IsamDateFmt.JJMMKK, "240501", 2024, 5, 1), (IsamDateFmt.JJMM, "2405", 2024, 5, 0), (IsamDateFmt.JJJJMM, "202405", 2024, 5, 0)
            };
            foreach (var f in formats)
            {
                Assert.Equal(f.Text, date.ToString(f.Format));
                Assert.Equal(new IsamDate(f.Year, f.Month, f.Day), IsamDate.Parse(f.Text, f.Format));
            }
            Assert.Equal("01.05.2024", date.ToString(IsamDateFmt.TTMMJJJJ, DateDel.Point));
            Assert.True(IsamDate.TryParse("2024-05-01", IsamDateFmt.JJJJMMTT, DateDel.Hyphen, out var parsed) && parsed.Equals(date));
            Assert.False(IsamDate.TryParse("2024-5-1", IsamDateFmt.JJJJMMTT, DateDel.Hyphen, out _));
            Assert.Equal(1951, IsamDate.Parse("010151", IsamDateFmt.TTMMJJ).Year);
            Assert.Equal(1913, IsamDate.Parse("010113", IsamDateFmt.TTMMJJ, IsamDateCenturyTypes.BirthDate).Year);
            Assert.True(IsamDate.ZeroDate.IsZeroDate());

            Assert.Equal((3, 2020), (MonthYearDate.Parse("032020").Month, MonthYearDate.Parse("03.2020").Year));
            Assert.Equal(2024, YearDate.Parse("24").Year);
            var incomplete = IncompleteDate.Parse("15.03.2021");
            Assert.Equal((2021, 3, 15), (incomplete.Year, incomplete.Month, incomplete.Day));
            Assert.False(IncompleteDate.Parse("03.2021").HasDay);

            Assert.Equal(42, GenericConverter.Parse<int>("42"));
            Assert.Equal(0, GenericConverter.Parse<int>("zweiundvierzig"));
            Assert.True(GenericConverter.Parse<bool>("True"));

            StringHelper.TrySplitStreet("Brandenburger Straße 9 a", out var street, out var number, out var addition);
            Assert.Equal(("Brandenburger Straße", 9L, " a"), (street.Trim(), number, addition));
            StringHelper.TrySplitStreet("Marktplatz", out street, out number, out _);
            Assert.Equal(("Marktplatz", 0L), (street, number));
            Assert.Equal("ABDEF", StringHelper.Truncate("ABDEFGH", 5));
            Assert.Equal("ABC  ", StringHelper.TruncPadR("ABC", 5));
            Assert.Equal("ABDEF", StringHelper.TruncPadR("ABDEFGH", 5));

            Assert.Equal(Farbe.Gruen, EnumHelper.GetValue<Farbe>(5));
            Assert.Throws<ArgumentOutOfRangeException>(() => EnumHelper.GetValue<Farbe>(2));
            Assert.Equal(Farbe.Gruen, EnumHelper.GetValueWithOptionalXmlEnumAttribute<Farbe>("GRUEN"));
            Assert.Equal("createWithSecret", LmgOperation.CreateWithSecret.GetStringValue());
            Assert.Equal(new[] { "undefined", "lohnvorerfassung", "print", "clearingOutmessages" },
                new[] { GenericMessageSubType.Unknown, GenericMessageSubType.Personal, GenericMessageSubType.printServiceResult, GenericMessageSubType.InstantMessageCreated }.Select(t => t.GetStringValue()));
            Assert.Equal("print", GenericMessageSubType.Printservice.GetAttribute<GenericMessageSubType, EnumStringValueAttribute>().MessageTypeString);
            Assert.Equal(LmgOperation.ResetPassword, "resetpassword".GetEnumValue<LmgOperation>());
            Assert.Equal(LmgOperation.None, "unbekannt".GetEnumValue<LmgOperation>());
        }
    }
}
