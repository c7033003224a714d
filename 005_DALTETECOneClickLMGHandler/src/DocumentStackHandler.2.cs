/*
 * Exports an inbound IMessageHandler for the "documentstack" protocol with an empty body, so
 * message processing, success checks and logging all come from MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using Daltetec.Lohn.Lmg.DataAccess;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.Interface;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "documentstack")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class DocumentStackHandler : MessageHandlerBase
    {

    }
}
