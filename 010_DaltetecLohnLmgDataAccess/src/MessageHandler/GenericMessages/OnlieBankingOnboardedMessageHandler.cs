/*
 * Updates a company's online-banking marketplace flag from a message carrying a zipped protobuf
 * BankAccount. HandleGenericMessage unzips the content to a directory and reads the first
 * *.protobuf file there. It treats a bankingServiceProvider equal to 3 as activated, then deletes
 * the directory. Finally it sets or clears the OnlineBanking flag on the company whose
 * OrganizationId matches the constructor's orgId.
 */
using System;
using System.IO;
using System.Linq;
using RConnect.Definitions.AOCBankingModel2;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages
{
    public class OnlieBankingOnboardedMessageHandler : GenericMessageHandlerBase
    {
        private readonly Guid _orgId;
        private readonly string lohnDataDir;

        public OnlieBankingOnboardedMessageHandler(string lohnDataDirectory,Guid orgId)
            :base(lohnDataDirectory)
        {
            lohnDataDir = lohnDataDirectory;
            _orgId = orgId;
        }
        public virtual bool HandleGenericMessage(LmgMessageContext message)
        {
            string unzipDir = UnzipMessageContent(message);
            bool isActivated = IsOnlineBankingActivated(unzipDir);
            DeleteDirectory(unzipDir);
            return UpdateOnlineBankState(isActivated);
        }
        /// <summary>
        /// Returns false when no company matches the id; SingleOrDefault throws if several
        /// companies share it.
        /// </summary>
        private bool UpdateOnlineBankState(bool activated)
        {
            using (var repo = new LofiRepository(lohnDataDir))
            {
                var firma = repo.ReadAll().SingleOrDefault(c => c.OrganizationId == _orgId);
                if(firma == null) return false;

                if(activated)
                {
                    if (!firma.ActivatedApps.HasFlag(MarketplaceAppType.OnlineBanking))
                        firma.ActivatedApps = firma.ActivatedApps | MarketplaceAppType.OnlineBanking;
                }
                else
                {
                    // The HasFlag checks keep the update idempotent. The XOR clears the bit only
                    // because the bit is known to be set here; without the check, XOR would set it
                    // instead.
                    if (firma.ActivatedApps.HasFlag(MarketplaceAppType.OnlineBanking))
                        firma.ActivatedApps = firma.ActivatedApps ^ MarketplaceAppType.OnlineBanking;
                }

                // Success means Update returned the zero value of MistCodes.
                return repo.Update(firma) == default(MistCodes);

            }
        }
        private static bool IsOnlineBankingActivated(string unzipDir)
        {
            // A directory without a protobuf file counts as not activated.
            var file = new DirectoryInfo(unzipDir).GetFiles("*.protobuf").FirstOrDefault();
            if (file == null) return false;

            var state = GenericProtobufSerializer.Deserialize<BankAccount>(file.FullName);
            return (state != null && state.bankingServiceProvider == 3);
        }
    }
}
