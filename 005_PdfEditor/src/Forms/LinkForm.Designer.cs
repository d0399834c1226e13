namespace PdfEditor.Forms
{
    partial class LinkForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPageTotalNums = new DORLAVIO.Ctrls.GLabel();
            this.btnSetLink = new DORLAVIO.Ctrls.GButton();
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.rbOpenWebPage = new DORLAVIO.Ctrls.GRadioButton();
            this.rbGotoPageView = new DORLAVIO.Ctrls.GRadioButton();
            this.plPageView = new DORLAVIO.Ctrls.GPanel();
            this.edtPageNum = new DORLAVIO.Ctrls.GEdit();
            this.txtUrl = new DORLAVIO.Ctrls.GEdit();
            this.SuspendLayout();
            // 
            // lbPageTotalNums
            // 
            this.lbPageTotalNums.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPageTotalNums.AutoSize = true;
            this.lbPageTotalNums.Location = new System.Drawing.Point(308, 569);
            this.lbPageTotalNums.Name = "lbPageTotalNums";
            this.lbPageTotalNums.Size = new System.Drawing.Size(26, 13);
            this.lbPageTotalNums.TabIndex = 0;
            this.lbPageTotalNums.TabStop = false;
            this.lbPageTotalNums.Text = "/ 18";
            // 
            // btnSetLink
            // 
            this.btnSetLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetLink.Location = new System.Drawing.Point(466, 588);
            this.btnSetLink.Name = "btnSetLink";
            this.btnSetLink.Size = new System.Drawing.Size(78, 23);
            this.btnSetLink.TabIndex = 0;
            this.btnSetLink.Text = "Set Link";
            this.btnSetLink.Click += new System.EventHandler(this.btnSetLink_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(550, 588);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbOpenWebPage
            // 
            this.rbOpenWebPage.AutoSize = true;
            this.rbOpenWebPage.Location = new System.Drawing.Point(21, 14);
            this.rbOpenWebPage.Name = "rbOpenWebPage";
            this.rbOpenWebPage.Size = new System.Drawing.Size(115, 17);
            this.rbOpenWebPage.TabIndex = 0;
            this.rbOpenWebPage.TabStop = true;
            this.rbOpenWebPage.Text = "Open a web page:";
            // 
            // rbGotoPageView
            // 
            this.rbGotoPageView.AutoSize = true;
            this.rbGotoPageView.Checked = true;
            this.rbGotoPageView.Location = new System.Drawing.Point(21, 36);
            this.rbGotoPageView.Name = "rbGotoPageView";
            this.rbGotoPageView.Size = new System.Drawing.Size(117, 17);
            this.rbGotoPageView.TabIndex = 0;
            this.rbGotoPageView.TabStop = true;
            this.rbGotoPageView.Text = "Go to a page view:";
            // 
            // plPageView
            // 
            this.plPageView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plPageView.Location = new System.Drawing.Point(21, 62);
            this.plPageView.Name = "plPageView";
            this.plPageView.ScrollBarSize = new System.Drawing.Size(15, 15);
            this.plPageView.Size = new System.Drawing.Size(604, 497);
            this.plPageView.TabIndex = 0;
            this.plPageView.TabStop = false;
            // 
            // edtPageNum
            // 
            this.edtPageNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edtPageNum.Location = new System.Drawing.Point(267, 566);
            this.edtPageNum.MaxLength = 5;
            this.edtPageNum.Name = "edtPageNum";
            this.edtPageNum.NumberOnly = true;
            this.edtPageNum.Size = new System.Drawing.Size(38, 20);
            this.edtPageNum.TabIndex = 0;
            this.edtPageNum.TabStop = true;
            this.edtPageNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.edtPageNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtPageNum_KeyUp);
            this.edtPageNum.CancelMode += new System.EventHandler(this.edtPageNum_CancelMode);
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(139, 13);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(484, 20);
            this.txtUrl.TabIndex = 0;
            this.txtUrl.TabStop = true;
            this.txtUrl.TextChanged += new System.EventHandler(this.txtUrl_LinkClicked);
            // 
            // LinkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(644, 622);
            this.GControls.Add(this.lbPageTotalNums);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.btnSetLink);
            this.GControls.Add(this.rbGotoPageView);
            this.GControls.Add(this.rbOpenWebPage);
            this.GControls.Add(this.plPageView);
            this.GControls.Add(this.edtPageNum);
            this.GControls.Add(this.txtUrl);
            this.Name = "LinkForm";
            this.Text = "Edit Link";
            this.Load += new System.EventHandler(this.LinkForm_Load);
            this.Shown += new System.EventHandler(this.LinkForm_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GLabel lbPageTotalNums;
        private DORLAVIO.Ctrls.GButton btnSetLink;
        private DORLAVIO.Ctrls.GButton btnCancel;
        private DORLAVIO.Ctrls.GRadioButton rbOpenWebPage;
        private DORLAVIO.Ctrls.GRadioButton rbGotoPageView;
        private DORLAVIO.Ctrls.GPanel plPageView;
        private DORLAVIO.Ctrls.GEdit edtPageNum;
        private DORLAVIO.Ctrls.GEdit txtUrl;
    }
}
