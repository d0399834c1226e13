namespace PdfEditor.Controls
{
    partial class CustomButton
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gImage = new DORLAVIO.Ctrls.GImage();
            this.lblTitle = new DORLAVIO.Ctrls.GLabel();
            this.lblComment = new DORLAVIO.Ctrls.GLabel();
            this.pnlMain = new DORLAVIO.Ctrls.GPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gImage)).BeginInit();
            this.SuspendLayout();
            // 
            // gImage
            // 
            this.gImage.BackColor = System.Drawing.Color.Transparent;
            this.gImage.Location = new System.Drawing.Point(9, 9);
            this.gImage.Name = "gImage";
            this.gImage.Size = new System.Drawing.Size(60, 60);
            this.gImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.gImage.TabIndex = 0;
            this.gImage.TabStop = false;
            this.gImage.SizeChanged += new System.EventHandler(this.gImage_SizeChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoHeight = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(75, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(245, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "title";
            this.lblTitle.SizeChanged += new System.EventHandler(this.lblTitle_SizeChanged);
            // 
            // lblComment
            // 
            this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComment.AutoHeight = true;
            this.lblComment.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblComment.Location = new System.Drawing.Point(75, 31);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(245, 38);
            this.lblComment.TabIndex = 0;
            this.lblComment.TabStop = false;
            this.lblComment.Text = "comment";
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(6, 6);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(323, 66);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.TabStop = false;
            // 
            // CustomButton
            // 
            this.BackgroundSkin = "CustomButton";
            this.GControls.Add(this.gImage);
            this.GControls.Add(this.lblComment);
            this.GControls.Add(this.lblTitle);
            this.GControls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CustomButton";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(335, 78);
            ((System.ComponentModel.ISupportInitialize)(this.gImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GImage gImage;
        private DORLAVIO.Ctrls.GLabel lblTitle;
        private DORLAVIO.Ctrls.GLabel lblComment;
        private DORLAVIO.Ctrls.GPanel pnlMain;
    }
}
