namespace PdfEditor.Controls
{
    partial class FileTabPanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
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
            this.pnlLeft = new DORLAVIO.Ctrls.GPanel();
            this.pageControl = new DORLAVIO.Ctrls.GPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.pageControl)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            this.pnlLeft.BackgroundSkin = "FileLeftImage";
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.ForeColor = System.Drawing.Color.Black;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(192, 759);
            this.pnlLeft.TabIndex = 0;
            this.pnlLeft.TabStop = false;
            // 
            // pageControl
            // 
            this.pageControl.BackColor = System.Drawing.Color.Transparent;
            this.pageControl.BorderColor = System.Drawing.Color.Transparent;
            this.pageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageControl.Location = new System.Drawing.Point(192, 0);
            this.pageControl.Name = "pageControl";
            this.pageControl.Size = new System.Drawing.Size(822, 759);
            this.pageControl.TabIndex = 0;
            this.pageControl.TabStop = false;
            // 
            // FileTabPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.pnlLeft);
            this.GControls.Add(this.pageControl);
            this.Name = "FileTabPanel";
            this.Size = new System.Drawing.Size(1014, 759);
            ((System.ComponentModel.ISupportInitialize)(this.pageControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GPanel pnlLeft;
        private DORLAVIO.Ctrls.GPageControl pageControl;
    }
}
