/*
 * Bundles the handler ini settings, the payroll data directory and the message queue properties
 * that an LmgMessageContext can carry along with a message.
 */
using Dorrinex.Service.MessageGateway.Contract;
using DALTETEC.OneClick.Contracts.Communication;

namespace Daltetec.Lohn.Lmg.DataAccess.Communication
{
    public class DaltetecMessageQueueProperty
    {
        public LmgHandlerIni        LmgHandlerIni           { get; set; }
        public string               LohnDataDir             { get; set; }
        public MessageQueueProperties MessageQueueProperties{ get; set; }
    }
}
