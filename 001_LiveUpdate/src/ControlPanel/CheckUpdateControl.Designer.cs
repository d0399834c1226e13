namespace ControlPanel
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    using DORLAVIO.Ctrls;

    partial class CheckUpdateControl
    {
        private IContainer components = null;
        public GButton btnClose1;
        public GLabel lblProgressMsg;
        public GProgressBar progressBar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnClose1 = new GButton();
            lblProgressMsg = new GLabel();
            progressBar = new GProgressBar();
            SuspendLayout();
            btnClose1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose1.BackColor = Color.Transparent;
            btnClose1.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            btnClose1.ForeColor = Color.FromArgb(47, 53, 68);
            btnClose1.Location = new Point(314, 213);
            btnClose1.Margin = new Padding(4);
            btnClose1.Name = "btnClose1";
            btnClose1.Size = new Size(78, 23);
            btnClose1.TabIndex = 5;
            btnClose1.Text = "Cancel";
            btnClose1.Click += btnClose1_Click;
            lblProgressMsg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblProgressMsg.BackColor = Color.Transparent;
            lblProgressMsg.Font = new Font("Tahoma", 8F);
            lblProgressMsg.ForeColor = Color.Black;
            lblProgressMsg.Location = new Point(21, 60);
            lblProgressMsg.Margin = new Padding(4, 0, 4, 0);
            lblProgressMsg.Name = "lblProgressMsg";
            lblProgressMsg.Size = new Size(377, 36);
            lblProgressMsg.TabIndex = 6;
            lblProgressMsg.Text = "Checking new version.";
            progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressBar.Location = new Point(21, 100);
            progressBar.Margin = new Padding(4);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(377, 24);
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.TabIndex = 7;
            progressBar.TabStop = false;
            progressBar.Click += progressBar_Click;
            GControls.Add(progressBar);
            GControls.Add(lblProgressMsg);
            GControls.Add(btnClose1);
            Margin = new Padding(4);
            Name = "CheckUpdateControl";
            Size = new Size(418, 250);
            ResumeLayout(false);
        }
    }
}
