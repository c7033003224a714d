using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.ConnectionTestEntities;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.Contracts.Tor;
using DALTETEC.OneClick.Contracts.Tor.Contracts;
using DALTETEC.OneClick.Contracts.TurboDb;
using ProtoBuf;
using Xunit;

namespace Daltetec.Lohn.Tests.Contracts
{
    [ProtoContract]
    public class Lizenz
    {
        [ProtoMember(1)]
        public int Nummer { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }
    }

    public class HostFilesProtobufTests
    {
        private class HostError : IErrocContainerIntern
        {
            public DALTETEC.OneClick.Contracts.Tor.Contracts.HostError GetError() =>
                new DALTETEC.OneClick.Contracts.Tor.Contracts.HostError { Message = "unbekannt", Result = VerifingResult.Error };
        }

        [Fact]
        public void HostBridge_AnswersThroughTheCallbacksAndReadsATurboDbTable()
        {
            var calls = new List<string>();
            CDelphiCBack.SetFuncDefaultCallbackGet(7, (uint handle, string key, ref object data) =>
            {
                calls.Add(handle + ":" + key);
                switch (key)
                {
                    case "App.Anzahl": data = "5"; return true;
                    case "App.Fehler": data = new HostError(); return true;
                    case "TurboDB.TTable": data = 42u; return true;
                    case "Open.Personal": data = true; return true;
                    case "FieldDefs": data = new object[] { new object[] { "Nr", "Integer", 4, true }, new object[] { "Name", "String", 30, false } }; return true;
                    case "RawData": data = new object[,] { { 1, "Anna" }, { 2, "Ben" } }; return true;
                    case "GetFieldByName.Name": data = "Anna"; return true;
                    case "Locate": data = ((object[,])data)[1, 0] is object[] values && values[0].Equals(2); return true;
                    default: return false;
                }
            });
            var synchronized = 0;
            CDelphiCBack.SetThreadSynchronizerCallback(call => { synchronized++; call(); });

            Assert.True(CDelphiCBack.DefaultGet(7, "App.Anzahl", out int anzahl));
            Assert.Equal(5, anzahl);
            Assert.False(CDelphiCBack.DefaultGet(7, "App.Unbekannt", out string _));
            Assert.Equal("App.Fehler konnte nicht bestimmt werden.", Assert.Throws<Exception>(() => CDelphiCBack.DefaultGet(7, "App.Fehler", out int _)).Message);
            object message = "Hallo";
            CDelphiCBack.AppMsgCSharp2Delphi("Lohn.Nachricht", ref message);
            Assert.Equal("7:Lohn.Nachricht", calls.Last());
            var ran = false;
            Task.Run(() => CDelphiCBack.ThreadSynchronization(() => ran = true)).Wait();
            Assert.True(ran);
            Assert.Equal(1, synchronized);
            CDelphiCBack.SetThreadSynchronizerCallback(null);

            using (var table = new TurboDbQueryContext())
            {
                Assert.True(table.Open("Personal"));
                var rows = table.All(true);
                Assert.Equal(new object[] { 2, "Ben" }, new[] { rows[1]["Nr"], rows[1]["Name"] });
                Assert.Equal("Anna", table.FieldByName("Name").AsVariant);
                Assert.True(table.Locate("Nr", 2));
                Assert.False(table.Locate("Nr", 3));
            }
            Assert.Equal("42:Free", calls.Last());

            var container = new DataContainer();
            var first = new object();
            Assert.Equal(0, container.Add(first));
            Assert.Equal(-1, container.Add(first));
            Assert.Equal(1, container.Add("zwei"));
            container.Remove(first);
            Assert.Equal("zwei", container.GetAtIndex(0));
            container.Clear();
            Assert.Equal(0, container.Count);
        }

        [Fact]
        public void Files_TempFoldersSearchAndSemicolonTables()
        {
            var root = TemporaryFile.DaltetecTempRootDir;
            Assert.Equal(System.Diagnostics.Process.GetCurrentProcess().Id.ToString("X"), Path.GetFileName(root));
            Assert.True(Directory.Exists(root));
            var newDir = TemporaryFile.GetNewTempDir;
            Assert.True(Directory.Exists(newDir) && newDir != TemporaryFile.GetNewTempDir && Path.GetDirectoryName(newDir) == root);
            Assert.Equal(Path.Combine(root, "lohn.pdf"), TemporaryFile.CreateDaltetecTempFileName("archiv/lohn.pdf"));

            using var folder = new TestFolder();
            var sub = folder.Path.CreateDirectory("Import");
            Assert.True(Directory.Exists(sub));
            File.WriteAllText(Path.Combine(sub, "a.csv"), "x");
            File.WriteAllText(Path.Combine(sub, "b.txt"), "x");
            Assert.Equal(new[] { "a.csv", "b.txt" }, sub.SearchFiles(new List<string> { "*.csv", "*.txt" }).Select(f => f.Name));
            Assert.Equal("Import", folder.Path.SearchDirectoryies("Imp*").Single().Name);

            var table = Path.Combine(folder.Path, "lohnarten.csv");
            File.WriteAllText(table, "Nr;Bezeichnung\n100;Gehalt\n\n200;Überstunden;zu viel\n300;Prämie\n", Encoding.GetEncoding("Windows-1252"));
            var rows = table.ReadFileAsDictionaryList();
            Assert.Equal(new[] { "Gehalt", "Prämie" }, rows.Select(r => r["Bezeichnung"]));
            Assert.Equal("300", rows[1]["Nr"]);
        }

        [Fact]
        public void Protobuf_ConvertsBetweenXmlAndProtobuf()
        {
            using var folder = new TestFolder();
            var xml = folder.File("lizenz.xml");
            var proto = folder.File("lizenz.bin");
            XMLSerializer.Serialize(new Lizenz { Nummer = 1100, Name = "Lohn AG" }, xml);
            GenericProtobufSerializer.FromXml<Lizenz>(xml, proto);
            var fromFile = GenericProtobufSerializer.Deserialize<Lizenz>(proto);
            Assert.Equal((1100, "Lohn AG"), (fromFile.Nummer, fromFile.Name));

            var stream = new MemoryStream();
            GenericProtobufSerializer.FromXml<Lizenz>(xml, stream);
            stream.Position = 0;
            Assert.Equal(1100, GenericProtobufSerializer.Deserialize<Lizenz>(stream).Nummer);

            var back = folder.File("back.xml");
            GenericProtobufSerializer.ToXml<Lizenz>(proto, back);
            Assert.Equal("Lohn AG", XMLSerializer.Deserialize<Lizenz>(back).Name);
            var xmlStream = new MemoryStream();
            GenericProtobufSerializer.ToXml<Lizenz>(proto, xmlStream);
            Assert.Contains("<Nummer>1100</Nummer>", Encoding.UTF8.GetString(xmlStream.ToArray()));
        }
    }
}
