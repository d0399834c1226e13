namespace  PdfEditor.Forms
{
    partial class RotatePagesForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtnFrom = new DORLAVIO.Ctrls.GRadioButton();
            this.edtFrom = new DORLAVIO.Ctrls.GEdit();
            this.edtTo = new DORLAVIO.Ctrls.GEdit();
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.rbtnSelected = new DORLAVIO.Ctrls.GRadioButton();
            this.lbToPage = new DORLAVIO.Ctrls.GLabel();
            this.lbOfNumber = new DORLAVIO.Ctrls.GLabel();
            this.rbtnAllPages = new DORLAVIO.Ctrls.GRadioButton();
            this.lbPageCount = new DORLAVIO.Ctrls.GLabel();
            this.gbxPageRange = new DORLAVIO.Ctrls.GGroupBox();
            this.lbDirection = new DORLAVIO.Ctrls.GLabel();
            this.cobDirection = new DORLAVIO.Ctrls.GComboBox();
            this.pnlTo = new DORLAVIO.Ctrls.GPanel();
            this.gbxPageRange.SuspendLayout();
            this.pnlTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtnFrom
            // 
            this.rbtnFrom.AutoSize = true;
            this.rbtnFrom.Location = new System.Drawing.Point(36, 99);
            this.rbtnFrom.Name = "rbtnFrom";
            this.rbtnFrom.Size = new System.Drawing.Size(82, 17);
            this.rbtnFrom.TabIndex = 7;
            this.rbtnFrom.TabStop = true;
            this.rbtnFrom.Text = "Pages From";
            this.rbtnFrom.CheckedChanged += new System.EventHandler(this.rbtnFrom_CheckedChanged);
            // 
            // edtFrom
            // 
            this.edtFrom.Enabled = false;
            this.edtFrom.Location = new System.Drawing.Point(137, 98);
            this.edtFrom.Name = "edtFrom";
            this.edtFrom.NumberOnly = true;
            this.edtFrom.Size = new System.Drawing.Size(37, 20);
            this.edtFrom.TabIndex = 8;
            this.edtFrom.TabStop = true;
            // 
            // edtTo
            // 
            this.edtTo.Enabled = false;
            this.edtTo.Location = new System.Drawing.Point(50, 4);
            this.edtTo.Name = "edtTo";
            this.edtTo.NumberOnly = true;
            this.edtTo.Size = new System.Drawing.Size(37, 20);
            this.edtTo.TabIndex = 9;
            this.edtTo.TabStop = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(222, 225);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(303, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbtnSelected
            // 
            this.rbtnSelected.AutoSize = true;
            this.rbtnSelected.Checked = true;
            this.rbtnSelected.Location = new System.Drawing.Point(36, 67);
            this.rbtnSelected.Name = "rbtnSelected";
            this.rbtnSelected.Size = new System.Drawing.Size(103, 17);
            this.rbtnSelected.TabIndex = 6;
            this.rbtnSelected.TabStop = true;
            this.rbtnSelected.Text = "Current Page(s)";
            // 
            // lbToPage
            // 
            this.lbToPage.AutoSize = true;
            this.lbToPage.Location = new System.Drawing.Point(25, 7);
            this.lbToPage.Name = "lbToPage";
            this.lbToPage.Size = new System.Drawing.Size(19, 13);
            this.lbToPage.TabIndex = 13;
            this.lbToPage.Text = "To";
            this.lbToPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbOfNumber
            // 
            this.lbOfNumber.AutoSize = true;
            this.lbOfNumber.Location = new System.Drawing.Point(93, 7);
            this.lbOfNumber.Name = "lbOfNumber";
            this.lbOfNumber.Size = new System.Drawing.Size(17, 13);
            this.lbOfNumber.TabIndex = 12;
            this.lbOfNumber.Text = "of";
            // 
            // rbtnAllPages
            // 
            this.rbtnAllPages.AutoSize = true;
            this.rbtnAllPages.Location = new System.Drawing.Point(36, 35);
            this.rbtnAllPages.Name = "rbtnAllPages";
            this.rbtnAllPages.Size = new System.Drawing.Size(37, 17);
            this.rbtnAllPages.TabIndex = 7;
            this.rbtnAllPages.TabStop = true;
            this.rbtnAllPages.Text = "All";
            // 
            // lbPageCount
            // 
            this.lbPageCount.AutoSize = true;
            this.lbPageCount.Location = new System.Drawing.Point(116, 7);
            this.lbPageCount.Name = "lbPageCount";
            this.lbPageCount.Size = new System.Drawing.Size(19, 13);
            this.lbPageCount.Text = "72";
            // 
            // gbxPageRange
            // 
            this.gbxPageRange.GControls.Add(this.rbtnAllPages);
            this.gbxPageRange.GControls.Add(this.rbtnFrom);
            this.gbxPageRange.GControls.Add(this.edtFrom);
            this.gbxPageRange.GControls.Add(this.rbtnSelected);
            this.gbxPageRange.GControls.Add(this.pnlTo);
            this.gbxPageRange.Location = new System.Drawing.Point(21, 55);
            this.gbxPageRange.Name = "gbxPageRange";
            this.gbxPageRange.Size = new System.Drawing.Size(355, 154);
            this.gbxPageRange.TabStop = false;
            this.gbxPageRange.Text = "Page Range";
            // 
            // lbDirection
            // 
            this.lbDirection.AutoSize = true;
            this.lbDirection.Location = new System.Drawing.Point(21, 25);
            this.lbDirection.Name = "lbDirection";
            this.lbDirection.Size = new System.Drawing.Size(53, 13);
            this.lbDirection.Text = "Direction:";
            // 
            // cobDirection
            // 
            this.cobDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobDirection.Items.AddRange(new object[] {
            "clockwise 90 degrees",
            "counterclockwise 90 degrees",
            "180 degrees"});
            this.cobDirection.Location = new System.Drawing.Point(99, 21);
            this.cobDirection.Name = "cobDirection";
            this.cobDirection.Size = new System.Drawing.Size(211, 21);
            this.cobDirection.TabStop = true;
            // 
            // pnlTo
            // 
            this.pnlTo.GControls.Add(this.edtTo);
            this.pnlTo.GControls.Add(this.lbToPage);
            this.pnlTo.GControls.Add(this.lbPageCount);
            this.pnlTo.GControls.Add(this.lbOfNumber);
            this.pnlTo.Location = new System.Drawing.Point(180, 94);
            this.pnlTo.Name = "pnlTo";
            this.pnlTo.Size = new System.Drawing.Size(151, 27);
            // 
            // RotatePagesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(398, 262);
            this.GControls.Add(this.gbxPageRange);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.lbDirection);
            this.GControls.Add(this.cobDirection);
            this.Name = "RotatePagesForm";
            this.Text = "Rotate Page";
            this.Load += new System.EventHandler(this.RotatePagesForm_Load);
            this.gbxPageRange.ResumeLayout(false);
            this.gbxPageRange.PerformLayout();
            this.pnlTo.ResumeLayout(false);
            this.pnlTo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GRadioButton rbtnFrom;
        private DORLAVIO.Ctrls.GEdit edtFrom;
        private DORLAVIO.Ctrls.GEdit edtTo;   
        private DORLAVIO.Ctrls.GButton btnOk;
        private DORLAVIO.Ctrls.GButton btnCancel;
        private DORLAVIO.Ctrls.GRadioButton rbtnSelected;
        private DORLAVIO.Ctrls.GLabel lbToPage;
        private DORLAVIO.Ctrls.GLabel lbOfNumber;
        private DORLAVIO.Ctrls.GRadioButton rbtnAllPages;
        private DORLAVIO.Ctrls.GLabel lbPageCount;
        private DORLAVIO.Ctrls.GGroupBox gbxPageRange;

        #region ctrls        
        private DORLAVIO.Ctrls.GLabel lbDirection;
        private DORLAVIO.Ctrls.GComboBox cobDirection;
        #endregion
        private DORLAVIO.Ctrls.GPanel pnlTo;
    }
}
