namespace PdfEditor.Controls
{
    partial class FileHelp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gLabel = new DORLAVIO.Ctrls.GLabel();
            this.gPanel1 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel3 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel2 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel7 = new DORLAVIO.Ctrls.GPanel();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.gPanel5 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel6 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel4 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel10 = new DORLAVIO.Ctrls.GPanel();
            this.pnlRegister = new DORLAVIO.Ctrls.GPanel();
            this.gwcregistionState = new DORLAVIO.Ctrls.GWizardControl();
            this.gwpUnregState = new DORLAVIO.Ctrls.GWizardPage();
            this.gLabel3 = new DORLAVIO.Ctrls.GLabel();
            this.gPanel9 = new DORLAVIO.Ctrls.GPanel();
            this.lblAppVersion1 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel8 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel10 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel9 = new DORLAVIO.Ctrls.GLabel();
            this.btnRegister = new DORLAVIO.Ctrls.GButton();
            this.gLinkLabel4 = new DORLAVIO.Ctrls.GLinkLabel1();
            this.gwpRegState = new DORLAVIO.Ctrls.GWizardPage();
            this.lblRegisted = new DORLAVIO.Ctrls.GLabel();
            this.gPanel13 = new DORLAVIO.Ctrls.GPanel();
            this.lblAppVersion = new DORLAVIO.Ctrls.GLabel();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel7 = new DORLAVIO.Ctrls.GLabel();
            this.gLinkLabel3 = new DORLAVIO.Ctrls.GLinkLabel1();
            this.gLinkLabel2 = new DORLAVIO.Ctrls.GLinkLabel1();
            this.gwpBetaState = new DORLAVIO.Ctrls.GWizardPage();
            this.gLinkLabel1 = new DORLAVIO.Ctrls.GLinkLabel1();
            this.gLabel14 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel13 = new DORLAVIO.Ctrls.GLabel();
            this.lblAppVersion2 = new DORLAVIO.Ctrls.GLabel();
            this.gPanel8 = new DORLAVIO.Ctrls.GPanel();
            this.gLabel11 = new DORLAVIO.Ctrls.GLabel();
            this.gPanel11 = new DORLAVIO.Ctrls.GPanel();
            this.gLabel4 = new DORLAVIO.Ctrls.GLabel();
            this.gPanel12 = new DORLAVIO.Ctrls.GPanel();
            this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
            this.lblVersion = new DORLAVIO.Ctrls.GLabel();
            this.gLabel6 = new DORLAVIO.Ctrls.GLabel();
            this.llblHomepage = new DORLAVIO.Ctrls.GLinkLabel1();
            this.imgLogo = new DORLAVIO.Ctrls.GImage();
            this.btnReview = new CustomButton();
            this.btnTutorialFAQ = new CustomButton();
            this.btnFackBook = new CustomButton();
            this.btnCheckUpdate = new CustomButton();
            this.btnOption = new CustomButton();
            this.gPanel2.SuspendLayout();
            this.gPanel7.SuspendLayout();
            this.gPanel6.SuspendLayout();
            this.gPanel4.SuspendLayout();
            this.gPanel10.SuspendLayout();
            this.pnlRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gwcregistionState)).BeginInit();
            this.gwcregistionState.SuspendLayout();
            this.gwpUnregState.SuspendLayout();
            this.gwpRegState.SuspendLayout();
            this.gwpBetaState.SuspendLayout();
            this.gPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // gLabel
            // 
            this.gLabel.AutoSize = true;
            this.gLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gLabel.Location = new System.Drawing.Point(18, 3);
            this.gLabel.Name = "gLabel";
            this.gLabel.Size = new System.Drawing.Size(53, 19);
            this.gLabel.Text = "Tools";
            // 
            // gPanel1
            // 
            this.gPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel1.BackgroundSkin = "DashPanel";
            this.gPanel1.Location = new System.Drawing.Point(22, 25);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(328, 5);
            this.gPanel1.TabIndex = 1;
            // 
            // gPanel3
            // 
            this.gPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gPanel3.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.gPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gPanel3.Location = new System.Drawing.Point(371, 22);
            this.gPanel3.Name = "gPanel3";
            this.gPanel3.Size = new System.Drawing.Size(2, 500);
            this.gPanel3.TabIndex = 2;
            // 
            // gPanel2
            // 
            this.gPanel2.GControls.Add(this.gPanel7);
            this.gPanel2.GControls.Add(this.gPanel6);
            this.gPanel2.Location = new System.Drawing.Point(3, 22);
            this.gPanel2.Name = "gPanel2";
            this.gPanel2.Size = new System.Drawing.Size(365, 523);
            // 
            // gPanel7
            // 
            this.gPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.gPanel7.GControls.Add(this.gLabel2);
            this.gPanel7.GControls.Add(this.gPanel5);
            this.gPanel7.GControls.Add(this.btnReview);
            this.gPanel7.GControls.Add(this.btnTutorialFAQ);
            this.gPanel7.GControls.Add(this.btnFackBook);
            this.gPanel7.Location = new System.Drawing.Point(0, 0);
            this.gPanel7.Name = "gPanel7";
            this.gPanel7.Size = new System.Drawing.Size(365, 242);
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gLabel2.Location = new System.Drawing.Point(18, 3);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(73, 19);
            this.gLabel2.Text = "Support";
            // 
            // gPanel5
            // 
            this.gPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel5.BackgroundSkin = "DashPanel";
            this.gPanel5.Location = new System.Drawing.Point(22, 28);
            this.gPanel5.Name = "gPanel5";
            this.gPanel5.Size = new System.Drawing.Size(328, 5);
            this.gPanel5.TabIndex = 1;
            // 
            // gPanel6
            // 
            this.gPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.gPanel6.GControls.Add(this.gLabel);
            this.gPanel6.GControls.Add(this.gPanel1);
            this.gPanel6.GControls.Add(this.btnCheckUpdate);
            this.gPanel6.GControls.Add(this.btnOption);
            this.gPanel6.Location = new System.Drawing.Point(0, 242);
            this.gPanel6.Name = "gPanel6";
            this.gPanel6.Size = new System.Drawing.Size(365, 240);
            // 
            // gPanel4
            // 
            this.gPanel4.GControls.Add(this.gPanel10);
            this.gPanel4.GControls.Add(this.pnlRegister);
            this.gPanel4.GControls.Add(this.gPanel11);
            this.gPanel4.Location = new System.Drawing.Point(376, 22);
            this.gPanel4.Name = "gPanel4";
            this.gPanel4.Size = new System.Drawing.Size(456, 523);
            // 
            // gPanel10
            // 
            this.gPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.gPanel10.GControls.Add(this.imgLogo);
            this.gPanel10.Location = new System.Drawing.Point(0, 0);
            this.gPanel10.Name = "gPanel10";
            this.gPanel10.Size = new System.Drawing.Size(456, 105);
            // 
            // pnlRegister
            // 
            this.pnlRegister.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRegister.GControls.Add(this.gwcregistionState);
            this.pnlRegister.Location = new System.Drawing.Point(0, 105);
            this.pnlRegister.Name = "pnlRegister";
            this.pnlRegister.Size = new System.Drawing.Size(456, 211);
            this.pnlRegister.TabIndex = 1;
            // 
            // gwcregistionState
            // 
            this.gwcregistionState.ActivePage = this.gwpUnregState;
            this.gwcregistionState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gwcregistionState.Location = new System.Drawing.Point(0, 0);
            this.gwcregistionState.Name = "gwcregistionState";
            this.gwcregistionState.Pages.Add(this.gwpUnregState);
            this.gwcregistionState.Pages.Add(this.gwpRegState);
            this.gwcregistionState.Pages.Add(this.gwpBetaState);
            this.gwcregistionState.Size = new System.Drawing.Size(456, 211);
            this.gwcregistionState.TabStop = false;
            // 
            // gwpUnregState
            // 
            this.gwpUnregState.GControls.Add(this.gLabel3);
            this.gwpUnregState.GControls.Add(this.gPanel9);
            this.gwpUnregState.GControls.Add(this.lblAppVersion1);
            this.gwpUnregState.GControls.Add(this.gLabel8);
            this.gwpUnregState.GControls.Add(this.gLabel10);
            this.gwpUnregState.GControls.Add(this.gLabel9);
            this.gwpUnregState.GControls.Add(this.btnRegister);
            this.gwpUnregState.GControls.Add(this.gLinkLabel4);
            this.gwpUnregState.Location = new System.Drawing.Point(0, 0);
            this.gwpUnregState.Name = "gwpUnregState";
            this.gwpUnregState.Size = new System.Drawing.Size(456, 211);
            this.gwpUnregState.TabStop = false;
            // 
            // gLabel3
            // 
            this.gLabel3.AutoSize = true;
            this.gLabel3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gLabel3.Location = new System.Drawing.Point(18, 3);
            this.gLabel3.Name = "gLabel3";
            this.gLabel3.Size = new System.Drawing.Size(183, 19);
            this.gLabel3.Text = "Unregistered Product";
            // 
            // gPanel9
            // 
            this.gPanel9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel9.BackgroundSkin = "DashPanel";
            this.gPanel9.Location = new System.Drawing.Point(22, 28);
            this.gPanel9.Name = "gPanel9";
            this.gPanel9.Size = new System.Drawing.Size(422, 5);
            this.gPanel9.TabIndex = 1;
            // 
            // lblAppVersion1
            // 
            this.lblAppVersion1.AutoSize = true;
            this.lblAppVersion1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppVersion1.Location = new System.Drawing.Point(239, 36);
            this.lblAppVersion1.Name = "lblAppVersion1";
            this.lblAppVersion1.Size = new System.Drawing.Size(37, 16);
            this.lblAppVersion1.TabIndex = 2;
            this.lblAppVersion1.Text = "1.0.0";
            // 
            // gLabel8
            // 
            this.gLabel8.AutoSize = true;
            this.gLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel8.Location = new System.Drawing.Point(93, 36);
            this.gLabel8.Name = "gLabel8";
            this.gLabel8.Size = new System.Drawing.Size(148, 16);
            this.gLabel8.TabIndex = 3;
            this.gLabel8.Text = "Syromex PDF Editor";
            // 
            // gLabel10
            // 
            this.gLabel10.Location = new System.Drawing.Point(110, 109);
            this.gLabel10.Name = "gLabel10";
            this.gLabel10.Size = new System.Drawing.Size(341, 29);
            this.gLabel10.Text = "If you have any problem with the registration code and the software, please visit: ";
            // 
            // gLabel9
            // 
            this.gLabel9.Location = new System.Drawing.Point(110, 58);
            this.gLabel9.Name = "gLabel9";
            this.gLabel9.Size = new System.Drawing.Size(343, 50);
            this.gLabel9.Text = "With unregistered product, the Syromex watermark logo will be added to all saved documents, and you can only convert 5 pages of each file.";
            // 
            // btnRegister
            // 
            this.btnRegister.BackgroundSkin = "CheckAsPressBtnBKG";
            this.btnRegister.GlyphSkin = "RegisterGlyph";
            this.btnRegister.Location = new System.Drawing.Point(12, 36);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 86);
            this.btnRegister.Text = "Register Now";
            this.btnRegister.TextGlyphRelation = DORLAVIO.Forms.TextGlyphRelation.GlyphAboveText;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // gLinkLabel4
            // 
            this.gLinkLabel4.AutoSize = true;
            this.gLinkLabel4.Location = new System.Drawing.Point(111, 144);
            this.gLinkLabel4.Name = "gLinkLabel4";
            this.gLinkLabel4.Size = new System.Drawing.Size(166, 13);
            this.gLinkLabel4.TabIndex = 4;
            this.gLinkLabel4.TabStop = true;
            this.gLinkLabel4.Text = "http://support.syromex.example";
            this.gLinkLabel4.Click += new System.EventHandler(this.btnSupportCenter_Click);
            // 
            // gwpRegState
            // 
            this.gwpRegState.GControls.Add(this.lblRegisted);
            this.gwpRegState.GControls.Add(this.gPanel13);
            this.gwpRegState.GControls.Add(this.lblAppVersion);
            this.gwpRegState.GControls.Add(this.gLabel1);
            this.gwpRegState.GControls.Add(this.gLabel7);
            this.gwpRegState.GControls.Add(this.gLinkLabel3);
            this.gwpRegState.GControls.Add(this.gLinkLabel2);
            this.gwpRegState.Location = new System.Drawing.Point(0, 0);
            this.gwpRegState.Name = "gwpRegState";
            this.gwpRegState.Size = new System.Drawing.Size(456, 211);
            this.gwpRegState.TabStop = false;
            // 
            // lblRegisted
            // 
            this.lblRegisted.AutoSize = true;
            this.lblRegisted.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegisted.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblRegisted.Location = new System.Drawing.Point(18, 6);
            this.lblRegisted.Name = "lblRegisted";
            this.lblRegisted.Size = new System.Drawing.Size(166, 19);
            this.lblRegisted.Text = "Registered Product";
            // 
            // gPanel13
            // 
            this.gPanel13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel13.BackgroundSkin = "DashPanel";
            this.gPanel13.Location = new System.Drawing.Point(22, 31);
            this.gPanel13.Name = "gPanel13";
            this.gPanel13.Size = new System.Drawing.Size(422, 5);
            this.gPanel13.TabIndex = 1;
            // 
            // lblAppVersion
            // 
            this.lblAppVersion.AutoSize = true;
            this.lblAppVersion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppVersion.Location = new System.Drawing.Point(168, 39);
            this.lblAppVersion.Name = "lblAppVersion";
            this.lblAppVersion.Size = new System.Drawing.Size(37, 16);
            this.lblAppVersion.Text = "1.0.0";
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel1.Location = new System.Drawing.Point(22, 39);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(148, 16);
            this.gLabel1.Text = "Syromex PDF Editor";
            // 
            // gLabel7
            // 
            this.gLabel7.AutoSize = true;
            this.gLabel7.Location = new System.Drawing.Point(22, 61);
            this.gLabel7.Name = "gLabel7";
            this.gLabel7.Size = new System.Drawing.Size(404, 13);
            this.gLabel7.Text = "If you have any problem with the registration code and the software, please visit: ";
            // 
            // gLinkLabel3
            // 
            this.gLinkLabel3.AutoSize = true;
            this.gLinkLabel3.LinkColor = System.Drawing.Color.Gray;
            this.gLinkLabel3.Location = new System.Drawing.Point(22, 119);
            this.gLinkLabel3.Name = "gLinkLabel3";
            this.gLinkLabel3.Size = new System.Drawing.Size(131, 13);
            this.gLinkLabel3.TabStop = true;
            this.gLinkLabel3.Text = "View Register Information";
            this.gLinkLabel3.Click += new System.EventHandler(this.llblRegister_Click);
            // 
            // gLinkLabel2
            // 
            this.gLinkLabel2.AutoSize = true;
            this.gLinkLabel2.Location = new System.Drawing.Point(22, 80);
            this.gLinkLabel2.Name = "gLinkLabel2";
            this.gLinkLabel2.Size = new System.Drawing.Size(166, 13);
            this.gLinkLabel2.TabStop = true;
            this.gLinkLabel2.Text = "http://support.syromex.example";
            this.gLinkLabel2.Click += new System.EventHandler(this.btnSupportCenter_Click);
            // 
            // gwpBetaState
            // 
            this.gwpBetaState.GControls.Add(this.gLinkLabel1);
            this.gwpBetaState.GControls.Add(this.gLabel14);
            this.gwpBetaState.GControls.Add(this.gLabel13);
            this.gwpBetaState.GControls.Add(this.lblAppVersion2);
            this.gwpBetaState.GControls.Add(this.gPanel8);
            this.gwpBetaState.GControls.Add(this.gLabel11);
            this.gwpBetaState.Location = new System.Drawing.Point(0, 0);
            this.gwpBetaState.Name = "gwpBetaState";
            this.gwpBetaState.Size = new System.Drawing.Size(456, 211);
            this.gwpBetaState.TabStop = false;
            // 
            // gLinkLabel1
            // 
            this.gLinkLabel1.AutoSize = true;
            this.gLinkLabel1.Location = new System.Drawing.Point(24, 83);
            this.gLinkLabel1.Name = "gLinkLabel1";
            this.gLinkLabel1.Size = new System.Drawing.Size(166, 13);
            this.gLinkLabel1.TabIndex = 4;
            this.gLinkLabel1.TabStop = true;
            this.gLinkLabel1.Text = "http://support.syromex.example";
            this.gLinkLabel1.Click += new System.EventHandler(this.btnSupportCenter_Click);
            // 
            // gLabel14
            // 
            this.gLabel14.AutoSize = true;
            this.gLabel14.Location = new System.Drawing.Point(22, 61);
            this.gLabel14.Name = "gLabel14";
            this.gLabel14.Size = new System.Drawing.Size(280, 13);
            this.gLabel14.TabIndex = 3;
            this.gLabel14.Text = "If you have any problem with the software, please visit: ";
            // 
            // gLabel13
            // 
            this.gLabel13.AutoSize = true;
            this.gLabel13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel13.Location = new System.Drawing.Point(22, 39);
            this.gLabel13.Name = "gLabel13";
            this.gLabel13.Size = new System.Drawing.Size(148, 16);
            this.gLabel13.TabIndex = 2;
            this.gLabel13.Text = "Syromex PDF Editor";
            // 
            // lblAppVersion2
            // 
            this.lblAppVersion2.AutoSize = true;
            this.lblAppVersion2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppVersion2.Location = new System.Drawing.Point(168, 39);
            this.lblAppVersion2.Name = "lblAppVersion2";
            this.lblAppVersion2.Size = new System.Drawing.Size(37, 16);
            this.lblAppVersion2.TabIndex = 6;
            this.lblAppVersion2.Text = "1.0.0";
            // 
            // gPanel8
            // 
            this.gPanel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel8.BackgroundSkin = "DashPanel";
            this.gPanel8.Location = new System.Drawing.Point(22, 31);
            this.gPanel8.Name = "gPanel8";
            this.gPanel8.Size = new System.Drawing.Size(422, 5);
            this.gPanel8.TabIndex = 7;
            // 
            // gLabel11
            // 
            this.gLabel11.AutoSize = true;
            this.gLabel11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gLabel11.Location = new System.Drawing.Point(18, 6);
            this.gLabel11.Name = "gLabel11";
            this.gLabel11.Size = new System.Drawing.Size(115, 19);
            this.gLabel11.TabIndex = 5;
            this.gLabel11.Text = "Beta Product";
            this.gLabel11.Visible = false;
            // 
            // gPanel11
            // 
            this.gPanel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.gPanel11.GControls.Add(this.gLabel4);
            this.gPanel11.GControls.Add(this.gPanel12);
            this.gPanel11.GControls.Add(this.gLabel5);
            this.gPanel11.GControls.Add(this.lblVersion);
            this.gPanel11.GControls.Add(this.gLabel6);
            this.gPanel11.GControls.Add(this.llblHomepage);
            this.gPanel11.Location = new System.Drawing.Point(0, 316);
            this.gPanel11.Name = "gPanel11";
            this.gPanel11.Size = new System.Drawing.Size(456, 166);
            this.gPanel11.TabIndex = 1;
            // 
            // gLabel4
            // 
            this.gLabel4.AutoSize = true;
            this.gLabel4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gLabel4.Location = new System.Drawing.Point(18, 3);
            this.gLabel4.Name = "gLabel4";
            this.gLabel4.Size = new System.Drawing.Size(262, 19);
            this.gLabel4.Text = "About Syromex PDF Editor";
            // 
            // gPanel12
            // 
            this.gPanel12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel12.BackgroundSkin = "DashPanel";
            this.gPanel12.Location = new System.Drawing.Point(22, 28);
            this.gPanel12.Name = "gPanel12";
            this.gPanel12.Size = new System.Drawing.Size(422, 5);
            this.gPanel12.TabIndex = 1;
            // 
            // gLabel5
            // 
            this.gLabel5.AutoSize = true;
            this.gLabel5.Location = new System.Drawing.Point(22, 74);
            this.gLabel5.Name = "gLabel5";
            this.gLabel5.Size = new System.Drawing.Size(352, 13);
            this.gLabel5.Text = "Copyright © 2012 Syromex Software Co.,Ltd. All Rights Reserved.";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(68, 36);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(33, 13);
            this.lblVersion.Text = "1.0.0";
            // 
            // gLabel6
            // 
            this.gLabel6.AutoSize = true;
            this.gLabel6.Location = new System.Drawing.Point(22, 36);
            this.gLabel6.Name = "gLabel6";
            this.gLabel6.Size = new System.Drawing.Size(49, 13);
            this.gLabel6.Text = "Version: ";
            // 
            // llblHomepage
            // 
            this.llblHomepage.AutoSize = true;
            this.llblHomepage.Location = new System.Drawing.Point(22, 55);
            this.llblHomepage.Name = "llblHomepage";
            this.llblHomepage.Size = new System.Drawing.Size(153, 13);
            this.llblHomepage.TabStop = true;
            this.llblHomepage.Text = "http://www.syromex.example";
            this.llblHomepage.Click += new System.EventHandler(this.llblHomePage_Click);
            // 
            // imgLogo
            // 
            this.imgLogo.Location = new System.Drawing.Point(1, 0);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(470, 105);
            this.imgLogo.SkinName = "Help";
            // 
            // btnReview
            // 
            this.btnReview.AllowMouseDown = false;
            this.btnReview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReview.BackgroundSkin = "CustomButton";
            this.btnReview.CommentText = "产品还没给我呢";
            this.btnReview.GlyphiSize = new System.Drawing.Size(32, 32);
            this.btnReview.GlyphiSkin = "WriteReviewGlyph";
            this.btnReview.Location = new System.Drawing.Point(9, 158);
            this.btnReview.Margin = new System.Windows.Forms.Padding(0);
            this.btnReview.Name = "btnReview";
            this.btnReview.Padding = new System.Windows.Forms.Padding(6);
            this.btnReview.Size = new System.Drawing.Size(355, 55);
            this.btnReview.TabStop = false;
            this.btnReview.TextAutoEllipsis = false;
            this.btnReview.TitleText = "Write a Review ";
            this.btnReview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnWriteReview_MouseClick);
            // 
            // btnTutorialFAQ
            // 
            this.btnTutorialFAQ.AllowMouseDown = false;
            this.btnTutorialFAQ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTutorialFAQ.BackgroundSkin = "CustomButton";
            this.btnTutorialFAQ.CommentText = "产品还没给我呢";
            this.btnTutorialFAQ.GlyphiSize = new System.Drawing.Size(32, 32);
            this.btnTutorialFAQ.GlyphiSkin = "TutorialFAQGlyph";
            this.btnTutorialFAQ.Location = new System.Drawing.Point(9, 97);
            this.btnTutorialFAQ.Margin = new System.Windows.Forms.Padding(0);
            this.btnTutorialFAQ.Name = "btnTutorialFAQ";
            this.btnTutorialFAQ.Padding = new System.Windows.Forms.Padding(6);
            this.btnTutorialFAQ.Size = new System.Drawing.Size(355, 55);
            this.btnTutorialFAQ.TabStop = false;
            this.btnTutorialFAQ.TextAutoEllipsis = false;
            this.btnTutorialFAQ.TitleText = "Tutorial & FAQ";
            this.btnTutorialFAQ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnFAQ_MouseClick);
            // 
            // btnFackBook
            // 
            this.btnFackBook.AllowMouseDown = false;
            this.btnFackBook.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFackBook.BackgroundSkin = "CustomButton";
            this.btnFackBook.CommentText = "产品还没给我呢";
            this.btnFackBook.GlyphiSize = new System.Drawing.Size(32, 32);
            this.btnFackBook.GlyphiSkin = "FacebookGlyph";
            this.btnFackBook.Location = new System.Drawing.Point(9, 36);
            this.btnFackBook.Margin = new System.Windows.Forms.Padding(0);
            this.btnFackBook.Name = "btnFackBook";
            this.btnFackBook.Padding = new System.Windows.Forms.Padding(6);
            this.btnFackBook.Size = new System.Drawing.Size(355, 55);
            this.btnFackBook.TabStop = false;
            this.btnFackBook.TextAutoEllipsis = false;
            this.btnFackBook.TitleText = "Facebook";
            this.btnFackBook.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnFacebook_MouseClick);
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.AllowMouseDown = false;
            this.btnCheckUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckUpdate.BackgroundSkin = "CustomButton";
            this.btnCheckUpdate.CommentText = "Get the lastest updates available for Syromex  PDF Editor.";
            this.btnCheckUpdate.GlyphiSize = new System.Drawing.Size(32, 32);
            this.btnCheckUpdate.GlyphiSkin = "HelpUpdateGlyphi";
            this.btnCheckUpdate.Location = new System.Drawing.Point(9, 97);
            this.btnCheckUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Padding = new System.Windows.Forms.Padding(6);
            this.btnCheckUpdate.Size = new System.Drawing.Size(355, 77);
            this.btnCheckUpdate.TabStop = false;
            this.btnCheckUpdate.TextAutoEllipsis = false;
            this.btnCheckUpdate.TitleText = "Check for Updates";
            this.btnCheckUpdate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCheckUpdate_MouseClick);
            // 
            // btnOption
            // 
            this.btnOption.AllowMouseDown = false;
            this.btnOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOption.BackgroundSkin = "CustomButton";
            this.btnOption.CommentText = "Customize program setting.";
            this.btnOption.GlyphiSize = new System.Drawing.Size(32, 32);
            this.btnOption.GlyphiSkin = "HelpOptionGlyphi";
            this.btnOption.Location = new System.Drawing.Point(9, 36);
            this.btnOption.Margin = new System.Windows.Forms.Padding(0);
            this.btnOption.Name = "btnOption";
            this.btnOption.Padding = new System.Windows.Forms.Padding(6);
            this.btnOption.Size = new System.Drawing.Size(355, 55);
            this.btnOption.TabStop = false;
            this.btnOption.TextAutoEllipsis = false;
            this.btnOption.TitleText = "Options";
            this.btnOption.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOption_MouseClick);
            // 
            // FileHelp
            // 
            this.GControls.Add(this.gPanel2);
            this.GControls.Add(this.gPanel4);
            this.GControls.Add(this.gPanel3);
            this.Name = "FileHelp";
            this.Size = new System.Drawing.Size(835, 552);
            this.Load += new System.EventHandler(this.FileHelp_Load);
            this.gPanel2.ResumeLayout(false);
            this.gPanel7.ResumeLayout(false);
            this.gPanel7.PerformLayout();
            this.gPanel6.ResumeLayout(false);
            this.gPanel6.PerformLayout();
            this.gPanel4.ResumeLayout(false);
            this.gPanel10.ResumeLayout(false);
            this.pnlRegister.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gwcregistionState)).EndInit();
            this.gwcregistionState.ResumeLayout(false);
            this.gwpUnregState.ResumeLayout(false);
            this.gwpUnregState.PerformLayout();
            this.gwpRegState.ResumeLayout(false);
            this.gwpRegState.PerformLayout();
            this.gwpBetaState.ResumeLayout(false);
            this.gwpBetaState.PerformLayout();
            this.gPanel11.ResumeLayout(false);
            this.gPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GLabel gLabel;
        private DORLAVIO.Ctrls.GPanel gPanel1;
        private DORLAVIO.Ctrls.GPanel gPanel3;
        private DORLAVIO.Ctrls.GPanel gPanel2;
        private DORLAVIO.Ctrls.GPanel gPanel4;
        private DORLAVIO.Ctrls.GPanel gPanel7;
        private DORLAVIO.Ctrls.GLabel gLabel2;
        private DORLAVIO.Ctrls.GPanel gPanel5;
        private DORLAVIO.Ctrls.GPanel gPanel6;
        private DORLAVIO.Ctrls.GImage imgLogo;
        private DORLAVIO.Ctrls.GPanel gPanel10;
        private DORLAVIO.Ctrls.GPanel pnlRegister;
        private DORLAVIO.Ctrls.GLabel gLabel3;
        private DORLAVIO.Ctrls.GPanel gPanel9;
        private DORLAVIO.Ctrls.GPanel gPanel11;
        private DORLAVIO.Ctrls.GLabel gLabel4;
        private DORLAVIO.Ctrls.GPanel gPanel12;
        private DORLAVIO.Ctrls.GWizardControl gwcregistionState;
        private DORLAVIO.Ctrls.GWizardPage gwpUnregState;
        private DORLAVIO.Ctrls.GWizardPage gwpRegState;
        private CustomButton btnFackBook;
        private CustomButton btnReview;
        private CustomButton btnTutorialFAQ;
        private CustomButton btnCheckUpdate;
        private CustomButton btnOption;
        private DORLAVIO.Ctrls.GLabel lblRegisted;
        private DORLAVIO.Ctrls.GPanel gPanel13;
        private DORLAVIO.Ctrls.GLabel gLabel5;
        private DORLAVIO.Ctrls.GLabel lblVersion;
        private DORLAVIO.Ctrls.GLabel gLabel6;
        private DORLAVIO.Ctrls.GLinkLabel1 llblHomepage;
        private DORLAVIO.Ctrls.GLabel gLabel1;
        private DORLAVIO.Ctrls.GLabel lblAppVersion;
        private DORLAVIO.Ctrls.GLabel gLabel7;
        private DORLAVIO.Ctrls.GLinkLabel1 gLinkLabel2;
        private DORLAVIO.Ctrls.GLinkLabel1 gLinkLabel3;
        private DORLAVIO.Ctrls.GLabel lblAppVersion1;
        private DORLAVIO.Ctrls.GLabel gLabel8;
        private DORLAVIO.Ctrls.GLabel gLabel10;
        private DORLAVIO.Ctrls.GLabel gLabel9;
        private DORLAVIO.Ctrls.GButton btnRegister;
        private DORLAVIO.Ctrls.GLinkLabel1 gLinkLabel4;
        private DORLAVIO.Ctrls.GWizardPage gwpBetaState;
        private DORLAVIO.Ctrls.GLinkLabel1 gLinkLabel1;
        private DORLAVIO.Ctrls.GLabel gLabel14;
        private DORLAVIO.Ctrls.GLabel gLabel13;
        private DORLAVIO.Ctrls.GLabel lblAppVersion2;
        private DORLAVIO.Ctrls.GPanel gPanel8;
        private DORLAVIO.Ctrls.GLabel gLabel11;
    }
}
