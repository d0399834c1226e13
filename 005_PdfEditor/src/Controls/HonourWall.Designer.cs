namespace PdfEditor.Controls
{
    using PdfEditor.Utils;
    using System;
    using System.Drawing;
    using System.Drawing.Text;
    using DORLAVIO.Ctrls;

    public partial class HonourWall
    {


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlRolling = new DORLAVIO.Ctrls.GPanel();
            this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel3 = new DORLAVIO.Ctrls.GLabel();
            this.linkHomePage = new DORLAVIO.Ctrls.GLinkLabel1();
            this.gLabel4 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel9 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel8 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel7 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel6 = new DORLAVIO.Ctrls.GLabel();
            this.lblVersion = new DORLAVIO.Ctrls.GLabel();
            this.lblProductName = new DORLAVIO.Ctrls.GLabel();
            this.linkOverView = new DORLAVIO.Ctrls.GLinkLabel1();
            this.rollingTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlRolling.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRolling
            // 
            this.pnlRolling.GControls.Add(this.linkOverView);
            this.pnlRolling.GControls.Add(this.linkHomePage);
            this.pnlRolling.GControls.Add(this.gLabel4);
            this.pnlRolling.GControls.Add(this.lblVersion);
            this.pnlRolling.GControls.Add(this.gLabel2);
            this.pnlRolling.GControls.Add(this.lblProductName);
            this.pnlRolling.GControls.Add(this.gLabel1);
            this.pnlRolling.GControls.Add(this.gLabel9);
            this.pnlRolling.GControls.Add(this.gLabel8);
            this.pnlRolling.GControls.Add(this.gLabel7);
            this.pnlRolling.GControls.Add(this.gLabel6);
            this.pnlRolling.GControls.Add(this.gLabel5);
            this.pnlRolling.GControls.Add(this.gLabel3);
            this.pnlRolling.Location = new System.Drawing.Point(0, 0);
            this.pnlRolling.Name = "pnlRolling";
            this.pnlRolling.Size = new System.Drawing.Size(387, HonourWall.PnlHeight);
            this.pnlRolling.Visible = false;
            // 
            // gLabel5
            // 
            this.gLabel5.AutoSize = true;
            this.gLabel5.Location = new System.Drawing.Point(18, 112);
            this.gLabel5.Name = "gLabel5";
            this.gLabel5.Size = new System.Drawing.Size(357, 13);
            this.gLabel5.Text = "provides quality software products and service to consumers worldwide, ";
            // 
            // gLabel3
            // 
            this.gLabel3.AutoSize = true;
            this.gLabel3.Location = new System.Drawing.Point(18, 93);
            this.gLabel3.Name = "gLabel3";
            this.gLabel3.Size = new System.Drawing.Size(362, 13);
            this.gLabel3.Text = "Syromex Software Co., LTD, a leading consumer software publisher, ";
            // 
            // linkHomePage
            // 
            this.linkHomePage.AutoSize = true;
            this.linkHomePage.LinkColor = System.Drawing.Color.DodgerBlue;
            this.linkHomePage.Location = new System.Drawing.Point(20, 250);
            this.linkHomePage.Name = "linkHomePage";
            this.linkHomePage.Size = new System.Drawing.Size(126, 13);
            this.linkHomePage.TabStop = true;
            this.linkHomePage.Text = "Syromex Homepage";
            this.linkHomePage.LinkClicked += new DORLAVIO.Ctrls.GLinkLabelLinkClickedEventHandler(this.linkHome_LinkClicked);
            // 
            // gLabel4
            // 
            this.gLabel4.AutoSize = true;
            this.gLabel4.Location = new System.Drawing.Point(18, 65);
            this.gLabel4.Name = "gLabel4";
            this.gLabel4.Size = new System.Drawing.Size(352, 13);
            this.gLabel4.Text = "Copyright© 2012 Syromex Software Co., Ltd. All Rights Reserved.";
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Location = new System.Drawing.Point(18, 35);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(46, 13);
            this.gLabel2.Text = "Version:";
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new System.Drawing.Point(18, 226);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(136, 13);
            this.gLabel1.Text = "To learn more please visit :";
            // 
            // gLabel9
            // 
            this.gLabel9.AutoSize = true;
            this.gLabel9.Location = new System.Drawing.Point(18, 192);
            this.gLabel9.Name = "gLabel9";
            this.gLabel9.Size = new System.Drawing.Size(303, 13);
            this.gLabel9.Text = "new and intuitive solutions to enhance their daily digital lives. ";
            // 
            // gLabel8
            // 
            this.gLabel8.AutoSize = true;
            this.gLabel8.Location = new System.Drawing.Point(18, 173);
            this.gLabel8.Name = "gLabel8";
            this.gLabel8.Size = new System.Drawing.Size(350, 13);
            this.gLabel8.Text = "All Syromex software titles are designed to provide customers with";
            // 
            // gLabel7
            // 
            this.gLabel7.AutoSize = true;
            this.gLabel7.Location = new System.Drawing.Point(18, 150);
            this.gLabel7.Name = "gLabel7";
            this.gLabel7.Size = new System.Drawing.Size(168, 13);
            this.gLabel7.Text = "as well as system & data utilities. ";
            // 
            // gLabel6
            // 
            this.gLabel6.AutoSize = true;
            this.gLabel6.Location = new System.Drawing.Point(18, 131);
            this.gLabel6.Name = "gLabel6";
            this.gLabel6.Size = new System.Drawing.Size(324, 13);
            this.gLabel6.Text = "including multimedia, e-document, and entertainment applications,";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(65, 35);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(43, 13);
            this.lblVersion.Text = "1.0.0.0";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(18, 12);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(123, 13);
            this.lblProductName.Text = "SyroMex PDFEditor";
            // 
            // linkOverView
            // 
            this.linkOverView.AutoSize = true;
            this.linkOverView.LinkColor = System.Drawing.Color.DodgerBlue;
            this.linkOverView.Location = new System.Drawing.Point(20, 271);
            this.linkOverView.Name = "linkOverView";
            this.linkOverView.Size = new System.Drawing.Size(93, 13);
            this.linkOverView.TabStop = true;
            this.linkOverView.Text = "Product Overview";
            this.linkOverView.LinkClicked += new DORLAVIO.Ctrls.GLinkLabelLinkClickedEventHandler(this.linkOverView_LinkClicked);
            // 
            // rollingTimer
            // 
            this.rollingTimer.Interval = 70;
            this.rollingTimer.Tick += new System.EventHandler(this.rollingTimer_Tick);
            // 
            // HonourWall
            // 
            this.GControls.Add(this.pnlRolling);
            this.Name = "HonourWall";
            this.Size = new System.Drawing.Size(387, HonourWall.PnlHeight);
            this.pnlRolling.ResumeLayout(false);
            this.pnlRolling.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private GPanel pnlRolling;
        private GLinkLabel1 linkHomePage;
        private GLabel lblVersion;
        private GLabel gLabel2;
        private GLabel lblProductName;
        private GLabel gLabel4;
        private System.Windows.Forms.Timer rollingTimer;
        private GLabel gLabel9;
        private GLabel gLabel8;
        private GLabel gLabel7;
        private GLabel gLabel6;
        private GLabel gLabel5;
        private GLabel gLabel3;
        private GLabel gLabel1;
        private GLinkLabel1 linkOverView;
    }
}
