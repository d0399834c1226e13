/*
 * Small modal dialog that asks for a name under which to save the current watermark settings. OK
 * closes it with DialogResult.OK, and Cancel or Escape (through CancelButton) closes it with
 * Cancel. After that, the caller reads WatermarkName. OK starts disabled and stays enabled only
 * while the name holds non-whitespace text.
 */
using System;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using DORLAVIO.RibbonCtrls;

namespace PdfEditor.Forms
{
    public class AddCustomWatermarkForm : BaseDialogForm
    {
        private System.ComponentModel.IContainer components;
        private DORLAVIO.Ctrls.GLabel gLabel1;
        private DORLAVIO.Ctrls.GEdit edtName;
        private DORLAVIO.Ctrls.GButton btnOK;
        private DORLAVIO.Ctrls.GButton btnCancel;

        public AddCustomWatermarkForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the text exactly as typed, limited to 200 characters by MaxLength and not
        /// trimmed.
        /// </summary>
        public string WatermarkName
        {
            get { return edtName.Text; }
        }

        #region Component Designer generated code

        private void edtName_TextChanged(object sender, EventArgs e)
        {
            // A whitespace-only name such as "   " trims to empty, so OK stays disabled.
            btnOK.Enabled = !string.IsNullOrEmpty(edtName.Text.Trim());
        }

        #region IDispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.edtName = new DORLAVIO.Ctrls.GEdit();
            this.btnOK = new DORLAVIO.Ctrls.GButton();
            this.btnCancel = new DORLAVIO.Ctrls.GButton();

            this.SuspendLayout();

            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new System.Drawing.Point(17, 19);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(191, 13);
            this.gLabel1.TabIndex = 0;
            this.gLabel1.TabStop = false;
            this.gLabel1.Text = "Save current watermark settings with:";
            // 
            // edtName
            // 
            this.edtName.Location = new System.Drawing.Point(20, 44);
            this.edtName.MaxLength = 200;
            this.edtName.Name = "edtName";
            this.edtName.Size = new System.Drawing.Size(255, 20);
            this.edtName.TabIndex = 0;
            this.edtName.TabStop = true;
            this.edtName.TextChanged += new System.EventHandler(this.edtName_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(119, 79);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 79);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "&Cancel";
            // 
            // AddCustomWatermarkForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(295, 111);
            this.GControls.Add(this.gLabel1);
            this.GControls.Add(this.edtName);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.btnOK);
            this.Name = "AddCustomWatermarkForm";
            this.Text = "Add Custom Watermark";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
