using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using DALTETEC.OneClick.Communication.Helper;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using Microsoft.Win32;
using Xunit;

namespace Daltetec.Lohn.Tests.Native
{
    public class NativeStandInTests
    {
        [Fact]
        public void Postkorb_WritesEachEntryIntoTheInTray_AndClosesWithTheLastUser()
        {
            var wasLoaded = Kernel32Extension.IsDllLoaded("SBX620w.dll");
            var cwd = Directory.GetCurrentDirectory();
            using (var data = new TestFolder())
            {
                Directory.SetCurrentDirectory(data.Path); // the in-tray lies under the process's data path
                try
                {
                    var created = new DateTime(2024, 5, 6, 7, 8, 9).ToOADate();
                    using (var postkorb = Postkorb.Current)
                    {
                        Assert.True(Kernel32Extension.IsDllLoaded("SBX620w.dll"));
                        postkorb.WritePrintserviceEntry(new PrintservicePostkorbParam { JobId = "{J1}", Received = created, Status = 1, Infotext = "ok; gedruckt" });
                        postkorb.WriteLeistungsstatistikDruckservice(new LeistungsstatistikDruckserviceParam { CompanyNo = 3, JobId = "{J1}", PagesCount = 12, ProcessedDate = 20240506 });
                        postkorb.WritePersonalUndZeitImportEntry(new PersonalUndZeitImportParam { MonatsabschlussId = "{M1}", AbschlussMonat = 202405, CreationDate = created, InfoText = "" });
                        postkorb.WritePersonalUndZeitUploadEntry(new PersonalUndZeitUploadParam { MessageId = "{U1}", CompanyNo = 3, UploadDate = created });
                        postkorb.WritePersonalUndZeitSofortmeldungEntry(new PersonalUndZeitSofortmeldungParam { SofortmeldungId = "{S1}", InfoText = "Sofortmeldung" });
                        postkorb.WritePuZMeldeInfo(new PuZMeldeInfoParam { SofortmeldeId = "{S1}", EVSAName = "Müller" });
                    }
                    Assert.Equal(wasLoaded, Kernel32Extension.IsDllLoaded("SBX620w.dll"));
                }
                finally { Directory.SetCurrentDirectory(cwd); }

                string Entry(string kind) => File.ReadLines(Path.Combine(data.Path, "Postkorb", kind + ".csv")).Last();
                Assert.Equal("{J1};;;0;0;;2024-05-06 07:08:09;;;Received;\"ok; gedruckt\"", Entry("DruckService"));
                Assert.Equal("3;{J1};0;;;12;0;0;0;;0;0;20240506;0;0;0;0;0;0", Entry("SpeichereLeistungsstatistikDruckService"));
                Assert.Equal("{M1};202405;;2024-05-06 07:08:09;;;", Entry("PuZEingang"));
                Assert.Equal("{U1};3;;;2024-05-06 07:08:09", Entry("PuZAusgang"));
                Assert.Equal("{S1};;;;;Sofortmeldung", Entry("PuZSofortmeldung"));
                Assert.Equal("{S1};Müller", Entry("PuZMeldeInfo"));
            }
        }

        [Fact]
        public void CheckIfHausIntern_IsFalse()
        {
            Assert.False(HausInternServiceRequest.CheckIfHausIntern());
        }

        [Fact]
        public void ThreadSync_RunsTheFunctionNatively_WhenTheLibraryIsLoaded_ElseManaged()
        {
            var instance = typeof(ThreadSync).GetField("_instanze", BindingFlags.NonPublic | BindingFlags.Static);
            uint mainThread = 1, runs = 0;
            ThreadSync.TFuncSyncKern func = (thrId, thrIdMain) => { mainThread = thrIdMain; runs++; };

            instance.SetValue(null, null);
            ThreadSync.FuncSyncMantel(func);
            Assert.Equal(0u, mainThread); // the managed fallback passes no thread ids

            var dll = Kernel32Extension.LoadUnmanagedLibrary("DALTETECFktw.dll");
            try
            {
                instance.SetValue(null, null);
                ThreadSync.FuncSyncMantel(func);
                Assert.Equal((uint)Process.GetCurrentProcess().Id, mainThread);
                Assert.Equal(2u, runs);
            }
            finally
            {
                Kernel32Extension.FreeUnmanagedLibrary(dll);
                instance.SetValue(null, null);
            }
        }

        [Fact]
        public void GetUNCPath_TakesTheRememberedConnection_AndLeavesOtherPaths()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(@"Network\Q"))
                key.SetValue("RemotePath", @"\\lohnserver\daten");
            try
            {
                Assert.Equal(@"\\lohnserver\daten\lohn\2024", UNCPathResolver.GetUNCPath(@"Q:\lohn\2024"));
                Assert.Equal(@"P:\lohn", UNCPathResolver.GetUNCPath(@"P:\lohn"));
                Assert.Equal(@"\\srv\share\lohn", UNCPathResolver.GetUNCPath(@"\\srv\share\lohn"));
                Assert.Equal(@"lohn\2024", UNCPathResolver.GetUNCPath(@"lohn\2024"));
            }
            finally { Registry.CurrentUser.DeleteSubKeyTree(@"Network\Q"); }
        }
    }
}
