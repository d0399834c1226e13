using System;
using System.IO;
using Common.Utils;
using Xunit;

namespace PdfEditor.Tests.Common
{
    public class CommonToolsTests
    {
        [Fact]
        public void ReservedArgumentsNeedAPrefixAndAnExactName()
        {
            // A reserved argument needs a leading dash or slash and the bare name; a value after
            // "=" makes it no match, and null is refused.
            Assert.True(CommonTools.IsReserveCmdArg("-print"));
            Assert.True(CommonTools.IsReserveCmdArg("/MoreLog"));
            Assert.False(CommonTools.IsReserveCmdArg("print"));
            Assert.False(CommonTools.IsReserveCmdArg("-print=x"));
            Assert.False(CommonTools.IsReserveCmdArg(null));

            // IsReserverCmd takes the name without any prefix.
            Assert.True(CommonTools.IsReserverCmd("PRINT"));
            Assert.False(CommonTools.IsReserverCmd("-print"));

            Assert.False(CommonTools.FindSwitch("print"));
        }

        [Fact]
        public void FileTypeFollowsTheShapeOfThePath()
        {
            // GetFileType reads relative names against the current directory, which is moved to
            // the test folder and put back afterwards.
            string saved = Environment.CurrentDirectory;
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "README"), "x");
            Environment.CurrentDirectory = folder;
            try
            {
                // A name with an extension counts as a file even if absent, one without counts as
                // a directory unless it exists as a file, and a NUL makes the path invalid.
                Assert.Equal(CommonTools.FileType.File, CommonTools.GetFileType("report.pdf"));
                Assert.Equal(CommonTools.FileType.File, CommonTools.GetFileType("README"));
                Assert.Equal(CommonTools.FileType.Directory, CommonTools.GetFileType("output"));
                Assert.Equal(CommonTools.FileType.Invalid, CommonTools.GetFileType("bad\0name"));
            }
            finally
            {
                Environment.CurrentDirectory = saved;
                Directory.Delete(folder, true);
            }
        }
    }
}
