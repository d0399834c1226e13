namespace PdfEditor.Controls
{
    partial class PermissionCtrl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.imgPermission = new DORLAVIO.Ctrls.GImage();
            this.lblPermissionTxt = new DORLAVIO.Ctrls.GLabel();
            this.pnlLeft = new DORLAVIO.Ctrls.GPanel();
            ((System.ComponentModel.ISupportInitialize)(this.imgPermission)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgPermission
            // 
            this.imgPermission.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPermission.BackColor = System.Drawing.Color.Transparent;
            this.imgPermission.Location = new System.Drawing.Point(7, 8);
            this.imgPermission.Name = "imgPermission";
            this.imgPermission.Size = new System.Drawing.Size(9, 9);
            // 
            // lblPermissionTxt
            // 
            this.lblPermissionTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPermissionTxt.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.lblPermissionTxt.Location = new System.Drawing.Point(17, 0);
            this.lblPermissionTxt.Name = "lblPermissionTxt";
            this.lblPermissionTxt.Size = new System.Drawing.Size(119, 19);
            this.lblPermissionTxt.Text = "Permission";
            this.lblPermissionTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.GControls.Add(this.imgPermission);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(17, 19);
            // 
            // PermissionCtrl
            // 
            this.GControls.Add(this.pnlLeft);
            this.GControls.Add(this.lblPermissionTxt);
            this.Name = "PermissionCtrl";
            this.Size = new System.Drawing.Size(136, 19);
            ((System.ComponentModel.ISupportInitialize)(this.imgPermission)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GImage imgPermission;
        private DORLAVIO.Ctrls.GLabel lblPermissionTxt;
        private DORLAVIO.Ctrls.GPanel pnlLeft;
    }
}
