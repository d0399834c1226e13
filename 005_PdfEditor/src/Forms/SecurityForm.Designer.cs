namespace PdfEditor.Forms {
    partial class SecurityForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DORLAVIO.Ctrls.GButton btnOk;
        private DORLAVIO.Ctrls.GButton btnCancel;
        private DORLAVIO.Ctrls.GGroupBox gbOpenPW;
        private DORLAVIO.Ctrls.GGroupBox gbPermissionPW;
        private DORLAVIO.Ctrls.GCheckBox chkUserPw;
        private DORLAVIO.Ctrls.GCheckBox chkOwnerPw;
        private DORLAVIO.Ctrls.GLabel lblOpenPw;
        private DORLAVIO.Ctrls.GEdit txtUserPw;
        private DORLAVIO.Ctrls.GLabel lblPermissionPw;
        private DORLAVIO.Ctrls.GEdit txtOwnerPw;
        private DORLAVIO.Ctrls.GCheckBox chkCopying;
        private DORLAVIO.Ctrls.GLabel gLabel4;
        private DORLAVIO.Ctrls.GLabel lblPrinting;
        private DORLAVIO.Ctrls.GComboBox cbChanges;
        private DORLAVIO.Ctrls.GComboBox cbPrinting;
        private DORLAVIO.Ctrls.GLabel lblOpenPw2;
        private DORLAVIO.Ctrls.GEdit txtUserPw2;
        private DORLAVIO.Ctrls.GLabel lblPermissionPw2;
        private DORLAVIO.Ctrls.GEdit txtOwnerPw2;
        private DORLAVIO.Ctrls.GButton btnChangeUserPw;
        private DORLAVIO.Ctrls.GButton btnChangeOwnerPw;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.gbPermissionPW = new DORLAVIO.Ctrls.GGroupBox();
            this.chkCopying = new DORLAVIO.Ctrls.GCheckBox();
            this.btnChangeOwnerPw = new DORLAVIO.Ctrls.GButton();
            this.chkOwnerPw = new DORLAVIO.Ctrls.GCheckBox();
            this.gLabel4 = new DORLAVIO.Ctrls.GLabel();
            this.lblPrinting = new DORLAVIO.Ctrls.GLabel();
            this.lblPermissionPw2 = new DORLAVIO.Ctrls.GLabel();
            this.lblPermissionPw = new DORLAVIO.Ctrls.GLabel();
            this.txtOwnerPw2 = new DORLAVIO.Ctrls.GEdit();
            this.txtOwnerPw = new DORLAVIO.Ctrls.GEdit();
            this.cbChanges = new DORLAVIO.Ctrls.GComboBox();
            this.cbPrinting = new DORLAVIO.Ctrls.GComboBox();
            this.gbOpenPW = new DORLAVIO.Ctrls.GGroupBox();
            this.chkUserPw = new DORLAVIO.Ctrls.GCheckBox();
            this.btnChangeUserPw = new DORLAVIO.Ctrls.GButton();
            this.lblOpenPw2 = new DORLAVIO.Ctrls.GLabel();
            this.lblOpenPw = new DORLAVIO.Ctrls.GLabel();
            this.txtUserPw2 = new DORLAVIO.Ctrls.GEdit();
            this.txtUserPw = new DORLAVIO.Ctrls.GEdit();
            this.gbPermissionPW.SuspendLayout();
            this.gbOpenPW.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(378, 513);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(297, 513);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbPermissionPW
            // 
            this.gbPermissionPW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPermissionPW.GControls.Add(this.chkCopying);
            this.gbPermissionPW.GControls.Add(this.btnChangeOwnerPw);
            this.gbPermissionPW.GControls.Add(this.chkOwnerPw);
            this.gbPermissionPW.GControls.Add(this.gLabel4);
            this.gbPermissionPW.GControls.Add(this.lblPrinting);
            this.gbPermissionPW.GControls.Add(this.lblPermissionPw2);
            this.gbPermissionPW.GControls.Add(this.lblPermissionPw);
            this.gbPermissionPW.GControls.Add(this.txtOwnerPw2);
            this.gbPermissionPW.GControls.Add(this.txtOwnerPw);
            this.gbPermissionPW.GControls.Add(this.cbChanges);
            this.gbPermissionPW.GControls.Add(this.cbPrinting);
            this.gbPermissionPW.Location = new System.Drawing.Point(20, 181);
            this.gbPermissionPW.Name = "gbPermissionPW";
            this.gbPermissionPW.Size = new System.Drawing.Size(433, 317);
            this.gbPermissionPW.TabStop = false;
            this.gbPermissionPW.Text = "Permissions";
            // 
            // chkCopying
            // 
            this.chkCopying.AutoSize = true;
            this.chkCopying.Enabled = false;
            this.chkCopying.Location = new System.Drawing.Point(11, 256);
            this.chkCopying.Name = "chkCopying";
            this.chkCopying.Size = new System.Drawing.Size(264, 17);
            this.chkCopying.TabIndex = 8;
            this.chkCopying.TabStop = true;
            this.chkCopying.Text = "Enable copying of text, images and other content";
            // 
            // btnChangeOwnerPw
            // 
            this.btnChangeOwnerPw.BackgroundSkin = "CheckAsPressBtnBKG";
            this.btnChangeOwnerPw.Enabled = false;
            this.btnChangeOwnerPw.GlyphSkin = "EnableEditPassword";
            this.btnChangeOwnerPw.Location = new System.Drawing.Point(261, 66);
            this.btnChangeOwnerPw.Name = "btnChangeOwnerPw";
            this.btnChangeOwnerPw.Size = new System.Drawing.Size(20, 20);
            this.btnChangeOwnerPw.TabIndex = 9;
            this.btnChangeOwnerPw.ToolTip = "Click to modify the password.";
            this.btnChangeOwnerPw.Click += new System.EventHandler(this.btnChangeOwnerPw_Click);
            // 
            // chkOwnerPw
            // 
            this.chkOwnerPw.AutoSize = true;
            this.chkOwnerPw.Location = new System.Drawing.Point(12, 29);
            this.chkOwnerPw.Name = "chkOwnerPw";
            this.chkOwnerPw.Size = new System.Drawing.Size(395, 17);
            this.chkOwnerPw.TabIndex = 3;
            this.chkOwnerPw.TabStop = true;
            this.chkOwnerPw.Text = "Require a password to change security settings and access specific functions";
            this.chkOwnerPw.CheckedChanged += new System.EventHandler(this.chkOwnerPw_CheckedChanged);
            // 
            // gLabel4
            // 
            this.gLabel4.AutoSize = true;
            this.gLabel4.Location = new System.Drawing.Point(8, 208);
            this.gLabel4.Name = "gLabel4";
            this.gLabel4.Size = new System.Drawing.Size(92, 13);
            this.gLabel4.Text = "Changes allowed:";
            // 
            // lblPrinting
            // 
            this.lblPrinting.AutoSize = true;
            this.lblPrinting.Location = new System.Drawing.Point(8, 162);
            this.lblPrinting.Name = "lblPrinting";
            this.lblPrinting.Size = new System.Drawing.Size(86, 13);
            this.lblPrinting.Text = "Printing allowed:";
            // 
            // lblPermissionPw2
            // 
            this.lblPermissionPw2.AutoSize = true;
            this.lblPermissionPw2.Location = new System.Drawing.Point(8, 110);
            this.lblPermissionPw2.Name = "lblPermissionPw2";
            this.lblPermissionPw2.Size = new System.Drawing.Size(97, 13);
            this.lblPermissionPw2.Text = "Confirm Password:";
            // 
            // lblPermissionPw
            // 
            this.lblPermissionPw.AutoSize = true;
            this.lblPermissionPw.Location = new System.Drawing.Point(8, 69);
            this.lblPermissionPw.Name = "lblPermissionPw";
            this.lblPermissionPw.Size = new System.Drawing.Size(57, 13);
            this.lblPermissionPw.Text = "Password:";
            // 
            // txtOwnerPw2
            // 
            this.txtOwnerPw2.Enabled = false;
            this.txtOwnerPw2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOwnerPw2.Location = new System.Drawing.Point(114, 107);
            this.txtOwnerPw2.Name = "txtOwnerPw2";
            this.txtOwnerPw2.PasswordChar = '*';
            this.txtOwnerPw2.Size = new System.Drawing.Size(183, 20);
            this.txtOwnerPw2.TabIndex = 5;
            this.txtOwnerPw2.TabStop = true;
            // 
            // txtOwnerPw
            // 
            this.txtOwnerPw.Enabled = false;
            this.txtOwnerPw.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOwnerPw.Location = new System.Drawing.Point(72, 66);
            this.txtOwnerPw.Name = "txtOwnerPw";
            this.txtOwnerPw.PasswordChar = '*';
            this.txtOwnerPw.Size = new System.Drawing.Size(183, 20);
            this.txtOwnerPw.TabIndex = 4;
            this.txtOwnerPw.TabStop = true;
            // 
            // cbChanges
            // 
            this.cbChanges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChanges.Enabled = false;
            this.cbChanges.Location = new System.Drawing.Point(118, 205);
            this.cbChanges.Name = "cbChanges";
            this.cbChanges.Size = new System.Drawing.Size(185, 21);
            this.cbChanges.TabIndex = 7;
            this.cbChanges.TabStop = true;
            // 
            // cbPrinting
            // 
            this.cbPrinting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinting.Enabled = false;
            this.cbPrinting.Location = new System.Drawing.Point(118, 162);
            this.cbPrinting.Name = "cbPrinting";
            this.cbPrinting.Size = new System.Drawing.Size(185, 21);
            this.cbPrinting.TabIndex = 6;
            this.cbPrinting.TabStop = true;
            // 
            // gbOpenPW
            // 
            this.gbOpenPW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOpenPW.GControls.Add(this.chkUserPw);
            this.gbOpenPW.GControls.Add(this.btnChangeUserPw);
            this.gbOpenPW.GControls.Add(this.lblOpenPw2);
            this.gbOpenPW.GControls.Add(this.lblOpenPw);
            this.gbOpenPW.GControls.Add(this.txtUserPw2);
            this.gbOpenPW.GControls.Add(this.txtUserPw);
            this.gbOpenPW.Location = new System.Drawing.Point(20, 23);
            this.gbOpenPW.Name = "gbOpenPW";
            this.gbOpenPW.Size = new System.Drawing.Size(433, 152);
            this.gbOpenPW.TabStop = false;
            this.gbOpenPW.Text = "Open Password";
            // 
            // chkUserPw
            // 
            this.chkUserPw.AutoSize = true;
            this.chkUserPw.Location = new System.Drawing.Point(11, 24);
            this.chkUserPw.Name = "chkUserPw";
            this.chkUserPw.Size = new System.Drawing.Size(230, 17);
            this.chkUserPw.TabStop = true;
            this.chkUserPw.Text = "Require a password to open the document";
            this.chkUserPw.CheckedChanged += new System.EventHandler(this.chkUserPw_CheckedChanged);
            // 
            // btnChangeUserPw
            // 
            this.btnChangeUserPw.BackgroundSkin = "CheckAsPressBtnBKG";
            this.btnChangeUserPw.Enabled = false;
            this.btnChangeUserPw.GlyphSkin = "EnableEditPassword";
            this.btnChangeUserPw.Location = new System.Drawing.Point(261, 61);
            this.btnChangeUserPw.Name = "btnChangeUserPw";
            this.btnChangeUserPw.Size = new System.Drawing.Size(20, 20);
            this.btnChangeUserPw.TabIndex = 9;
            this.btnChangeUserPw.ToolTip = "Click to modify the password.";
            this.btnChangeUserPw.Click += new System.EventHandler(this.btnChangeUserPw_Click);
            // 
            // lblOpenPw2
            // 
            this.lblOpenPw2.AutoSize = true;
            this.lblOpenPw2.Location = new System.Drawing.Point(8, 108);
            this.lblOpenPw2.Name = "lblOpenPw2";
            this.lblOpenPw2.Size = new System.Drawing.Size(97, 13);
            this.lblOpenPw2.Text = "Confirm Password:";
            // 
            // lblOpenPw
            // 
            this.lblOpenPw.AutoSize = true;
            this.lblOpenPw.Location = new System.Drawing.Point(8, 64);
            this.lblOpenPw.Name = "lblOpenPw";
            this.lblOpenPw.Size = new System.Drawing.Size(57, 13);
            this.lblOpenPw.Text = "Password:";
            // 
            // txtUserPw2
            // 
            this.txtUserPw2.Enabled = false;
            this.txtUserPw2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserPw2.Location = new System.Drawing.Point(114, 105);
            this.txtUserPw2.Name = "txtUserPw2";
            this.txtUserPw2.PasswordChar = '*';
            this.txtUserPw2.Size = new System.Drawing.Size(183, 20);
            this.txtUserPw2.TabIndex = 2;
            this.txtUserPw2.TabStop = true;
            // 
            // txtUserPw
            // 
            this.txtUserPw.Enabled = false;
            this.txtUserPw.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserPw.Location = new System.Drawing.Point(72, 61);
            this.txtUserPw.Name = "txtUserPw";
            this.txtUserPw.PasswordChar = '*';
            this.txtUserPw.Size = new System.Drawing.Size(183, 20);
            this.txtUserPw.TabIndex = 1;
            this.txtUserPw.TabStop = true;
            // 
            // SecurityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(473, 548);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.gbPermissionPW);
            this.GControls.Add(this.gbOpenPW);
            this.Name = "SecurityForm";
            this.Text = "Password Security";
            this.Load += new System.EventHandler(this.SecurityForm_Load);
            this.gbPermissionPW.ResumeLayout(false);
            this.gbPermissionPW.PerformLayout();
            this.gbOpenPW.ResumeLayout(false);
            this.gbOpenPW.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
