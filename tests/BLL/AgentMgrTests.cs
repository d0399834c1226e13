using System.IO;
using System.Windows.Forms;
using BLL.Configs;
using Syromex.GARNOVO;
using Xunit;

namespace PdfEditor.Tests.BLL
{
    public class AgentMgrTests
    {
        [Fact]
        public void WithoutACustomizationFileThePagesKeepTheirDefaults()
        {
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Customization.xml")));

            Assert.Equal("1042", AgentMgr.PID);
            Assert.Equal("http://garnovo.syromex.example/go.php?pid=1042&m=dh", AgentMgr.HomePage);
            Assert.Equal("http://garnovo.syromex.example/go.php?pid=1148&m=db", AgentMgr.OcrPage);
            Assert.True(AgentMgr.AutoUpdate);
            Assert.Equal(GARNOVOJumpType.Jump, AgentMgr.JumpType);
        }
    }
}
