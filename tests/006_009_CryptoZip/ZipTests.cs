using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Zip;
using DALTETEC.OneClick.Zip.Zip;
using SharpZipFile = ICSharpCode.SharpZipLib.Zip.ZipFile;
using SharpZipEntry = ICSharpCode.SharpZipLib.Zip.ZipEntry;
using ProtoBuf;
using Xunit;

namespace Daltetec.Lohn.Tests.CryptoZip
{
    public class ZipTests
    {
        [ProtoContract]
        public class Item { [ProtoMember(1)] public string Name { get; set; } }

        private static string Read(Stream s) { using (var r = new StreamReader(s)) return r.ReadToEnd(); }

        [Fact]
        public void ZipHelper_UnzipsGunzipsRepacksAndListsMessageContent()
        {
            using (var dir = new TestFolder())
            {
                byte[] content;
                using (var ms = new MemoryStream())
                {
                    using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    {
                        zip.CreateEntry("sub/"); // a folder entry, as zip -r writes it
                        using (var w = new StreamWriter(zip.CreateEntry("sub/Daten.xml").Open())) w.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><a>Grüße</a>");
                        using (var w = new StreamWriter(zip.CreateEntry("b.txt").Open())) w.Write("text");
                    }
                    content = ms.ToArray();
                }
                var outDir = ZipHelper.UnzipLmgMessageContent(dir.File("msg.zip"), content);
                Assert.False(File.Exists(dir.File("msg.zip")));
                Assert.Equal("text", File.ReadAllText(Path.Combine(outDir, "b.txt")));
                var xml = File.ReadAllText(Path.Combine(outDir, "Daten.xml"), Encoding.GetEncoding(1252));
                Assert.StartsWith("<?xml version=\"1.0\" encoding=\"windows-1252\"?>", xml);
                Assert.Contains("<a>Grüße</a>", xml);
                Assert.Equal(new[] { "sub/", "sub/Daten.xml", "b.txt" }, ZipHelper.GetZipEntries(new MemoryStream(content)).Select(e => e.FullName));

                using (var gz = new MemoryStream())
                {
                    using (var g = new GZipStream(gz, CompressionMode.Compress, true)) g.Write(Encoding.ASCII.GetBytes("PDF"), 0, 3);
                    ZipHelper.UnGzipLmgMessageContent(dir.File("doc.gz"), dir.File("doc.pdf"), gz.ToArray());
                }
                Assert.Equal("PDF", File.ReadAllText(dir.File("doc.pdf")));

                ZipHelper.ConvertZipArchiveToSharpZipLibArchiv(dir.File("conv.zip"), content, dir.File("sharp.zip"));
                using (var zf = new SharpZipFile(dir.File("sharp.zip")))
                    Assert.All(zf.Cast<SharpZipEntry>(), e => Assert.True(e.IsCrypted));
                new Zipper(Constants.GlobalZipPasswort).Unzip(dir.File("sharp.zip"), dir.File("sharp"));
                Assert.Equal("text", File.ReadAllText(Path.Combine(dir.File("sharp"), "b.txt")));
            }
        }

        [Fact]
        public void Zipper_ZipsFolderFilesAndDictionary_AndReportsAWrongPassword()
        {
            using (var dir = new TestFolder())
            {
                var src = Directory.CreateDirectory(dir.File("src")).FullName;
                Directory.CreateDirectory(Path.Combine(src, "sub"));
                File.WriteAllText(Path.Combine(src, "a.txt"), "A");
                File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "B");

                new Zipper("geheim").Zip(src, dir.File("folder.zip"));
                new Zipper("geheim").Unzip(dir.File("folder.zip"), dir.File("out1"));
                Assert.Equal("B", File.ReadAllText(Path.Combine(dir.File("out1"), "sub", "b.txt")));

                var events = new List<string>();
                var wrong = new Zipper("falsch");
                wrong.ProgressChanged += (s, e) => events.Add(e.NextFile);
                wrong.Unzip(dir.File("folder.zip"), dir.File("out2"));
                Assert.Equal(2, events.Count(e => e.StartsWith("Fehler:")));
                Assert.Equal(0, new FileInfo(Path.Combine(dir.File("out2"), "a.txt")).Length);

                new Zipper().Zip(new[] { Path.Combine(src, "a.txt"), Path.Combine(src, "sub", "b.txt") }, dir.File("list.zip"));
                new Zipper().Unzip(dir.File("list.zip"), dir.File("out3"));
                Assert.Equal("B", File.ReadAllText(Path.Combine(dir.File("out3"), "b.txt")));

                new Zipper().Zip(new Dictionary<string, string> { [Path.Combine(src, "x")] = Path.Combine(src, "sub", "b.txt") }, dir.File("dict.zip"));
                new Zipper().Unzip(dir.File("dict.zip"), dir.File("out4"));
                Assert.Equal("B", File.ReadAllText(Path.Combine(dir.File("out4"), "sub", "b.txt")));
            }
        }

        [Fact]
        public void Zipper_Reused_ZipsOnlyTheNewFiles_AndCountsAnew()
        {
            using (var dir = new TestFolder())
            {
                File.WriteAllText(dir.File("a.txt"), "A");
                File.WriteAllText(dir.File("b.txt"), "B");
                var zipper = new Zipper();
                var progress = new List<ProgressChangedEventArgs>();
                zipper.ProgressChanged += (s, e) => progress.Add(e);
                zipper.Zip(new[] { dir.File("a.txt") }, dir.File("first.zip"));
                zipper.Zip(new Dictionary<string, string> { [dir.File("b.txt")] = dir.File("b.txt") }, dir.File("second.zip"));
                using (var zf = new SharpZipFile(dir.File("second.zip")))
                    Assert.Equal(new[] { "b.txt" }, zf.Cast<SharpZipEntry>().Select(e => e.Name));
                Assert.All(progress, e => Assert.True(e.FileCount < e.TotalFileCount));
            }
        }

        [Fact]
        public void StreamZipperAndZipBuilder_WriteEntries_AndRefuseADuplicateName()
        {
            using (var dir = new TestFolder())
            {
                var ms = new MemoryStream();
                var zipper = new StreamZipper("pw", ms);
                zipper.Zip("eins.txt", Encoding.UTF8.GetBytes("1"));
                zipper.Zip(new MemoryStream(Encoding.UTF8.GetBytes("2")), "zwei.txt");
                zipper.GetZipStream().Dispose(); // finishes the zip
                using (var zf = new SharpZipFile(new MemoryStream(ms.ToArray())) { Password = "pw" })
                    Assert.Equal("12", Read(zf.GetInputStream(zf.GetEntry("eins.txt"))) + Read(zf.GetInputStream(zf.GetEntry("zwei.txt"))));

                var item = new Item { Name = "Lohn" };
                File.WriteAllText(dir.File("f.txt"), "F");
                using (var w = new StreamWriter(dir.File("item.xml"))) new XmlSerializer(typeof(Item)).Serialize(w, item);
                ZipBuilder.Create()
                    .Add(new FileZipItem("F.txt", dir.File("f.txt")))
                    .Add(new ZipStreamElement("s.bin", new MemoryStream(new byte[] { 7 })))
                    .Add(ZipSerializableElement.Create("item.xml", item))
                    .Add(new ZipXmlToProtobufElement<Item>("item.pb", dir.File("item.xml")))
                    .Zip(dir.File("built.zip"));
                using (var zip = new ZipArchive(File.OpenRead(dir.File("built.zip"))))
                {
                    Assert.Equal(new[] { "f.txt", "item.pb", "item.xml", "s.bin" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n));
                    Assert.Equal("F", Read(zip.GetEntry("f.txt").Open()));
                    Assert.Equal("Lohn", Serializer.Deserialize<Item>(zip.GetEntry("item.pb").Open()).Name);
                    Assert.Equal("Lohn", ((Item)new XmlSerializer(typeof(Item)).Deserialize(zip.GetEntry("item.xml").Open())).Name);
                }
                Assert.Throws<ArgumentException>(() => ZipBuilder.Create().Add(new FileZipItem("a.txt", "x")).Add(new ZipStreamElement("A.TXT", new MemoryStream())));
            }
        }
    }
}
