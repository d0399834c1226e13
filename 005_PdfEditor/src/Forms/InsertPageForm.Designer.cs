using System;
using System.Windows.Forms;
using PdfEditor.Forms;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms
{
    partial class InsertPageForm : BaseDialogForm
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
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.lblFileName = new DORLAVIO.Ctrls.GLabel();
            this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
            this.rbtnOtherPage = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnAfterLast = new DORLAVIO.Ctrls.GRadioButton();
            this.edtLocationPage = new DORLAVIO.Ctrls.GEdit();
            this.rbtnAfterCurrent = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnBeforeFirst = new DORLAVIO.Ctrls.GRadioButton();
            this.gLabel8 = new DORLAVIO.Ctrls.GLabel();
            this.lblDestPageCount = new DORLAVIO.Ctrls.GLabel();
            this.gPanel1 = new DORLAVIO.Ctrls.GPanel();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.gPanel2 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel3 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(280, 268);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(361, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.AutoHeight = true;
            this.lblFileName.Location = new System.Drawing.Point(33, 40);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(382, 13);
            // 
            // gLabel5
            // 
            this.gLabel5.AutoSize = true;
            this.gLabel5.Location = new System.Drawing.Point(14, 12);
            this.gLabel5.Name = "gLabel5";
            this.gLabel5.Size = new System.Drawing.Size(35, 13);
            this.gLabel5.Text = "From:";
            // 
            // rbtnOtherPage
            // 
            this.rbtnOtherPage.AutoSize = true;
            this.rbtnOtherPage.GroupIndex = 1;
            this.rbtnOtherPage.Location = new System.Drawing.Point(36, 189);
            this.rbtnOtherPage.Name = "rbtnOtherPage";
            this.rbtnOtherPage.Size = new System.Drawing.Size(78, 17);
            this.rbtnOtherPage.TabIndex = 8;
            this.rbtnOtherPage.TabStop = true;
            this.rbtnOtherPage.Text = "After page";
            this.rbtnOtherPage.CheckedChanged += new EventHandler(this.rbtnOtherPage_CheckedChanged);
            // 
            // rbtnAfterLast
            // 
            this.rbtnAfterLast.AutoSize = true;
            this.rbtnAfterLast.GroupIndex = 1;
            this.rbtnAfterLast.Location = new System.Drawing.Point(36, 224);
            this.rbtnAfterLast.Name = "rbtnAfterLast";
            this.rbtnAfterLast.Size = new System.Drawing.Size(117, 17);
            this.rbtnAfterLast.TabIndex = 7;
            this.rbtnAfterLast.TabStop = true;
            this.rbtnAfterLast.Text = "After the last page";
            // 
            // edtLocationPage
            // 
            this.edtLocationPage.Enabled = false;
            this.edtLocationPage.Location = new System.Drawing.Point(3, 3);
            this.edtLocationPage.Name = "edtLocationPage";
            this.edtLocationPage.NumberOnly = true;
            this.edtLocationPage.Size = new System.Drawing.Size(37, 20);
            this.edtLocationPage.TabIndex = 9;
            this.edtLocationPage.TabStop = true;
            // 
            // rbtnAfterCurrent
            // 
            this.rbtnAfterCurrent.AutoSize = true;
            this.rbtnAfterCurrent.Checked = true;
            this.rbtnAfterCurrent.GroupIndex = 1;
            this.rbtnAfterCurrent.Location = new System.Drawing.Point(36, 154);
            this.rbtnAfterCurrent.Name = "rbtnAfterCurrent";
            this.rbtnAfterCurrent.Size = new System.Drawing.Size(135, 17);
            this.rbtnAfterCurrent.TabIndex = 6;
            this.rbtnAfterCurrent.TabStop = true;
            this.rbtnAfterCurrent.Text = "After the current page";
            // 
            // rbtnBeforeFirst
            // 
            this.rbtnBeforeFirst.AutoSize = true;
            this.rbtnBeforeFirst.GroupIndex = 1;
            this.rbtnBeforeFirst.Location = new System.Drawing.Point(36, 119);
            this.rbtnBeforeFirst.Name = "rbtnBeforeFirst";
            this.rbtnBeforeFirst.Size = new System.Drawing.Size(126, 17);
            this.rbtnBeforeFirst.TabIndex = 5;
            this.rbtnBeforeFirst.TabStop = true;
            this.rbtnBeforeFirst.Text = "Before the first page";
            // 
            // gLabel8
            // 
            this.gLabel8.AutoSize = true;
            this.gLabel8.Location = new System.Drawing.Point(46, 6);
            this.gLabel8.Name = "gLabel8";
            this.gLabel8.Size = new System.Drawing.Size(17, 13);
            this.gLabel8.Text = "of";
            // 
            // lblDestPageCount
            // 
            this.lblDestPageCount.AutoSize = true;
            this.lblDestPageCount.Location = new System.Drawing.Point(71, 6);
            this.lblDestPageCount.Name = "lblDestPageCount";
            this.lblDestPageCount.Size = new System.Drawing.Size(0, 13);
            // 
            // gPanel1
            // 
            this.gPanel1.BackgroundSkin = "SplitLine";
            this.gPanel1.Location = new System.Drawing.Point(51, 19);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(364, 2);
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new System.Drawing.Point(15, 91);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(23, 13);
            this.gLabel1.TabIndex = 13;
            this.gLabel1.Text = "To:";
            // 
            // gPanel2
            // 
            this.gPanel2.BackgroundSkin = "SplitLine";
            this.gPanel2.Location = new System.Drawing.Point(42, 98);
            this.gPanel2.Name = "gPanel2";
            this.gPanel2.Size = new System.Drawing.Size(374, 2);
            this.gPanel2.TabIndex = 12;
            // 
            // gPanel3
            // 
            this.gPanel3.GControls.Add(this.edtLocationPage);
            this.gPanel3.GControls.Add(this.gLabel8);
            this.gPanel3.GControls.Add(this.lblDestPageCount);
            this.gPanel3.Location = new System.Drawing.Point(120, 185);
            this.gPanel3.Name = "gPanel3";
            this.gPanel3.Size = new System.Drawing.Size(209, 27);
            // 
            // InsertPageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(446, 302);
            this.GControls.Add(this.lblFileName);
            this.GControls.Add(this.rbtnOtherPage);
            this.GControls.Add(this.gLabel5);
            this.GControls.Add(this.rbtnAfterLast);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.rbtnAfterCurrent);
            this.GControls.Add(this.rbtnBeforeFirst);
            this.GControls.Add(this.gPanel1);
            this.GControls.Add(this.gLabel1);
            this.GControls.Add(this.gPanel2);
            this.GControls.Add(this.gPanel3);
            this.Name = "InsertPageForm";
            this.Text = "Insert Pages";
            this.FormClosing += new FormClosingEventHandler(this.InsertPageForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.InsertPageForm_FormClosed);
            this.Load += new EventHandler(this.InsertPageForm_Load);
            this.gPanel3.ResumeLayout(false);
            this.gPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private DORLAVIO.Ctrls.GButton btnOk;
        private DORLAVIO.Ctrls.GButton btnCancel;
        private GLabel lblFileName;
        private GLabel gLabel5;
        private GRadioButton rbtnOtherPage;
        private GRadioButton rbtnAfterLast;
        private GEdit edtLocationPage;
        private GRadioButton rbtnAfterCurrent;
        private GRadioButton rbtnBeforeFirst;
        private GLabel gLabel8;
        private GLabel lblDestPageCount;
        private GPanel gPanel1;
        private GLabel gLabel1;
        private GPanel gPanel2;
        private GPanel gPanel3;
    }
}
