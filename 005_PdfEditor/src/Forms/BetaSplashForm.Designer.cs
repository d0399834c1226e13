namespace PdfEditor.Forms
{
    partial class BetaSplashForm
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
            this.lblMsg1 = new DORLAVIO.Ctrls.GLabel();
            this.lblMsg2 = new DORLAVIO.Ctrls.GLabel();
            this.btnContinue = new DORLAVIO.Ctrls.GButton();
            this.btnUpdate = new DORLAVIO.Ctrls.GButton();
            this.gImage1 = new DORLAVIO.Ctrls.GImage();
            this.gImage2 = new DORLAVIO.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMsg1
            // 
            this.lblMsg1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg1.Location = new System.Drawing.Point(20, 83);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(268, 44);
            this.lblMsg1.TabIndex = 0;
            this.lblMsg1.TabStop = false;
            this.lblMsg1.Text = "Your free 100 days period has only 15 days left, the program will not start after 15 days.";
            // 
            // lblMsg2
            // 
            this.lblMsg2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg2.Location = new System.Drawing.Point(20, 133);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(268, 58);
            this.lblMsg2.TabIndex = 0;
            this.lblMsg2.TabStop = false;
            this.lblMsg2.Text = "Syromex PDF Editor full version has already been released, upgrade now and you will save 50% off!";
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinue.Location = new System.Drawing.Point(425, 316);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(87, 23);
            this.btnContinue.TabIndex = 0;
            this.btnContinue.Text = "Ignore";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(268, 316);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(151, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Upgrade Now ";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // gImage1
            // 
            this.gImage1.Location = new System.Drawing.Point(325, 58);
            this.gImage1.Name = "gImage1";
            this.gImage1.Size = new System.Drawing.Size(94, 149);
            this.gImage1.SkinName = "Digital0";
            this.gImage1.TabIndex = 0;
            this.gImage1.TabStop = false;
            // 
            // gImage2
            // 
            this.gImage2.Location = new System.Drawing.Point(419, 58);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new System.Drawing.Size(94, 149);
            this.gImage2.SkinName = "Digital9";
            this.gImage2.TabIndex = 0;
            this.gImage2.TabStop = false;
            // 
            // BetaSplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(556, 356);
            this.GControls.Add(this.lblMsg2);
            this.GControls.Add(this.lblMsg1);
            this.GControls.Add(this.btnUpdate);
            this.GControls.Add(this.btnContinue);
            this.GControls.Add(this.gImage2);
            this.GControls.Add(this.gImage1);
            this.Name = "BetaSplashForm";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Syromex PDF Editor";
            this.Load += new System.EventHandler(this.BetaSplashForm_Load);
            this.SizeChanged += new System.EventHandler(this.BetaSplashForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).EndInit();
            this.ResumeLayout(false);

        }

        private DORLAVIO.Ctrls.GLabel lblMsg1;
        private DORLAVIO.Ctrls.GLabel lblMsg2;
        private DORLAVIO.Ctrls.GButton btnContinue;
        private DORLAVIO.Ctrls.GButton btnUpdate;
        private DORLAVIO.Ctrls.GImage gImage1;
        private DORLAVIO.Ctrls.GImage gImage2;
    }
}
