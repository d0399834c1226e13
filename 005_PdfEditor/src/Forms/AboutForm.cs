/*
 * Shows the application's About dialog. The constructor picks a banner skin from the build's
 * version type. Load handling fills the version label with the first three parts of the
 * application version and places the "Version" caption just left of it. The two links open the
 * home and product pages through CommonTools.OpenUrl. KeyPreview lets the form see Escape before
 * its child controls do, and the KeyDown handler closes the dialog on that key.
 * InitializeComponent creates and wires the controls, so it must run before any control field is
 * used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Common.Utils;
using DORLAVIO.Ctrls;
using DORLAVIO.RibbonCtrls;
using BLL.Configs;
using LiveUpdateSpecils;
using System.Management;

namespace PdfEditor.Forms
{
    /// <summary>
    /// About window
    /// </summary>
    public class AboutForm : BaseDialogForm
    {
        private System.ComponentModel.IContainer components;

        private GImage imgBanner;
        private GLabel lblVersion;
        private GLabel lblVersionTxt;
        private GLinkLabel1 linkHomePage;
        private GLinkLabel1 linkOverView;
        private GLabel gLabel1;
        private GLabel lblCopyRight;
        private GImage lblLittleBanner;
        private GLabel rTxtCompany;


        /// <summary>
        /// Constructor of AboutForm
        /// </summary>
        public AboutForm()
        {
            this.InitializeComponent();

            // The designer sets SkinName to "About"; this replaces it with a variant chosen by
            // AppEnvironment.VersionType, which only works because InitializeComponent has already
            // created imgBanner.
            if (AppEnvironment.VersionType == VersionType.Human)
                imgBanner.SkinName = "About(1)";
            else
                imgBanner.SkinName = "About(0)";
         

        }

        /// <summary>
        /// The event of clicked link visit company homepage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblHomePage_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            CommonTools.OpenUrl(AgentMgr.HomePage, false);
        }

          protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so AboutForm_Load places the caption before the
            // next line replaces the designer's placeholder "1.0.6" with the real version.
            base.OnLoad(e);
            //设置版本
            this.lblVersionTxt.Text = Get3Version(GetVersion());
        }

        /// <summary>
        /// When press esc kery  the msg window close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AboutForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Get the Version info from assembly .
        /// </summary>
        /// <returns></returns>
        private string GetVersion()
        {
            return CommonTools.GetAppVersion();
        }

        /// <summary>
        /// Get copyright info from assembly .
        /// </summary>
        /// <returns></returns>
        private string GetCopyRight()
        {
            Type thisGeneType = typeof(AboutForm);
            Type type = typeof(AssemblyCopyrightAttribute);
            object[] attributes = thisGeneType.Assembly.GetCustomAttributes(type, false);
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)attributes[0];
            return copyright.Copyright;
        }
        /// <summary>
        /// Get The version like Vesion1.2.3
        /// </summary>
        private string Get3Version(string strVersion)
        {
            string strText = strVersion;
            string[] arrStr = strVersion.Split('.');
            if (arrStr.Length >= 3)
            {
                strText = arrStr[0] + "." + arrStr[1] + "." + arrStr[2];
            }
            return strText;
        }

        private void AboutForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void linkHomePage_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            CommonTools.OpenUrl(AgentMgr.HomePage, false);
        }

        private void linkOverView_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            // Same pattern as the home page link, but it opens AgentMgr.ProductPage.
            CommonTools.OpenUrl(AgentMgr.ProductPage, false);
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            // Puts the caption one pixel to the left of the version value; with the designer
            // values this is 381 - 42 - 1 = 338.
            this.lblVersion.Left = lblVersionTxt.Left - lblVersion.Width - 1;
        }

        #region Component Designer generated code

        #region IDispose
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose call, not on the
            // finalizer path where disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rTxtCompany = new DORLAVIO.Ctrls.GLabel();
            this.imgBanner = new DORLAVIO.Ctrls.GImage();
            this.lblVersionTxt = new DORLAVIO.Ctrls.GLabel();
            this.lblVersion = new DORLAVIO.Ctrls.GLabel();
            this.linkHomePage = new DORLAVIO.Ctrls.GLinkLabel1();
            this.linkOverView = new DORLAVIO.Ctrls.GLinkLabel1();
            this.lblCopyRight = new DORLAVIO.Ctrls.GLabel();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.lblLittleBanner = new DORLAVIO.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgBanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLittleBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // rTxtCompany
            // 
            this.rTxtCompany.AutoEllipsis = true;
            this.rTxtCompany.Location = new System.Drawing.Point(14, 112);
            this.rTxtCompany.Name = "rTxtCompany";
            this.rTxtCompany.Size = new System.Drawing.Size(394, 120);
            this.rTxtCompany.Visible = false;
            // 
            // imgBanner
            // 
            this.imgBanner.Location = new System.Drawing.Point(4, 3);
            this.imgBanner.Name = "imgBanner";
            this.imgBanner.Size = new System.Drawing.Size(415, 105);
            this.imgBanner.SkinName = "About";
            // 
            // lblVersionTxt
            // 
            this.lblVersionTxt.AutoSize = true;
            this.lblVersionTxt.Location = new System.Drawing.Point(381, 89);
            this.lblVersionTxt.Name = "lblVersionTxt";
            this.lblVersionTxt.Size = new System.Drawing.Size(33, 13);
            this.lblVersionTxt.Text = "1.0.6";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(332, 89);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.Text = "Version";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkHomePage
            // 
            this.linkHomePage.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkHomePage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkHomePage.AutoSize = true;
            this.linkHomePage.LinkColor = System.Drawing.Color.DodgerBlue;
            this.linkHomePage.Location = new System.Drawing.Point(14, 139);
            this.linkHomePage.Name = "linkHomePage";
            this.linkHomePage.Size = new System.Drawing.Size(126, 13);
            this.linkHomePage.TabIndex = 3;
            this.linkHomePage.TabStop = true;
            this.linkHomePage.Text = "Syromex Homepage";
            this.linkHomePage.LinkClicked += new DORLAVIO.Ctrls.GLinkLabelLinkClickedEventHandler(this.linkHomePage_LinkClicked);
            // 
            // linkOverView
            // 
            this.linkOverView.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkOverView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkOverView.AutoSize = true;
            this.linkOverView.LinkColor = System.Drawing.Color.DodgerBlue;
            this.linkOverView.Location = new System.Drawing.Point(14, 158);
            this.linkOverView.Name = "linkOverView";
            this.linkOverView.Size = new System.Drawing.Size(93, 13);
            this.linkOverView.TabIndex = 2;
            this.linkOverView.TabStop = true;
            this.linkOverView.Text = "Product Overview";
            this.linkOverView.LinkClicked += new DORLAVIO.Ctrls.GLinkLabelLinkClickedEventHandler(this.linkOverView_LinkClicked);
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopyRight.AutoSize = true;
            this.lblCopyRight.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblCopyRight.Location = new System.Drawing.Point(14, 183);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(263, 13);
            this.lblCopyRight.TabIndex = 1;
            this.lblCopyRight.Text = "Copyright © 2012 Syromex.All Rights Reserved.";
            // 
            // gLabel1
            // 
            this.gLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new System.Drawing.Point(14, 120);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(136, 13);
            this.gLabel1.TabIndex = 1;
            this.gLabel1.Text = "To learn more please visit :";
            // 
            // lblLittleBanner
            // 
            this.lblLittleBanner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLittleBanner.Location = new System.Drawing.Point(303, 203);
            this.lblLittleBanner.Name = "lblLittleBanner";
            this.lblLittleBanner.Size = new System.Drawing.Size(123, 14);
            this.lblLittleBanner.SkinName = "About(2)";
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(423, 227);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GControls.Add(this.rTxtCompany);
            this.GControls.Add(this.imgBanner);
            this.GControls.Add(this.lblVersionTxt);
            this.GControls.Add(this.lblVersion);
            this.GControls.Add(this.linkHomePage);
            this.GControls.Add(this.linkOverView);
            this.GControls.Add(this.lblCopyRight);
            this.GControls.Add(this.gLabel1);
            this.GControls.Add(this.lblLittleBanner);
            this.KeyPreview = true;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.Text = "About";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AboutForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgBanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLittleBanner)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
