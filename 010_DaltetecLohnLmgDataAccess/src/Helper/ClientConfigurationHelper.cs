/*
 * Reads client configurations from one WCF service and queue contents from another.
 * GetConfiguration fetches every configuration through the endpoint named "SelfClientConfig" and
 * keeps the one for a queue id. GetDataPath then takes the value of a "DataPath=" line from that
 * entry's ApplicationData text. The two Check methods instead build a channel factory in code,
 * with a binary-encoded HTTP binding aimed at a host and port the caller supplies, and inspect
 * queues named after the queue id plus a suffix.
 */
using Dorrinex.Service.MessageGateway.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;
using System.Xml;

namespace Daltetec.Lohn.Lmg.DataAccess.Helper
{
    public static class ClientConfigurationHelper
    {
        /// <summary>
        /// A new ChannelFactory is built on every call from the client endpoint named
        /// "SelfClientConfig", so that endpoint must exist in the application configuration or
        /// construction throws.
        /// </summary>
        private static IClientConfiguration CreateClientConfigurationChannel()
        {
            var factory = new ChannelFactory<IClientConfiguration>("SelfClientConfig");
            var channel = factory.CreateChannel();
            return channel;
        }

        public static ClientConfiguration GetConfiguration(Guid queueId)
        {
            IClientConfiguration channel = null;

            // The finally block aborts the channel on every exit, including after an exception
            // from GetConfigurations. The channel is declared outside the try so the finally can
            // reach it, and the null-conditional call skips Abort when creation failed.
            try
            {
                channel = CreateClientConfigurationChannel();

                var configurations = channel.GetConfigurations();
                // SingleOrDefault yields null when no configuration has this queue id and throws
                // when more than one has it.
                var config = configurations.SingleOrDefault(c => c.QueueId == queueId);
                ((IClientChannel)channel).Close();

                return config;
            }
            finally
            {
                ((IClientChannel)channel)?.Abort();
            }
        }

        public static string GetDataPath(Guid queueId)
        {
            try
            {
                var result = GetConfiguration(queueId);
                // A dot does not match a newline, so the match ends at the end of the first line
                // containing "DataPath=" but keeps a trailing carriage return. Example:
                // "A=1\r\nDataPath=D:\Lohn\r\nB=2" matches "DataPath=D:\Lohn\r", which splits into
                // two parts and is trimmed to "D:\Lohn".
                var m = Regex.Match(result.ApplicationData, @"DataPath=.+");
                if (m.Success)
                {
                    var lohnDataPath = m.Value.Split('=');
                    // A value that itself contains '=' splits into more than two parts and ends as
                    // an empty string.
                    if (lohnDataPath.Length == 2)
                    {
                        return lohnDataPath[1].TrimEnd('\r');
                    }
                }

                return string.Empty;
            }
            catch
            {
                // Any failure, including a null configuration from GetConfiguration or a service
                // error, is returned as an empty string rather than thrown.
                return string.Empty;
            }
        }
        /// <summary>
        /// Host and port fill the {0} and {1} placeholders; the path after them is fixed.
        /// </summary>
        private const string MESSAGE_GATEWAY_DEFINITION_ADDRESS_TEMPLATE = "http://{0}:{1}/ServiceHosts/LocalMessageGateway/LocalMessageGateway.self/basic";

        public static bool CheckInDirectory(string servername, string serverport, string queueId)
        {
            var channelFactory = GetMessageChanel(servername, serverport);

            try
            {
                // Each queue is read through its own channel from the same factory. Closing the
                // factory closes both, and the finally aborts the factory on every exit, including
                // after a failed read.
                var messagesImmidiateIn = channelFactory.CreateChannel().GetMessages(queueId + "_ImmediateIn");
                var messages = channelFactory.CreateChannel().GetMessages(queueId + "_In");
                var allMessages = messagesImmidiateIn.ToList();
                allMessages.AddRange(messages);
                // Only messages created more than 36 hours ago count, across both inbound queues,
                // so true means something has waited there longer than that.
                var count = allMessages.Where(m => m.CreationDate < DateTime.Now.AddHours(-36)).Count();
                channelFactory.Close();

                return count > 0;
            }
            finally
            {
                channelFactory.Abort();
            }
        }

        public static bool CheckFailedInDirectory(string servername, string serverport, string queueId)
        {
            var channelFactory = GetMessageChanel(servername, serverport);

            try
            {
                var messages = channelFactory.CreateChannel().GetMessages(queueId + "_FailedIn");
                // Unlike CheckInDirectory, only failed messages created within the last 36 hours
                // count, so older failures leave the result false.
                var count = messages.ToList().Where(m => m.CreationDate > DateTime.Now.AddHours(-36)).Count();
                channelFactory.Close();

                return count > 0;
            }
            finally
            {
                channelFactory.Abort();
            }
        }

        private static ChannelFactory<IMessageGateway> GetMessageChanel(string servername, string serverport)
        {
            // The binding pairs binary message encoding with HTTP transport, and the service
            // endpoint has to use the same encoding for the calls to succeed.
            var BINDING = GetCustomBinding();

            var messageGatewayAddress = string.Format(MESSAGE_GATEWAY_DEFINITION_ADDRESS_TEMPLATE, servername, serverport);
            var MessageGatewayAddress = new EndpointAddress(messageGatewayAddress);

            var channel = new ChannelFactory<IMessageGateway>(BINDING, MessageGatewayAddress);
            return channel;
        }

        private static CustomBinding GetCustomBinding()
        {
            var encodingElement = new BinaryMessageEncodingBindingElement();
            // Every pool size, session size and reader quota is set to 500,000,000, far above the
            // defaults, so large message lists stay within the limits.
            encodingElement.MaxReadPoolSize = 500000000;
            encodingElement.MaxWritePoolSize = 500000000;
            encodingElement.MaxSessionSize = 500000000;
            encodingElement.ReaderQuotas = new XmlDictionaryReaderQuotas();
            encodingElement.ReaderQuotas.MaxDepth = 500000000;
            encodingElement.ReaderQuotas.MaxStringContentLength = 500000000;
            encodingElement.ReaderQuotas.MaxArrayLength = 500000000;
            encodingElement.ReaderQuotas.MaxBytesPerRead = 500000000;
            encodingElement.ReaderQuotas.MaxNameTableCharCount = 500000000;

            var transportElement = new HttpTransportBindingElement();
            transportElement.MaxBufferPoolSize = 500000000;
            // MaxBufferSize matches MaxReceivedMessageSize, which WCF requires for buffered HTTP
            // transfer.
            transportElement.MaxReceivedMessageSize = 500000000;
            transportElement.MaxBufferSize = 500000000;

            var BINDING = new CustomBinding(encodingElement, transportElement);
            // new TimeSpan(5, 0, 0) is five hours, applied alike to open, close, send and receive.
            BINDING.CloseTimeout = new TimeSpan(5, 0, 0);
            BINDING.OpenTimeout = new TimeSpan(5, 0, 0);
            BINDING.ReceiveTimeout = new TimeSpan(5, 0, 0);
            BINDING.SendTimeout = new TimeSpan(5, 0, 0);
            return BINDING;
        }
    }
}
