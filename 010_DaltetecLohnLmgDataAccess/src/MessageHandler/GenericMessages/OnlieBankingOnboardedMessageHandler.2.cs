/*
 * Decides from a message whether online banking is active for an organization and stores that as a
 * flag. The content is unzipped into a directory, the first "*.protobuf" file there is read as a
 * bank account, and the directory is deleted. Online banking counts as active only if that
 * account's provider equals OnlineBankv26. The organization record for the constructor's
 * organization ID then has its OnlineBanking flag set or cleared, and the result reports whether
 * the record update succeeded.
 */
namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages
{
    using System;
    using System.IO;
    using System.Linq;

    using Dorrinex.Service.MessageGateway.Contract;

    using Daltetec.Lohn.Lmg.DataAccess.Communication;
    using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;

    using DALTETEC.OneClick.Contracts;
    using DALTETEC.OneClick.Contracts.Extensions;
    using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
    using DALTETEC.OneClick.DataAccess.ISAM;

    /// <summary>
    /// OnlieBankingOnboardedMessageHandler
    /// </summary>
    public class OnlieBankingOnboardedMessageHandler : GenericMessageHandlerBase
    {
        /// <summary>
        /// Selects the single organization record that UpdateOnlineBankState changes.
        /// </summary>
        private readonly Guid _orgId;
        private readonly string lohnDataDir;
        public OnlieBankingOnboardedMessageHandler(string lohnDataDirectory, Guid orgId)
            : base(lohnDataDirectory)
        {
            this.lohnDataDir = lohnDataDirectory;
            this._orgId = orgId;
        }
        /// <summary>
        /// Handles the message.
        /// </summary>
        /// <param name="message">OnlieBankingOnboarded Result</param>
        /// <returns>is online-banking updated.</returns>
        public virtual bool HandleGenericMessage(LmgMessageContext message)
        {
            // The flag must be read before DeleteDirectory removes the unzipped files.
            var unzipDir = this.UnzipMessageContent(message);
            var active = IsOnlineBankingActivated(unzipDir);
            this.DeleteDirectory(unzipDir);
            var result = this.UpdateOnlineBankState(active);
            return result;
        }
        /// <summary>
        /// Updates the c flag online-banking.
        /// </summary>
        /// <param name="activated">bool wert</param>
        /// <returns>is updated.</returns>
        private bool UpdateOnlineBankState(bool activated)
        {
            // All records are read and filtered in memory; SingleOrDefault throws if two records
            // share the organization ID, and a missing one returns false without any update.
            using (var repo = new LofiRepository(this.lohnDataDir))
            {
                var mandant = repo.ReadAll().SingleOrDefault(c => c.OrganizationId == this._orgId);
                if (mandant == null)
                {
                    return false;
                }

                if (activated)
                {
                    if (!(mandant.ActivatedApps.HasFlag(MarketplaceAppType.OnlineBanking)))
                    {
                        // OR-ing an already set flag changes nothing; the HasFlag guard only skips
                        // the assignment.
                        mandant.ActivatedApps |= MarketplaceAppType.OnlineBanking;
                    }
                }
                else
                {
                    if ((mandant.ActivatedApps.HasFlag(MarketplaceAppType.OnlineBanking)))
                    {
                        // XOR clears the flag here only because HasFlag just confirmed it is set;
                        // without that guard XOR would set it instead.
                        mandant.ActivatedApps ^= MarketplaceAppType.OnlineBanking;
                    }
                }

                // The record is written back even when the flag was already in the wanted state.
                var result = repo.Update(mandant) == MistCodes.Success;
                return result;
            }
        }
        private static bool IsOnlineBankingActivated(string unzipDir)
        {
            var diInfo = new DirectoryInfo(unzipDir);
            // Only the first protobuf file is used; with several files, which comes first depends
            // on GetFiles, whose order is not guaranteed.
            var fiBankAccount = diInfo.GetFiles("*.protobuf").FirstOrDefault();
            if (fiBankAccount == null)
            {
                return false;
            }

            var bankAccount = GenericProtobufSerializer.Deserialize<RConnect.Definitions.AOCBankingModel2.BankAccount>(fiBankAccount.FullName);
            // A file that deserializes to null counts as not activated.
            var result = bankAccount != null && bankAccount.bankingServiceProvider == (ushort)BavBankingProvider.OnlineBankv26;
            return result;
        }
    }
}
