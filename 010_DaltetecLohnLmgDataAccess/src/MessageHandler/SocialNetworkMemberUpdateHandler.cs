/*
 * Applies member updates sent back from the social network as XML. HandleMessage deserializes a
 * SocialNetworkRueck, and UpdateMember walks each organization and each of its users, dispatching
 * on the member type to the matching ISAM repository update. The current organization's Guid is
 * kept in the _organizationId field: UpdateMember sets it before GetCompany reads it, so company
 * lookups refer to the organization being iterated. GetCompany is the only place here that records
 * a failure in LastError, which HandleMessage checks to decide whether to log the message
 * description. Each update reports whether its ISAM write returned MistCodes.Ok.
 */
using System;
using System.IO;
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Enums;
using Daltetec.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using DALTETEC.OneClick.Cryptography.Implementation;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.Zip;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using ILmgMessageHandleResult = Daltetec.Lohn.Lmg.DataAccess.Contracts.ILmgMessageHandleResult;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class SocialNetworkMemberUpdateHandler : LmgMessageHandlerBase
    {
        private Guid _organizationId;


        public SocialNetworkMemberUpdateHandler(DaltetecMessageQueueProperty queueProperties)
            : base(queueProperties)
        {
        }


        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            using (var dataStream = new MemoryStream(lmgMessageContext.Content))
            {
                var result = GenericXmlSerializer.Deserialize<SocialNetworkRueck>(dataStream);
                // A payload that fails to deserialize or carries no organizations is rejected. The
                // raw content is then logged as UTF-8 text for diagnosis.
                if (result?.Organization == null)
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn("Diese RueckSocialNetwork-Msg kann nicht verarbeitet werden.");
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn(Encoding.UTF8.GetString(lmgMessageContext.Content));
                    return false;
                }

                var updated = UpdateMember(result);
                // When no failure is recorded in LastError, the combined update result is returned
                // without extra logging. A CompanyNotExist error set by GetCompany instead leads
                // to logging the message description first.
                if (this.GetLastError().GetHandleResult())
                {
                    return updated;
                }
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn($"Orginal Msg Id: {lmgMessageContext.Description.MessageId} Msgtype: {lmgMessageContext.Description.MessageType}" +
                $"CreationDate: {lmgMessageContext.Description.CreationDate}" +
                $"NetworkMemberId: {lmgMessageContext.Description.NetworkMemberId}" +
                $"OrganizationId: {lmgMessageContext.Description.OrganizationId}");
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn(updated);
                return updated;
            }
        }


        public override ILmgMessageHandleResult GetLastError()
        {
            // Lazily creates a success result, so GetHandleResult reports success until GetCompany
            // stores a CompanyNotExist error.
            return LastError ?? (LastError = new SocialNetworkMemberUpdateHandleResult(true, LmgMessageHandleErrorTypes.NoError));
        }

        #region private

        /// <summary>
        /// Results are combined with &amp;=, so one failed member makes the overall result false
        /// while later members are still processed. For example, a failing first member followed by
        /// a succeeding one yields false, with both processed. A missing company is the exception:
        /// it returns false at once and skips every remaining member and organization.
        /// </summary>
        private bool UpdateMember(SocialNetworkRueck data)
        {
            var result = true;
            foreach (var organization in data.Organization)
            {
                // Guid.Parse throws on an id that is not a GUID, so a malformed organization id
                // propagates an exception out of HandleMessage.
                _organizationId = Guid.Parse(organization.Id);
                foreach (var member in organization.User)
                {
                    var memberType = member.Type.GetEnumValue<MemberType>();
                    switch (memberType)
                    {
                        case MemberType.StbAsEmployer:
                        case MemberType.Stbemployee:
                            result &= HandleStbEmployeeUpdate(member);
                            break;
                        // These cases stamp a change date on the company of the current
                        // organization.
                        case MemberType.StbAsHrRepresentative:
                        case MemberType.Stbpostmaster:
                            if (!GetCompany(out LegacyFirma company5))
                            {
                                return false;
                            }

                            result &= UpdateCompany(company5, member, memberType);
                            break;
                        case MemberType.StbembployeeMember:
                            if (!GetCompany(out LegacyFirma company4))
                            {
                                return false;
                            }

                            result &= HandleEmployeeUpdate(company4, member);
                            break;
                        case MemberType.StbPostmasterMember:
                            if (!GetCompany(out LegacyFirma company3))
                            {
                                return false;
                            }

                            result &= HandlePostmasterUpdate(company3, member);
                            break;
                        case MemberType.Admin:
                        case MemberType.Auditor:
                        case MemberType.Auditordelegate:
                        case MemberType.Default:
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Standard).Error(member.Type + " ist in Daltetec ignoriert.");
                            break;
                        default:
                            // The client secret is blanked before the member object is logged, so
                            // its value does not reach the log file.
                            member.ClientSecret = string.Empty;
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Standard).Error(member);
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Standard).Error(member.Type + " ist not supported");
                            break;
                    } // switch
                } // for
            } // for
            return result;
        }


        /// <summary>
        /// Reads the company for _organizationId, which UpdateMember must have set beforehand. On a
        /// miss, a warning is logged, LastError records CompanyNotExist, and false is returned.
        /// </summary>
        private bool GetCompany(out LegacyFirma company)
        {
            company = null;
            using (var isamCompanyDaten = new LofiRepository(DataPath))
            {
                if (isamCompanyDaten.TryRead(_organizationId, out company))
                {
                    return true;
                }
                // we kann nicht, weil company nicht da ist.
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn($"Organisation Id {_organizationId} existiert im Lohn nicht.");
                LastError = new SocialNetworkMemberUpdateHandleResult(
                    false, LmgMessageHandleErrorTypes.CompanyNotExist);
                return false;
            }
        }


        private bool UpdateCompany(LegacyFirma company, DALTETEC.OneClick.Contracts.LMG.User user, MemberType memberType)
        {
            using (var isamCompanyDaten = new LofiRepository(DataPath))
            {
                // Postmaster members stamp the postmaster change date. The only other caller type,
                // StbAsHrRepresentative, stamps the admin change date.
                if (memberType == MemberType.Stbpostmaster)
                {
                    company.OCAendDatumPostmaster = IsamDate.Now;
                }
                else
                {
                    company.OCAendDatumAdmin = IsamDate.Now;
                }
                // The update is logged before the write, so the log entry appears even if the ISAM
                // update fails.
                LogTheUpdate(company, user);
                return isamCompanyDaten.Update(company) == MistCodes.Ok;
            }
        }

        private void LogTheUpdate(LegacyFirma company, DALTETEC.OneClick.Contracts.LMG.User member)
        {
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn("\n\r");
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn("Bestimmte Daten eins Mitglieds von der folgenden Firma in Dorrinex Direkt wurde aktualisiert.");
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn($"FirmenNr: {company.Firmennummer} Name1: {company.Name1}, Name2: {company.Name2}");
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn("Mitgliedsdaten:");
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn($"MitgliedsId: {member.Id} Loginname: {member.Loginname}, Name2: {member.Name2}, BenutzerTyp: {member.Type}");
        }


        private bool HandlePostmasterUpdate(LegacyFirma company, DALTETEC.OneClick.Contracts.LMG.User member)
        {
            using (var isamPostmasterDaten = new LoofRepository(DataPath))
            {
                // Postmaster records are keyed by company number and member GUID. A missing record
                // returns false without setting LastError, so it only lowers the combined result.
                if (!isamPostmasterDaten.TryRead(company.Firmennummer, Guid.Parse(member.Id), out LegacyLoofRecord postmaster))
                {
                    return false;
                }

                // Only the login name is copied from the member.
                postmaster.Loginname = member.Loginname;
                return isamPostmasterDaten.Update(postmaster, company.Firmennummer) == MistCodes.Ok;
            }
        }


        private bool HandleEmployeeUpdate(LegacyFirma company, DALTETEC.OneClick.Contracts.LMG.User member)
        {
            using (var isamPersonalDaten = new LopeRepository(DataPath))
            {
                // Follows the same lookup pattern as the postmaster case, against the Lope table,
                // and changes only MemberLoginName.
                if (!isamPersonalDaten.TryRead(company.Firmennummer, Guid.Parse(member.Id), out var employee))
                {
                    return false;
                }

                employee.MemberLoginName = member.Loginname;
                return isamPersonalDaten.Update(employee, company.Firmennummer) == MistCodes.Ok;
            }
        }


        private bool HandleStbEmployeeUpdate(DALTETEC.OneClick.Contracts.LMG.User member)
        {
            using (var isamStbEmployeeDaten = new LoosRepository(DataPath))
            {
                // These records are keyed by the member GUID alone, independent of any company. A
                // miss is logged and only lowers the combined result.
                if (!isamStbEmployeeDaten.TryRead(Guid.Parse(member.Id), out var stbEmployee))
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn("StbEmployee welcher aktualisiert werden muss, wurde in LOOS nicht gefunden!");
                    return false;
                    // we currently cannot do it as the stbEmployee does not exist
                }
                stbEmployee.Loginname = member.Loginname;
                stbEmployee.Vorname = member.Name1;
                stbEmployee.Name = member.Name2;
                // The street is passed through StringHelper.Truncate with a limit of 35 before
                // storing.
                stbEmployee.Strasse = StringHelper.Truncate(member.Street, 35);
                stbEmployee.Plz = member.Zip;
                stbEmployee.Ort = member.City;
                stbEmployee.IsUserInActiv = GetState(member.IsDisabled);
                stbEmployee.Name = member.Name2;
                var operation = member.Operation;
                var clientSecret = member.ClientSecret;
                // The secret is stored only when it is non-empty, the operation matches the Post
                // or Patch string value ignoring case, and it is not the literal "***". In that
                // case it is encrypted, dated, and PortalAnmeldStatus is set to 7. In every other
                // case the stored secret stays unchanged.
                if (!string.IsNullOrEmpty(clientSecret) && (string.Equals(operation, LmgOperation.Post.GetStringValue(), StringComparison.CurrentCultureIgnoreCase) ||
                    string.Equals(operation, LmgOperation.Patch.GetStringValue(), StringComparison.CurrentCultureIgnoreCase)) && !clientSecret.Equals("***"))

                {
                    var encrypServ = new SimpleDaltetecKeyManagerService();
                    stbEmployee.ClientSecret = encrypServ.EncryptString(member.ClientSecret);
                    stbEmployee.ClientSecretGeneriertAm = IsamDate.Now;
                    stbEmployee.PortalAnmeldStatus = 7;
                }
                else
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn($"ClientSecret ist entweder abgeholt oder operation ist {operation} -->deswegen.");
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg).Warn("ClientSecret lässt sich nicht speichern.");
                }

                // The email comparison ignores case, so only a real change replaces the address
                // and sets EmailVerificationNeeded.
                if (!stbEmployee.Email.Equals(member.Email, StringComparison.CurrentCultureIgnoreCase))
                {
                    stbEmployee.Email = member.Email;
                    stbEmployee.EmailVerificationNeeded = 1;
                }
                // The change date is stamped on every record that was found, whether or not any
                // field actually differed.
                stbEmployee.LastChangeDate = IsamDate.Now;
                return isamStbEmployeeDaten.Update(stbEmployee) == MistCodes.Ok;
            }
        }


        /// <summary>
        /// Maps the disabled text to the stored inactive flag. "true" in any casing gives 1, while
        /// anything else, including null or empty, gives 0; for example, "True" gives 1 and "yes"
        /// gives 0.
        /// </summary>
        private int GetState(string userIsDisabled)
        {
            if (!string.IsNullOrEmpty(userIsDisabled))
            {
                if (userIsDisabled.ToLower() == "true")
                {
                    return 1; // deaktiviert
                }
            }
            return 0; // aktiv
        }
        #endregion private
    }
}
