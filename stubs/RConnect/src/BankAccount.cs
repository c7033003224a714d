// Stand-in for RConnect.Definitions (not served by a registry): the banking model's account message
// as 010 reads it from the onboarding message's protobuf file.
using ProtoBuf;

namespace RConnect.Definitions.AOCBankingModel2
{
    [ProtoContract]
    public class BankAccount
    {
        /// <summary>The account's banking service provider (3 = online banking of the payroll).</summary>
        [ProtoMember(1)]
        public int bankingServiceProvider { get; set; }
    }
}
