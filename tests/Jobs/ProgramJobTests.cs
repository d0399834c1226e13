using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using PdfEditor.BLL;
using PdfEditor.BLL.Configs;
using PdfEditor.Utils;
using Xunit;

namespace PdfEditor.Tests.Jobs
{
    public class ProgramJobTests
    {
        [Fact]
        public void ConvertWhileUnregisteredWritesTheNoticeAndFivePages()
        {
            string source = JobPdf.Create("Alpha one", "Bravo two", "Charlie three", "Delta four", "Echo five", "Foxtrot six", "Golf seven");
            ConverterFileInfo file = new ConverterFileInfo { SrcFile = source, OutFile = JobPdf.TempFile(".txt"), OutFormat = FileFormat.Txt, UserPassWord = "", OwnerPassWord = "" };
            // Seven pages are asked for; the checks on Echo and Foxtrot show output stopping after
            // five.
            for (int page = 1; page <= 7; page++)
            {
                file.PageList.Add(page);
            }
            // The converter takes the file formats of the entry assembly, the editor's: its Main, run as a
            // second instance (which hands its arguments to the first and returns), makes it the entry here.
            global::Common.SingletonUtil.AllowCreateMutex("Syromex PDF Editor");
            if (Assembly.GetEntryAssembly() == null)
            {
                // Runs only while no entry assembly is set, so later tests in the same process
                // skip it.
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(FileFormatMgr).Assembly.Location);
            }
            PDFConverter converter = new PDFConverter(file, RegisterMgr.EditorRegister.Registered);
            // The notice ConvertFile hands in.
            converter.WatermarkInfo = (string)typeof(ConvertFile).GetMethod("GetWatermarkText", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            ManualResetEvent ended = new ManualResetEvent(false);
            int result = -1;
            // Every message but MsgProc ends the conversion, and its type is the outcome.
            converter.ProgressChanged += (sender, type, wParam, lParam) =>
            {
                if (type != PDFConverter.MsgProc)
                {
                    result = type;
                    ended.Set();
                }
            };
            Assert.True(converter.Start());
            // Conversion runs in the background; 30 seconds bounds the wait.
            Assert.True(ended.WaitOne(30000));
            Assert.Equal(PDFConverter.MsgFinishProc, result);

            string text = File.ReadAllText(file.OutFile);
            Assert.Contains("trial version", text);
            Assert.Contains("Echo five", text);
            Assert.DoesNotContain("Foxtrot", text);
        }

        [Fact]
        public void EMailHandsTheFileToTheMailClient()
        {
            // A script named xdg-email in a fresh folder put first on PATH logs the arguments it
            // is started with.
            string bin = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(bin);
            string log = Path.Combine(bin, "xdg-email.log");
            File.WriteAllText(Path.Combine(bin, "xdg-email"), "#!/bin/sh\necho \"$@\" >> '" + log + "'\n");
            // The script must be executable for the PATH lookup to start it.
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-email")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                string document = JobPdf.Create("Alpha");
                PdfEditorUtil.SendEmail(IntPtr.Zero, document);
                // The mail client is started apart from the program, which does not wait for it.
                for (int wait = 0; wait < 100 && !File.Exists(log); wait++)
                {
                    Thread.Sleep(100);
                }
                // The document is handed over as an --attach argument.
                Assert.Contains("--attach " + document, File.ReadAllText(log));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void OptionsAndTheRecentListAreWrittenAndReadBack()
        {
            // Config.Instance is shared; the values are read back from the saved file through a
            // fresh loader, not the cached instance.
            Config.Instance.general.RecentListCount = 7;
            Config.Instance.general.ShowStartPage = false;
            Config.Instance.font.TxtboxColorB = 200;
            Config.Instance.Save();
            Config read = new RawLoadUserConfig(AppSetting.UserConfigFile).Load();
            Assert.Equal(7, read.general.RecentListCount);
            Assert.False(read.general.ShowStartPage);
            Assert.Equal(200, read.font.TxtboxColorB);

            string first = JobPdf.Create("Alpha");
            string second = JobPdf.Create("Bravo");
            HistoryFileList.Instance.Insert(first);
            HistoryFileList.Instance.Insert(second);
            HistoryFileList.Instance.Remove(first);
            HistoryFileList recent = new RawLoadHistoryFileList(AppSetting.HistoryDataFile).Load();
            // Inserted last, second is expected at the head of the list.
            Assert.Equal(second, recent.HistoryFiles[0].FilePath);
            Assert.DoesNotContain(recent.HistoryFiles, file => file.FilePath == first);
        }

        [Fact]
        public void AMadeUpKeyIsRefusedAndTheProgramStaysUnregistered()
        {
            // Refusal must leave Registered false, which the unregistered tests above rely on.
            Assert.False(RegisterMgr.EditorRegister.DoRegistration("user@example.com", string.Empty, "ABCDE-12345-FGHIJ-67890"));
            Assert.False(RegisterMgr.EditorRegister.Registered);
        }
    }
}
