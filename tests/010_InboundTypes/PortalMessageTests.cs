using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.Cryptography.Implementation;
using DALTETEC.OneClick.DataAccess.ISAM;
using Daltetec.Lohn.Tests.Handlers;
using Xunit;

namespace Daltetec.Lohn.Tests.InboundTypes
{
    /// <summary>Login documents, marketplace purchases and member updates from the portal, through the MEF-composed handlers.</summary>
    public sealed class PortalMessageTests : HandlerTestBase
    {
        private readonly Guid _org = Guid.NewGuid(), _postmaster = Guid.NewGuid(), _employee = Guid.NewGuid(), _stbEmployee = Guid.NewGuid();

        /// <summary>Company 1 (folder F001) with its postmaster (LOOF 1), employee 3 (LOPE) and the adviser's employee (LOOS 1).</summary>
        public PortalMessageTests()
        {
            Directory.CreateDirectory(Data.File("F001"));
            using (var lofi = new LofiRepository(Data.Path))
            {
                lofi.CreateNewOrFlatten();
                using (var general = new IsamRepositoryGeneral(Data.Path, "LOFI"))
                    general.Create(new CobRecord(new Dictionary<string, object> { { "FI_NR", 1L }, { "FI_ZUGRIFF", "F001" } }));
                var company = lofi.Read(1);
                company.OrganizationId = _org;
                company.PostmasterId = _postmaster;
                company.Berichtskreise = 1;
                company.EauAbwicklung = (long)EauAbwicklungTyp.EinfachMeldung;
                lofi.Update(company);
            }
            using (var loof = new LoofRepository(Data.Path))
            {
                loof.CreateNewOrFlatten(1);
                loof.Create(new LegacyLoofRecord { LfdNr = 1, MemberId = _postmaster }, 1);
            }
            using (var lope = new LopeRepository(Data.Path))
            {
                lope.CreateNewOrFlatten(1);
                lope.Create(new LegacyPersonal { Personalnummer = 3, MemberId = _employee }, 1);
            }
            using (var loos = new LoosRepository(Data.Path))
            {
                loos.CreateNewOrFlatten();
                loos.Create(new LegacyLoosRecord { Nr = 1, NetworkMemberId = _stbEmployee, Email = "alt@kanzlei.de" });
            }
            using (var looc = new LoocRepository(Data.Path))
            {
                looc.CreateNewOrFlatten();
                looc.Create(new LegacyLoocRecord { LfdNummer = 1 });
            }
            using (var loes = new LoesRepository(Data.Path))
                loes.CreateNewOrFlatten();
            Directory.CreateDirectory(Data.File("Scheduler"));
        }

        private LegacyFirma Company()
        {
            using (var lofi = new LofiRepository(Data.Path))
                return lofi.Read(1);
        }

        private LegacyLoosRecord StbEmployee()
        {
            using (var loos = new LoosRepository(Data.Path))
                return loos.ReadAll().Single();
        }

        private void Login(string logindata)
        {
            var message = Message("SocialNetwork");
            message.UserDataXml = $"<SocialNetwork><logindata {logindata}/></SocialNetwork>";
            Handle(message, Encoding.ASCII.GetBytes("%PDF-1.4"));
        }

        [Fact]
        public void SocialNetwork_SavesTheLoginDocumentInTheArchive_AndUpdatesTheMembers()
        {
            var archive = Directory.CreateDirectory(Data.File("archiv")).FullName;
            File.WriteAllText(Data.File(DaltetecLohnIni.DaltetecLohnIniName), $"[LMG]\r\nARCHIV_TYP=Netz\r\nARCHIV_PFAD={archive}\r\n");

            Login($"id=\"{_org}\" type=\"Networkcompany\" name=\"chef\" multiUserDocument=\"true\"");
            Login($"id=\"{_employee}\" organizationid=\"{_org}\" type=\"NetworkMember\" name=\"an3\"");
            Login($"id=\"{_stbEmployee}\" organizationid=\"{_org}\" type=\"StbEmployeeObject\" name=\"stb\" secret=\"c1i3nt-s3cr3t-0123456789abcdef\"");

            var documents = Path.Combine(archive, "Lohnarchiv", "DALTETEC", "00001", "Documents");
            Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(documents, "AG", "Zugangsdaten FA00001 - Admin-Portalbenutzer.pdf")));
            Assert.True(File.Exists(Path.Combine(documents, "AN", "000003", "Zugangsdaten FA00001 - AN000003.pdf")));
            Assert.Equal(23, Company().OCAnmeldeStatus);
            using (var loof = new LoofRepository(Data.Path))
                Assert.Equal("chef", loof.Read(1, 1).Loginname);
            using (var lope = new LopeRepository(Data.Path))
                Assert.Equal(23, lope.Read(1, 3).OCAnmeldeStatus);
            var stb = StbEmployee();
            Assert.Equal(("stb", 7L), (stb.Loginname, stb.PortalAnmeldStatus));
            Assert.Equal("c1i3nt-s3cr3t-0123456789abcdef", new SimpleDaltetecKeyManagerService().DecryptString(stb.ClientSecret));
            Assert.Equal($"BK_SETZEN;{_org};{_postmaster}", File.ReadAllText(Data.File($"Scheduler/{_postmaster}.bk")).Trim());
        }

        [Fact]
        public void SocialNetwork_NetworkcompanyWithoutMultiUserFlag_UpdatesThePostmaster()
        {
            Login($"id=\"{_org}\" type=\"Networkcompany\" name=\"chef\"");
            using (var loof = new LoofRepository(Data.Path))
                Assert.Equal("chef", loof.Read(1, 1).Loginname);
        }

        private void Marketplace(string task, string app, string setting)
        {
            var content = $"<MarketPlace Task=\"{task}\" CreatedOn=\"2026-01-05T10:00:00\"><Receiver OrganizationId=\"{_org}\"/><App Name=\"{app}\"/>" +
                          $"<Configuration>{setting}</Configuration></MarketPlace>";
            Handle(Message("MarketPlaceResponse"), Encoding.UTF8.GetBytes(content));
        }

        [Fact]
        public void MarketPlaceResponse_BuyingAndCancelling_SetsTheAppFlags()
        {
            File.WriteAllText(Data.File(DaltetecLohnIni.DaltetecLohnIniName), "[LMG]\r\n");

            Marketplace("Buy", "Lohn AG SelfService", "<item key=\"de_sdn_lohnag\" value=\"true\"/>");
            Marketplace("Buy", "Sofortmeldungen", "");
            Assert.Equal(MarketplaceAppType.OnlineAG, Company().ActivatedApps);
            using (var looc = new LoocRepository(Data.Path))
                Assert.Equal((1L, 1L), (looc.ReadAll().Single().PuZAktiv, looc.ReadAll().Single().SofortmeldungenAktiv));
            using (var loes = new LoesRepository(Data.Path))
                Assert.Equal(1, loes.ReadAll().Single().FirmenNr);
            Assert.Contains("Migration ist angefordert", File.ReadAllText(Notifications.Single()));

            Marketplace("Cancel", "Lohn AG SelfService", "<item key=\"de_sdn_lohnag\" value=\"false\"/>");
            var company = Company();
            Assert.Equal(MarketplaceAppType.None, company.ActivatedApps);
            Assert.Equal((AOCAppType)(-1), company.ActivatedAppsDetail);
            Assert.Equal((long)EauAbwicklungTyp.KeineEAuMeldungen, company.EauAbwicklung);

            Marketplace("Buy", "Unbekannte App", "");
            Assert.Contains("Unbekannter AppName: Unbekannte App", HandlerLog);
        }

        private void MemberUpdate(string users) =>
            Handle(Message("rueck_socialnetwork"), Encoding.UTF8.GetBytes($"<socialnetwork><organization id=\"{_org}\">{users}</organization></socialnetwork>"));

        [Fact]
        public void RueckSocialNetwork_UpdatesEachMemberByItsType()
        {
            var street = "Lange Strasse der Republik und Freiheit 1";
            MemberUpdate($"<user operation=\"update\" id=\"{_stbEmployee}\" type=\"Stbemployee\" loginname=\"stb-neu\" name1=\"Eva\" name2=\"Muster\" " +
                         $"street=\"{street}\" zip=\"12345\" city=\"Ort\" email=\"neu@kanzlei.de\" isDisabled=\"TRUE\" clientsecret=\"c1i3nt-s3cr3t-0123456789abcdef\"/>" +
                         $"<user id=\"{_employee}\" type=\"StbembployeeMember\" loginname=\"an-neu\"/>" +
                         $"<user id=\"{_postmaster}\" type=\"StbPostmasterMember\" loginname=\"pm-neu\"/>");
            MemberUpdate($"<user id=\"{_postmaster}\" type=\"Stbpostmaster\" loginname=\"pm-neu\"/>");

            var stb = StbEmployee();
            Assert.Equal(("stb-neu", "Eva", "Muster", street.Substring(0, 35), 1L, 1L), (stb.Loginname, stb.Vorname, stb.Name, stb.Strasse, stb.IsUserInActiv, stb.EmailVerificationNeeded));
            Assert.Equal("c1i3nt-s3cr3t-0123456789abcdef", new SimpleDaltetecKeyManagerService().DecryptString(stb.ClientSecret));
            using (var lope = new LopeRepository(Data.Path))
                Assert.Equal("an-neu", lope.Read(1, 3).MemberLoginName);
            using (var loof = new LoofRepository(Data.Path))
                Assert.Equal("pm-neu", loof.Read(1, 1).Loginname);
            Assert.False(Company().OCAendDatumPostmaster.IsZeroDate());

            MemberUpdate($"<user id=\"{_stbEmployee}\" type=\"Stbemployee\" loginname=\"ohne-operation\" email=\"neu@kanzlei.de\" clientsecret=\"anderes\"/>");
            Assert.Equal("ohne-operation", StbEmployee().Loginname);
            Assert.Equal("c1i3nt-s3cr3t-0123456789abcdef", new SimpleDaltetecKeyManagerService().DecryptString(StbEmployee().ClientSecret));
        }

        [Fact]
        public void RueckSocialNetwork_MembersAfterAPostmaster_AreUpdatedToo()
        {
            MemberUpdate($"<user id=\"{_postmaster}\" type=\"Stbpostmaster\"/><user id=\"{_employee}\" type=\"StbembployeeMember\" loginname=\"an-neu\"/>");
            using (var lope = new LopeRepository(Data.Path))
                Assert.Equal("an-neu", lope.Read(1, 3).MemberLoginName);
        }

        [Fact]
        public void RueckSocialNetwork_ForAnUnknownOrganisation_FailsAndStopsThere()
        {
            var content = $"<socialnetwork><organization id=\"{Guid.NewGuid()}\"><user id=\"{_postmaster}\" type=\"Stbpostmaster\"/></organization>" +
                          $"<organization id=\"{_org}\"><user id=\"{_employee}\" type=\"StbembployeeMember\" loginname=\"an-neu\"/></organization></socialnetwork>";
            Assert.False(Deliver(Message("rueck_socialnetwork"), Encoding.UTF8.GetBytes(content)));
            using (var lope = new LopeRepository(Data.Path))
                Assert.Equal("", lope.Read(1, 3).MemberLoginName);
        }
    }
}
