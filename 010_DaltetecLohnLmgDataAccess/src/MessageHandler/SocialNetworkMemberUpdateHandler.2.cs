/*
 * Applies a member-update acknowledgement to local records. HandleMessage deserializes the XML
 * content, and UpdateMember walks each organization and each of its users, choosing by member type
 * which repository to update: tax advisor staff in LoosRepository, company employees in
 * LopeRepository, postmasters in LoofRepository and company change dates in LofiRepository.
 * Results are combined with AND; a company missing from LofiRepository sets LastError to
 * CompanyNotExist and ends the run with false. _organizationId is shared state: UpdateMember sets
 * it per organization and GetCompany reads it, so lookups are only valid after it is set.
 */
using Dorrinex.Service.MessageGateway.Contract;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using DALTETEC.OneClick.DataAccess.ISAM;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.Enums;
using System;
using System.IO;
using System.Text;

#pragma warning disable CS0618 // Typ oder Element ist veraltet.
namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    /// <summary>
    /// Social netzwerk member update ack handler.
    /// Rueck data in Lohn after SocialNetwork Service Mitglied bestätigung.
    /// </summary>
    public class SocialNetworkMemberUpdateHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// Set for each organization in UpdateMember before its users are handled; GetCompany uses
        /// it as the lookup key.
        /// </summary>
        private Guid _organizationId;
        /// <summary>
        /// Initializes a new instance of the <see cref="SocialNetworkMemberUpdateHandler"/> class.
        /// </summary>
        /// <param name="queueProperties"> </param>
        public SocialNetworkMemberUpdateHandler(DaltetecMessageQueueProperty queueProperties)
            : base(queueProperties)
        {
        }
        /// <summary>
        /// Handles the message.
        /// </summary>
        /// <param name="lmgMessageContext">SocialNetwork MemberUpdate ack</param>
        /// <returns>true / false</returns>
        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            using (var ms = new MemoryStream(lmgMessageContext.Content))
            {
                var netWorkRueckData = GenericXmlSerializer.Deserialize<SocialNetworkRueck>(ms, string.Empty);
                // A null result or missing Organization list logs a warning plus the raw content
                // decoded as UTF-8 and returns false.
                if (netWorkRueckData?.Organization == null)
                {
                    Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Daltetec).Warn("Diese RueckSocialNetwork-Msg kann nicht verarbeitet werden.");
                    Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Daltetec).Warn(Encoding.UTF8.GetString(lmgMessageContext.Content));
                    return false;
                }

                var successful = UpdateMember(netWorkRueckData);
                // In this class only GetCompany sets a failing LastError, so the detailed log
                // below runs only when a company lookup failed.
                if (GetLastError().GetHandleResult())
                {
                    return successful;
                }

                // Logs the message description fields so the failed message can be traced.
                Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Daltetec).Warn(
                    "Orginal Msg Id: " + lmgMessageContext.Description.MessageId +
                    " Msgtype: " + lmgMessageContext.Description.MessageType +
                    $@"CreationDate: {lmgMessageContext.Description.CreationDate}" +
                    "NetworkMemberId: " + lmgMessageContext.Description.NetworkMemberId +
                    "OrganizationId: " + lmgMessageContext.Description.OrganizationId);
                Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Daltetec).Warn(successful);
                return successful;
            }
        }
        /// <summary>
        /// Gets the last error.
        /// </summary>
        /// <returns>data transfer object</returns>
        public override ILmgMessageHandleResult GetLastError()
        {
            // Lazily creates a success result with NoError when nothing has set LastError yet, so
            // callers never get null.
            return this.LastError ?? (this.LastError = new SocialNetworkMemberUpdateHandleResult(true, LmgMessageHandleErrorTypes.NoError));
        }
        /// <summary>
        /// Returns the AND of all staff, employee, company and postmaster updates. A missing
        /// company ends the whole run with false.
        /// </summary>
        private bool UpdateMember(SocialNetworkRueck data)
        {
            // Starts true, so an organization without users, or with only ignored member types,
            // yields true.
            bool upateResult = true;
            foreach (Organization organize in data.Organization)
            {
                // Guid.Parse throws FormatException on a malformed ID; nothing in this class
                // catches it.
                this._organizationId = Guid.Parse(organize.Id);
                foreach (User member in organize.User)
                {
                    // The member's type string is mapped to a MemberType value, which selects the
                    // case below.
                    var memeberType = EnumStringValueHelper.GetEnumValue<MemberType>(member.Type);
                    switch (memeberType)
                    {
                        case MemberType.StbManager:
                        case MemberType.StbEmployee:
                            // The non-short-circuit &= still runs every later update after a
                            // failure; only the overall result turns false.
                            upateResult &= HandleStbEmployeeUpdate(member);
                            break;
                        case MemberType.Company:
                        case MemberType.CompanyManagerNotInUse:

                            // Returns at once, skipping all remaining users and organizations;
                            // updates already written stay stored.
                            if (!this.GetCompany(out var company))
                            {
                                return false;
                            }

                            upateResult &= UpdateCompany(company, member, memeberType);
                            break;
                        case MemberType.CompanyEmployee:
                            if (!this.GetCompany(out var firma))
                            {
                                return false;
                            }

                            upateResult &= this.HandleEmployeeUpdate(firma, member);
                            break;
                        case MemberType.Postmaster:

                            if (!this.GetCompany(out var postCompany))
                            {
                                return false;
                            }

                            upateResult &= this.HandlePostmasterUpdate(postCompany, member);
                            break;
                        case MemberType.TaxEmployee:
                        case MemberType.Taxoffice:
                        case MemberType.ExternCommunityExpert:
                        case MemberType.WorkingStudent:
                            // These types are logged and skipped without affecting the result.
                            Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Error).Error(member.Type + @" ist in Daltetec ignoriert.");
                            break;
                        default:
                            // The secret is blanked before the whole member object is written to
                            // the error log.
                            member.ClientSecret = string.Empty;
                            Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Error).Error(member);
                            Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Error).Error(member.Type + @" ist not supported");
                            break;
                    }
                }
            }

            return upateResult;
        }

        /// <summary>
        /// Reads the company for _organizationId; on a miss it logs a warning and replaces
        /// LastError with a CompanyNotExist failure.
        /// </summary>
        private bool GetCompany(out LegacyFirma company)
        {
            company = null;
            using (var lofiRep = new LofiRepository(this.DataPath))
            {
                if (!lofiRep.TryRead(this._organizationId, out company))
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Warn($"Organisation Id {this._organizationId} existiert im Lohn nicht.");
                    this.LastError = new SocialNetworkMemberUpdateHandleResult(
                        false,
                        LmgMessageHandleErrorTypes.CompanyNotExist);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Only stamps a change date on the company: the postmaster date for
        /// CompanyManagerNotInUse, the admin date otherwise; user data is only logged.
        /// </summary>
        private bool UpdateCompany(LegacyFirma company, User user, MemberType memberType)
        {

            using (var companyRep = new LofiRepository(this.DataPath))
            {
                if (memberType == MemberType.CompanyManagerNotInUse)
                {
                    company.OCAendDatumPostmaster = IsamDate.Now;
                }
                else
                {
                    company.OCAendDatumAdmin = IsamDate.Now;
                }

                // Logging happens before the update, so it appears even if the write fails.
                this.LogTheUpdate(company, user);

                bool success = companyRep.Update(company) == MistCodes.Success;
                return success;
            }
        }

        private void LogTheUpdate(LegacyFirma company, User member)
        {
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Warn("\n\r");
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Warn("Bestimmte Daten eins Mitglieds von der folgenden Firma in Dorrinex OneClick wurde aktualisiert.");
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Warn($"FirmenNr: {company.Firmennummer} Name1: {company.Name1}, Name2: {company.Name2}");

            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Warn("Mitgliedsdaten:");
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Warn("MitgliedsId: " + member.Id + " Loginname: " + member.Loginname +
                                                      ", Name2: " + member.Name2 + ", BenutzerTyp: " + member.Type);
        }

        /// <summary>
        /// Looks up the postmaster record by company number and member ID and copies only the login
        /// name; a missing record returns false without setting LastError.
        /// </summary>
        private bool HandlePostmasterUpdate(LegacyFirma company, User member)
        {
            using (var loofRep = new LoofRepository(this.DataPath))
            {
                if (!loofRep.TryRead(company.Firmennummer, Guid.Parse(member.Id), out var loof))
                {
                    return false;
                }

                loof.Loginname = member.Loginname;
                bool success = loofRep.Update(loof, company.Firmennummer) == MistCodes.Success;
                return success;
            }
        }

        /// <summary>
        /// Same pattern as the postmaster update, but for the employee record and its
        /// MemberLoginName.
        /// </summary>
        private bool HandleEmployeeUpdate(LegacyFirma company, User member)
        {
            using (var lopeRepository = new LopeRepository(this.DataPath))
            {
                if (!lopeRepository.TryRead(company.Firmennummer, Guid.Parse(member.Id), out var lope))
                {
                    return false;
                }
                lope.MemberLoginName = member.Loginname;
                bool success = lopeRepository.Update(lope, company.Firmennummer) == MistCodes.Success;
                return success;
            }
        }

        /// <summary>
        /// Staff records are keyed only by member ID, not by company, which is why this case needs
        /// no GetCompany call.
        /// </summary>
        private bool HandleStbEmployeeUpdate(User member)
        {
            using (var loosRepository = new LoosRepository(this.DataPath))
            {
                if (!loosRepository.TryRead(Guid.Parse(member.Id), out var loos))
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Warn("StbEmployee welcher aktualisiert werden muss, wurde in LOOS nicht gefunden!");
                    return false;
                }

                loos.Loginname = member.Loginname;
                loos.Vorname = member.Name1;
                loos.Name = member.Name2;
                // The street is passed through StringHelper.Truncate with a limit of 35.
                loos.Strasse = StringHelper.Truncate(member.Street, 35);
                loos.Plz = member.Zip;
                loos.Ort = member.City;
                loos.IsUserInActiv = GetState(member.IsDisabled);
                loos.Name = member.Name2;

                string operation = member.Operation;
                var unencryptString = member.ClientSecret;
                // The secret is stored only when present, not the "***" placeholder, and the
                // operation is StartRegistration or ResetPassword; without an operation it is not
                // stored.
                if (!string.IsNullOrEmpty(unencryptString) &&
                    (string.Equals(operation, LmgOperation.StartRegistration.GetStringValue(), StringComparison.CurrentCultureIgnoreCase) ||
                    string.Equals(operation, LmgOperation.ResetPassword.GetStringValue(), StringComparison.CurrentCultureIgnoreCase)) &&
                    unencryptString.Equals("***") == false)
                {
                    // The secret is encrypted before storing, and the generation date and portal
                    // registration status are set with it.
                    var daltetecKeyManager = new DALTETEC.OneClick.Cryptography.Implementation.SimpleDaltetecKeyManagerService();
                    loos.ClientSecret = daltetecKeyManager.EncryptString(member.ClientSecret);
                    loos.ClientSecretGeneriertAm = IsamDate.Now;
                    loos.PortalAnmeldStatus = (int)LjKdAnmeldStatusTypes.PinAnNeuerEmailBereitgestellt;
                }
                else
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Warn($"ClientSecret ist entweder abgeholt oder operation ist " + operation + @" -->deswegen.");
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Warn("ClientSecret lässt sich nicht speichern.");
                }

                // A change only in letter case does not count, so no new verification is flagged
                // for it.
                if (!loos.Email.Equals(member.Email, StringComparison.CurrentCultureIgnoreCase))
                {
                    loos.Email = member.Email;
                    loos.EmailVerificationNeeded = 0x1;
                }
                // The change date is stamped on every update, whether or not the secret or email
                // changed.
                loos.LastChangeDate = IsamDate.Now;

                bool success = loosRepository.Update(loos) == MistCodes.Success;
                return success;
            }
        }

        /// <summary>
        /// Returns 1 for "true" in any letter case and 0 for anything else, including null and
        /// empty.
        /// </summary>
        private int GetState(string userIsDisabled)
        {
            if (!string.IsNullOrEmpty(userIsDisabled) && userIsDisabled.ToLower() == "true")
            {
                return 1;
            }

            return 0;
        }
    }
}
#pragma warning restore CS0618 // Typ oder Element ist veraltet.
