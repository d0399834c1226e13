using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DORLAVIO.Ctrls;
using BLL;
namespace PdfEditor.Controls.Search
{
    partial class SearchListTitleItem
    {
        private IContainer components = null;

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
            this.lblCount = new GLabel();
            this.SuspendLayout();

            this.lblCount.Dock = DockStyle.Fill;
            this.lblCount.Location = new Point(5, 2);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(161, 16);
            this.lblCount.TabStop = false;
            this.lblCount.Text = "122 results:";
            this.lblCount.TextAlign = ContentAlignment.MiddleLeft;

            this.BackColor = System.Drawing.SystemColors.Control;
            this.GControls.Add(this.lblCount);

            this.Name = "SearchListTitleItem";
            this.Padding = new Padding(5, 2, 0, 2);
            this.Selectable = false;
            this.Size = new Size(166, 20);
            this.ResumeLayout(false);
        }

        private GLabel lblCount;
    }
}
