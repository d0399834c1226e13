using System;
using BLL;
using DORLAVIO;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms
{
    partial class CropPageForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private GButton btnOk;
        private GButton btnCancel;
        private GGroupBox gbCropMargins;
        private GGroupBox gGroupBox2;
        private GButton btnRecent;
        private GImage gImagePreview;
        private GLabel lblCropSize;
        private GRadioButton rbtnAllPage;
        private GEdit edtFrom;
        private GLabel gLabel4;
        private GEdit edtTo;
        private GLabel gLabel3;
        private GLabel lblPageCount;
        private GRadioButton rbtnFrom;
        private GRadioButton rbtnCurrentPage;
        private GLabel lblRightRange;
        private GLabel lblLeftRange;
        private GLabel lblBottomRange;
        private GLabel lblTopRange;
        private GLabel gLabel1;
        private GLabel gLabel6;
        private GLabel gLabel5;
        private GLabel gLabel2;
        private GSpinEdit seLeft;
        private GSpinEdit seRight;
        private GSpinEdit seBottom;
        private GSpinEdit seTop;
        private GLabel gLabel10;
        private GLabel gLabel9;
        private GLabel gLabel8;
        private GLabel gLabel7;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.gbCropMargins = new DORLAVIO.Ctrls.GGroupBox();
            this.gLabel10 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel6 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel9 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel8 = new DORLAVIO.Ctrls.GLabel();
            this.lblRightRange = new DORLAVIO.Ctrls.GLabel();
            this.lblLeftRange = new DORLAVIO.Ctrls.GLabel();
            this.lblBottomRange = new DORLAVIO.Ctrls.GLabel();
            this.lblTopRange = new DORLAVIO.Ctrls.GLabel();
            this.gLabel7 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.seLeft = new DORLAVIO.Ctrls.GSpinEdit();
            this.seRight = new DORLAVIO.Ctrls.GSpinEdit();
            this.seBottom = new DORLAVIO.Ctrls.GSpinEdit();
            this.seTop = new DORLAVIO.Ctrls.GSpinEdit();
            this.btnRecent = new DORLAVIO.Ctrls.GButton();
            this.gGroupBox2 = new DORLAVIO.Ctrls.GGroupBox();
            this.rbtnAllPage = new DORLAVIO.Ctrls.GRadioButton();
            this.edtFrom = new DORLAVIO.Ctrls.GEdit();
            this.gLabel4 = new DORLAVIO.Ctrls.GLabel();
            this.edtTo = new DORLAVIO.Ctrls.GEdit();
            this.gLabel3 = new DORLAVIO.Ctrls.GLabel();
            this.lblPageCount = new DORLAVIO.Ctrls.GLabel();
            this.rbtnFrom = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnCurrentPage = new DORLAVIO.Ctrls.GRadioButton();
            this.gImagePreview = new DORLAVIO.Ctrls.GImage();
            this.lblCropSize = new DORLAVIO.Ctrls.GLabel();
            this.gbCropMargins.SuspendLayout();
            this.gGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImagePreview)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(462, 448);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(102, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Crop";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(570, 448);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // gbCropMargins
            // 
            this.gbCropMargins.GControls.Add(this.gLabel10);
            this.gbCropMargins.GControls.Add(this.gLabel6);
            this.gbCropMargins.GControls.Add(this.gLabel9);
            this.gbCropMargins.GControls.Add(this.gLabel5);
            this.gbCropMargins.GControls.Add(this.gLabel8);
            this.gbCropMargins.GControls.Add(this.lblRightRange);
            this.gbCropMargins.GControls.Add(this.lblLeftRange);
            this.gbCropMargins.GControls.Add(this.lblBottomRange);
            this.gbCropMargins.GControls.Add(this.lblTopRange);
            this.gbCropMargins.GControls.Add(this.gLabel7);
            this.gbCropMargins.GControls.Add(this.gLabel2);
            this.gbCropMargins.GControls.Add(this.gLabel1);
            this.gbCropMargins.GControls.Add(this.seLeft);
            this.gbCropMargins.GControls.Add(this.seRight);
            this.gbCropMargins.GControls.Add(this.seBottom);
            this.gbCropMargins.GControls.Add(this.seTop);
            this.gbCropMargins.GControls.Add(this.btnRecent);
            this.gbCropMargins.Location = new System.Drawing.Point(12, 18);
            this.gbCropMargins.Name = "gbCropMargins";
            this.gbCropMargins.Size = new System.Drawing.Size(280, 197);
            this.gbCropMargins.TabStop = false;
            this.gbCropMargins.Text = "Crop Margins";
            // 
            // gLabel10
            // 
            this.gLabel10.AutoSize = true;
            this.gLabel10.Location = new System.Drawing.Point(185, 105);
            this.gLabel10.Name = "gLabel10";
            this.gLabel10.Size = new System.Drawing.Size(23, 13);
            this.gLabel10.Text = "mm";
            // 
            // gLabel6
            // 
            this.gLabel6.AutoSize = true;
            this.gLabel6.Location = new System.Drawing.Point(37, 105);
            this.gLabel6.Name = "gLabel6";
            this.gLabel6.Size = new System.Drawing.Size(36, 13);
            this.gLabel6.Text = "Right:";
            this.gLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel9
            // 
            this.gLabel9.AutoSize = true;
            this.gLabel9.Location = new System.Drawing.Point(185, 79);
            this.gLabel9.Name = "gLabel9";
            this.gLabel9.Size = new System.Drawing.Size(23, 13);
            this.gLabel9.Text = "mm";
            // 
            // gLabel5
            // 
            this.gLabel5.AutoSize = true;
            this.gLabel5.Location = new System.Drawing.Point(43, 79);
            this.gLabel5.Name = "gLabel5";
            this.gLabel5.Size = new System.Drawing.Size(30, 13);
            this.gLabel5.Text = "Left:";
            this.gLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel8
            // 
            this.gLabel8.AutoSize = true;
            this.gLabel8.Location = new System.Drawing.Point(185, 53);
            this.gLabel8.Name = "gLabel8";
            this.gLabel8.Size = new System.Drawing.Size(23, 13);
            this.gLabel8.Text = "mm";
            // 
            // lblRightRange
            // 
            this.lblRightRange.AutoSize = true;
            this.lblRightRange.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblRightRange.Location = new System.Drawing.Point(208, 105);
            this.lblRightRange.Name = "lblRightRange";
            this.lblRightRange.Size = new System.Drawing.Size(37, 13);
            this.lblRightRange.Text = "(0-36)";
            // 
            // lblLeftRange
            // 
            this.lblLeftRange.AutoSize = true;
            this.lblLeftRange.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblLeftRange.Location = new System.Drawing.Point(208, 79);
            this.lblLeftRange.Name = "lblLeftRange";
            this.lblLeftRange.Size = new System.Drawing.Size(37, 13);
            this.lblLeftRange.Text = "(0-36)";
            // 
            // lblBottomRange
            // 
            this.lblBottomRange.AutoSize = true;
            this.lblBottomRange.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblBottomRange.Location = new System.Drawing.Point(208, 53);
            this.lblBottomRange.Name = "lblBottomRange";
            this.lblBottomRange.Size = new System.Drawing.Size(37, 13);
            this.lblBottomRange.Text = "(0-36)";
            // 
            // lblTopRange
            // 
            this.lblTopRange.AutoSize = true;
            this.lblTopRange.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblTopRange.Location = new System.Drawing.Point(208, 27);
            this.lblTopRange.Name = "lblTopRange";
            this.lblTopRange.Size = new System.Drawing.Size(37, 13);
            this.lblTopRange.Text = "(0-36)";
            // 
            // gLabel7
            // 
            this.gLabel7.AutoSize = true;
            this.gLabel7.Location = new System.Drawing.Point(185, 27);
            this.gLabel7.Name = "gLabel7";
            this.gLabel7.Size = new System.Drawing.Size(23, 13);
            this.gLabel7.Text = "mm";
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Location = new System.Drawing.Point(28, 53);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(45, 13);
            this.gLabel2.Text = "Bottom:";
            this.gLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new System.Drawing.Point(44, 27);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(29, 13);
            this.gLabel1.Text = "Top:";
            this.gLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // seLeft
            // 
            this.seLeft.ButtonWidth = 17;
            this.seLeft.Location = new System.Drawing.Point(79, 76);
            this.seLeft.Maximum = 100000;
            this.seLeft.Name = "seLeft";
            this.seLeft.Size = new System.Drawing.Size(100, 20);
            this.seLeft.TabStop = true;
            this.seLeft.ValueChanged += new System.EventHandler(this.se_ValueChanged);
            this.seLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // seRight
            // 
            this.seRight.ButtonWidth = 17;
            this.seRight.Location = new System.Drawing.Point(79, 102);
            this.seRight.Maximum = 100000;
            this.seRight.Name = "seRight";
            this.seRight.Size = new System.Drawing.Size(100, 20);
            this.seRight.TabStop = true;
            this.seRight.ValueChanged += new System.EventHandler(this.se_ValueChanged);
            this.seRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // seBottom
            // 
            this.seBottom.ButtonWidth = 17;
            this.seBottom.Location = new System.Drawing.Point(79, 50);
            this.seBottom.Maximum = 100000;
            this.seBottom.Name = "seBottom";
            this.seBottom.Size = new System.Drawing.Size(100, 20);
            this.seBottom.TabStop = true;
            this.seBottom.ValueChanged += new System.EventHandler(this.se_ValueChanged);
            this.seBottom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // seTop
            // 
            this.seTop.ButtonWidth = 17;
            this.seTop.Location = new System.Drawing.Point(79, 24);
            this.seTop.Maximum = 100000;
            this.seTop.Name = "seTop";
            this.seTop.Size = new System.Drawing.Size(100, 20);
            this.seTop.TabStop = true;
            this.seTop.ValueChanged += new System.EventHandler(this.se_ValueChanged);
            this.seTop.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // btnRecent
            // 
            this.btnRecent.Location = new System.Drawing.Point(21, 137);
            this.btnRecent.Name = "btnRecent";
            this.btnRecent.Size = new System.Drawing.Size(144, 23);
            this.btnRecent.Text = "Revert to Selection";
            this.btnRecent.Click += new System.EventHandler(this.btnRecent_Click);
            // 
            // gGroupBox2
            // 
            this.gGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.gGroupBox2.GControls.Add(this.rbtnAllPage);
            this.gGroupBox2.GControls.Add(this.edtFrom);
            this.gGroupBox2.GControls.Add(this.gLabel4);
            this.gGroupBox2.GControls.Add(this.edtTo);
            this.gGroupBox2.GControls.Add(this.gLabel3);
            this.gGroupBox2.GControls.Add(this.lblPageCount);
            this.gGroupBox2.GControls.Add(this.rbtnFrom);
            this.gGroupBox2.GControls.Add(this.rbtnCurrentPage);
            this.gGroupBox2.Location = new System.Drawing.Point(12, 221);
            this.gGroupBox2.Name = "gGroupBox2";
            this.gGroupBox2.Size = new System.Drawing.Size(280, 201);
            this.gGroupBox2.TabStop = false;
            this.gGroupBox2.Text = "Page Range";
            // 
            // rbtnAllPage
            // 
            this.rbtnAllPage.AutoSize = true;
            this.rbtnAllPage.Location = new System.Drawing.Point(21, 88);
            this.rbtnAllPage.Name = "rbtnAllPage";
            this.rbtnAllPage.Size = new System.Drawing.Size(37, 17);
            this.rbtnAllPage.TabIndex = 16;
            this.rbtnAllPage.TabStop = true;
            this.rbtnAllPage.Text = "All";
            // 
            // edtFrom
            // 
            this.edtFrom.Enabled = false;
            this.edtFrom.Location = new System.Drawing.Point(82, 57);
            this.edtFrom.Name = "edtFrom";
            this.edtFrom.NumberOnly = true;
            this.edtFrom.Size = new System.Drawing.Size(37, 20);
            this.edtFrom.TabIndex = 11;
            this.edtFrom.TabStop = true;
            this.edtFrom.Text = "1";
            this.edtFrom.TextChanged += new System.EventHandler(this.edtFrom_TextChanged);
            // 
            // gLabel4
            // 
            this.gLabel4.AutoSize = true;
            this.gLabel4.Location = new System.Drawing.Point(128, 60);
            this.gLabel4.Name = "gLabel4";
            this.gLabel4.Size = new System.Drawing.Size(23, 13);
            this.gLabel4.TabIndex = 12;
            this.gLabel4.Text = "To:";
            // 
            // edtTo
            // 
            this.edtTo.Enabled = false;
            this.edtTo.Location = new System.Drawing.Point(157, 56);
            this.edtTo.Name = "edtTo";
            this.edtTo.NumberOnly = true;
            this.edtTo.Size = new System.Drawing.Size(37, 20);
            this.edtTo.TabIndex = 13;
            this.edtTo.TabStop = true;
            // 
            // gLabel3
            // 
            this.gLabel3.AutoSize = true;
            this.gLabel3.Location = new System.Drawing.Point(197, 60);
            this.gLabel3.Name = "gLabel3";
            this.gLabel3.Size = new System.Drawing.Size(17, 13);
            this.gLabel3.TabIndex = 14;
            this.gLabel3.Text = "of";
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.Location = new System.Drawing.Point(218, 60);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(13, 13);
            this.lblPageCount.TabIndex = 15;
            this.lblPageCount.Text = "1";
            // 
            // rbtnFrom
            // 
            this.rbtnFrom.AutoSize = true;
            this.rbtnFrom.Location = new System.Drawing.Point(21, 58);
            this.rbtnFrom.Name = "rbtnFrom";
            this.rbtnFrom.Size = new System.Drawing.Size(54, 17);
            this.rbtnFrom.TabIndex = 10;
            this.rbtnFrom.TabStop = true;
            this.rbtnFrom.Text = "From:";
            this.rbtnFrom.CheckedChanged += new System.EventHandler(this.rbtnFrom_CheckedChanged);
            // 
            // rbtnCurrentPage
            // 
            this.rbtnCurrentPage.AutoSize = true;
            this.rbtnCurrentPage.Location = new System.Drawing.Point(21, 28);
            this.rbtnCurrentPage.Name = "rbtnCurrentPage";
            this.rbtnCurrentPage.Size = new System.Drawing.Size(90, 17);
            this.rbtnCurrentPage.TabIndex = 9;
            this.rbtnCurrentPage.TabStop = true;
            this.rbtnCurrentPage.Text = "Current page";
            this.rbtnCurrentPage.CheckedChanged += new System.EventHandler(this.rbtnCurrentPage_CheckedChanged);
            // 
            // gImagePreview
            //
            this.gImagePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gImagePreview.BackColor = System.Drawing.Color.White;
            this.gImagePreview.Location = new System.Drawing.Point(298, 18);
            this.gImagePreview.Name = "gImagePreview";
            this.gImagePreview.Size = new System.Drawing.Size(350, 376);
            this.gImagePreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gImagePreview_MouseDown);
            this.gImagePreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gImagePreview_MouseMove);
            this.gImagePreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gImagePreview_MouseUp);
            this.gImagePreview.Paint += new DORLAVIO.Forms.SkinPaintEventHandler(this.gImagePreview_Paint);
            // 
            // lblCropSize
            // 
            this.lblCropSize.Location = new System.Drawing.Point(298, 400);
            this.lblCropSize.Name = "lblCropSize";
            this.lblCropSize.Size = new System.Drawing.Size(350, 22);
            this.lblCropSize.Text = "Crop page size:";
            this.lblCropSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CropPageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(660, 484);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.gGroupBox2);
            this.GControls.Add(this.gbCropMargins);
            this.GControls.Add(this.gImagePreview);
            this.GControls.Add(lblCropSize);
            this.Name = "CropPageForm";
            this.Text = "Set Page Boxes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CropPageForm_FormClosing);
            this.Load += new System.EventHandler(this.CropPageForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CropPageForm_KeyUp);
            this.gbCropMargins.ResumeLayout(false);
            this.gbCropMargins.PerformLayout();
            this.gGroupBox2.ResumeLayout(false);
            this.gGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImagePreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
