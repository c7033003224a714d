// Stand-in for the message-gateway worker service: start command of the host (see README).
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace Dorrinex.WorkerService.GatewayHost
{
    public static class Program
    {
        /// <summary>
        /// GatewayHost.exe /datapath:&lt;dir&gt; [/datapath:&lt;dir&gt; ...] [/handlers:&lt;dll&gt;;&lt;dll&gt;] [/nofile] [/once]
        /// Every &lt;dir&gt;/LMQ/&lt;queue id&gt;_In folder is a queue whose data path is &lt;dir&gt;.
        /// </summary>
        public static int Main(string[] args)
        {
            string Arg(string a, string name) => a.StartsWith("/" + name + ":", StringComparison.OrdinalIgnoreCase) ? a.Substring(name.Length + 2).Trim('"') : null;
            var dataPaths = args.Select(a => Arg(a, "datapath")).Where(a => a != null).Select(Path.GetFullPath).ToList();
            var exeDir = AppDomain.CurrentDomain.BaseDirectory;
            var handlers = args.Select(a => Arg(a, "handlers")).FirstOrDefault(a => a != null)?.Split(';').Select(Path.GetFullPath).ToArray()
                           ?? new[] { "DALTETEC.OneClick.Lmg.Ping.Handler.dll", "DALTETEC.OneClick.LMG.Handler.dll" }.Select(f => Path.Combine(exeDir, f)).ToArray();
            if (dataPaths.Count == 0)
            {
                Console.Error.WriteLine("Aufruf: GatewayHost.exe /datapath:<Lohn-Datenpfad> [/handlers:<dll>;<dll>] [/nofile] [/once]");
                return 2;
            }

            var gateway = new Gateway(handlers) { UseFileHandlers = !args.Contains("/nofile") };
            gateway.CommandLine.Arguments = args;
            var service = ClientConfigurationService.Instance;
            service.Open();
            Console.WriteLine("Client-Konfiguration bereit; Handler: " + string.Join(", ", handlers.Select(Path.GetFileName)));
            do
            {
                foreach (var dataPath in dataPaths)
                {
                    var lmq = Path.Combine(dataPath, "LMQ");
                    if (Directory.Exists(lmq))
                        foreach (var dir in Directory.GetDirectories(lmq, "*_In"))
                            if (Guid.TryParse(Path.GetFileName(dir).Replace("_In", ""), out var queueId))
                                service.DataPaths[queueId] = dataPath;
                    gateway.DeliverAll(dataPath);
                }
                if (args.Contains("/once")) break;
                Thread.Sleep(2000);
            } while (true);
            return 0;
        }
    }
}
