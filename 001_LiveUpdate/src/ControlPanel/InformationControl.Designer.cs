namespace ControlPanel
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DORLAVIO.Ctrls;

    partial class InformationControl
    {
        private IContainer components = null;
        public GLabel lblInformation;
        public GButton btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblInformation = new GLabel();
            btnClose = new GButton();
            SuspendLayout();
            lblInformation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblInformation.AutoEllipsis = true;
            lblInformation.BackColor = Color.Transparent;
            lblInformation.Font = new Font("Tahoma", 8F);
            lblInformation.ForeColor = Color.Black;
            lblInformation.Location = new Point(36, 50);
            lblInformation.Margin = new Padding(4, 0, 4, 0);
            lblInformation.Name = "lblInformation";
            lblInformation.Size = new Size(354, 42);
            lblInformation.TabIndex = 5;
            lblInformation.Click += lblInformation_Click;
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.BackColor = Color.Transparent;
            btnClose.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            btnClose.ForeColor = Color.FromArgb(47, 53, 68);
            btnClose.Location = new Point(321, 226);
            btnClose.Margin = new Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(78, 23);
            btnClose.TabIndex = 6;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            GControls.Add(btnClose);
            GControls.Add(lblInformation);
            Margin = new Padding(4);
            Name = "InformationControl";
            Size = new Size(426, 263);
            Load += InformationControl_Load;
            ResumeLayout(false);
        }
    }
}
