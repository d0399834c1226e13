namespace PdfEditor.Forms.Options
{
    partial class NavigateItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblTittle = new global::DORLAVIO.Ctrls.GLabel();
            this.SuspendLayout();
            // 
            // lblTittle
            // 
            this.lblTittle.AutoEllipsis = true;
            this.lblTittle.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTittle.Location = new global::System.Drawing.Point(15, 0);
            this.lblTittle.Name = "lblTittle";
            this.lblTittle.Size = new global::System.Drawing.Size(114, 30);
            this.lblTittle.TabIndex = 0;
            this.lblTittle.TabStop = false;
            this.lblTittle.Text = "General";
            this.lblTittle.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTittle.WordWrap = false;
            // 
            // NavigateItem
            // 
            this.GControls.Add(this.lblTittle);
            this.Name = "NavigateItem";
            this.Padding = new global::System.Windows.Forms.Padding(15, 0, 0, 0);
            this.Size = new global::System.Drawing.Size(129, 30);
            this.ResumeLayout(false);

        }

        #endregion

        private global::DORLAVIO.Ctrls.GLabel lblTittle;

    }
}
