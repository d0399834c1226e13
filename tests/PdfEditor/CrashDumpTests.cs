using System;
using System.IO;
using PdfEditor.Utils;
using Xunit;

namespace PdfEditor.Tests.PdfEditor
{
    public class CrashDumpTests
    {
        /// <summary>
        /// After a crash the editor writes its dump and keeps the dump and its log as LastCrash.*,
        /// which the feedback reporter attaches; the log copy holds the lines written before.
        /// </summary>
        [Fact]
        public void KeepsTheDumpAndTheLogForTheReporter()
        {
            string folder = Path.Combine(Path.GetTempPath(), "crash-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "PdfEditor.log"), "last line before the crash");

                MiniDump.TryDump(Path.Combine(folder, "pdfeditor.dmp"), MiniDump.Type.Normal);

                Assert.True(File.Exists(Path.Combine(folder, "LastCrash.dmp")));
                Assert.Equal("last line before the crash", File.ReadAllText(Path.Combine(folder, "LastCrash.log")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
