/*
 * Takes a login document sent as LMG message content, writes it as a PDF into a per-company
 * archive folder and records the login name, dates and a status code in the matching ISAM record.
 * The constructor deserializes the message's UserDataXml once and fixes the company organization
 * id and member id that every later lookup uses. HandleMessage then dispatches on the member type
 * to the organization, employee, clerk or StbEmployeeObject path. For a network company, the
 * organization path chains into the clerk path using the postmaster's id. The four repositories
 * are opened lazily on first use and shared by all paths until Dispose.
 */
namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using Helper;
    using DALTETEC.OneClick.Communication.Helper;
    using DALTETEC.OneClick.Contracts;
    using DALTETEC.OneClick.Contracts.Communication;
    using DALTETEC.OneClick.Contracts.Exceptions;
    using DALTETEC.OneClick.Contracts.LegacyData;
    using DALTETEC.OneClick.Contracts.LMG;
    using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
    using DALTETEC.OneClick.Cryptography.Implementation;
    using DALTETEC.OneClick.DataAccess.ISAM;
    using Daltetec.OneClick.Contracts.Extensions;
    using Daltetec.Lohn.Lmg.DataAccess.Communication;

    /// <summary>
    ///     Verarbeitet Anmelde-Dokumente des LMGs und speichert diese im Archiv-Verzeichnis.
    /// </summary>
    public class LogindocumentMessageHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// Codes written into the OCAnmeldeStatus field of company, clerk and employee records;
        /// which one is used depends on the save result, the member type and the company's
        /// OneClickIdStatus.
        /// </summary>
        private const long OcStatusOk = 23;
        private const long OcStatusPr88Ok = 26;
        private const long OcStatusAkteSyncOffen = 28;
        private const long OcStatusError = 29;

        /// <summary>
        /// Compared with LmgArchivType from the ini; a match keeps the archive under DataPath.
        /// </summary>
        private const string LohnArchivType         = "Standard";
        /// <summary>
        /// Logindata.Version value that selects the 2.0 id mapping in the constructor.
        /// </summary>
        private const string Pr88BenutzerKontoVersion = "2.0";

        /// <summary>
        /// Lohnarchiv folder under the resolved archive root; every saved document path starts
        /// here.
        /// </summary>
        private readonly string _archivBasePath;
        private readonly Guid   _firmenOrgId;
        private readonly LogindataResource _logindata;
        /// <summary>
        /// Not readonly, because HandleOrganizationDocument replaces an empty value with the
        /// company's postmaster id before the clerk path runs.
        /// </summary>
        private          Guid              _networkMemberId;
        private          bool              _disposed;
        private LofiRepository _lofiRepository;
        private LoofRepository _loofRepository;
        private LoosRepository _loosRepository;
        private LopeRepository _lopeRepository;

        public LogindocumentMessageHandler(LmgMessageContext lmgMessage, DaltetecMessageQueueProperty queueProperties)
            : base(queueProperties)
        {
            // The archive root comes from the ini settings and falls back to DataPath, so
            // documents land in the Lohnarchiv subfolder of one of the two.
            var archivPath = Path.Combine(GetArchivPath(), Constants.Lohnarchiv);
            if (string.IsNullOrEmpty(archivPath))
            {
                throw new ArgumentNullException("archivPath");
            }

            // Only this constructing message's UserDataXml is read, so the login data and ids stay
            // fixed for the handler's lifetime, and HandleMessage uses them rather than anything
            // in its own argument.
            var networkMemberContract = GetSocialnetworkData(lmgMessage.Description.UserDataXml);
            if (networkMemberContract.Logindata == null)
            {
                throw new ArgumentNullException("Logindata");
            }

            _logindata = networkMemberContract.Logindata;
            // Version 2.0 decides by MultiUserDocument and other versions by MemberType. A
            // multi-user document, or a Networkcompany in another version, carries the company's
            // own id in Id and leaves the member id empty. Every other case takes the company id
            // from OrganizationId and the member id from Id.
            if (_logindata.Version == Pr88BenutzerKontoVersion)
            {
                if (_logindata.MultiUserDocument)
                {
                    _firmenOrgId     = _logindata.Id;
                    _networkMemberId = Guid.Empty;
                }
                else
                {
                    // new Guid throws FormatException when OrganizationId is not a GUID string,
                    // and ArgumentNullException when it is null.
                    _firmenOrgId     = new Guid(_logindata.OrganizationId);
                    _networkMemberId = _logindata.Id;
                }
            }
            else if (_logindata.MemberType == MemberType.Networkcompany)
            {
                _firmenOrgId     = _logindata.Id;
                _networkMemberId = Guid.Empty;
            }
            else
            {
                _firmenOrgId     = new Guid(_logindata.OrganizationId);
                _networkMemberId = _logindata.Id;
            }

            _archivBasePath = archivPath;
        }

        private string GetArchivPath()
        {
            var iniInstance   = DaltetecLohnIni.GetLohnIni(DataPath);
            // A missing ini gives a null type, which does not equal "Standard", so LmgArchivPath
            // is read through the null-conditional and is also null, and the next line falls back
            // to DataPath.
            var lohnArchivDir = iniInstance?.LmgArchivType == LohnArchivType ? DataPath : iniInstance?.LmgArchivPath;
            var archivpath = string.IsNullOrEmpty(lohnArchivDir) ? DataPath : UNCPathResolver.GetUNCPath(lohnArchivDir);

            // A configured directory that does not exist, for example an unreachable share,
            // silently falls back to DataPath instead of failing.
            return Directory.Exists(archivpath) ? archivpath : DataPath;
        }

        /// <summary>
        ///     Deserialisiert die SocialNetworkMessageContract.
        /// </summary>
        /// <param name="userDataXml">Xml, welches deserialisiert werden soll.</param>
        /// <returns>ResultSocialNetwork</returns>
        private static ResultSocialNetwork GetSocialnetworkData(string userDataXml)
        {
            // Any XML that cannot be read as ResultSocialNetwork makes XmlSerializer throw
            // InvalidOperationException out of the constructor.
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(userDataXml)))
            {
                return (ResultSocialNetwork)new XmlSerializer(typeof(ResultSocialNetwork)).Deserialize(ms);
            }
        }

        private static int GetExternalKey(string extKey)
        {
            // Failed parsing leaves 0, so "42" gives 42 while null, "" or "A42" give 0. Callers
            // treat any value of 0 or below as "no external key".
            var neLshNr = 0;
            int.TryParse(extKey, out neLshNr);
            return neLshNr;
        }

        /// <summary>
        ///     Handelt die SocialNetworkMessageContract anhand des Member-Typ ab.
        /// </summary>
        /// <param name="lmgMessage">Die Nachricht vom LMG, welche verarbeitet werden soll.</param>
        public override bool HandleMessage(LmgMessageContext lmgMessage)
        {
            try
            {
                // An empty message is logged and reported as not handled without throwing, so
                // nothing is written to disk or to ISAM.
                if (lmgMessage.Content == null || lmgMessage.Content.Length == 0)
                {
                    LmgHandlerHelper.LogMessage($"SocialNetworkMessage mit Message-ID {lmgMessage.Description.MessageId} hat keinen (leeren) Content und kann nicht verarbeitet werden.", DataPath);
                    return false;
                }

                // The log names the company by its numeric external key when there is one, and by
                // the organization id otherwise.
                if (GetExternalKey(_logindata.ExternalKey) > 0)
                {
                    LmgHandlerHelper.LogMessage($"SocialNetworkMessage für Firma {_logindata.ExternalKey} wird verarbeitet, Beschreibung: {lmgMessage.Description.Description}, Member-Typ: {_logindata.MemberType}", DataPath);
                }
                else
                {
                    LmgHandlerHelper.LogMessage($"SocialNetworkMessage für Organization - ID {_firmenOrgId} wird verarbeitet, Beschreibung: {lmgMessage.Description.Description}, Member-Typ: {_logindata.MemberType}", DataPath);
                }

                // The stream stays open for the whole dispatch, including the clerk path chained
                // from HandleOrganizationDocument, which receives the same stream.
                using (var documentStream = new MemoryStream(lmgMessage.Content))
                {
                    switch (_logindata.MemberType)
                    {
                        case MemberType.Organization:
                        case MemberType.Networkcompany:
                            return HandleOrganizationDocument(_logindata, documentStream);
                        case MemberType.NetworkMember:
                            return HandleEmployeeDocument(documentStream);

                        case MemberType.ClerkObject:
                            return HandleClerkDocument(_logindata, documentStream);

                        case MemberType.StbEmployeeObject:
                            return HandleStbEmployee(documentStream);
                        default:
                            // Member types without a handler, like every exception from the
                            // handlers, reach the catch block below.
                            throw new InvalidOperationException($"Member-Typ ist nicht bekannt: \"{_logindata.MemberType}\"");
                    }
                }
            }
            catch (Exception excep)
            {
                // The failure is only logged here and then rethrown unchanged, so the caller still
                // decides how to treat the message.
                LmgHandlerHelper.LogMessage("Fehler bei Verarbeitung: " + excep.Message + ", " + excep.StackTrace, DataPath);
                throw;
            }
        }

        private bool CreateBkFlagDatei(string orgId, string memberId)
        {
            // For a member GUID this gives DataPath/Scheduler/<guid> plus the flag extension.
            // TrimEnd only strips forward slashes from the combined path.
            var bkFlagFile = Path.Combine(DataPath, Constants.Scheduler, memberId).TrimEnd('/') + Constants.BK_Flag_FileExtension;
            // StreamWriter with a path overwrites an existing flag file, so a repeated login
            // document leaves one line, not several.
            using (var sw = new StreamWriter(bkFlagFile))
            {
                sw.WriteLine(Constants.BK_Setzen + ";" + orgId + ";" + memberId);
            }

            return true;
        }

        public override void Dispose()
        {
            // Repeated calls are harmless; the flag stops the repositories from being disposed
            // twice.
            if (_disposed)
            {
                return;
            }

            // Only repositories that an Ensure method opened are non-null; the null-conditional
            // skips the rest.
            _lofiRepository?.Dispose();
            _lopeRepository?.Dispose();
            _loofRepository?.Dispose();
            _loosRepository?.Dispose();
            _disposed = true;
        }

        private bool HandleStbEmployee(MemoryStream data)
        {
            EnsureLoosRepository();
            // The LOOS record is looked up by member id alone; a missing record aborts with
            // MemberNotFoundException.
            if (_loosRepository.TryRead(_networkMemberId, out var looSRecord) == false)
            {
                throw new MemberNotFoundException(_networkMemberId);
            }

            // A false result from the update becomes an exception, so this path never returns
            // false.
            if (UpdateLoosRecord(looSRecord))
            {
                return true;
            }

            throw new InvalidOperationException($"Member mit der ID {_networkMemberId} konnte nicht gehandelt werden.");
        }

        /// <summary>
        ///     Aktualisiert den LOOS Datensatz mit der aus dem LMG erhaltenen Loginnamen und setzt den PortalAnmeldStatus auf 7.
        /// </summary>
        /// <param name="looSRecord"></param>
        /// <returns></returns>
        private bool UpdateLoosRecord(LegacyLoosRecord looSRecord)
        {
            EnsureLoosRepository();

            // An empty name from the LMG keeps the stored login name instead of blanking it.
            if (!string.IsNullOrEmpty(_logindata.Name))
            {
                looSRecord.Loginname = _logindata.Name;
            }

            // The creation date is stamped only once, on the first document for this record.
            if (looSRecord.PortalCreationDate.IsZeroDate())
            {
                looSRecord.PortalCreationDate = IsamDate.Now;
            }

            if (_logindata.MemberType.GetStringValue().Equals(MemberType.StbEmployeeObject.ToString(), StringComparison.CurrentCultureIgnoreCase) == false)
            {
                return true;
            }

            // The secret is stored only in encrypted form. A missing secret is only logged, and
            // the record still gets the new timestamp and status below.
            if (!string.IsNullOrEmpty(_logindata.Secret))
            {
                var keyManager = new SimpleDaltetecKeyManagerService();
                looSRecord.ClientSecret = keyManager.EncryptString(_logindata.Secret);
            }
            else
            {
                LmgHandlerHelper.LogMessage("Keine ClientSecret wurde übergeben!", DataPath);
            }

            looSRecord.ClientSecretGeneriertAm = IsamDate.Now;
            looSRecord.PortalAnmeldStatus      = 7;

            // Success means the ISAM update returned MistCodes.Ok; any other code gives false,
            // which HandleStbEmployee turns into an exception.
            return _loosRepository.Update(looSRecord) == MistCodes.Ok;
        }

        /// <summary>
        ///     Handelt den LofiRecord mit dem zugehörigen LoofRecord und verarbeitet diesen.
        /// </summary>
        /// <param name="logindata"></param>
        /// <param name="data"></param>
        private bool HandleClerkDocument(LogindataResource logindata, MemoryStream data)
        {
            // An empty company id, as left by a multi-user document, finds nothing here and ends
            // in OrganizationNotFoundException.
            var company = FindCompanyWithId(_firmenOrgId);
            if (company == null)
            {
                throw new OrganizationNotFoundException(_firmenOrgId);
            }

            // The clerk must belong to this company and carry the handler's member id; otherwise
            // FiMemberNotFoundException is thrown.
            var clerk = FindClerk(company);
            if (clerk == null)
            {
                throw new FiMemberNotFoundException(_networkMemberId, DataPath);
            }

            if (!UpdateClerk(company, clerk, logindata))
            {
                throw new InvalidOperationException($"Fi-Member mit der ID {_networkMemberId} konnte nicht verarbeitet werden.");
            }

            // The report-group flag file is written only when the company has exactly one
            // Berichtskreis, and only after the clerk update succeeded.
            if (company.Berichtskreise == 1)
            {
                CreateBkFlagDatei(_firmenOrgId.ToString(), _networkMemberId.ToString());
            }

            // A Networkcompany arrives here from HandleOrganizationDocument, which has already
            // saved the document under the postmaster name, so no second copy is written under the
            // clerk's name.
            if (logindata.MemberType == MemberType.Networkcompany)
            {
                return true;
            }

            // A failed save overrides the status just written by UpdateClerk with OcStatusError
            // through a second update.
            if (!SaveDocument(GetClerkSavingPath(company, clerk), data))
            {
                clerk.OCAnmeldeStatus = OcStatusError;
                _loofRepository.Update(clerk, company.Firmennummer);
                return false;
            }

            return true;
        }

        private bool UpdateClerk(LegacyFirma company, LegacyLoofRecord clerk, LogindataResource logindata)
        {
            // The name comes from the field, which every call in HandleMessage also passes as
            // logindata.
            clerk.Loginname                = _logindata.Name;
            clerk.PortalLogindocumentDate  = IsamDate.Now;
            // An Organization gets OcStatusPr88Ok; a Networkcompany or ClerkObject gets
            // OcStatusOk.
            clerk.OCAnmeldeStatus          = logindata.MemberType != MemberType.Organization ? OcStatusOk : OcStatusPr88Ok;

            // The registration date is set once, on the first document, to the same timestamp as
            // the document date; later documents only move the document date.
            if (clerk.PortalRegistrationDate.IsZeroDate())
            {
                clerk.PortalRegistrationDate = clerk.PortalLogindocumentDate;
            }

            return _loofRepository.Update(clerk, company.Firmennummer) == MistCodes.Ok;
        }

        private FileInfo GetClerkSavingPath(LegacyFirma company, LegacyLoofRecord clerk)
        {
            var parentPath = Path.Combine(GetCompanyBasePath(company), Constants.Ag);
            // For company 42 and LfdNr 7 this yields "Zugangsdaten FA00042 - MA00007.pdf" in the
            // company's Ag folder.
            var filename = GetFilename(company.Firmennummer, $"MA{clerk.LfdNr:00000}");
            var file = new FileInfo(Path.Combine(parentPath, filename));
            // FileInfo.Directory.Create builds the whole missing folder chain, so the first
            // document of a new company works.
            if (file.Directory != null && !file.Directory.Exists)
            {
                file.Directory.Create();
            }

            return file;
        }

        private LegacyLoofRecord FindClerk(LegacyFirma company)
        {
            EnsureLoofRepository();
            if (company == null)
            {
                return null;
            }

            // With an external key the clerk is read directly and must also match the member id. A
            // miss returns null without scanning all clerks.
            if (GetExternalKey(_logindata.ExternalKey) > 0) 
            {
                if (_loofRepository.TryRead(company.Firmennummer, GetExternalKey(_logindata.ExternalKey), out var clerk) && clerk.MemberId == _networkMemberId)
                {
                    return clerk;
                }
            }
            else
            {
                var clerks = _loofRepository.ReadAll(company.Firmennummer);
                // SingleOrDefault throws InvalidOperationException if two clerks of the company
                // carry the same member id.
                return clerks.SingleOrDefault(e => e.MemberId == _networkMemberId);
            }

            return null;
        }
        /// <summary>
        ///     Handelt den LopeRecord und verarbeitet diesen.
        /// </summary>
        /// <param name="data"></param>
        private bool HandleEmployeeDocument(MemoryStream data)
        {
            var company = FindCompanyWithId(_firmenOrgId);
            if (company == null)
            {
                throw new OrganizationNotFoundException(_firmenOrgId);
            }

            var employee = FindEmployee(company);
            if (employee == null)
            {
                throw new EmployeeNotFoundException(_networkMemberId);
            }

            // The document is saved first so that the outcome of saving can be written into the
            // employee's status.
            var savingPath      = GetEmployeeSavingPath(company, employee);
            var resultSaving    = SaveDocument(savingPath, data);
            var resultStatusCode = resultSaving ? OcStatusOk : OcStatusError;

            // The return value reflects only the ISAM update. A failed save still returns true
            // when the update succeeds, and is visible only as OcStatusError.
            var resultUpdate    = UpdateEmployee(company, employee, resultStatusCode);
            if (resultUpdate == MistCodes.Ok)
            {
                return true;
            }

            LmgHandlerHelper.LogMessage($"Arbeitnehmer {employee.Personalnummer} konnte nicht aktualisiert werden, ISAM-Fehler: {resultUpdate}", DataPath);
            return false;
        }

        private MistCodes UpdateEmployee(LegacyFirma company, LegacyPersonal employee, long resultStatusCode)
        {
            employee.MemberLoginName = _logindata.Name;
            employee.PortalLogindocumentDate = IsamDate.Now;
            employee.OCAnmeldeStatus = resultStatusCode;
            // As with clerks, only the first document sets the registration date.
            if (employee.PortalRegistrationDate.IsZeroDate())
            {
                employee.PortalRegistrationDate = employee.PortalLogindocumentDate;
            }

            return _lopeRepository.Update(employee, company.Firmennummer);
        }

        private FileInfo GetEmployeeSavingPath(LegacyFirma company, LegacyPersonal employee)
        {
            // Each employee gets a subfolder named by the six-digit personnel number, so a number
            // such as 123 gives An/000123 with "Zugangsdaten FA00042 - AN000123.pdf" for company
            // 42.
            var parentPath = Path.Combine(GetCompanyBasePath(company), Constants.An, $"{employee.Personalnummer:000000}");
            var filename   = GetFilename(company.Firmennummer, $"AN{employee.Personalnummer:000000}");
            var file       = new FileInfo(Path.Combine(parentPath, filename));
            if (file.Directory != null && !file.Directory.Exists)
            {
                file.Directory.Create();
            }

            return file;
        }

        private LegacyPersonal FindEmployee(LegacyFirma company)
        {
            EnsureLopeRepository();
            if (company == null)
            {
                return null;
            }

            // A keyed read that returns null or another member's record gives null, and there is
            // no fallback scan in that case.
            if (GetExternalKey(_logindata.ExternalKey) > 0)
            {
                var employee = _lopeRepository.Read(company.Firmennummer, GetExternalKey(_logindata.ExternalKey));
                if (employee?.MemberId == _networkMemberId)
                {
                    return employee;
                }
            }
            else
            {
                var employees = _lopeRepository.ReadAll(company.Firmennummer);
                // SingleOrDefault throws if the company has more than one employee with this
                // member id.
                return employees.SingleOrDefault(e => e.MemberId == _networkMemberId);
            }

            return null;
        }

        private LegacyFirma FindCompanyWithId(Guid id)
        {
            // An empty id returns null before the LOFI repository is opened.
            if(id == Guid.Empty)
            {
                return null;
            }

            EnsureLofiRepository();
            var companies = _lofiRepository.ReadAll();
            // Scans every company and throws if two share the organization id.
            return companies.SingleOrDefault(c => c.OrganizationId == id);
        }

        /// <summary>
        ///     Handelt den LofiRecord und verarbeitet diesen.
        /// </summary>
        /// <param name="logindata"></param>
        /// <param name="data"></param>
        private bool HandleOrganizationDocument(LogindataResource logindata, MemoryStream data)
        {
            // Unlike FindCompanyWithId, this tries the external key first and falls back to the
            // organization id.
            var company = FindCompany();
            if (company == null)
            {
                LmgHandlerHelper.LogMessage("HandleOrganizationDocument: Organization not found",  DataPath);
                throw new OrganizationNotFoundException(_firmenOrgId);
            }

            // The postmaster file name depends on MultiUserDocument and the member type; see
            // GetPostmasterSavingPath.
            var savingPath      = GetPostmasterSavingPath(company, logindata);
            var resultSaving    = SaveDocument(savingPath, data);
            var resultStatusCode = resultSaving ? OcStatusOk : OcStatusError;
            
            // The company update runs even when saving failed, so the failure is recorded as
            // OcStatusError.
            var resultUpdate = UpdateCompany(company, resultStatusCode);
            if (resultUpdate == MistCodes.Ok)
            {
                if (logindata.MemberType == MemberType.Networkcompany)
                {
                    if (logindata.MultiUserDocument || _networkMemberId == Guid.Empty)
                    {
                        // When the constructor left the member id empty (multi-user or non-2.0
                        // document), the company's postmaster becomes the clerk to update. .Value throws
                        // InvalidOperationException when PostmasterId is null.
                        _networkMemberId = company.PostmasterId.Value;
                    }
                    // The clerk path looks the company up again by organization id and updates the
                    // clerk that the member id now points to; its result becomes this method's
                    // result.
                    return HandleClerkDocument(_logindata, data);
                }

                return true;
            }

            LmgHandlerHelper.LogMessage($"Firma {company.Firmennummer} konnte nicht aktualisiert werden, ISAM-Fehler: {resultUpdate}" , DataPath);
            return false;
        }

        private MistCodes UpdateCompany(LegacyFirma company, long resultStatusCode)
        {
            if (company == null)
            {
                throw new OrganizationNotFoundException(_firmenOrgId);
            }
            EnsureLofiRepository();

            // Unlike clerk and employee records, the company's registration date is overwritten by
            // every document.
            company.PortalRegistrationDate = IsamDate.Now;

            // A company with OneClickIdStatus 3 gets OcStatusAkteSyncOffen even when saving
            // failed, because resultStatusCode is not used in that case.
            switch (company.OneClickIdStatus)
            {
                case 2: // Idwanderung laeuft
                    company.OneClickIdStatus = 0; // beendet
                    company.OCAnmeldeStatus = resultStatusCode;
                    break;
                case 3: // Neuverkabelung läuft 
                    company.OneClickIdStatus = 1; // beendet
                    company.OCAnmeldeStatus  = OcStatusAkteSyncOffen; // bis die Akte53 auf die alte Firma synchronisert worden ist
                    break;
                default:
                    company.OCAnmeldeStatus = resultStatusCode;
                    break;
            }

            return _lofiRepository.Update(company);
        }

        private bool SaveDocument(FileInfo savingPath, MemoryStream data)
        {
            try
            {
                // An existing file is deleted first, so a shorter new document cannot leave
                // trailing bytes of the old one.
                if (savingPath.Exists)
                {
                    savingPath.Delete();
                }

                // Rewinding makes sure the whole content is copied even if the stream was read
                // before.
                data.Position = 0L;
                using (var fileStream = savingPath.Create())
                {
                    data.CopyTo(fileStream);
                }

                return true;
            }
            catch (Exception excep)
            {
                // Every I/O error is logged and turned into false, which callers map to
                // OcStatusError instead of an exception.
                LmgHandlerHelper.LogMessage($"Fehler beim Speichern des Logindokuments \"{savingPath.Name}\", Speicherpfad: {savingPath.DirectoryName}",  DataPath);
                LmgHandlerHelper.LogFehler(excep, DataPath, false);
                return false;
            }
        }

        private string GetCompanyBasePath(LegacyFirma company)
        {
            // Company 42 gives <archive>/DALTETEC/00042/<Documents>.
            return Path.Combine(GetDaltetecBasePath(), $"{company.Firmennummer:00000}", Constants.Documents);
        }

        private FileInfo GetPostmasterSavingPath(LegacyFirma company, LogindataResource logindata)
        {
            var parentPath = Path.Combine(GetCompanyBasePath(company), Constants.Ag);
            // For company 42 a multi-user document gives "Zugangsdaten FA00042 -
            // Admin-Portalbenutzer.pdf", an Organization gives "... - Admin.pdf", and any other
            // type gives "... - MA00001.pdf".
            var filename = logindata.MultiUserDocument 
                ? GetFilename(company.Firmennummer, "Admin-Portalbenutzer")
                : GetFilename(company.Firmennummer, logindata.MemberType == MemberType.Organization ? "Admin" : "MA00001");
            var file = new FileInfo(Path.Combine(parentPath, filename));
            if (file.Directory != null && !file.Directory.Exists)
            {
                file.Directory.Create();
            }

            return file;
        }

        private LegacyFirma FindCompany()
        {
            EnsureLofiRepository();

            // The keyed record is used only when it also carries the expected organization id; a
            // missing key, a failed read or an id mismatch all fall through to the full scan.
            if (GetExternalKey(_logindata.ExternalKey) > 0 && _lofiRepository.TryRead(GetExternalKey(_logindata.ExternalKey), out var lofiRecord)) 
            {
                if (lofiRecord.OrganizationId == _firmenOrgId)
                {
                    return lofiRecord;
                }
            }

            var companies = _lofiRepository.ReadAll();
            // Returns null when no company matches, and throws if several do.
            return companies.SingleOrDefault(o => o.OrganizationId == _firmenOrgId);
        }

        private string GetDaltetecBasePath()
        {
            // All companies share one DALTETEC folder under the Lohnarchiv path.
            return Path.Combine(_archivBasePath, "DALTETEC");
        }

        /// <summary>
        ///     Erstellt für die Firma einen Dateinamen für das Logindokument.
        /// </summary>
        /// <param name="filename">Die Firmennummer.</param>
        private string GetFilename(string filename)
        {
            return "LoginData-" + filename + ".pdf";
        }

        /// <summary>
        ///     Erstellt für die Firma einen Dateinamen für das Logindokument.
        /// </summary>
        /// <param name="companyNr">Die Firmennummer.</param>
        /// <param name="filename">Der Dateiname.</param>
        private string GetFilename(long companyNr, string filename)
        {
            // Company 42 and "Admin" give "Zugangsdaten FA00042 - Admin.pdf"; numbers beyond five
            // digits are written in full, not cut.
            return $"Zugangsdaten FA{companyNr:00000} - {filename}.pdf";
        }

        private void EnsureLofiRepository()
        {
            // Opened on first use against DataPath and reused by every later call until Dispose.
            if (_lofiRepository == null)
            {
                _lofiRepository = new LofiRepository(DataPath);
            }

            if (_lofiRepository == null)
            {
                throw new IsamRepositoryException("LOFI");
            }
        }

        private void EnsureLopeRepository()
        {
            // Same lazy pattern as for LOFI; the LOPE repository serves the employee lookups and
            // updates.
            if (_lopeRepository == null)
            {
                _lopeRepository = new LopeRepository(DataPath);
            }

            if (_lopeRepository == null)
            {
                throw new IsamRepositoryException("LOPE");
            }
        }

        private void EnsureLoofRepository()
        {
            // Same lazy pattern; the LOOF repository serves the clerk lookups and updates.
            if (_loofRepository == null)
            {
                _loofRepository = new LoofRepository(DataPath);
            }

            if (_loofRepository == null)
            {
                throw new IsamRepositoryException("LOOF");
            }
        }

        private void EnsureLoosRepository()
        {
            // Same lazy pattern; the LOOS repository is only needed on the StbEmployeeObject path.
            if (_loosRepository == null)
            {
                _loosRepository = new LoosRepository(DataPath);
            }

            if (_loosRepository == null)
            {
                throw new IsamRepositoryException("LOOS");
            }
        }
    }
}
