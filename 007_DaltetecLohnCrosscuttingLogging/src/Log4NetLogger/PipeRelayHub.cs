using System;
using log4net.Core;

namespace Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger
{
    /// <summary>
    /// Hands log lines on to the readers of the main pipe log server; LoggingInitializer sets it.
    /// </summary>
    public static class PipeRelayHub
    {
        public static Action<string, Level, Exception, DateTime> SendToReaders { get; set; }
    }
}
