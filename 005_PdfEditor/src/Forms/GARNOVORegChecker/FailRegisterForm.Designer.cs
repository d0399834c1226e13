namespace PdfEditor.Forms.GARNOVORegChecker
{
    partial class FailRegisterForm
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

        private void InitializeComponent()
        {
            this.imgIcon = new DORLAVIO.Ctrls.GImage();
            this.lblTitle = new DORLAVIO.Ctrls.GLabel();
            this.lblMessage = new DORLAVIO.Ctrls.GLabel();
            this.linkCustomService = new DORLAVIO.Ctrls.GLinkLabel1();
            this.btnOK = new DORLAVIO.Ctrls.GButton();
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // imgIcon
            // 
            this.imgIcon.Location = new System.Drawing.Point(17, 12);
            this.imgIcon.Name = "imgIcon";
            this.imgIcon.Size = new System.Drawing.Size(45, 45);
            this.imgIcon.SkinName = "IconError";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(81, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(106, 16);
            this.lblTitle.Text = "Fail To Register";
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(83, 28);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(309, 90);
            // 
            // linkCustomService
            // 
            this.linkCustomService.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkCustomService.AutoSize = true;
            this.linkCustomService.LinkColor = System.Drawing.Color.FromArgb(232, 164, 0);
            this.linkCustomService.Location = new System.Drawing.Point(14, 127);
            this.linkCustomService.Name = "linkCustomService";
            this.linkCustomService.Size = new System.Drawing.Size(122, 13);
            this.linkCustomService.TabIndex = 1;
            this.linkCustomService.TabStop = true;
            this.linkCustomService.Text = "Contact Custom Service";
            this.linkCustomService.LinkClicked += new DORLAVIO.Ctrls.GLinkLabelLinkClickedEventHandler(this.linkCustomService_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(314, 139);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // FailRegisterForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(405, 172);
            this.GControls.Add(this.imgIcon);
            this.GControls.Add(this.lblMessage);
            this.GControls.Add(this.lblTitle);
            this.GControls.Add(this.linkCustomService);
            this.GControls.Add(this.btnOK);
            this.KeyPreview = true;
            this.Name = "FailRegisterForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FailRegisterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
            this.ResumeLayout(false);

        }

        private DORLAVIO.Ctrls.GImage imgIcon;
        private DORLAVIO.Ctrls.GLabel lblTitle;
        private DORLAVIO.Ctrls.GLabel lblMessage;
        private DORLAVIO.Ctrls.GLinkLabel1 linkCustomService;
        private DORLAVIO.Ctrls.GButton btnOK;
    }
}
