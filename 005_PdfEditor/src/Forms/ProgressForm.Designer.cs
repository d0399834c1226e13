namespace PdfEditor.Forms
{
    partial class ProgressForm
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
            this.pnlMain = new global::DORLAVIO.Ctrls.GPanel();
            this.pgsBar = new global::DORLAVIO.Ctrls.GProgressBar();
            this.btnCancel = new global::DORLAVIO.Ctrls.GButton();
            this.lblMsg = new global::DORLAVIO.Ctrls.GLabel();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.GControls.Add(this.pgsBar);
            this.pnlMain.Location = new global::System.Drawing.Point(12, 43);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new global::System.Drawing.Size(485, 23);
            // 
            // pgsBar
            // 
            this.pgsBar.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            this.pgsBar.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pgsBar.Location = new global::System.Drawing.Point(0, 0);
            this.pgsBar.Name = "pgsBar";
            this.pgsBar.Size = new global::System.Drawing.Size(483, 23);
            this.pgsBar.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new global::System.Drawing.Point(417, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(78, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.Location = new global::System.Drawing.Point(12, 12);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new global::System.Drawing.Size(485, 27);
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new global::System.Drawing.Size(507, 109);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.pnlMain);
            this.GControls.Add(this.lblMsg);
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.Text = "Progress";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.Load += new global::System.EventHandler(this.ProgressForm_Load);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private global::DORLAVIO.Ctrls.GPanel pnlMain;
        private global::DORLAVIO.Ctrls.GButton btnCancel;
        private global::DORLAVIO.Ctrls.GLabel lblMsg;
        private global::DORLAVIO.Ctrls.GProgressBar pgsBar;
    }
}
