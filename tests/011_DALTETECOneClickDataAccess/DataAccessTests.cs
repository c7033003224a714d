using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.Contracts.Tor;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using Xunit;

namespace Daltetec.Lohn.Tests.DataAccess
{
    /// <summary>
    /// The ISAM repositories through the real chain (SBT, wrapper, native stand-in) on a data folder
    /// with company 1 in LOFI-000 (company folder F001).
    /// </summary>
    public class DataAccessTests : IDisposable
    {
        private readonly TestFolder _data = new TestFolder();

        public DataAccessTests()
        {
            // plays the payroll program's part: it hands in its main-thread synchronizer
            CDelphiCBack.SetThreadSynchronizerCallback(call => call());
            Directory.CreateDirectory(_data.File("F001"));
            using (var lofi = new LofiRepository(_data.Path))
            {
                Assert.Equal(MistCodes.Ok, lofi.CreateNewOrFlatten());
            }
            using (var general = new IsamRepositoryGeneral(_data.Path, "lofi"))
            {
                Assert.Equal(MistCodes.Ok, general.Create(new CobRecord(new Dictionary<string, object> { { "FI_NR", 1L }, { "FI_ZUGRIFF", "F001" }, { "FI_NAME1", "Muster GmbH" } })));
            }
        }

        public void Dispose()
        {
            CDelphiCBack.SetThreadSynchronizerCallback(null);
            _data.Dispose();
        }

        private static object KeyValue(IsamFieldDefinition field, Type propertyType, int n)
        {
            if (propertyType == typeof(int)) return n;
            switch (field.DbType)
            {
                case DbType.String: return "K" + n;
                case DbType.Date: return new IsamDate(2024, n, 1);
                case DbType.Guid: return new Guid(n, 0, 0, new byte[8]);
                default: return (long)n;
            }
        }

        private static T NewRecord<T>(IsamTableDefinition def, int n, out IsamKeys keys) where T : class, new()
        {
            var record = new T();
            var keyValues = new Dictionary<string, object>();
            foreach (var property in typeof(T).GetProperties())
            {
                var field = def.GetFieldByName(property.GetCustomAttribute<ColumnAttribute>()?.Name ?? "-");
                if (field != null && field.IsPrimaryKey)
                {
                    keyValues[field.Name] = KeyValue(field, property.PropertyType, n);
                    property.SetValue(record, keyValues[field.Name]);
                }
            }
            keys = new IsamKeys(def.PrimaryKeyFieldDefs.Select(f => keyValues.TryGetValue(f.Name, out var v) ? v : 0L).ToArray());
            return record;
        }

        private static string KeyOf<T>(IsamRepository<T> repo, T record) where T : class, new()
        {
            var values = repo.MapFromObject(record);
            return string.Join("|", repo.TableDefinition.PrimaryKeyFieldDefs.Select(f => values[f.Name]));
        }

        private static PropertyInfo TextColumn<T>(IsamTableDefinition def) =>
            typeof(T).GetProperties().FirstOrDefault(p => p.PropertyType == typeof(string) && def.GetFieldByName(p.GetCustomAttribute<ColumnAttribute>()?.Name ?? "-") is IsamFieldDefinition f && !f.IsPrimaryKey && f.RawSize >= 5);

        private static void CompanyRoundTrip<T>(IsamRepositoryWithFileId<T> repo) where T : class, new()
        {
            using (repo)
            {
                var def = repo.TableDefinition;
                Assert.Equal(MistCodes.Ok, repo.CreateNewOrFlatten(1));
                var second = NewRecord<T>(def, 2, out var secondKeys);
                var first = NewRecord<T>(def, 1, out var firstKeys);
                Assert.Equal(MistCodes.Ok, repo.Create(second, 1));
                Assert.Equal(MistCodes.Ok, repo.Create(first, 1));
                Assert.Equal(MistCodes.Ok, repo.Read(firstKeys, 1, out var read));
                Assert.Equal(MistCodes.Ok, repo.Positioning(firstKeys, 1));
                Assert.Equal(MistCodes.Ok, repo.ReadNext(1, out read));
                Assert.Equal(MistCodes.Ok, repo.ReadNext(1, out var next));
                Assert.Equal(KeyOf(repo, second), KeyOf(repo, next));
                var text = TextColumn<T>(def);
                text?.SetValue(first, "neu");
                Assert.Equal(MistCodes.Ok, repo.Update(first, 1));
                repo.Read(firstKeys, 1, out read);
                Assert.Equal(KeyOf(repo, first) + text?.GetValue(first), KeyOf(repo, read) + text?.GetValue(read));
                Assert.Equal(MistCodes.Ok, repo.Delete(first, 1));
                Assert.Equal(MistCodes.KeyNotExists, repo.Read(firstKeys, 1, out read));
                Assert.Single(repo.ReadAll(1));
            }
        }

        private static void GeneralRoundTrip<T>(IsamRepositoryWithoutFileId<T> repo) where T : class, new()
        {
            using (repo)
            {
                var def = repo.TableDefinition;
                Assert.Equal(MistCodes.Ok, repo.CreateNewOrFlatten());
                var second = NewRecord<T>(def, 2, out var secondKeys);
                var first = NewRecord<T>(def, 1, out var firstKeys);
                Assert.Equal(MistCodes.Ok, repo.Create(second));
                Assert.Equal(MistCodes.Ok, repo.Create(first));
                Assert.Equal(MistCodes.Ok, repo.Read(firstKeys, out var read));
                Assert.Equal(MistCodes.Ok, repo.PositioningOnStart());
                Assert.Equal(MistCodes.Ok, repo.ReadNext(out read));
                Assert.Equal(KeyOf(repo, first), KeyOf(repo, read));
                Assert.Equal(MistCodes.Ok, repo.ReadNext(out var next));
                Assert.Equal(KeyOf(repo, second), KeyOf(repo, next));
                var text = TextColumn<T>(def);
                text?.SetValue(first, "neu");
                Assert.Equal(MistCodes.Ok, repo.Update(first));
                repo.Read(firstKeys, out read);
                Assert.Equal(KeyOf(repo, first) + text?.GetValue(first), KeyOf(repo, read) + text?.GetValue(read));
                Assert.Equal(MistCodes.Ok, repo.Delete(firstKeys));
                Assert.Equal(MistCodes.KeyNotExists, repo.Read(firstKeys, out read));
            }
        }

        [Fact]
        public void CompanyTables_WriteReadNextUpdateDelete_InTheCompanyFolder()
        {
            var d = _data.Path;
            CompanyRoundTrip(new LobyRepository(d));
            CompanyRoundTrip(new LoebRepository(d));
            CompanyRoundTrip(new LoevRepository(d));
            CompanyRoundTrip(new LofyRepository(d));
            CompanyRoundTrip(new LogyRepository(d));
            CompanyRoundTrip(new LokrRepository(d));
            CompanyRoundTrip(new LoktRepository(d));
            CompanyRoundTrip(new LokxRepository(d));
            CompanyRoundTrip(new LoofRepository(d));
            CompanyRoundTrip(new LopeRepository(d));
            CompanyRoundTrip(new LopnRepository(d));
            CompanyRoundTrip(new LoraRepository(d));
            CompanyRoundTrip(new LovlRepository(d));
            CompanyRoundTrip(new LovtRepository(d));
            CompanyRoundTrip(new LowyRepository(d));
            Assert.True(File.Exists(_data.File("F001/LOBY-001")));
        }

        [Fact]
        public void Losp_Loga_WriteReadNextUpdateDelete_AndLogaReadsTheRecordsOfOneAntrag()
        {
            CompanyRoundTrip(new LospRepository(_data.Path));
            CompanyRoundTrip(new LogaRepository(_data.Path));
            using (var loga = new LogaRepository(_data.Path))
            {
                foreach (var (pnr, lfn, typ) in new[] { (5L, 1L, 2L), (5L, 1L, 1L), (5L, 2L, 1L), (4L, 1L, 3L) })
                {
                    Assert.Equal(MistCodes.Ok, loga.Create(new LegacyLogaRecord { Pnr = pnr, Lfn = lfn, Typ = typ }, 1));
                }
                Assert.Equal(new[] { 1L, 2L }, loga.ReadAllOfAntrag(1, 5, 1).Select(r => r.Typ));
                Assert.Empty(loga.ReadAllOfAntrag(1, 6, 1));
            }
        }

        [Fact]
        public void GeneralTables_WriteReadNextUpdateDelete()
        {
            var d = _data.Path;
            GeneralRoundTrip(new LoaeRepository(d));
            GeneralRoundTrip(new LodyRepository(d));
            GeneralRoundTrip(new LoeeRepository(d));
            GeneralRoundTrip(new LoesRepository(d));
            GeneralRoundTrip(new LoeuRepository(d));
            GeneralRoundTrip(new LoidRepository(d));
            GeneralRoundTrip(new LoocRepository(d));
            GeneralRoundTrip(new LoosRepository(d));
            GeneralRoundTrip(new LopaRepository(d));
            GeneralRoundTrip(new LorfRepository(d));
            GeneralRoundTrip(new Loxyrepository(d));
            Assert.True(File.Exists(_data.File("LOXY-000")));
        }

        [Fact]
        public void CommonTables_WorkOnTheDictionariesOfAnyTable()
        {
            var lopn = Sbt.GetSbtInstance.GetTableDefinition("LOPN");
            using (var repo = new CommonTableRepositoryWithFileId(_data.Path, lopn))
            {
                Assert.Equal(MistCodes.Ok, repo.CreateNewOrFlatten(1));
                using (var general = new IsamRepositoryGeneral(_data.Path, "LOPN"))
                {
                    Assert.Equal(MistCodes.Ok, general.Create(new CobRecord(1, new Dictionary<string, object> { { "PN_PNR", 7L }, { "PN_LFD", 1L } })));
                }
                Assert.Equal(MistCodes.Ok, repo.Update(new Dictionary<string, object> { { "PN_PNR", 7L }, { "PN_LFD", 1L }, { "PN_NAKU", "XY" } }, 1));
                Assert.Equal("XY", repo.ReadAllAsDictionary(1).Single()["PN_NAKU"]);
                Assert.Equal(MistCodes.Ok, repo.Delete(new IsamKeys(7L, 1L), 1));
                Assert.Empty(repo.ReadAllAsDictionary(1));
            }
            var lopa = Sbt.GetSbtInstance.GetTableDefinition("LOPA");
            using (var repo = new CommonTableRepositoryWithoutFileId(_data.Path, lopa))
            {
                Assert.Equal(MistCodes.Ok, repo.CreateNewOrFlatten());
                Assert.False(repo.HasRecords());
                using (var general = new IsamRepositoryGeneral(_data.Path, "LOPA"))
                {
                    general.Create(new CobRecord(new Dictionary<string, object> { { "P_NR", 2024L }, { "P_SYSA", "A" } }));
                }
                Assert.True(repo.HasRecords());
                Assert.Equal("A", repo.ReadAllAsDictionary().Single()["P_SYSA"]);
            }
        }

        [Fact]
        public void Loeb_GetDataOfKey_JoinsThePartsOfOneKeyInOrder()
        {
            using (var loeb = new LoebRepository(_data.Path))
            {
                loeb.CreateNewOrFlatten(1);
                var von = new IsamDate(2024, 1, 1);
                var bis = new IsamDate(2024, 12, 31);
                foreach (var (part, text, ident) in new[] { (2L, "B", 9L), (1L, "A", 9L), (1L, "X", 8L) })
                {
                    Assert.Equal(MistCodes.Ok, loeb.Create(new LegacyLoebRecord { PruefzeitraumVon = von, PruefzeitraumBis = bis, LfdNummer = 1, BetriebsNr = 4711, DatensatzKuerzel = "DSBD", DatensatzIdentKey = ident, DatensatzPartLaufnr = part, DatensatzPart = text, DatensatzPartLaenge = 3 }, 1));
                }
                var sb = new StringBuilder();
                loeb.GetDataOfKey(sb, 1, new IsamDate(2024, 1, 1), new IsamDate(2024, 12, 31), 1, 4711, "DSBD", 9);
                Assert.Equal("A  B  ", sb.ToString());
            }
        }

        [Fact]
        public void Loxy_ReadCompanyLoxyRecord_FindsTheCompanysFirstRecordOfFile502_AndDeletesByMemberId()
        {
            using (var loxy = new Loxyrepository(_data.Path))
            {
                loxy.CreateNewOrFlatten();
                foreach (var (datei, company, s2) in new[] { (502L, 1L, 3L), (502L, 1L, 2L), (502L, 3L, 1L), (504L, 2L, 1L) })
                {
                    loxy.Create(new LegacyLoxyRecord { Datei = datei, Schluessel1 = company, Schluessel2 = s2 });
                }
                var member = Guid.NewGuid();
                loxy.Create(new LegacyLoxyRecord { Datei = 547, Schluessel1 = 1, Schluessel2 = 1, ADS_GUID = member });
                Assert.True(loxy.Delete(member));
                Assert.Null(loxy.Read(member));
                Assert.False(loxy.Delete(member));
                Assert.Equal(4, loxy.ReadAll().Count());
                Assert.Equal(2L, loxy.ReadCompanyLoxyRecord(1).Schluessel2);
                Assert.Null(loxy.ReadCompanyLoxyRecord(2));
                Assert.True(loxy.TryRead(504, 2, 1, 0, out var access));
                Assert.False(loxy.TryRead(502, 1, 0, 0, out access)); // two records: not unique
            }
        }

        [Fact]
        public void Lovl_ReadsOnlyTheContractsMarkedV_OfTheEmployee()
        {
            using (var lovl = new LovlRepository(_data.Path))
            {
                lovl.CreateNewOrFlatten(1);
                lovl.Create(new LegacyVertrag { Personalnummer = 5, Vertragsnummer = "1", Vertragsmerkmal = "V" }, 1);
                lovl.Create(new LegacyVertrag { Personalnummer = 5, Vertragsnummer = "2", Vertragsmerkmal = "A" }, 1);
                lovl.Create(new LegacyVertrag { Personalnummer = 6, Vertragsnummer = "1", Vertragsmerkmal = "V" }, 1);
                Assert.Equal(new[] { "1" }, lovl.Read(1, 5).Select(v => v.Vertragsnummer));
            }
        }

        [Fact]
        public void Lofi_Lope_Loid_FindRecordsByTheirIds()
        {
            var org = Guid.NewGuid();
            var member = Guid.NewGuid();
            using (var lofi = new LofiRepository(_data.Path))
            {
                var firma = lofi.Read(1);
                firma.OrganizationId = org;
                Assert.Equal(MistCodes.Ok, lofi.Update(firma));
                Assert.True(lofi.TryRead(org, out var found));
                Assert.Equal(1, found.Firmennummer);
                Assert.Equal(org, lofi.ReadCompanyOrgId(1));
            }
            using (var lope = new LopeRepository(_data.Path))
            {
                lope.CreateNewOrFlatten(1);
                lope.Create(new LegacyPersonal { Personalnummer = 3, MemberId = member }, 1);
                Assert.True(lope.TryRead(1, member, out var employee));
                Assert.Equal(3, employee.Personalnummer);
            }
            using (var loid = new LoidRepository(_data.Path))
            {
                loid.CreateNewOrFlatten();
                var dsId = Guid.NewGuid();
                loid.Create(new LegacyLoidRecord { DsId = dsId.ToString("N").ToUpper(), FirmenNr = 1 });
                Assert.Equal(1, loid.ReadCompanyFromLoid(dsId));
                Assert.Equal(0, loid.ReadCompanyFromLoid(Guid.NewGuid()));
            }
        }

        [Fact]
        public void IsamRepositoryGeneral_ReadsAndWritesFieldDictionaries()
        {
            using (var general = new IsamRepositoryGeneral(_data.Path, "LOFI"))
            {
                var record = general.Read(new IsamKeys(1L));
                Assert.Equal("Muster GmbH", record.GetStr("FI-NAME1"));
                record.UpdateValue("FI_NAME1", "Neu AG");
                record.UpdateValue("FI-PORTAL-REG-DATUM", new IsamDate(2024, 5, 17));
                Assert.Equal(MistCodes.Ok, general.Update(record));
                Assert.Equal(new IsamDate(2024, 5, 17), general.Read(new IsamKeys(1L)).GetDate("FI_PORTAL_REG_DATUM"));
                Assert.Equal(MistCodes.Ok, general.Create(new CobRecord(new Dictionary<string, object> { { "FI_NR", 2L } })));
                Assert.Equal(new[] { "Neu AG", "" }, general.ReadAll().Select(r => r.GetStr("FI_NAME1")));
                Assert.Equal(MistCodes.Ok, general.PositioningOnStart());
                Assert.Equal(2L, general.ReadNext().GetLong("FI_NR") + general.ReadNext().GetLong("FI_NR") - 1);
                Assert.Equal(MistCodes.Ok, general.Delete(new IsamKeys(2L)));
                Assert.Equal(MistCodes.KeyNotExists, general.Read(new IsamKeys(2L)).MistCode);
            }
        }

        [Fact]
        public void PersonalExchange_ReadsCompanyEmployeesAndContracts()
        {
            using (var lope = new LopeRepository(_data.Path))
            {
                lope.CreateNewOrFlatten(1);
                lope.Create(new LegacyPersonal { Personalnummer = 3, EMail = "a@b.de" }, 1);
            }
            using (var lovl = new LovlRepository(_data.Path))
            {
                lovl.CreateNewOrFlatten(1);
                lovl.Create(new LegacyVertrag { Personalnummer = 3, Vertragsnummer = "9", Vertragsmerkmal = "V" }, 1);
            }
            using (var loba = new LobaRepository(_data.Path)) loba.CreateNewOrFlatten();
            using (var lola = new LolaRepository(_data.Path)) lola.CreateNewOrFlatten(0);
            using (var lobe = new LobeRepository(_data.Path)) lobe.CreateNewOrFlatten(1);
            var exchange = new PersonalExchangeRepository(_data.Path);
            Assert.Equal(1, exchange.ReadFirma(1).Firmennummer);
            Assert.Equal("a@b.de", exchange.ReadPersonal(1).Single().EMail);
            Assert.Equal("9", exchange.ReadVwlVertraege(1, 3).Single().Vertragsnummer);
            Assert.Empty(exchange.ReadBanken());
            Assert.Null(exchange.ReadBetriebsstaette(1, 1));
        }

        [Fact]
        public void Lktk_ConvertsKotokoBytesBothWays()
        {
            var lktk = new LktkRepository();
            var bytes = lktk.MapKotokoObjectToBytes(new LegacyKotoko { AB_FIRMA = 12, AB_FNAME = "Muster", AB_NN_1 = 1.5m });
            Assert.Equal(10500, bytes.Length);
            var back = lktk.MapBytesToKotokoObject(bytes);
            Assert.Equal((12L, "Muster", 1.5m), (back.AB_FIRMA, back.AB_FNAME, back.AB_NN_1));
        }

        [Fact]
        public void MissingRecordFileAndDuplicateKey_ComeBackWithTheirStatus()
        {
            using (var lopa = new LopaRepository(_data.Path))
            {
                Assert.False(lopa.IsFileExisting());
                Assert.Equal(MistCodes.FileNotExist, lopa.Open());
                lopa.CreateNewOrFlatten();
                Assert.Equal(MistCodes.Ok, lopa.Create(new LegacyLopaRecord { AbrechnungsJahr = 1 }));
                Assert.Equal(MistCodes.DuplicateKeyByWriteRecord, lopa.Create(new LegacyLopaRecord { AbrechnungsJahr = 1 }));
                Assert.Equal(MistCodes.KeyNotExists, lopa.Read(new IsamKeys(2L), out var missing));
                Assert.Null(missing);
                Assert.Equal(MistCodes.UnsuccessfulReadBeforeRewriteOrDelete, lopa.Update(new LegacyLopaRecord { AbrechnungsJahr = 2 }));
            }
            using (var loby = new LobyRepository(_data.Path))
            {
                Assert.Throws<ArgumentException>(() => loby.Open(2)); // company 2 is not in LOFI
            }
        }
    }
}
