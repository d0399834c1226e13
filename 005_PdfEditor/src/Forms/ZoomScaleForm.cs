/*
 * A modal dialog with a label and a combo box, laid out by InitializeComponent. The constructor is
 * private, so ShowZoomScaleWnd is the only way to open it. That method builds the form, hands it
 * the project, shows it modally and disposes it when it closes.
 */
using System.Windows.Forms;
using PdfEditor.BLL;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms
{
    public class ZoomScaleForm : BaseDialogForm
    {
        private System.ComponentModel.IContainer components = null;
        private DORLAVIO.Ctrls.GComboBox gComboBox1;
        private DORLAVIO.Ctrls.GLabel lblZoomScale;

        private void InitializeComponent()
        {
            this.gComboBox1 = new DORLAVIO.Ctrls.GComboBox();
            this.lblZoomScale = new DORLAVIO.Ctrls.GLabel();
            this.SuspendLayout();
            // 
            // gComboBox1
            // 
            this.gComboBox1.ItemHeight = 13;
            this.gComboBox1.Location = new System.Drawing.Point(87, 21);
            this.gComboBox1.Name = "gComboBox1";
            this.gComboBox1.Size = new System.Drawing.Size(113, 21);
            this.gComboBox1.TabIndex = 0;
            this.gComboBox1.TabStop = true;
            // 
            // lblZoomScale
            // 
            this.lblZoomScale.AutoSize = true;
            this.lblZoomScale.Location = new System.Drawing.Point(26, 26);
            this.lblZoomScale.Name = "lblZoomScale";
            this.lblZoomScale.Size = new System.Drawing.Size(43, 13);
            this.lblZoomScale.TabStop = false;
            this.lblZoomScale.Text = "缩放至";
            // 
            // ZoomScaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(238, 103);
            this.GControls.Add(this.gComboBox1);
            this.GControls.Add(this.lblZoomScale);
            this.Name = "ZoomScaleForm";
            this.ResumeLayout(false);

        }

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
        private ZoomScaleForm()
        {
            InitializeComponent();
        }

        public static void ShowZoomScaleWnd(EditorProj Proj)
        {
            using (var form = new ZoomScaleForm())
            {
                // The project is assigned before ShowDialog so that it is in place for the whole
                // time the dialog is open.
                form.EditorProj = Proj;
                form.ShowDialog();
            }
        }
    }
}
