/*
 * Runs the update client and the data-service proxy against the service at Pim.Root, using a
 * settings file written into the directory Db.Fresh returns. Each test builds an UpData from that
 * file, then checks the update time, the version check, whole and resumed downloads, and proxy
 * use. The service URL in Pim.Settings is swapped only around the UpData constructor and restored
 * at once, which works because the address is taken when UpData is built.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Client;
using dal;
using Xunit;

namespace Tests
{
    public class ClientTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own directory from
        /// Db.Fresh, and this initializer runs before the constructor's Pim.Start.
        /// </summary>
        private readonly string dir = Db.Fresh();

        public ClientTests()
        {
            Pim.Start();
        }

        private string Settings(string netType, string address = "", string port = "")
        {
            string file = Path.Combine(dir, "config.xml");
            // Only the proxy test passes an address and port; user, password and NetWork stay
            // empty in every file written here.
            File.WriteAllText(file, "<configuration><appSettings>"
                + "<add key=\"NetType\" value=\"" + netType + "\" /><add key=\"NetAddress\" value=\"" + address + "\" />"
                + "<add key=\"NetPort\" value=\"" + port + "\" /><add key=\"NetUser\" value=\"\" /><add key=\"NetPass\" value=\"\" />"
                + "<add key=\"NetWork\" value=\"\" /></appSettings></configuration>");
            return file;
        }

        [Fact]
        public void Updater_TimeAndDays()
        {
            UpData up = new UpData(Settings("不使用代理"));
            Assert.Equal(File.ReadAllText(Path.Combine(Pim.Data, "Update", DebugFoldClass.Pid, "time.txt")).Trim(), up.GetUpProTime(DebugFoldClass.Pid));
            Assert.Equal(0, up.CheckVer(DebugFoldClass.Pid, DateTime.Today.AddYears(-1), DateTime.Today));
        }

        [Fact]
        public void Updater_DownloadsWholeAndResumesAPartialFile()
        {
            UpData up = new UpData(Settings("不使用代理"));
            byte[] served = File.ReadAllBytes(Path.Combine(Pim.Data, "Update", DebugFoldClass.Pid, PimServer.Server.UpdateFile));
            // Makes sure the served file is longer than the 150000-byte prefix below, so the
            // resumed download still has bytes to fetch.
            Assert.True(served.Length > 2 * 100 * 1024);
            string whole = Path.Combine(dir, "whole.zip");
            up.DownLoadPath(DebugFoldClass.Pid, whole, PimServer.Server.UpdateFile);
            Assert.Equal(served, File.ReadAllBytes(whole));

            string partial = Path.Combine(dir, "partial.zip");
            // Seeding the target with the first 150000 bytes makes DownLoadPath continue from
            // there; the result must still equal the served file byte for byte.
            File.WriteAllBytes(partial, served.Take(150000).ToArray());
            up.DownLoadPath(DebugFoldClass.Pid, partial, PimServer.Server.UpdateFile);
            Assert.Equal(served, File.ReadAllBytes(partial));

            // the server cannot be reached: the partial file is left closed, to be resumed later
            Pim.Settings["Client_UpService_UpService"] = "http://127.0.0.1:9/UpService.asmx";
            UpData offline = new UpData(Settings("不使用代理"));
            Pim.Settings["Client_UpService_UpService"] = Pim.Root + "UpService.asmx";
            Assert.Throws<WebException>(() => offline.DownLoadPath(DebugFoldClass.Pid, partial, PimServer.Server.UpdateFile));
            // Opening with FileShare.None throws if any handle to the file is still open, so this
            // line is the real check.
            new FileStream(partial, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void Updater_UsesTheProxyOfTheSettingsFile()
        {
            // loopback is never sent through a proxy, so the service gets a name that only the proxy could reach
            Pim.Settings["Client_UpService_UpService"] = "http://updates.invalid/UpService.asmx";
            UpData up = new UpData(Settings("手动设置", "127.0.0.1", "9"));
            Pim.Settings["Client_UpService_UpService"] = Pim.Root + "UpService.asmx";
            // ConnectFailure, rather than a name-resolution error, shows the request went to the
            // proxy address taken from the settings file.
            Assert.Equal(WebExceptionStatus.ConnectFailure, Assert.Throws<WebException>(() => up.GetUpProTime(DebugFoldClass.Pid)).Status);
        }

        [Fact]
        public void DataService_AnswersRowsThatDeserialize()
        {
            System.Data.DataTable dt = Deserialize.DeserializeDataTable(new Client.localhost.JMPimService().GetData("select ID,PostcodeID,Province,CityName,Postcode,Code from View_State_Province_City where PostcodeID='19' order by ID"));
            // 7L because the ID column comes back as a 64-bit integer; a boxed int 7 would not
            // compare equal.
            Assert.Equal(new object[] { 7L, "19", "广东", "广州", "510000", "020" }, dt.Rows[0].ItemArray);
            Assert.Equal(3, dt.Rows.Count);
        }
    }
}
