using System.IO;
using System.Linq;
using System.Text;
using DALTETEC.OneClick.Cryptography.Implementation;
using Xunit;

namespace Daltetec.Lohn.Tests.CryptoZip
{
    public class CryptoTests
    {
        [Fact]
        public void Decryptor_EncryptsAndDecryptsFilesAndStreams()
        {
            using (var dir = new TestFolder())
            {
                var d = new Decryptor();
                File.WriteAllText(dir.File("liste.txt"), "Zeile 1\nZeile 2 äöü");
                var enc = d.Encrypt(dir.File("liste.txt"), "ctxt", dir.Path);
                Assert.True(d.IsFileEncrypted(enc));
                Assert.False(d.IsFileEncrypted(dir.File("liste.txt")));
                Assert.Equal("Zeile 1\nZeile 2 äöü", File.ReadAllText(d.Decrypt(enc, "dec", dir.Path)));
                var encPw = d.Encrypt(dir.File("liste.txt"), "anderes", "pw", dir.Path);
                Assert.Equal("Zeile 1\nZeile 2 äöü", File.ReadAllText(d.Decrypt(encPw, "anderes", "pw2", dir.Path)));

                var stream = (MemoryStream)d.DecryptStream(d.EncryptStream(new MemoryStream(Encoding.UTF8.GetBytes("Strom"))));
                Assert.Equal("Strom", Encoding.UTF8.GetString(stream.ToArray()));
                stream = (MemoryStream)d.DecryptStream(d.EncryptStream(new MemoryStream(Encoding.UTF8.GetBytes("Strom")), "pw"), "pw");
                Assert.Equal("Strom", Encoding.UTF8.GetString(stream.ToArray()));

                var cipher = new byte[16];
                new CryptographyManager<System.Security.Cryptography.RijndaelManaged>().DecryptAesPadding(ref cipher, 16);
                Assert.Equal(32, cipher.Length);
            }
        }

        [Fact]
        public void KeyManager_AddsUpdatesFindsAndDeletes_AndASecondInstanceReadsTheList()
        {
            using (var dir = new TestFolder())
            {
                var km = new DaltetecKeyManagerService(dir.Path);
                var key = km.Add("Geheimnis", "Hinweis");
                Assert.Equal("Geheimnis", km.GetValueByKey(key));
                km.AddValueByKey("k1", "Wert1", null);
                km.UpdateKey(key, "Neu");
                Assert.True(new Decryptor().IsFileEncrypted(dir.File("Versicherungsliste.ctxt")));
                Assert.False(File.Exists(dir.File("Versicherungsliste.txt")));

                var second = new DaltetecKeyManagerService(dir.Path);
                Assert.Equal("Neu", second.GetValueByKey(key));
                Assert.Equal("Wert1", second.GetValueByKey("k1"));
                second.DeleteValueByKey("k1");
                Assert.Equal(string.Empty, new DaltetecKeyManagerService(dir.Path).GetValueByKey("k1"));
            }
        }

        [Fact]
        public void SimpleKeyManager_EncryptsAndDecryptsStrings()
        {
            var s = new SimpleDaltetecKeyManagerService();
            var cipher = s.EncryptString("client-secret äß");
            Assert.NotEqual("client-secret äß", cipher);
            Assert.Equal("client-secret äß", s.DecryptString(cipher));
            Assert.Equal("x", s.DecryptString(s.EncryptString("x", "pw"), "pw"));
        }

        [Fact]
        public void AdsActivationCheck_ListedNumbersAreAffected_OthersAndAnEmptyFolderNot()
        {
            using (var dir = new TestFolder())
            {
                var none = new AdsActivationCheckService(dir.Path);
                Assert.Equal(0, none.IsCustomerNumberForSvAffected(123456) + none.IsCustomerNumberForElsterAffected(300000));

                var d = new Decryptor();
                File.WriteAllText(dir.File("ADSCuDeactivations.txt"), "123456\r\n200000-200005\r\n");
                File.WriteAllText(dir.File("AdsElsterCuDeactivations.txt"), "Akte;Rewe\r\n300000;\r\n;400000-400002\r\n");
                d.Encrypt(dir.File("ADSCuDeactivations.txt"), "ctxt", dir.Path);
                d.Encrypt(dir.File("AdsElsterCuDeactivations.txt"), "ctxt", dir.Path);
                var ads = new AdsActivationCheckService(dir.Path);
                Assert.Equal(new[] { 1, 1, 0 }, new[] { 123456, 200003, 200006 }.Select(ads.IsCustomerNumberForSvAffected));
                Assert.Equal(new[] { 1, 2, 0 }, new[] { 300000, 400001, 123456 }.Select(ads.IsCustomerNumberForElsterAffected));
            }
        }

        [Fact]
        public void TimeBoundKeys_HoldOnlyForTheirTime()
        {
            var gen = new DaltetecKeyGenerator();
            Assert.True(gen.EqualTo(gen.GetMd5Key()));
            Assert.False(gen.EqualTo(gen.GetMd5Key(gen.GetHourAsString(-120))));
            var enc = new DaltetecDatetimeEncryptor();
            Assert.True(enc.IsValid(enc.GetDateTimeTicks(5)));
            Assert.False(enc.IsValid(enc.GetDateTimeTicks(-5)));
        }

        [Fact]
        public void HashWerte_OfFileAndBytes()
        {
            using (var dir = new TestFolder())
            {
                File.WriteAllText(dir.File("abc"), "abc");
                var file = new FileInfo(dir.File("abc"));
                Assert.Equal("900150983CD24FB0D6963F7D28E17F72", file.GetMD5Hash());
                Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Encoding.ASCII.GetBytes("abc").GetMD5Hash());
                Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", file.GetSHA1Hash());
                Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", file.GetSHA256Hash());
            }
        }
    }
}
