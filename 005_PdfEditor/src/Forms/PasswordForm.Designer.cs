namespace PdfEditor.Forms
{
    partial class PasswordForm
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnOK = new global::DORLAVIO.Ctrls.GButton();
            this.btnCancel = new global::DORLAVIO.Ctrls.GButton();
            this.gLabel1 = new global::DORLAVIO.Ctrls.GLabel();
            this.lblFileName = new global::DORLAVIO.Ctrls.GLabel();
            this.gEditPassword = new global::DORLAVIO.Ctrls.GEdit();
            this.gImage = new global::DORLAVIO.Ctrls.GImage();
            ((global::System.ComponentModel.ISupportInitialize)(this.gImage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new global::System.Drawing.Point(223, 111);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new global::System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new global::System.Drawing.Point(307, 111);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new global::System.Drawing.Point(79, 70);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new global::System.Drawing.Size(57, 13);
            this.gLabel1.Text = "Password:";
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new global::System.Drawing.Point(73, 18);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new global::System.Drawing.Size(312, 43);
            this.lblFileName.Text = "File Name";
            // 
            // gEditPassword
            // 
            this.gEditPassword.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.gEditPassword.Location = new global::System.Drawing.Point(142, 67);
            this.gEditPassword.Name = "gEditPassword";
            this.gEditPassword.PasswordChar = '*';
            this.gEditPassword.Size = new global::System.Drawing.Size(214, 20);
            this.gEditPassword.TabStop = true;
            // 
            // gImage
            // 
            this.gImage.Location = new global::System.Drawing.Point(19, 18);
            this.gImage.Name = "gImage";
            this.gImage.Size = new global::System.Drawing.Size(45, 45);
            this.gImage.SkinName = "IconWarning";
            // 
            // PasswordForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new global::System.Drawing.Size(402, 146);
            this.GControls.Add(this.btnOK);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.gLabel1);
            this.GControls.Add(this.lblFileName);
            this.GControls.Add(this.gEditPassword);
            this.GControls.Add(this.gImage);
            this.Name = "PasswordForm";
            this.ShowIcon = false;
            this.Text = "Password";
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.PasswordForm_FormClosed);
            this.Load += new global::System.EventHandler(this.PasswordForm_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.gImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private global::DORLAVIO.Ctrls.GButton btnOK;
        private global::DORLAVIO.Ctrls.GButton btnCancel;
        private global::DORLAVIO.Ctrls.GLabel gLabel1;
        private global::DORLAVIO.Ctrls.GEdit gEditPassword;
        private global::DORLAVIO.Ctrls.GLabel lblFileName;
        private global::DORLAVIO.Ctrls.GImage gImage;
    }
}
