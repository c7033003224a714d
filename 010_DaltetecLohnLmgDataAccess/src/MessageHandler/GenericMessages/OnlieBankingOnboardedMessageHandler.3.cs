/*
 * Reads an online-banking onboarding message and records the result on the matching company. The
 * message content is unzipped into a temporary directory. The first .protobuf file in that
 * directory is read as a BankAccount, and its provider value decides whether online banking counts
 * as active. The directory is then deleted. Finally the company with this organization id is
 * loaded from LofiRepository, the OnlineBanking flag in its ActivatedApps is set or cleared, and
 * the update result is returned.
 */
using System;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.DataAccess.ISAM;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using RConnect.Definitions.AOCBankingModel2;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class OnlieBankingOnboardedMessageHandler : GenericMessageHandlerBase
    {
        private string lohnDataDir;
        private Guid _orgId;

        public OnlieBankingOnboardedMessageHandler(string lohnDataDirectory, Guid orgId)
        {
            this.lohnDataDir = lohnDataDirectory;
            _orgId = orgId;
        }

        public override bool HandleGenericMessage(LmgMessageContext message)
        {
            // The returned path is a directory created by unzipping the message content, so it
            // must be read before it is deleted below.
            var tmpProtoPath = GetProtoBufTempFilePath(message);
            var isOnlineBankingActivated = IsOnlineBankingActivated(tmpProtoPath);

            var unzipDir = new DirectoryInfo(tmpProtoPath);
            if (unzipDir.Exists)
            {
                unzipDir.Delete(true);
            }

            return UpdateOnlineBankState(isOnlineBankingActivated);
        }

        private bool UpdateOnlineBankState(bool activated)
        {
            using (var lofiRepository = new LofiRepository(lohnDataDir))
            {
                // SingleOrDefault gives null when no company matches, which leads to a false
                // result, and it throws when two companies share the id.
                var company = lofiRepository.ReadAll()
                    .SingleOrDefault(c => c.OrganizationId == _orgId);

                if (company == null)
                {
                    return false;
                }

                if (activated)
                {
                    if (!company.ActivatedApps.HasFlag(MarketplaceAppType.OnlineBanking))
                    {
                        company.ActivatedApps = company.ActivatedApps | MarketplaceAppType.OnlineBanking;
                    }
                }
                else
                {
                    if (company.ActivatedApps.HasFlag(MarketplaceAppType.OnlineBanking))
                    {
                        // XOR only runs when the flag is set, so it clears just that bit; for
                        // example, OnlineBanking combined with one other app leaves only the other
                        // app.
                        company.ActivatedApps = company.ActivatedApps ^ MarketplaceAppType.OnlineBanking;
                    }
                }

                // Only MistCodes.Ok counts as success; any other code returns false.
                var isMistOk = lofiRepository.Update(company) == MistCodes.Ok;
                return isMistOk;
            }
        }

        private static bool IsOnlineBankingActivated(string unzipDir)
        {
            var configFile = new DirectoryInfo(unzipDir)
                .GetFiles("*.protobuf")
                .FirstOrDefault();

            // A missing .protobuf file is treated as not activated, so the flag gets cleared.
            if (configFile == null)
            {
                // Application failed to be installed (or at least the protobuf-file was missing)
                return false;
            }

            var bankAccount = GenericProtobufSerializer.Deserialize<BankAccount>(configFile.FullName);

            return bankAccount != null && bankAccount.bankingServiceProvider == 3;   // 3 = AOC
        }

        private static string GetProtoBufTempFilePath(LmgMessageContext message)
        {
            // A new Guid makes the zip file name unique for each message.
            var tempSourceFile = TemporaryFile.CreateDaltetecTempFileName(Guid.NewGuid().ToString("D")) + ".zip";
            var tempUnzipDir = DALTETEC.OneClick.Zip.ZipHelper.UnzipLmgMessageContent(tempSourceFile, message.Content);
            return tempUnzipDir;
        }
    }
}
