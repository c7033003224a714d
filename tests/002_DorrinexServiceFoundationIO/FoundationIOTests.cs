using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using Dorrinex.ServiceFoundation;
using Dorrinex.ServiceFoundation.IO;
using Xunit;

namespace Daltetec.Lohn.Tests.FoundationIO
{
    [SettingsProvider(typeof(UserConfigSettingsProvider))]
    public class GatewaySettings : ApplicationSettingsBase
    {
        [UserScopedSetting, DefaultSettingValue("none")]
        public string Server => (string)this[nameof(Server)];

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Port => (int)this[nameof(Port)];

        [UserScopedSetting, DefaultSettingValue("<ArrayOfString />")]
        public StringCollection Queues => (StringCollection)this[nameof(Queues)];
    }

    public class FoundationIOTests
    {
        private const string Section = "userSettings/Daltetec.Lohn.Tests.FoundationIO.GatewaySettings";

        [Fact]
        public void InitUserConfigPath_PutsUserConfigUnderDataPath_AndKeepsItWithoutSwitch()
        {
            using (var data = new TestFolder())
            {
                ConfigFileHelper.InitUserConfigPath(new[] { "/datapath:\"" + data.Path + "\"" });
                Assert.Equal(data.Path, LegacyApplicationHelper.ConfigValues.SchedulerDataPath);
                Assert.Equal(Path.GetDirectoryName(typeof(FoundationIOTests).Assembly.Location), LegacyApplicationHelper.ConfigValues.SchedulerPath);
                Assert.Equal(data.File("LMQ/LocalData/user.config"), ConfigFileHelper.UserConfigPath.Replace('\\', '/'));
                Assert.True(Directory.Exists(data.File("LMQ/LocalData")));

                ConfigFileHelper.InitUserConfigPath(new string[0]);
                Assert.Equal(data.File("LMQ/LocalData/user.config"), ConfigFileHelper.UserConfigPath.Replace('\\', '/'));
            }
        }

        [Fact]
        public void Settings_AreSavedToUserConfig_ReadBack_AndDeleted()
        {
            using (var data = new TestFolder())
            {
                ConfigFileHelper.InitUserConfigPath(new[] { "/datapath:" + data.Path });
                ConfigFileHelper.RememberSetting(new GatewaySettings());
                ConfigFileHelper.SaveSettings(Section, new[] { "Server", "Port" }, new[] { "host1", "8080" }, false);
                ConfigFileHelper.SaveSettingArray(Section, "Queues", new[] { "q1", "q2" }, false);

                var fromFile = new GatewaySettings();
                Assert.Equal("host1", fromFile.Server);
                Assert.Equal(8080, fromFile.Port);
                Assert.Equal(new[] { "q1", "q2" }, fromFile.Queues.Cast<string>());
                Assert.Equal("8080", ConfigFileHelper.GetSetting(Section, "Port"));
                Assert.Equal(new[] { "q1", "q2" }, ConfigFileHelper.GetSettings(Section, "Queues"));
                Assert.Throws<ArgumentOutOfRangeException>(() => ConfigFileHelper.SaveSettings(Section, new[] { "Server" }, new string[0], false));

                Assert.True(ConfigFileHelper.DeleteSettingsFromFile(Section));
                Assert.Equal("none", new GatewaySettings().Server);
                Assert.False(ConfigFileHelper.DeleteSettingsFromFile(Section));
            }
        }

        [Fact]
        public void QueueWatcherDataSet_LoadsFindsAndSavesWithBackup()
        {
            using (var data = new TestFolder())
            {
                var file = data.File(QueueWatcherDataSet.FILENAME);
                var set = QueueWatcherDataSet.LoadFromFile(file);
                Assert.Empty(set.GetQueueConfigurations());
                var id = Guid.NewGuid();
                set.AddQueueConfiguration(id, "Ping", "Lohn", true);
                set.Save();
                set.AddQueueConfiguration(Guid.NewGuid(), "PayrollData", "Lohn", false);
                set.Save();

                var loaded = QueueWatcherDataSet.LoadFromFile(file);
                Assert.Equal(2, loaded.GetQueueConfigurations().Count());
                Assert.Single(loaded.FindQueueConfigurations(id));
                Assert.True((bool)loaded.FindQueueConfiguration(id, "Ping", "Lohn")[QueueWatcherDataSet.COL_ACTIVE]);
                Assert.Null(loaded.FindQueueConfiguration(id, "Ping", "Other"));
                Assert.Single(QueueWatcherDataSet.LoadFromFile(data.File("QueueWatcherDataset_bak.xml")).GetQueueConfigurations());
            }
        }
    }
}
