namespace FeedbackReporter
{
	partial class FeedbackForm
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
			this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
			this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
			this.cbSendLog = new DORLAVIO.Ctrls.GCheckBox();
			this.btnOk = new DORLAVIO.Ctrls.GButton();
			this.btnCancel = new DORLAVIO.Ctrls.GButton();
			this.rtbContent = new DORLAVIO.Ctrls.GRichTextBox();
			this.lblInfo1 = new DORLAVIO.Ctrls.GLabel();
			this.lblInfo2 = new DORLAVIO.Ctrls.GLabel();
			this.edtEmail = new DORLAVIO.Ctrls.GEdit();
			this.gwcMain = new DORLAVIO.Ctrls.GWizardControl();
			this.gwpContent = new DORLAVIO.Ctrls.GWizardPage();
			this.gwpSending = new DORLAVIO.Ctrls.GWizardPage();
			this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
			this.gImage1 = new DORLAVIO.Ctrls.GImage();
			this.gwpSendingFailed = new DORLAVIO.Ctrls.GWizardPage();
			this.btnBack = new DORLAVIO.Ctrls.GButton();
			this.btnExit = new DORLAVIO.Ctrls.GButton();
			this.btnRetry = new DORLAVIO.Ctrls.GButton();
			this.gLabel6 = new DORLAVIO.Ctrls.GLabel();
			this.gwpSendingSucceed = new DORLAVIO.Ctrls.GWizardPage();
			this.btnOk1 = new DORLAVIO.Ctrls.GButton();
			this.gLabel7 = new DORLAVIO.Ctrls.GLabel();
			((System.ComponentModel.ISupportInitialize)(this.gwcMain)).BeginInit();
			this.gwcMain.SuspendLayout();
			this.gwpContent.SuspendLayout();
			this.gwpSending.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gImage1)).BeginInit();
			this.gwpSendingFailed.SuspendLayout();
			this.gwpSendingSucceed.SuspendLayout();
			this.SuspendLayout();
			// 
			// gLabel1
			// 
			this.gLabel1.AutoSize = true;
			this.gLabel1.Location = new System.Drawing.Point(12, 67);
			this.gLabel1.Name = "gLabel1";
			this.gLabel1.Size = new System.Drawing.Size(31, 13);
			this.gLabel1.Text = "Email";
			// 
			// gLabel2
			// 
			this.gLabel2.AutoSize = true;
			this.gLabel2.Location = new System.Drawing.Point(12, 112);
			this.gLabel2.Name = "gLabel2";
			this.gLabel2.Size = new System.Drawing.Size(46, 13);
			this.gLabel2.Text = "Content";
			// 
			// cbSendLog
			// 
			this.cbSendLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbSendLog.AutoSize = true;
			this.cbSendLog.Location = new System.Drawing.Point(12, 370);
			this.cbSendLog.Name = "cbSendLog";
			this.cbSendLog.Size = new System.Drawing.Size(247, 17);
			this.cbSendLog.TabStop = true;
			this.cbSendLog.Text = "Send the log file to help us analyze your case.";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(430, 398);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&Send";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(511, 398);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// rtbContent
			// 
			this.rtbContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rtbContent.Font = new System.Drawing.Font("Tahoma", 9F);
			this.rtbContent.Location = new System.Drawing.Point(12, 131);
			this.rtbContent.MaxLength = 100000;
			this.rtbContent.Name = "rtbContent";
			this.rtbContent.PlaceHolderStyle = DORLAVIO.Ctrls.PlaceHolderStyle.HideOnFocus;
			this.rtbContent.PlaceHolderText = "Please describe your case in detail here. More information will be greatly helpful for troubleshooting.";
			this.rtbContent.PlaceHolderTextColor = System.Drawing.Color.Gray;
			this.rtbContent.Size = new System.Drawing.Size(574, 232);
			this.rtbContent.TabStop = true;
			// 
			// lblInfo1
			// 
			this.lblInfo1.AutoSize = true;
			this.lblInfo1.Location = new System.Drawing.Point(9, 7);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.Size = new System.Drawing.Size(145, 13);
			this.lblInfo1.Text = "Thank you for contacting us.";
			// 
			// lblInfo2
			// 
			this.lblInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfo2.Location = new System.Drawing.Point(9, 26);
			this.lblInfo2.Name = "lblInfo2";
			this.lblInfo2.Size = new System.Drawing.Size(577, 35);
			this.lblInfo2.Text = "Please fill in your questions or suggestions, and we will reply to you as soon as possible.";
			// 
			// edtEmail
			// 
			this.edtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edtEmail.Location = new System.Drawing.Point(12, 86);
			this.edtEmail.Name = "edtEmail";
			this.edtEmail.Size = new System.Drawing.Size(574, 20);
			this.edtEmail.TabStop = true;
			this.edtEmail.TextChanged += new System.EventHandler(this.edtEmail_TextChanged);
			// 
			// gwcMain
			// 
			this.gwcMain.ActivePage = this.gwpContent;
			this.gwcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gwcMain.Location = new System.Drawing.Point(0, 0);
			this.gwcMain.Name = "gwcMain";
			this.gwcMain.Pages.Add(this.gwpContent);
			this.gwcMain.Pages.Add(this.gwpSending);
			this.gwcMain.Pages.Add(this.gwpSendingFailed);
			this.gwcMain.Pages.Add(this.gwpSendingSucceed);
			this.gwcMain.Size = new System.Drawing.Size(605, 433);
			this.gwcMain.TabStop = false;
			// 
			// gwpContent
			// 
			this.gwpContent.GControls.Add(this.lblInfo2);
			this.gwpContent.GControls.Add(this.gLabel2);
			this.gwpContent.GControls.Add(this.edtEmail);
			this.gwpContent.GControls.Add(this.lblInfo1);
			this.gwpContent.GControls.Add(this.rtbContent);
			this.gwpContent.GControls.Add(this.gLabel1);
			this.gwpContent.GControls.Add(this.btnCancel);
			this.gwpContent.GControls.Add(this.cbSendLog);
			this.gwpContent.GControls.Add(this.btnOk);
			this.gwpContent.Location = new System.Drawing.Point(0, 0);
			this.gwpContent.Name = "gwpContent";
			this.gwpContent.Size = new System.Drawing.Size(605, 433);
			this.gwpContent.TabStop = false;
			// 
			// gwpSending
			// 
			this.gwpSending.GControls.Add(this.gLabel5);
			this.gwpSending.GControls.Add(this.gImage1);
			this.gwpSending.Location = new System.Drawing.Point(0, 0);
			this.gwpSending.Name = "gwpSending";
			this.gwpSending.Size = new System.Drawing.Size(525, 417);
			this.gwpSending.TabStop = false;
			// 
			// gLabel5
			// 
			this.gLabel5.Location = new System.Drawing.Point(78, 98);
			this.gLabel5.Name = "gLabel5";
			this.gLabel5.Size = new System.Drawing.Size(368, 13);
			this.gLabel5.Text = "Message Sending...";
			this.gLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gImage1
			// 
			this.gImage1.Location = new System.Drawing.Point(229, 142);
			this.gImage1.Name = "gImage1";
			this.gImage1.Size = new System.Drawing.Size(67, 5);
			this.gImage1.SkinName = "SearchingImg";
			// 
			// gwpSendingFailed
			// 
			this.gwpSendingFailed.GControls.Add(this.btnBack);
			this.gwpSendingFailed.GControls.Add(this.btnExit);
			this.gwpSendingFailed.GControls.Add(this.btnRetry);
			this.gwpSendingFailed.GControls.Add(this.gLabel6);
			this.gwpSendingFailed.Location = new System.Drawing.Point(0, 0);
			this.gwpSendingFailed.Name = "gwpSendingFailed";
			this.gwpSendingFailed.Size = new System.Drawing.Size(525, 417);
			this.gwpSendingFailed.TabStop = false;
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(271, 378);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(433, 378);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnRetry
			// 
			this.btnRetry.Location = new System.Drawing.Point(352, 378);
			this.btnRetry.Name = "btnRetry";
			this.btnRetry.Size = new System.Drawing.Size(75, 23);
			this.btnRetry.Text = "Retry";
			this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
			// 
			// gLabel6
			// 
			this.gLabel6.AutoSize = true;
			this.gLabel6.Location = new System.Drawing.Point(222, 137);
			this.gLabel6.Name = "gLabel6";
			this.gLabel6.Size = new System.Drawing.Size(80, 13);
			this.gLabel6.Text = "Sending Failed!";
			// 
			// gwpSendingSucceed
			// 
			this.gwpSendingSucceed.GControls.Add(this.btnOk1);
			this.gwpSendingSucceed.GControls.Add(this.gLabel7);
			this.gwpSendingSucceed.Location = new System.Drawing.Point(0, 0);
			this.gwpSendingSucceed.Name = "gwpSendingSucceed";
			this.gwpSendingSucceed.Size = new System.Drawing.Size(525, 417);
			this.gwpSendingSucceed.TabStop = false;
			// 
			// btnOk1
			// 
			this.btnOk1.Location = new System.Drawing.Point(425, 373);
			this.btnOk1.Name = "btnOk1";
			this.btnOk1.Size = new System.Drawing.Size(75, 23);
			this.btnOk1.Text = "OK";
			this.btnOk1.Click += new System.EventHandler(this.btnOk1_Click);
			// 
			// gLabel7
			// 
			this.gLabel7.AutoSize = true;
			this.gLabel7.Location = new System.Drawing.Point(155, 159);
			this.gLabel7.Name = "gLabel7";
			this.gLabel7.Size = new System.Drawing.Size(215, 13);
			this.gLabel7.Text = "Sending Succeed! Thanks for your support!";
			// 
			// FeedbackForm
			// 
			this.AcceptButton = this.btnOk;
			this.AllowTransparency = true;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(605, 433);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.FullSkin = true;
			this.GControls.Add(this.gwcMain);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FeedbackForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Feedback";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FeedbackForm_FormClosed);
			this.Load += new System.EventHandler(this.FeedbackForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.gwcMain)).EndInit();
			this.gwcMain.ResumeLayout(false);
			this.gwpContent.ResumeLayout(false);
			this.gwpContent.PerformLayout();
			this.gwpSending.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gImage1)).EndInit();
			this.gwpSendingFailed.ResumeLayout(false);
			this.gwpSendingFailed.PerformLayout();
			this.gwpSendingSucceed.ResumeLayout(false);
			this.gwpSendingSucceed.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private DORLAVIO.Ctrls.GLabel gLabel1;
		private DORLAVIO.Ctrls.GLabel gLabel2;
		private DORLAVIO.Ctrls.GCheckBox cbSendLog;
		private DORLAVIO.Ctrls.GButton btnOk;
		private DORLAVIO.Ctrls.GButton btnCancel;
		private DORLAVIO.Ctrls.GRichTextBox rtbContent;
		private DORLAVIO.Ctrls.GLabel lblInfo1;
		private DORLAVIO.Ctrls.GLabel lblInfo2;
		private DORLAVIO.Ctrls.GEdit edtEmail;
		private DORLAVIO.Ctrls.GWizardControl gwcMain;
		private DORLAVIO.Ctrls.GWizardPage gwpSending;
		private DORLAVIO.Ctrls.GWizardPage gwpContent;
		private DORLAVIO.Ctrls.GLabel gLabel5;
		private DORLAVIO.Ctrls.GImage gImage1;
		private DORLAVIO.Ctrls.GWizardPage gwpSendingFailed;
		private DORLAVIO.Ctrls.GWizardPage gwpSendingSucceed;
		private DORLAVIO.Ctrls.GButton btnBack;
		private DORLAVIO.Ctrls.GButton btnExit;
		private DORLAVIO.Ctrls.GButton btnRetry;
		private DORLAVIO.Ctrls.GLabel gLabel6;
		private DORLAVIO.Ctrls.GButton btnOk1;
		private DORLAVIO.Ctrls.GLabel gLabel7;
	}
}
