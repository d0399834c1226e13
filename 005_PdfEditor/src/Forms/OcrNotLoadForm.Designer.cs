namespace PdfEditor.Forms
{
    partial class OcrNotLoadForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OcrNotLoadForm));
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.btnOcrPage = new DORLAVIO.Ctrls.GButton();
            this.lblInfo = new DORLAVIO.Ctrls.GLabel();
            this.imageIcon = new DORLAVIO.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imageIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(309, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.Text = "No, thanks";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOcrPage
            // 
            this.btnOcrPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOcrPage.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOcrPage.Location = new System.Drawing.Point(216, 126);
            this.btnOcrPage.Name = "btnOcrPage";
            this.btnOcrPage.Size = new System.Drawing.Size(87, 23);
            this.btnOcrPage.Text = "Purchase";
            this.btnOcrPage.Click += new System.EventHandler(this.btnOcrPage_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.Location = new System.Drawing.Point(75, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(323, 108);
            this.lblInfo.Text = "We detect \"{0}\" is a scanned PDF, and recommend you to purchase our OCR plug-in, wh"+
                "ich enables you to copy, edit and search texts from scanned PDF documents. ";
            // 
            // imageIcon
            // 
            this.imageIcon.BackColor = System.Drawing.Color.Transparent;
            this.imageIcon.ErrorImage = ((System.Drawing.Image)(resources.GetObject("imageIcon.ErrorImage")));
            this.imageIcon.InitialImage = ((System.Drawing.Image)(resources.GetObject("imageIcon.InitialImage")));
            this.imageIcon.Location = new System.Drawing.Point(12, 12);
            this.imageIcon.Name = "imageIcon";
            this.imageIcon.Size = new System.Drawing.Size(45, 45);
            this.imageIcon.SkinName = "IconWarning";
            this.imageIcon.TabIndex = 1;
            // 
            // OcrNotLoadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 161);
            this.GControls.Add(this.btnOcrPage);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.lblInfo);
            this.GControls.Add(this.imageIcon);
            this.Name = "OcrNotLoadForm";
            this.Text = "OCR Reminder";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OcrNotLoadForm_FormClosed);
            this.Load += new System.EventHandler(this.OcrNotLoadForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GImage imageIcon;
        private DORLAVIO.Ctrls.GLabel lblInfo;
        private DORLAVIO.Ctrls.GButton btnCancel;
        private DORLAVIO.Ctrls.GButton btnOcrPage;
    }
}
