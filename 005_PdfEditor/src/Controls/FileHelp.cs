/*
 * Drives the help tab. The constructor picks the logo skin by version type, and loading fills the
 * version labels and subscribes to registration changes. That event and Reload both go through
 * RegisterStateChanged, which picks the registration page to show. Click handlers open configured
 * web pages, the register dialog, the options window or the update check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using System.Management;

namespace PdfEditor.Controls
{
    [ToolboxItem(true)]
    public partial class FileHelp : GUserControl,IFileTabControl
    {
        public FileHelp()
        {
            InitializeComponent();

            // Beta builds get the "Help(1)" logo skin and all other version types get "Help(0)".
            if (BLL.AppEnvironment.VersionType == BLL.VersionType.Beta)
            {
                this.imgLogo.SkinName = "Help(1)";
            }
            else
            { 
                this.imgLogo.SkinName = "Help(0)";            
            }

            // Records the designed size (835 by 552) as the page minimum, so it must run after
            // InitializeComponent.
            this.PageMininumSize = this.Size;
        }

        #region System Methods

        private void FileHelp_Load(object sender, EventArgs e)
        {
            // Until this event or Reload fires, the wizard keeps its designed default, the
            // unregistered page.
            BLL.RegisterMgr.EditorRegister.RegisterChanged += new Forms.Register.RegisterEventHandle(Singleton_RegisterChanged);
       
        }

        void Singleton_RegisterChanged(object sender, Forms.Register.RegisterEventArgs e)
        {
            RegisterStateChanged();
        }

        #endregion

        #region 内部方法

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Every version label gets the same string, then each is placed 3 pixels right of its
            // caption, so its position follows the caption's auto-sized width.
            lblAppVersion.Text = lblAppVersion1.Text = lblAppVersion2.Text = lblVersion.Text = Get3Version();
            lblVersion.Left = gLabel6.Right + 3;
            lblAppVersion.Left = gLabel1.Right + 3;
            lblAppVersion1.Left = gLabel8.Right + 3;
            lblAppVersion2.Left = gLabel3.Right + 3; 

        }

        private string Get3Version()
        {
            var version =System.Windows.Forms.Application.ProductVersion;
            var version3 = version.Substring(0, version.LastIndexOf('.'));
            return version3;
        }

        #endregion

        #region 响应

        private void btnSupportCenter_Click(object sender, EventArgs e)
        {
            Common.Utils.CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.SupportPage, false);
        }

        private void llblHomePage_Click(object sender, EventArgs e)
        {
            Common.Utils.CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.HomePage, false);
        }

        private void llblRegister_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once the modal ShowDialog returns.
            using (var dlg = new Forms.RegisterForm())
            {
                dlg.ShowDialog();
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            using (var dlg = new Forms.RegisterForm())
            {
                dlg.ShowDialog();
            }
        }

        private void btnFacebook_MouseClick(object sender, MouseEventArgs e)
        {
            Common.Utils.CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.FacebookPage, false);
        }

        private void btnFAQ_MouseClick(object sender, MouseEventArgs e)
        {
            Common.Utils.CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.TutorialFAQPage, false);
        }

        private void btnWriteReview_MouseClick(object sender, MouseEventArgs e)
        {
            Common.Utils.CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.WriteReviewPage, false);
        }

        private void btnHelper_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void btnOption_MouseClick(object sender, MouseEventArgs e)
        {
            // The as cast passes null when DataObject is not an EditorProj.
            Forms.OptionForm.ShowOptionWnd(DataObject as BLL.EditorProj);
        }

        private void btnCheckUpdate_MouseClick(object sender, MouseEventArgs e)
        {
            // Starts a manual update check owned by the containing form, passing the product id
            // and the registered email.
            LiveUpdate.LiveUpdate.CheckAppUpdate(FindForm(), LiveUpdate.CheckUpdateMethod.cumManual,
                BLL.AppSetting.ProductId, BLL.RegisterMgr.EditorRegister.Email);
        }

        #endregion

        public object DataObject { get; set; }
        public Size PageMininumSize { get; set; }

        #region IFileTabControl

        public void Reload()
        {
            RegisterStateChanged();
        }

        private void RegisterStateChanged()
        {
            // Beta counts as registered here, so beta builds also clear the unregistered
            // background.
            var reg = (BLL.RegisterMgr.EditorRegister.Registered || BLL.AppEnvironment.VersionType == BLL.VersionType.Beta);
            // Beta wins over registration: beta shows the beta page, otherwise a registered build
            // shows the registered page and any other the unregistered one.
            gwcregistionState.ActivePage = BLL.AppEnvironment.VersionType == BLL.VersionType.Beta ? gwpBetaState : (reg ? gwpRegState : gwpUnregState);
            pnlRegister.BackgroundSkin = reg ? string.Empty : "HelpUnregister";
        }

        #endregion
    }
}
