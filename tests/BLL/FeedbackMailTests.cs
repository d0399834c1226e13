using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Xunit;

namespace PdfEditor.Tests.BLL
{
    /// <summary>
    /// A crash report sent as the feedback reporter sends it: the mail settings asked of the support
    /// server stand-in (stubs/servers/support_server.py), which Config.ini points at, and the mail with
    /// its attachment sent through the VanMail stand-in to that server's SMTP side.
    /// </summary>
    [Collection("Config.ini")]
    public class FeedbackMailTests : IDisposable
    {
        private static readonly string ConfigFile = Path.Combine(Application.StartupPath, "Config.ini");
        private readonly string folder = Path.Combine(Path.GetTempPath(), "feedback-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        public FeedbackMailTests()
        {
            Directory.CreateDirectory(folder);
            int httpPort = FreePort();
            int smtpPort = FreePort();
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../stubs/servers/support_server.py"));
            server = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" --http-port {httpPort} --smtp-port {smtpPort} --mail-dir \"{folder}/mail\"") { UseShellExecute = false });
            File.WriteAllText(ConfigFile, $"[SYSTEM]\nSmtpInfoUrl=http://127.0.0.1:{httpPort}/interface.php?m=smtpinfo\n");
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", httpPort)) { break; }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            server.Kill();
            File.Delete(ConfigFile);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SendsTheCrashReportWithItsLogToTheSupportMailbox()
        {
            string log = Path.Combine(folder, "LastCrash.log");
            File.WriteAllText(log, "trace before the crash");
            FeedbackToGARNOVO feedback = new FeedbackToGARNOVO();
            ManualResetEvent done = new ManualResetEvent(false);
            bool sent = false;
            feedback.SendEmailComplete += success => { sent = success; done.Set(); };

            feedback.SendMailToGARNOVO("user@example.com", "support@example.com", 1042, "It closed on save.", log + "|" + Path.Combine(folder, "missing.dmp"), FeedbackToGARNOVO.FeedbackState.CrashFeedBack);

            Assert.True(done.WaitOne(20000));
            Assert.True(sent);
            string[] mails = Directory.GetFiles(Path.Combine(folder, "mail"));
            Assert.Single(mails);
            string mail = File.ReadAllText(mails[0]);
            Assert.Contains("Subject: T#user@example.com#1042#client:error#Error Report", mail);
            Assert.Contains("X-Envelope-To: <support@example.com>", mail);
            Assert.Contains("It closed on save.", mail);
            Assert.Contains("filename=\"LastCrash.log\"", mail);
            Assert.Contains(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("trace before the crash")), mail);
        }

        [Fact]
        public void MailSettingsThatAreNotWholeXmlAreReportedAsNotSent()
        {
            int port = FreePort();
            HttpListener settings = new HttpListener();
            settings.Prefixes.Add($"http://127.0.0.1:{port}/");
            settings.Start();
            settings.BeginGetContext(ar =>
            {
                HttpListenerContext context = settings.EndGetContext(ar);
                byte[] body = System.Text.Encoding.UTF8.GetBytes("<smtpinfo><hostname>MTI3");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);
            File.WriteAllText(ConfigFile, $"[SYSTEM]\nSmtpInfoUrl=http://127.0.0.1:{port}/interface.php?m=smtpinfo\n");
            FeedbackToGARNOVO feedback = new FeedbackToGARNOVO();
            ManualResetEvent done = new ManualResetEvent(false);
            bool sent = true;
            feedback.SendEmailComplete += success => { sent = success; done.Set(); };

            feedback.SendMailToGARNOVO("user@example.com", "support@example.com", 1042, "It closed on save.", FeedbackToGARNOVO.FeedbackState.Feedback);

            Assert.True(done.WaitOne(20000));
            settings.Stop();
            Assert.False(sent);
        }
    }
}
