namespace PdfEditor.Forms.GARNOVORegChecker
{
    partial class VictimForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.imgIcon = new DORLAVIO.Ctrls.GImage();
            this.lblTitle = new DORLAVIO.Ctrls.GLabel();
            this.lblMessage = new DORLAVIO.Ctrls.GLabel();
            this.linkCustomService = new DORLAVIO.Ctrls.GLinkLabel1();
            this.btnOK = new DORLAVIO.Ctrls.GButton();
            this.chkShowAgain = new DORLAVIO.Ctrls.GCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // imgIcon
            // 
            this.imgIcon.Location = new System.Drawing.Point(22, 12);
            this.imgIcon.Name = "imgIcon";
            this.imgIcon.Size = new System.Drawing.Size(45, 45);
            this.imgIcon.SkinName = "IconInfo";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(83, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(314, 16);
            this.lblTitle.Text = "You may be a victim of software counterfeiting";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.Location = new System.Drawing.Point(86, 30);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(315, 88);
            // 
            // linkCustomService
            // 
            this.linkCustomService.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkCustomService.AutoSize = true;
            this.linkCustomService.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(164)))), ((int)(((byte)(0)))));
            this.linkCustomService.Location = new System.Drawing.Point(19, 147);
            this.linkCustomService.Name = "linkCustomService";
            this.linkCustomService.Size = new System.Drawing.Size(122, 13);
            this.linkCustomService.TabIndex = 3;
            this.linkCustomService.TabStop = true;
            this.linkCustomService.Text = "Contact Custom Service";
            this.linkCustomService.LinkClicked += new DORLAVIO.Ctrls.GLinkLabelLinkClickedEventHandler(this.linkCustomService_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(324, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // chkShowAgain
            // 
            this.chkShowAgain.AutoSize = true;
            this.chkShowAgain.Location = new System.Drawing.Point(86, 124);
            this.chkShowAgain.Name = "chkShowAgain";
            this.chkShowAgain.Size = new System.Drawing.Size(166, 17);
            this.chkShowAgain.TabIndex = 2;
            this.chkShowAgain.TabStop = true;
            this.chkShowAgain.Text = "Don't show the window again";
            this.chkShowAgain.CheckedChanged += new System.EventHandler(this.chkShowAgain_CheckedChanged);
            // 
            // VictimForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(415, 202);
            this.GControls.Add(this.imgIcon);
            this.GControls.Add(this.lblMessage);
            this.GControls.Add(this.lblTitle);
            this.GControls.Add(this.linkCustomService);
            this.GControls.Add(this.btnOK);
            this.GControls.Add(this.chkShowAgain);
            this.KeyPreview = true;
            this.Name = "VictimForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.VictimForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DORLAVIO.Ctrls.GImage imgIcon;
        private DORLAVIO.Ctrls.GLabel lblTitle;
        private DORLAVIO.Ctrls.GLabel lblMessage;
        private DORLAVIO.Ctrls.GLinkLabel1 linkCustomService;
        private DORLAVIO.Ctrls.GButton btnOK;
        private DORLAVIO.Ctrls.GCheckBox chkShowAgain;
    }
}
