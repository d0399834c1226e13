using System.IO;
using System.Windows.Forms;
using BLL.Config;
using Xunit;

namespace PdfEditor.Tests.BLL
{
    [Collection("Config.ini")]
    public class InstallInfoTests
    {
        private static readonly string ConfigFile = Path.Combine(Application.StartupPath, "Config.ini");

        [Fact]
        public void ReadsLanguageAndSkinAndWritesTheRegisterState()
        {
            File.WriteAllText(ConfigFile, "[SYSTEM]\nDefLanguage=ZHH\nDefSkinDir=Blue\nRegisterState=1\n");
            try
            {
                Assert.Equal("ZHH", InstallInfo.Language);
                Assert.Equal("CHT", InstallInfo.ViewLanguage);
                Assert.Equal("Blue", InstallInfo.SkinDir);

                InstallInfo.SetRegState(false);
                Assert.Contains("RegisterState=0", File.ReadAllText(ConfigFile));
                Assert.Contains("DefLanguage=ZHH", File.ReadAllText(ConfigFile));

                File.WriteAllText(ConfigFile, "[SYSTEM]\nDefLanguage=ESM\n");
                Assert.Equal("ESP", InstallInfo.ViewLanguage);
                Assert.Equal("PDFDefault", InstallInfo.SkinDir);
            }
            finally
            {
                File.Delete(ConfigFile);
            }
        }
    }
}
