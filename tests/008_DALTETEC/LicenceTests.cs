using System.IO;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.HybridLohn.Licence;
using Google.Protobuf;
using Xunit;

namespace Daltetec.Lohn.Tests.HybridLohn
{
    public class LicenceActivationManagerTests
    {
        [Fact]
        public void WritesLicenceChangeAndReadsLicenceMessagesBack()
        {
            var file = Path.GetTempFileName();
            LicenceActivationManager.CreateLicence(file, new LicenseContext { Id = 7, LicenseActivation = true });
            var command = LicenceActivationManager.GetLicensesChangeCommand(file);
            Assert.Equal(new License { LicenseId = 7, Enabled = true }, Assert.Single(command.License));

            var changeEvent = new LicensesChangeEvent { Succeeded = true, License = { new License { LicenseId = 3 }, new License { LicenseId = 7, Enabled = true } } };
            File.WriteAllBytes(file, changeEvent.ToByteArray());
            var read = LicenceActivationManager.GetLicenceChangeEvent(file);
            Assert.True(LicenceActivationManager.GetLicenceChangeEvent(read, 7).Enabled);
            Assert.Null(LicenceActivationManager.GetLicenceChangeEvent(read, 9));

            var state = new LicensesStateEvent { License = { new License { LicenseId = 3, Enabled = true } } };
            Assert.Equal(state, LicenceActivationManager.GetLicensesStateEvent(new MemoryStream(state.ToByteArray())));
            File.Delete(file);
        }
    }
}
