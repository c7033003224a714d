/*
 * Starts and stops the two pipe log servers, and routes relay-hub messages to the main server's
 * Publish method.
 */
namespace Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger
{
    public static class LoggingInitializer
    {
        public static void Shutdown()
        {
            PipeLogServer.Instance.Stop();
        }

        public static void ShutdownLmg()
        {
            PipeLogServer.InstanceLmg.Stop();
        }

        public static void Initialize(Log4NetLogger logger)
        {
            PipeRelayHub.SendToReaders = (msg, lvl, e, zeit) =>
            {
                PipeLogServer.Instance.Publish(msg, lvl, e, zeit);
            };

            // Both servers start before the main one attaches to the logger; each of them is
            // stopped by its own shutdown method.
            PipeLogServer.InstanceLmg.Start();
            PipeLogServer.Instance.Start();

            PipeLogServer.Instance.AttachToLogger(logger);

        }
    }
}
