/*
 * Reads client configurations from a service endpoint and queries message queues on a message
 * gateway. GetConfiguration opens a channel from the "SelfClientConfig" endpoint configuration,
 * picks the configuration whose QueueId matches and tears the channel down again. GetDataPath
 * reads the "DataPath=" entry from that configuration's ApplicationData. The two queue checks
 * build a channel factory per call over a binary-encoded HTTP binding and inspect message creation
 * dates against a 36-hour window.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Dorrinex.Service.MessageGateway.Contract;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Daltetec.Lohn.Lmg.DataAccess.Helper
{
    /// <summary>
    /// ClientConfigurationHelper
    /// </summary>
    public static class ClientConfigurationHelper
    {
        /// <summary>
        /// Placeholder {0} takes the server name and {1} the port, both inserted unchanged by
        /// string.Format in GetMessageChanel.
        /// </summary>
        private const string MESSAGE_GATEWAY_DEFINITION_ADDRESS_TEMPLATE =
            @"http://{0}:{1}/ServiceHosts/LocalMessageGateway/LocalMessageGateway.self/basic";
        /// <summary>
        /// Erstellen der Client Konfiguration.
        /// </summary>
        /// <returns>IClientConfiguration</returns>
        private static IClientConfiguration CreateClientConfigurationChannel()
        {
            // "SelfClientConfig" must name a client endpoint in the application configuration, or
            // the factory constructor throws.
            var channelFactory = new ChannelFactory<IClientConfiguration>("SelfClientConfig");
            return channelFactory.CreateChannel();
        }
        /// <summary>
        /// Bekommen der Client Konfiguration mit bestimmte ID.
        /// </summary>
        /// <param name="queueId">Guid</param>
        /// <returns>Client Konfiguration</returns>
        public static ClientConfiguration GetConfiguration(Guid queueId)
        {
            IClientConfiguration client = null;
            // The finally block always runs Abort: after a successful Close it targets an already
            // closed channel, and if channel creation threw, client is still null and the
            // null-conditional skips the call.
            try
            {
                client = CreateClientConfigurationChannel();
                // SingleOrDefault yields null when no configuration has this queueId and throws
                // when more than one does.
                var conf = client.GetConfigurations().SingleOrDefault(c => c.QueueId == queueId);
                ((IClientChannel)client).Close();
                return conf;
            }
            finally
            {
                ((IClientChannel)client)?.Abort();
            }
        }
        /// <summary>
        /// Bekommen der Datenpfad mit der bestimmte ID.
        /// </summary>
        /// <param name="queueId">Guid</param>
        /// <returns>Datenpfad</returns>
        public static string GetDataPath(Guid queueId)
        {
            try
            {
                // A null configuration or null ApplicationData throws here and ends in the catch
                // as an empty string; example "DataPath=D:\Lohn" splits on '=' into two parts and
                // returns "D:\Lohn", while a path that itself contains '=' gives more parts and
                // falls through to empty.
                var result = Regex.Match(GetConfiguration(queueId).ApplicationData, "DataPath=.+");
                if (result.Success)
                {
                    var datapath = result.Value.Split('=');
                    if (datapath.Length == 2)
                    {
                        return datapath[1];
                    }
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads both the "_ImmediateIn" and "_In" queues of the given queue and returns true if
        /// any message in them was created more than 36 hours ago, that is, still waiting.
        /// </summary>
        public static bool CheckInDirectory(string servername, string serverport, string queueId)
        {
            var factory = GetMessageChanel(servername, serverport);
            var msgOngoingDesciptors = factory.CreateChannel().GetMessages(queueId + "_ImmediateIn").ToList();
            msgOngoingDesciptors.AddRange(factory.CreateChannel().GetMessages(queueId + "_In"));
            return msgOngoingDesciptors.ToList().Where(m => m.CreationDate < DateTime.Now.AddHours(-36)).Count() > 0;
        }

        /// <summary>
        /// Unlike CheckInDirectory, this returns true for failed messages created within the last
        /// 36 hours, so only recent failures count.
        /// </summary>
        public static bool CheckFailedInDirectory(string servername, string serverport, string queueId)
        {
            var factory = GetMessageChanel(servername, serverport);
            var msgFailedDesciptors = factory.CreateChannel().GetMessages(queueId + "_FailedIn") ;
            return msgFailedDesciptors.ToList().Where(m => m.CreationDate > DateTime.Now.AddHours(-36)).Count() > 0;
        }
        /// <summary>
        /// A new factory with its own binding is built on every call; nothing is cached between
        /// checks.
        /// </summary>
        private static ChannelFactory<IMessageGateway> GetMessageChanel(string servername, string serverport)
        {
            var binding = GetCustomBinding();
            var endpoint = new EndpointAddress(string.Format(MESSAGE_GATEWAY_DEFINITION_ADDRESS_TEMPLATE, servername, serverport));
            var resutl = new ChannelFactory<IMessageGateway>(binding, endpoint);
            return resutl;
        }
        /// <summary>
        /// Uses binary message encoding over HTTP, so the gateway endpoint must accept
        /// binary-encoded messages; all size quotas are set to 500,000,000 and every timeout to
        /// five hours.
        /// </summary>
        private static CustomBinding GetCustomBinding()
        {
            var msgEncoding = new BinaryMessageEncodingBindingElement
            {
                MaxReadPoolSize = 500000000,
                MaxWritePoolSize = 500000000,
                MaxSessionSize = 500000000,
                ReaderQuotas = new XmlDictionaryReaderQuotas
                {
                    MaxDepth = 500000000,
                    MaxStringContentLength = 500000000,
                    MaxArrayLength = 500000000,
                    MaxBytesPerRead = 500000000,
                    MaxNameTableCharCount = 500000000
                }
            };
            var transport = new HttpTransportBindingElement
            {
                MaxBufferPoolSize = 500000000,
                MaxReceivedMessageSize = 500000000,
                MaxBufferSize = 500000000
            };

            var result = new CustomBinding(msgEncoding, transport)
            {
                CloseTimeout = new TimeSpan(5, 0, 0),
                OpenTimeout = new TimeSpan(5, 0, 0),
                ReceiveTimeout = new TimeSpan(5, 0, 0),
                SendTimeout = new TimeSpan(5, 0, 0)
            };

            return result;
        }
    }
}
