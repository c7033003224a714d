using System;
using System.Net;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.Contracts.WebRequester
{
    public class CommonHelper
    {
        /// <summary>
        /// Set the ServicePointManager Security Protocol to given protocol, by adding them to the default protocols.
        ///
        /// Hinweis: TLS 1.1 wird erst ab Windows Vista unterstüzt.
        /// Hinweis: TLS 1.2 (und 1.1) werden erst ab Windows 7 bzw. Windows Server 2008 R2 bzw. .NET 4.6 unterstüzt.
        /// </summary>
        public static bool SetSecurityProtocolType(SecurityProtocolType type)
        {
            try
            {
                // OR-ing keeps the protocols already enabled, so repeated calls only add to them.
                // The setting is process-wide and applies to connections opened afterwards through
                // ServicePointManager. A value the system rejects throws, and then the method
                // returns false.
                ServicePointManager.SecurityProtocol |= type;

                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ApplicationLog).Info($"Hinweis: auf diesem System wird das Sicherheitsprotokoll {type} unterstüzt.");

                return true;
            }
            catch (Exception e)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ApplicationLog).Warn(e);
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ApplicationLog).Warn($"Achtung: auf diesem System wird das Sicherheitsprotokoll {type} nicht unterstüzt.");

                return false;
            }
        }
    }
}
