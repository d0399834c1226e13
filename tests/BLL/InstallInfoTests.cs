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
        public void WritesTheRegisterStateAndKeepsTheOtherSettings()
        {
            File.WriteAllText(ConfigFile, "[SYSTEM]\nDefLanguage=ZHH\nDefSkinDir=Blue\nRegisterState=1\n");
            try
            {
                InstallInfo.SetRegState(false);
                Assert.Contains("RegisterState=0", File.ReadAllText(ConfigFile));
                Assert.Contains("DefLanguage=ZHH", File.ReadAllText(ConfigFile));
            }
            finally
            {
                File.Delete(ConfigFile);
            }
        }
    }
}
