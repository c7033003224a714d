using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts.Tor;
using DALTETEC.OneClick.DataAccess.TurboDb;
using DALTETEC.OneClick.DataAccess.XML;
using Xunit;

namespace Daltetec.Lohn.Tests.DataAccess
{
    public class XmlAndTurboDbTests
    {
        [Fact]
        public void XmlReaders_ReadDelphiRowsTaetigkeitenAndSchedulerFiles()
        {
            using (var konfig = new TestFolder())
            {
                File.WriteAllText(konfig.File("sbstts.xml"), "<?xml version=\"1.0\" standalone=\"yes\"?><DATAPACKET Version=\"2.0\"><METADATA/><ROWDATA>" +
                    "<ROW NeueTTSNr=\"43104\" Bezeichnung=\"Koch\"/><ROW NeueTTSNr=\"0\" Bezeichnung=\"ohne\"/></ROWDATA></DATAPACKET>");
                Assert.Equal(2, DelphiXmlDeserializer.Deserialize<LegacyTaetigkeitXmlRow>(konfig.File("sbstts.xml")).Count);
                var taetigkeiten = new LegacyTaetigkeitRepository(konfig.Path);
                Assert.Equal("Koch", taetigkeiten.GetBezeichnungOrDefault(43104));
                Assert.Null(taetigkeiten.GetBezeichnungOrDefault(0));

                File.WriteAllText(konfig.File("jobs.xml"), "<ArrayOfstring xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\"><string>Sicherung</string><string>Import</string></ArrayOfstring>");
                Assert.Equal(new[] { "Sicherung", "Import" }, SchedulerTaskXmlSerializer.DeserializeIt<List<string>>(konfig.File("jobs.xml")));
                Assert.Empty(SchedulerTaskXmlSerializer.DeserializeIt<List<string>>(konfig.File("fehlt.xml")));
            }
        }

        [Table("dbcTest")]
        public class TestRow
        {
            [Key, Column("LfdNr")] public int Id { get; set; }
            [Column("Name")] public string Name { get; set; }
        }

        [Fact]
        public void TurboDb_ReadsATableThroughTheCallbacksTheHostHandsIn()
        {
            var calls = new List<string>();
            CDelphiCBack.SetFuncDefaultCallbackGet(7, (uint handle, string key, ref object data) =>
            {
                calls.Add(handle + ":" + key);
                switch (key)
                {
                    case "TurboDB.TTable": data = 5u; break;
                    case "Open.dbcTest": data = true; break;
                    case "FieldDefs": data = new object[] { new object[] { "LfdNr", "Integer", 4, true }, new object[] { "Name", "String", 40, false } }; break;
                    case "RawData": data = new object[,] { { 1, "Anna" }, { 2, "Bernd" } }; break;
                }
                return true;
            });
            try
            {
                Assert.Equal(new[] { "Anna", "Bernd" }, TurboDbAccess.Get<TestRow>().Select(r => r.Name));
                Assert.Equal("Bernd", TurboDbAccess.GetById<TestRow>(2).Name);
                Assert.False(TurboDbAccess.Update(new TestRow { Id = 3, Name = "Carl" })); // Locate finds no record 3
                Assert.Contains("5:Free", calls);
            }
            finally
            {
                CDelphiCBack.SetFuncDefaultCallbackGet(0, null);
            }
        }
    }
}
