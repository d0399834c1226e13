using DORLAVIO.Ctrls;
namespace PdfEditor.Forms
{
    partial class DeletePagesForm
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
            this.rbtnSelected = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnFrom = new DORLAVIO.Ctrls.GRadioButton();
            this.edtFrom = new DORLAVIO.Ctrls.GEdit();
            this.edtTo = new DORLAVIO.Ctrls.GEdit();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.lblPageCount = new DORLAVIO.Ctrls.GLabel();
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.SuspendLayout();
            // 
            // rbtnSelected
            // 
            this.rbtnSelected.AutoSize = true;
            this.rbtnSelected.Checked = true;
            this.rbtnSelected.Location = new System.Drawing.Point(27, 21);
            this.rbtnSelected.Name = "rbtnSelected";
            this.rbtnSelected.Size = new System.Drawing.Size(67, 17);
            this.rbtnSelected.TabStop = true;
            this.rbtnSelected.Text = "Selected";
            // 
            // rbtnFrom
            // 
            this.rbtnFrom.AutoSize = true;
            this.rbtnFrom.Location = new System.Drawing.Point(27, 67);
            this.rbtnFrom.Name = "rbtnFrom";
            this.rbtnFrom.Size = new System.Drawing.Size(54, 17);
            this.rbtnFrom.TabIndex = 1;
            this.rbtnFrom.TabStop = true;
            this.rbtnFrom.Text = "From:";
            this.rbtnFrom.CheckedChanged += new System.EventHandler(this.rbtnFrom_CheckedChanged);
            // 
            // edtFrom
            // 
            this.edtFrom.Enabled = false;
            this.edtFrom.Location = new System.Drawing.Point(90, 64);
            this.edtFrom.Name = "edtFrom";
            this.edtFrom.NumberOnly = true;
            this.edtFrom.Size = new System.Drawing.Size(37, 20);
            this.edtFrom.TabIndex = 2;
            this.edtFrom.TabStop = true;
            // 
            // edtTo
            // 
            this.edtTo.Enabled = false;
            this.edtTo.Location = new System.Drawing.Point(188, 65);
            this.edtTo.Name = "edtTo";
            this.edtTo.NumberOnly = true;
            this.edtTo.Size = new System.Drawing.Size(37, 20);
            this.edtTo.TabIndex = 3;
            this.edtTo.TabStop = true;
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new System.Drawing.Point(159, 69);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(23, 13);
            this.gLabel1.Text = "To:";
            this.gLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Location = new System.Drawing.Point(231, 69);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(17, 13);
            this.gLabel2.Text = "of";
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.Location = new System.Drawing.Point(255, 69);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(0, 13);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(171, 114);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(252, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            // 
            // DeletePagesForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(336, 148);
            this.GControls.Add(this.rbtnFrom);
            this.GControls.Add(this.rbtnSelected);
            this.GControls.Add(this.edtTo);
            this.GControls.Add(this.edtFrom);
            this.GControls.Add(this.gLabel1);
            this.GControls.Add(this.lblPageCount);
            this.GControls.Add(this.gLabel2);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.btnCancel);
            this.Name = "DeletePagesForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "Delete Pages";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeletePagesForm_FormClosing);
            this.Load += new System.EventHandler(this.DeletePagesForm_Load);
            this.ResumeLayout(false);

        }

        private GRadioButton rbtnSelected;
        private GRadioButton rbtnFrom;
        private GEdit edtFrom;
        private GEdit edtTo;
        private GLabel gLabel1;
        private GLabel gLabel2;
        private GLabel lblPageCount;
        private GButton btnOk;
        private GButton btnCancel;
    }
}
