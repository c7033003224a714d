/*
 * Stores a login document from an LMG message as a PDF in the payroll archive and marks the
 * matching member record as logged in. The constructor resolves the archive root and reads the
 * login data from the message's user XML. HandleMessage then picks a path by member type:
 * organization, employee, clerk or StbEmployee. Each path finds a record in one ISAM repository
 * (LOFI, LOPE, LOOF or LOOB), sets its portal dates and status, and writes the message content to
 * a LoginData-*.pdf file. Repositories are created on first use by the Ensure methods, kept for
 * the handler's lifetime and released together in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Communication.Helper;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.Contracts.Exceptions;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using DALTETEC.OneClick.DataAccess.ISAM;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class LogindocumentHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// Written to OCAnmeldeStatus on organization, employee and clerk records once their login
        /// document is handled.
        /// </summary>
        private const long OcStatusOk = 23;
        private readonly string _archivBasePath;
        /// <summary>
        /// When the ini's LmgArchivType equals this value, the data path itself is the archive
        /// root.
        /// </summary>
        private const string LohnArchivType = "Standard";
        /// <summary>
        /// Set once in the constructor; MemberType selects the handling path, and Id,
        /// OrganizationId, ExternalKey and Name drive the lookups and updates.
        /// </summary>
        private readonly Logindata _logindata;
        private bool _disposed;
        /// <summary>
        /// The four repositories stay null until an Ensure method creates them, so Dispose only
        /// releases the ones a path actually used.
        /// </summary>
        private LofiRepository _lofiRepository;
        private LoobRepository _loobRepository;
        private LoofRepository _loofRepository;
        private LopeRepository _lopeRepository;

        public LogindocumentHandler(LmgMessageContext lmgMessage, DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
            if (string.IsNullOrEmpty(DataPath) || !Directory.Exists(DataPath))
            {
                throw new DirectoryNotFoundException($"Daten-Pfad nicht gefunden: {DataPath}");
            }
            Log4NetLogger.GetLog4NetLogger().Error("CurrentDataPath: " + DataPath);
            Log4NetLogger.GetLog4NetLogger().Error(StackTraceHelper.GetCallingMethod(nameof(LogindocumentHandler)));

            // The archive root is the resolved archive path plus the Lohnarchiv folder; every
            // saving path is built under it via GetDaltetecBasePath.
            var archivPath = Path.Combine(GetArchivPath(), Constants.Lohnarchiv);
            if (string.IsNullOrEmpty(archivPath))
            {
                throw new ArgumentNullException("archivPath");
            }

            Log4NetLogger.GetLog4NetLogger().Error(lmgMessage.Description.UserDataXml);

            // XmlSerializer throws InvalidOperationException when the user XML does not match
            // ResultSocialNetwork, so a malformed description fails construction.
            var sn = GetSocialnetworkData(lmgMessage.Description.UserDataXml);
            Log4NetLogger.GetLog4NetLogger().Error(sn);
            
            if (sn.Logindata == null)
            {
                throw new ArgumentNullException("Logindata");
            }

            // The direct cast throws if Logindata holds some other type.
            _logindata = (Logindata)sn.Logindata;
            _archivBasePath = archivPath;
        }

        private string? GetArchivPath()
        {
            var lohnIni = DaltetecLohnIni.GetLohnIni(DataPath);
            // With no ini, LmgArchivType is null and so differs from "Standard"; LmgArchivPath is
            // then null too, and the next line falls back to DataPath.
            var archivPath = lohnIni?.LmgArchivType == LohnArchivType ? DataPath : lohnIni?.LmgArchivPath;
            // A configured non-empty archive path is turned into a UNC path; an empty one falls
            // back to the data path.
            return string.IsNullOrEmpty(archivPath) ? DataPath : UNCPathResolver.GetUNCPath(archivPath);
        }

        private static ResultSocialNetwork GetSocialnetworkData(string userDataXml)
        {
            using var stringReader = new MemoryStream(Encoding.UTF8.GetBytes(userDataXml));
            var serializer = new XmlSerializer(typeof(ResultSocialNetwork));
            return (ResultSocialNetwork)serializer.Deserialize(stringReader);
        }

        public override bool HandleMessage(LmgMessageContext lmgMessage)
        {
            // An empty message is rejected before any repository is opened or any file is written.
            if (lmgMessage.Content == null || lmgMessage.Content.Length == 0)
            {
                return false;
            }
            // The stream starts at position 0, and SaveDocument copies from the current position,
            // so the paths must not read it beforehand.
            using (var stream = new MemoryStream(lmgMessage.Content))
            {
                switch (_logindata.MemberType)
                {
                    case MemberType.Organization:

                        return HandleOrganizationDocument(stream);
                    case MemberType.Employee:

                        return HandleEmployeeDocument(stream);
                    case MemberType.Clerk:

                        return HandleClerkDocument(stream);
                    case MemberType.StbEmployee:

                        return HandleStbEmployee(stream);
                    default:
                        throw new InvalidOperationException($"Unsupported membertype \"{_logindata.MemberType}\"");
                }
            }
        }

        /// <summary>
        /// Safe to call repeatedly; the flag stops a second round of repository disposal.
        /// </summary>
        public override void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _lofiRepository?.Dispose();
            _lopeRepository?.Dispose();
            _loofRepository?.Dispose();
            _loobRepository?.Dispose();
            _disposed = true;
        }

        /// <summary>
        /// A missing LOOB record throws MemberNotFoundException, and a failed update throws instead
        /// of returning false, so this path returns only true.
        /// </summary>
        private bool HandleStbEmployee(MemoryStream data)
        {
            EnsureLoobRepository();

            if (!_loobRepository.TryRead(_logindata.Id, out var loob))
            {
                throw new MemberNotFoundException(_logindata.Id);
            }
            var loobRecord = loob;

            if (UpdateLoobRecord(loobRecord))
            {
                SaveDocument(GetLoobSavingPath(loobRecord), data);
                return true;
            }
            throw new InvalidOperationException($"Member mit der ID {_logindata.Id} konnte nicht gehandelt werden.");
        }

        private bool UpdateLoobRecord(LegacyLoobRecord loobRecord)
        {
            EnsureLoobRepository();

            // The login name is kept when the incoming name is empty; LogindocumentDate is set on
            // every call, PortalCreationDate only the first time.
            if (!string.IsNullOrEmpty(_logindata.Name))
            {
                loobRecord.Loginname = _logindata.Name;
            }

            loobRecord.LogindocumentDate = DateTime.Now;
            loobRecord.PortalCreationDate ??= DateTime.Now;

            return _loobRepository.Update(loobRecord);
        }

        private FileInfo GetLoobSavingPath(LegacyLoobRecord loob)
        {
            var savingPath = Path.Combine(GetDaltetecBasePath(), Constants.Documents);
            // The file is named after the login id, or after the record's NetworkMemberId when the
            // login id is empty, giving LoginData-<guid>.pdf under DALTETEC\<documents folder>.
            var filename = GetFilename(_logindata.Id != Guid.Empty ? _logindata.Id.ToString("D") : loob.NetworkMemberId.ToString("D"));
            var retVal = new FileInfo(Path.Combine(savingPath, filename));

            if (retVal?.Directory?.Exists == false)
            {
                retVal.Directory.Create();
            }

            return retVal;
        }

        /// <summary>
        /// The saving path is built, creating its directory, before the clerk is updated; a failed
        /// update throws, so no file is written.
        /// </summary>
        private bool HandleClerkDocument(MemoryStream data)
        {
            var company = FindCompanyWithId(_logindata.OrganizationId);
            if (company is null)
            {
                throw new OrganizationNotFoundException(_logindata.OrganizationId);
            }

            var savingPath = GetClerkSavingPath(company);
            if (!UpdateClerk(company))
            {
                throw new InvalidOperationException($"Fi-Member mit der ID {_logindata.Id} konnte nicht verarbeitet werden.");
            }
            SaveDocument(savingPath, data);
            return true;
        }

        private bool UpdateClerk(LegacyFirma company)
        {
            var clerk = FindClerk(company);
            if (clerk is null)
            {
                throw new FiMemberNotFoundException(_logindata.Id, DataPath);
            }

            // Unlike the LOOB path, the name is copied even when empty. The registration date is
            // filled only when missing, with the same timestamp as the login document date.
            clerk.Loginname = _logindata.Name;
            clerk.PortalLogindocumentDate = DateTime.Now;
            clerk.OCAnmeldeStatus = OcStatusOk;
            clerk.PortalRegistrationDate ??= clerk.PortalLogindocumentDate;
            return _loofRepository.Update(company.Firmennummer, clerk);
        }

        private FileInfo GetClerkSavingPath(LegacyFirma company)
        {
            var savingPath = Path.Combine(GetCompanyBasePath(company), Constants.Ag);
            var filename = GetFilename(_logindata.Id.ToString("D"));
            var retVal = new FileInfo(Path.Combine(savingPath, filename));

            if (retVal.Directory is not null && !retVal.Directory.Exists)
            {
                retVal.Directory.Create();
            }

            return retVal;
        }

        /// <summary>
        /// With a positive ExternalKey, only the keyed record is tried, and it counts only if its
        /// MemberId equals the login id; there is no fallback scan. Without a key, all clerks of
        /// the company are scanned, and SingleOrDefault throws when two share the member id.
        /// </summary>
        private LegacyLoofRecord FindClerk(LegacyFirma company)
        {
            EnsureLoofRepository();
            if (company is not null)
            {
                //check using key
                if (_logindata.ExternalKey > 0)
                {
                    if (_loofRepository.TryRead(company.Firmennummer, _logindata.ExternalKey, out var clerk)
                        && clerk.MemberId == _logindata.Id)
                    {
                        return clerk;
                    }
                }
                else
                {
                    //check via compare
                    return _loofRepository.ReadAll(company.Firmennummer).SingleOrDefault(e => e.MemberId == _logindata.Id);
                }
            }

            return null;
        }

        private bool HandleEmployeeDocument(MemoryStream data)
        {
            // As in the clerk path, a missing company is reported as not found.
            var company = FindCompanyWithId(_logindata.OrganizationId);
            if (company is null)
            {
                throw new OrganizationNotFoundException(_logindata.OrganizationId);
            }
            var savingPath = GetEmployeeSavingPath(company);
            // A failed employee update returns false, unlike the clerk path, which throws; the
            // directory has already been created by then.
            if (UpdateEmployee(company))
            {
                SaveDocument(savingPath, data);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks the employee up a second time; GetEmployeeSavingPath runs first and has already
        /// thrown when none matched.
        /// </summary>
        private bool UpdateEmployee(LegacyFirma company)
        {
            var employee = FindEmployee(company);
            employee.MemberLoginName = _logindata.Name;
            Log4NetLogger.GetLog4NetLogger().Error("employee.MemberLoginName: " + employee.MemberLoginName);
            employee.PortalLogindocumentDate = DateTime.Now;
            employee.OCAnmeldeStatus = OcStatusOk;
            employee.PortalRegistrationDate ??= employee.PortalLogindocumentDate;
            var ret = _lopeRepository.Update(company.Firmennummer, employee);
            return ret;
        }

        private FileInfo GetEmployeeSavingPath(LegacyFirma company)
        {
            var employee = FindEmployee(company);
            if (employee is null)
            {
                throw new MemberNotFoundException(_logindata.Id);
            }
            // Personnel number padded to six digits, e.g. company 42 and employee 17 give
            // DALTETEC\00042\<documents>\<An>\000017\LoginData-<id>.pdf.
            var savingPath = Path.Combine(GetCompanyBasePath(company), Constants.An, $"{employee.Personalnummer:000000}");
            var filename = GetFilename(_logindata.Id.ToString("D"));
            var retVal = new FileInfo(Path.Combine(savingPath, filename));

            if (retVal.Directory is not null && !retVal.Directory.Exists)
            {
                retVal.Directory.Create();
            }

            return retVal;
        }

        /// <summary>
        /// Same lookup rules as FindClerk; Read may return null, which the null-conditional check
        /// turns into a non-match.
        /// </summary>
        private LegacyPersonal FindEmployee(LegacyFirma company)
        {
            EnsureLopeRepository();
            if (company is not null)
            {
                //check using key
                if (_logindata.ExternalKey > 0)
                {
                    var employee = _lopeRepository.Read(company.Firmennummer, _logindata.ExternalKey);
                    if (employee?.MemberId == _logindata.Id)
                    {
                        return employee;
                    }
                }
                else
                {
                    //check via compare
                    return _lopeRepository.ReadAll(company.Firmennummer).SingleOrDefault(e => e.MemberId == _logindata.Id);
                }
            }

            return null;
        }

        /// <summary>
        /// An empty id returns null without opening LOFI; otherwise every company is scanned, and
        /// SingleOrDefault throws if more than one shares the id.
        /// </summary>
        private LegacyFirma? FindCompanyWithId(Guid id)
        {
            if (id == Guid.Empty)
            {
                return null;
            }
            EnsureLofiRepository();
            return _lofiRepository.ReadAll().SingleOrDefault(c => c.OrganizationId == id);
        }

        /// <summary>
        /// The file is saved before the company record is updated, and the result of the LOFI
        /// update is not checked.
        /// </summary>
        private bool HandleOrganizationDocument(MemoryStream data)
        {
            var savingPath = GetPostmasterSavingPath();
            SaveDocument(savingPath, data);
            UpdateCompany();

            return true;
        }

        private void UpdateCompany()
        {
            EnsureLofiRepository();

            // GetPostmasterSavingPath has already thrown when no company matched, so company is
            // set here.
            var company = FindCompany();
            company.PortalRegistrationDate = DateTime.Now;
            company.OCAnmeldeStatus = OcStatusOk;
            _lofiRepository.Update(company);
        }

        /// <summary>
        /// An existing file is deleted first, so a repeated login document replaces the earlier
        /// one.
        /// </summary>
        private void SaveDocument(FileInfo savingPath, MemoryStream data)
        {
            if (savingPath.Exists)
            {
                savingPath.Delete();
            }

            using (var fileStream = savingPath.Create())
            {
                data.CopyTo(fileStream);
            }
        }

        private string GetCompanyBasePath(LegacyFirma company)
        {
            // Company number padded to five digits, e.g. 42 gives "DALTETEC\00042\<documents
            // folder>" under the archive base.
            return Path.Combine(GetDaltetecBasePath(), $"{company.Firmennummer:00000}", Constants.Documents);
        }

        private FileInfo GetPostmasterSavingPath()
        {
            var company = FindCompany();
            if (company is null)
            {
                // For organizations the login id is the organization's own id, so it is what gets
                // reported.
                throw new OrganizationNotFoundException(_logindata.Id);
            }
            var savingPath
                = Path.Combine(GetCompanyBasePath(company), Constants.Ag);
            // Fixed name LoginData-Firmenlogin.pdf, so each organization keeps only its latest
            // login document.
            var filename = GetFilename("Firmenlogin");
            var retVal = new FileInfo(Path.Combine(savingPath, filename));
            if (retVal.Directory is not null && !retVal.Directory.Exists)
            {
                retVal.Directory.Create();
            }

            return retVal;
        }

        private LegacyFirma FindCompany()
        {
            EnsureLofiRepository();
            // The keyed read is accepted only when the record's OrganizationId matches. Otherwise,
            // unlike FindClerk and FindEmployee, it falls back to a full scan.
            if (_logindata.ExternalKey > 0 && _lofiRepository.TryRead(_logindata.ExternalKey, out var company) && company.OrganizationId == _logindata.Id)
            {
                return company;
            }

            return _lofiRepository.ReadAll().SingleOrDefault(o => o.OrganizationId == _logindata.Id);
        }

        private string GetDaltetecBasePath()
        {
            return Path.Combine(_archivBasePath, "DALTETEC");
        }

        private string GetFilename(string filename)
        {
            return "LoginData-" + filename + ".pdf";
        }

        /// <summary>
        /// Creates the repository on the data path on first call and reuses it afterwards.
        /// </summary>
        private void EnsureLofiRepository()
        {
            _lofiRepository ??= new LofiRepository(DataPath);
            if (_lofiRepository == null)
            {
                throw new IsamRepositoryException("LOFI");
            }
        }

        private void EnsureLopeRepository()
        {
            _lopeRepository ??= new LopeRepository(DataPath);
            if (_lopeRepository == null)
            {
                throw new IsamRepositoryException("LOPE");
            }
        }

        private void EnsureLoofRepository()
        {
            _loofRepository ??= new LoofRepository(DataPath);
            if (_loofRepository == null)
            {
                throw new IsamRepositoryException("LOOF");
            }
        }

        private void EnsureLoobRepository()
        {
            _loobRepository ??= new LoobRepository(DataPath);
            if (_loobRepository == null)
            {
                throw new IsamRepositoryException("LOOB");
            }
        }
    }
}
