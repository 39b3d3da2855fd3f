using System;
using System.Configuration;
using System.IO;

namespace Tests
{
    /// <summary>
    /// The server stand-in, started once for the run on 127.0.0.1. Mono reads application settings
    /// from the entry assembly's config, which a test domain lacks, so the two web-service URLs
    /// are set here as the program's App.config sets them.
    /// </summary>
    public static class Pim
    {
        public const string Root = "http://127.0.0.1:18788/";
        public static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        public static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(Client.UpData).Assembly.GetType("Client.Properties.Settings").GetProperty("Default").GetValue(null);
        private static readonly Lazy<PimServer.Server> server = new Lazy<PimServer.Server>(() =>
        {
            Settings["Client_localhost_JMPimService"] = Root + "JMPimService.asmx";
            Settings["Client_UpService_UpService"] = Root + "UpService.asmx";
            PimServer.Server s = new PimServer.Server(18788, Data);
            s.Start();
            return s;
        });

        public static void Start()
        {
            server.Value.ToString();
        }
    }
}
