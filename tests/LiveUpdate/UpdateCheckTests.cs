using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using LiveUpdate;
using Xunit;

namespace PdfEditor.Tests.LiveUpdate
{
    /// <summary>
    /// The update check as the editor makes it: the address from the shipped LiveUpdate.ini (put where
    /// the test host runs, as it stands beside the program), asked through
    /// LiveUpdateMgr of the update server stand-in (stubs/servers/update_server.py) on a free port.
    /// </summary>
    public class UpdateCheckTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each gets its own release folder and
        /// server.
        /// </summary>
        private readonly string releases = Path.Combine(Path.GetTempPath(), "releases-" + Guid.NewGuid().ToString("N"));
        private readonly int port;
        private readonly Process server;
        /// <summary>
        /// Dispose deletes the copied ini again.
        /// </summary>
        private readonly string iniFile = Path.Combine(Application.StartupPath, "LiveUpdate.ini");

        public UpdateCheckTests()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LiveUpdate.ini"), iniFile, true);
            Directory.CreateDirectory(Path.Combine(releases, "2.0.0.0"));
            Directory.CreateDirectory(Path.Combine(releases, "1.5.0.0"));
            Directory.CreateDirectory(Path.Combine(releases, "0.9.0.0"));
            File.WriteAllText(Path.Combine(releases, "2.0.0.0", "setup-2.0.exe"), "setup program");
            File.WriteAllText(Path.Combine(releases, "2.0.0.0", "news.txt"), "Faster rendering\nPage labels\n");
            File.WriteAllText(Path.Combine(releases, "1.5.0.0", "setup-1.5.exe"), "older setup");

            // Binding port 0 lets the system pick a free port, which is released again for the
            // server.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = StartServer(port, releases);
        }

        private static Process StartServer(int port, string releases)
        {
            // The script lies two levels above the test output folder.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../stubs/servers/update_server.py"));
            Process server = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" --port {port} --releases \"{releases}\"") { UseShellExecute = false });
            // Polls up to 50 times 100 ms, about 5 seconds, until the server accepts a connection;
            // if it never does, the test's own wait fails.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) { break; }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return server;
        }

        public void Dispose()
        {
            // Runs after each test, ending that test's server and removing its files.
            server.Kill();
            File.Delete(iniFile);
            Directory.Delete(releases, true);
        }

        [Fact]
        public void FindsTheNewerVersionsAndDownloadsTheNewestSetup()
        {
            string updateUrl = global::LiveUpdate.LiveUpdate.GetUpdateUrl();
            Assert.StartsWith("http://127.0.0.1:8731/", updateUrl);
            updateUrl = string.Format(updateUrl.Replace(":8731/", ":" + port + "/"), "1042", "1.0.0.0", "user@example.com");

            LiveUpdateMgr mgr = new LiveUpdateMgr();
            ManualResetEvent done = new ManualResetEvent(false);
            bool failed = true;
            // The second callback argument is true on failure.
            mgr.CheckUpdate(updateUrl, (sender, exception, response) => { failed = exception; done.Set(); });
            Assert.True(done.WaitOne(10000));

            Assert.False(failed);
            Assert.Equal("2.0.0.0", mgr.UpdateResponse.NewestVersion);
            Assert.Equal(2, mgr.UpdateResponse.VersionList.Count);
            // Each news line becomes a list item.
            Assert.Contains("<li>Page labels</li>", mgr.UpdateResponse.WhatsNewHtml);
            Assert.True(string.IsNullOrEmpty(mgr.UpdateResponse.RegKeyCode));

            string temp = Path.Combine(releases, "temp");
            Directory.CreateDirectory(temp);
            // The download goes to TEMP, pointed inside the release folder so Dispose removes it.
            Environment.SetEnvironmentVariable("TEMP", temp);
            ManualResetEvent downloaded = new ManualResetEvent(false);
            mgr.DownloadUpdateFile((sender, e) => { }, (sender, e) => downloaded.Set());
            Assert.True(downloaded.WaitOne(10000));
            // Only the newest version's setup is downloaded.
            Assert.Equal(Path.Combine(temp, "setup-2.0.exe"), mgr.FileName);
            Assert.Equal("setup program", File.ReadAllText(mgr.FileName));
        }

        [Fact]
        public void TheCheckAtStartReportsANewerVersionWhosePartHasMoreDigits()
        {
            // The editor's own check asks the address of LiveUpdate.ini, which points at this machine.
            string twoDigits = Path.Combine(releases, "two-digits");
            Directory.CreateDirectory(Path.Combine(twoDigits, "1.0.10.0"));
            File.WriteAllText(Path.Combine(twoDigits, "1.0.10.0", "setup-1.0.10.exe"), "setup program");
            // This server takes the ini's own port because CheckCanAppUpdate reads the address
            // itself.
            Process configured = StartServer(8731, twoDigits);
            bool? canUpdate = null;
            ManualResetEvent reported = new ManualResetEvent(false);
            global::LiveUpdate.LiveUpdate.CheckAppCanUpdateEventHandler handler = result => { canUpdate = result; reported.Set(); };
            // The event is static, so the handler is removed in finally to keep it out of later
            // tests.
            global::LiveUpdate.LiveUpdate.CheckAppCanUpdateEvent += handler;
            try
            {
                global::LiveUpdate.LiveUpdate.CheckCanAppUpdate("1042", "user@example.com", "1.0.9.0");
                Assert.True(reported.WaitOne(10000));
                Assert.True(canUpdate);
            }
            finally
            {
                global::LiveUpdate.LiveUpdate.CheckAppCanUpdateEvent -= handler;
                configured.Kill();
            }
        }
    }
}
