/*
 * Handles one incoming login-document message. The constructor parses the login data from the
 * message's user-data XML and works out which organization id and network member id the message
 * belongs to. HandleMessage then picks a path by member type. Each path finds the matching ISAM
 * record for the company, clerk, employee or the Loos record, stores the message content as a PDF
 * under the company's archive folder where applicable, and writes status fields back. Repositories
 * are created lazily by the Ensure methods, reused across these steps, and released by Dispose.
 * Lookups use the external key when it parses to a positive number; otherwise they scan all
 * records for the id.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using DALTETEC.OneClick.Communication.Helper;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.Contracts.Exceptions;
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using DALTETEC.OneClick.Cryptography.Implementation;
using DALTETEC.OneClick.DataAccess.ISAM;

using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.OneClick.Contracts.Extensions;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    /// <summary>
    /// One instance serves one message: the ids fixed in the constructor are used by every later
    /// lookup, so HandleMessage should be called with the same message the handler was built from.
    /// </summary>
    public class LogindocumentMessageHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// Values written into the OCAnmeldeStatus fields of company, clerk and employee records;
        /// 23 and 29 also appear as literals after saving, matching OcStatusOk and OcStatusError.
        /// </summary>
        private const long OcStatusOk = 23L;

        private const long OcStatusPr88Ok = 26L;

        private const long OcStatusAkteSyncOffen = 28L;

        private const long OcStatusError = 29L;

        private const string LohnArchivType = "Standard";

        /// <summary>
        /// Login data with exactly this version takes the first branch of the id derivation in the
        /// constructor, ahead of the member-type check.
        /// </summary>
        private const string Pr88BenutzerKontoVersion = "2.0";

        private readonly string _archivBasePath;
        private readonly Guid _firmenOrgId;
        private readonly LogindataResource _logindata;

        /// <summary>
        /// Not readonly because HandleOrganizationDocument replaces it with the company's
        /// postmaster id for multi-user documents before entering the clerk path.
        /// </summary>
        private Guid _networkMemberId;

        private bool _disposed;

        /// <summary>
        /// Each stays null until its Ensure method runs, so Dispose only touches the repositories
        /// this message actually used.
        /// </summary>
        private LofiRepository _lofiRepository;
        private LoofRepository _loofRepository;
        private LoosRepository _loosRepository;
        private LopeRepository _lopeRepository;

        public LogindocumentMessageHandler(LmgMessageContext lmgMessage, DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
            // The archive root is the folder chosen by GetArchivPath plus the Lohnarchiv
            // subfolder; all document paths are built below it.
            string archivPath = Path.Combine(GetArchivPath(), Constants.Lohnarchiv);
            if (string.IsNullOrEmpty(archivPath))
            {
                throw new ArgumentNullException("archivPath");
            }
            // The login data travels as XML in the message description; without a Logindata
            // element the handler cannot be built at all.
            ResultSocialNetwork resultSocialNetwork = GetSocialnetworkData(lmgMessage.Description.UserDataXml);
            if (resultSocialNetwork.Logindata == null)
            {
                throw new ArgumentNullException("Logindata");
            }
            _logindata = resultSocialNetwork.Logindata;
            // Version "2.0" multi-user documents carry the organization in Id and have no member,
            // so the member id stays Guid.Empty; otherwise OrganizationId must be a GUID string,
            // and the Guid constructor throws on a malformed or null value.
            if (_logindata.Version == Pr88BenutzerKontoVersion)
            {
                if (_logindata.MultiUserDocument)
                {
                    _firmenOrgId = _logindata.Id;
                    _networkMemberId = Guid.Empty;
                }
                else
                {
                    _firmenOrgId = new Guid(_logindata.OrganizationId);
                    _networkMemberId = _logindata.Id;
                }
            }
            else if (_logindata.MemberType == MemberType.Administrator)
            {
                _firmenOrgId = _logindata.Id;
                _networkMemberId = Guid.Empty;
            }
            else
            {
                _firmenOrgId = new Guid(_logindata.OrganizationId);
                _networkMemberId = _logindata.Id;
            }
            _archivBasePath = archivPath;
        }

        private string GetArchivPath()
        {
            // If the ini cannot be read, appIni is null, the "Standard" comparison is false and
            // pathname becomes null, so the result falls back to DataPath.
            DaltetecLohnIni appIni = DaltetecLohnIni.GetLohnIni(DataPath);
            string pathname = ((appIni?.LmgArchivType == "Standard") ? DataPath : appIni?.LmgArchivPath);
            // Example: archive type "Standard" uses DataPath itself; any other type uses
            // LmgArchivPath converted to a UNC path. A configured folder that does not exist also
            // falls back to DataPath.
            string path = ((!string.IsNullOrEmpty(pathname)) ? UNCPathResolver.GetUNCPath(pathname) : DataPath);
            if (Directory.Exists(path))
            {
                return path;
            }
            return DataPath;
        }

        private static ResultSocialNetwork GetSocialnetworkData(string userDataXml)
        {
            // The XML string is encoded as UTF-8 for the serializer; malformed XML makes
            // Deserialize throw, which aborts the constructor.
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(userDataXml)))
            {
                return (ResultSocialNetwork)new XmlSerializer(typeof(ResultSocialNetwork)).Deserialize(ms);
            }
        }

        /// <summary>
        /// A null, empty or non-numeric key parses to 0, for example "0042" gives 42 and "abc"
        /// gives 0, so callers treat any value of 0 or below as no key.
        /// </summary>
        private static int GetExternalKey(string extKey)
        {
            int intExtKey = 0;
            int.TryParse(extKey, out intExtKey);
            return intExtKey;
        }
        public override bool HandleMessage(LmgMessageContext lmgMessage)
        {
            bool retVal;
            try
            {
                // An empty payload returns false without logging and without touching any record.
                if (lmgMessage.Content == null || lmgMessage.Content.Length == 0)
                {
                    retVal = false;
                }
                else
                {
                    // The log line names the company by external key when one is present,
                    // otherwise by organization id.
                    if (GetExternalKey(_logindata.ExternalKey) > 0)
                    {
                        LmgHandlerHelper.LogMessage("SocialNetworkMessage für Firma " + _logindata.ExternalKey + " wird verarbeitet, Beschreibung: " + lmgMessage.Description.Description + ", Member-Typ: " + _logindata.MemberType.ToString(), DataPath);
                    }
                    else
                    {
                        LmgHandlerHelper.LogMessage(string.Format("SocialNetworkMessage für Organization - ID {0} wird verarbeitet, Beschreibung: {1}, Member-Typ: {2}", _firmenOrgId, lmgMessage.Description.Description, _logindata.MemberType.ToString()), DataPath);
                    }
                    // The stream is disposed only after the chosen path returns, so the
                    // organization path can pass the same stream on to the clerk path.
                    using (MemoryStream docStream = new MemoryStream(lmgMessage.Content))
                    {
                        switch (_logindata.MemberType)
                        {
                            // Both administrator types share the organization path; only
                            // Administrator continues into the clerk path from there.
                            case MemberType.Administrator:
                            case MemberType.AdministratorPr88:
                                {
                                    retVal = HandleOrganizationDocument(_logindata, docStream);
                                    break;
                                }
                            case MemberType.MA:
                                {
                                    retVal = HandleEmployeeDocument(docStream);
                                    break;
                                }
                            case MemberType.ClerkRegular:
                                {
                                    retVal = HandleClerkDocument(_logindata, docStream);
                                    break;
                                }
                            case MemberType.TK:
                                {
                                    retVal = HandleStbEmployee(docStream);
                                    break;
                                }
                            default:
                                {
                                    // Any other member type is an error; like every exception
                                    // here, it is logged with its stack trace below and then
                                    // rethrown to the caller.
                                    throw new InvalidOperationException($"Member-Typ ist nicht bekannt: \"{_logindata.MemberType}\"");
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LmgHandlerHelper.LogMessage("Fehler bei Verarbeitung: " + ex.Message + ", " + ex.StackTrace, DataPath);
                throw;
            }
            return retVal;
        }

        private bool CreateBkFlagDatei(string orgId, string memberId)
        {
            // The flag file is named after the member id plus the flag extension inside the
            // Scheduler folder under DataPath; StreamWriter overwrites an existing file of that
            // name.
            using (StreamWriter sw = new StreamWriter(Path.Combine(DataPath, Constants.Scheduler, memberId).Trim('/') + Constants.BK_Flag_FileExtension))
            {
                // Writes a single semicolon-separated line: the BK_Setzen marker, the organization
                // id, then the member id.
                sw.WriteLine(Constants.BK_Setzen + ";" + orgId + ";" + memberId);
            }
            return true;
        }

        public override void Dispose()
        {
            // The _disposed flag makes repeated Dispose calls harmless.
            if (!_disposed)
            {
                _lofiRepository?.Dispose();
                _lopeRepository?.Dispose();
                _loofRepository?.Dispose();
                _loosRepository?.Dispose();
                _disposed = true;
            }
        }

        private bool HandleStbEmployee(MemoryStream data)
        {
            EnsureLoosRepository();
            // The Loos record is looked up by network member id alone; no company lookup is done
            // on this path.
            if (!_loosRepository.TryRead(_networkMemberId, out LegacyLoosRecord looSRecord))
            {
                throw new MemberNotFoundException(_networkMemberId);
            }
            // A false result from the update becomes an exception, so this path either returns
            // true or throws.
            if (UpdateLoosRecord(looSRecord))
            {
                return true;
            }
            throw new InvalidOperationException(string.Format("Member mit der ID {0} konnte nicht gehandelt werden.", _networkMemberId));
        }

        private bool UpdateLoosRecord(LegacyLoosRecord looSRecord)
        {
            EnsureLoosRepository();
            // An empty name leaves the stored login name unchanged, and the creation date is only
            // filled while it is still the zero date.
            if (!string.IsNullOrEmpty(_logindata.Name))
            {
                looSRecord.Loginname = _logindata.Name;
            }
            if (looSRecord.PortalCreationDate.IsZeroDate())
            {
                looSRecord.PortalCreationDate = IsamDate.Now;
            }
            // For any member type other than TK the method returns true here, before anything is
            // written to the repository.
            if (!(_logindata.MemberType.GetStringValue().Equals(MemberType.TK.ToString(), StringComparison.CurrentCultureIgnoreCase)))
            {
                return true;
            }
            // The secret is stored encrypted; when none is supplied this is only logged, and the
            // timestamp and status 7 below are still written.
            if (!string.IsNullOrEmpty(_logindata.Secret))
            {
                looSRecord.ClientSecret = new SimpleDaltetecKeyManagerService().EncryptString(_logindata.Secret);
            }
            else
            {
                LmgHandlerHelper.LogMessage("Keine ClientSecret wurde übergeben!", DataPath);
            }
            looSRecord.ClientSecretGeneriertAm = IsamDate.Now;
            looSRecord.PortalAnmeldStatus = 7L;

            return _loosRepository.Update(looSRecord) == MistCodes.Fehlerfrei;
        }

        private bool HandleClerkDocument(LogindataResource logindata, MemoryStream data)
        {
            // Order matters: company first, then the clerk within that company number, then the
            // update. The update relies on the Loof repository that FindClerk creates.
            LegacyFirma company = FindCompanyWithId(_firmenOrgId);

            if (company == null)
            {
                throw new OrganizationNotFoundException(_firmenOrgId);
            }

            LegacyLoofRecord clerk = FindClerk(company);

            if (clerk == null)
            {
                throw new FiMemberNotFoundException(_networkMemberId, DataPath);
            }

            if (!UpdateClerk(company, clerk, logindata))
            {
                throw new InvalidOperationException($"Fi-Member mit der ID {_networkMemberId} konnte nicht verarbeitet werden.");
            }

            // The flag file is written only when the company has exactly one Berichtskreis.
            if (company.Berichtskreise == 1)
            {
                CreateBkFlagDatei(_firmenOrgId.ToString(), _networkMemberId.ToString());
            }

            // An Administrator reaches this point from HandleOrganizationDocument, which has
            // already saved the document under the administrator file name.
            if (logindata.MemberType == MemberType.Administrator)
            {
                return true;
            }

            FileInfo savingPath = GetClerkSavingPath(company, clerk);

            // The save result is discarded, so a failed write still returns true; SaveDocument
            // logs the failure itself.
            _ = SaveDocument(savingPath, data);

            return true;
        }

        private bool UpdateClerk(LegacyFirma company, LegacyLoofRecord clerk, LogindataResource logindata)
        {
            clerk.Loginname = _logindata.Name;
            clerk.PortalLogindocumentDate = IsamDate.Now;
            // The registration date is set only once, to the same timestamp as the login-document
            // date; later documents just refresh the login-document date.
            clerk.OCAnmeldeStatus = (logindata.MemberType == MemberType.AdministratorPr88) ? OcStatusPr88Ok : OcStatusOk;

            if (clerk.PortalRegistrationDate.IsZeroDate())
            {
                clerk.PortalRegistrationDate = clerk.PortalLogindocumentDate;
            }

            return _loofRepository.Update(clerk, company.Firmennummer) == MistCodes.Fehlerfrei;
        }

        private FileInfo GetClerkSavingPath(LegacyFirma company, LegacyLoofRecord clerk)
        {
            string path = Path.Combine(GetCompanyBasePath(company), Constants.Ag);
            // Example: Firmennummer 42 and LfdNr 7 give "Zugangsdaten FA00042 - MA00007.pdf" in
            // the Ag folder under ...\DALTETEC\00042\ and the Documents folder.
            string filename = GetFilename(company.Firmennummer, $"MA{clerk.LfdNr:00000}");
            FileInfo savingPath = new FileInfo(Path.Combine(path, filename));

            // Missing directories are created so that SaveDocument can create the file directly.
            if (savingPath.Directory != null && !savingPath.Directory.Exists)
            {
                savingPath.Directory.Create();
            }

            return savingPath;
        }

        private LegacyLoofRecord FindClerk(LegacyFirma company)
        {
            EnsureLoofRepository();
            if (company == null)
            {
                return null;
            }
            if (GetExternalKey(_logindata.ExternalKey) > 0)
            {
                // With an external key the record at that number is accepted only if its member id
                // matches. A mismatch returns null with no fallback scan, unlike FindCompany.
                if (_loofRepository.TryRead(company.Firmennummer, GetExternalKey(_logindata.ExternalKey), out LegacyLoofRecord clerk) && clerk.MemberId == _networkMemberId)
                {
                    return clerk;
                }
            }
            else
            {
                // Without a key all clerks of the company are scanned; SingleOrDefault throws if
                // more than one carries the member id.
                return _loofRepository.ReadAll(company.Firmennummer).SingleOrDefault((LegacyLoofRecord e) => e.MemberId == _networkMemberId);
            }
            return null;
        }

        private bool HandleEmployeeDocument(MemoryStream data)
        {
            LegacyFirma company = FindCompanyWithId(_firmenOrgId);
            if (company == null)
            {
                throw new OrganizationNotFoundException(_firmenOrgId);
            }
            LegacyPersonal employee = FindEmployee(company);
            if (employee == null)
            {
                throw new EmployeeNotFoundException(_networkMemberId);
            }
            FileInfo savingPath = GetEmployeeSavingPath(company, employee);
            // The document is saved before the record update, and a failed save does not stop it:
            // the employee is updated with status 29 instead of 23.
            long result = SaveDocument(savingPath, data) ? 23 : 29;
            MistCodes status = UpdateEmployee(company, employee, result);
            if (status == MistCodes.Fehlerfrei)
            {
                return true;
            }
            // An ISAM error on update is logged and reported as false rather than thrown, unlike a
            // missing company or employee.
            LmgHandlerHelper.LogMessage($"Arbeitnehmer {employee.Personalnummer} konnte nicht aktualisiert werden, ISAM-Fehler: {status}", DataPath);
            return false;
        }

        private MistCodes UpdateEmployee(LegacyFirma company, LegacyPersonal employee, long resultStatusCode)
        {
            employee.MemberLoginName = _logindata.Name;
            employee.PortalLogindocumentDate = IsamDate.Now;
            employee.OCAnmeldeStatus = resultStatusCode;
            if (employee.PortalRegistrationDate.IsZeroDate())
            {
                employee.PortalRegistrationDate = employee.PortalLogindocumentDate;
            }
            // Depends on _lopeRepository having been created by FindEmployee.
            return _lopeRepository.Update(employee, company.Firmennummer);
        }

        private FileInfo GetEmployeeSavingPath(LegacyFirma company, LegacyPersonal employee)
        {
            // Example: Personalnummer 123 in company 42 gives the folder An\000123 and the file
            // "Zugangsdaten FA00042 - AN000123.pdf".
            string path = Path.Combine(GetCompanyBasePath(company), Constants.An, $"{employee.Personalnummer:000000}");
            string filename = GetFilename(company.Firmennummer, $"AN{employee.Personalnummer:000000}");
            FileInfo savingPath = new FileInfo(Path.Combine(path, filename));
            if (savingPath.Directory != null && !savingPath.Directory.Exists)
            {
                savingPath.Directory.Create();
            }
            return savingPath;
        }

        private LegacyPersonal FindEmployee(LegacyFirma company)
        {
            EnsureLopeRepository();
            if (company == null)
            {
                return null;
            }
            if (GetExternalKey(_logindata.ExternalKey) > 0)
            {
                // Read may return null; the null-conditional comparison then fails and the method
                // returns null.
                LegacyPersonal employee = _lopeRepository.Read(company.Firmennummer, GetExternalKey(_logindata.ExternalKey));
                if (employee?.MemberId == _networkMemberId)
                {
                    return employee;
                }
            }
            else
            {
                return _lopeRepository.ReadAll(company.Firmennummer).SingleOrDefault((LegacyPersonal e) => e.MemberId == _networkMemberId);
            }
            return null;
        }

        private LegacyFirma FindCompanyWithId(Guid id)
        {
            // An empty id returns null without opening the repository, and callers then throw
            // OrganizationNotFoundException.
            if (id == Guid.Empty)
            {
                return null;
            }
            EnsureLofiRepository();
            return _lofiRepository.ReadAll().SingleOrDefault((LegacyFirma c) => c.OrganizationId == id);
        }

        private bool HandleOrganizationDocument(LogindataResource logindata, MemoryStream data)
        {
            // FindCompany tries the external key before scanning by organization id.
            LegacyFirma company = FindCompany();
            if (company == null)
            {
                LmgHandlerHelper.LogMessage("HandleOrganizationDocument: Organization not found", DataPath);
                throw new OrganizationNotFoundException(_firmenOrgId);
            }
            FileInfo savingPath = GetPostmasterSavingPath(company, logindata);
            // As on the employee path, the file is written first and the outcome becomes the
            // status value passed to UpdateCompany.
            long result = SaveDocument(savingPath, data) ? 23 : 29;
            MistCodes status = UpdateCompany(company, result);
            if (status == MistCodes.Fehlerfrei)
            {
                if (logindata.MemberType == MemberType.Administrator)
                {
                    if (logindata.MultiUserDocument)
                    {
                        // A multi-user document left the member id empty in the constructor, so
                        // the company's postmaster id is used to find the clerk record.
                        _networkMemberId = company.PostmasterId.Value;
                    }
                    // The same stream is passed on; SaveDocument rewinds it, but for an
                    // Administrator the clerk path returns before saving again.
                    return HandleClerkDocument(_logindata, data);
                }
                return true;
            }
            LmgHandlerHelper.LogMessage($"Firma {company.Firmennummer} konnte nicht aktualisiert werden, ISAM-Fehler: {status}", DataPath);
            return false;
        }

        private MistCodes UpdateCompany(LegacyFirma company, long resultStatusCode)
        {
            if (company == null)
            {
                throw new OrganizationNotFoundException(_firmenOrgId);
            }
            EnsureLofiRepository();
            company.PortalRegistrationDate = IsamDate.Now;
            // OneClickIdStatus 2 becomes 0 and records the save result; 3 becomes 1 and records
            // OcStatusAkteSyncOffen whatever the save result was; any other value stays and only
            // the save result is recorded.
            switch (company.OneClickIdStatus)
            {
                case 2L:
                    company.OneClickIdStatus = 0L;
                    company.OCAnmeldeStatus = resultStatusCode;
                    break;
                case 3L:
                    company.OneClickIdStatus = 1L;
                    company.OCAnmeldeStatus = OcStatusAkteSyncOffen;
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
                // An existing file is deleted first, so each new document replaces the earlier
                // one.
                if (savingPath.Exists)
                {
                    savingPath.Delete();
                }
                // Rewinding is needed because the same stream can reach this method more than once
                // in one message, and a previous CopyTo leaves it at the end.
                data.Position = 0L;
                using (FileStream stream = savingPath.Create())
                {
                    data.CopyTo(stream);
                }
                return true;
            }
            catch (Exception ex)
            {
                LmgHandlerHelper.LogMessage("Fehler beim Speichern des Logindokuments \"" + savingPath.Name + "\", Speicherpfad: " + savingPath.DirectoryName, DataPath);
                LmgHandlerHelper.LogFehler(ex, DataPath, false);
                return false;
            }
        }

        private string GetCompanyBasePath(LegacyFirma company)
        {
            // Example: Firmennummer 42 under archive root R gives R\DALTETEC\00042 followed by the
            // Documents folder name.
            return Path.Combine(GetDaltetecBasePath(), $"{company.Firmennummer:00000}", DALTETEC.OneClick.Contracts.Constants.Documents);
        }

        private FileInfo GetPostmasterSavingPath(LegacyFirma company, LogindataResource logindata)
        {
            string path = Path.Combine(GetCompanyBasePath(company), Constants.Ag);
            string filename;
            // Example for company 42: a multi-user document gives "Zugangsdaten FA00042 -
            // Admin-Portalbenutzer.pdf"; otherwise AdministratorPr88 gives "... - Admin.pdf" and
            // Administrator gives "... - MA00001.pdf".
            filename = (logindata.MultiUserDocument ? GetFilename(company.Firmennummer, "Admin-Portalbenutzer") : GetFilename(company.Firmennummer, (logindata.MemberType == MemberType.AdministratorPr88) ? "Admin" : "MA00001"));
            FileInfo savingPath = new FileInfo(Path.Combine(path, filename));
            if (savingPath.Directory != null && !savingPath.Directory.Exists)
            {
                savingPath.Directory.Create();
            }
            return savingPath;
        }

        private LegacyFirma FindCompany()
        {
            EnsureLofiRepository();
            // The keyed record is accepted only when its organization id matches; otherwise the
            // method falls back to scanning all companies, where more than one match makes
            // SingleOrDefault throw.
            if (GetExternalKey(_logindata.ExternalKey) > 0 && _lofiRepository.TryRead(GetExternalKey(_logindata.ExternalKey), out LegacyFirma company) && company.OrganizationId == _firmenOrgId)
            {
                return company;
            }
            return _lofiRepository.ReadAll().SingleOrDefault((LegacyFirma o) => o.OrganizationId == _firmenOrgId);
        }

        private string GetDaltetecBasePath()
        {
            return Path.Combine(_archivBasePath, "DALTETEC");
        }

        private string GetFilename(string filename)
        {
            return "LoginData-" + filename + ".pdf";
        }

        private string GetFilename(long companyNr, string filename)
        {
            // The company number is zero-padded to five digits, for example 42 gives "Zugangsdaten
            // FA00042 - Admin.pdf".
            return $"Zugangsdaten FA{companyNr:00000} - {filename}.pdf";
        }

        private void EnsureLofiRepository()
        {
            // Each repository is opened on DataPath at first use and reused for the rest of this
            // handler's life.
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
