namespace ControlPanel
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    using DORLAVIO.Ctrls;

    partial class WhatNewControl
    {
        private IContainer components = null;
        public GButton btnSetUp;
        public GButton btnBuy;
        public GButton btnVersion;
        public GButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnSetUp = new GButton();
            btnBuy = new GButton();
            btnVersion = new GButton();
            btnCancel = new GButton();
            SuspendLayout();
            btnVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnVersion.BackColor = Color.Transparent;
            btnVersion.Font = new Font("Tahoma", 9F);
            btnVersion.Location = new Point(12, 320);
            btnVersion.Name = "btnVersion";
            btnVersion.Size = new Size(150, 23);
            btnVersion.TabIndex = 0;
            btnVersion.Text = "Skip This Version";
            btnVersion.Visible = false;
            btnSetUp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSetUp.BackColor = Color.Transparent;
            btnSetUp.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            btnSetUp.Location = new Point(375, 320);
            btnSetUp.Name = "btnSetUp";
            btnSetUp.Size = new Size(78, 23);
            btnSetUp.TabIndex = 1;
            btnSetUp.Text = "Install";
            btnBuy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnBuy.BackColor = Color.Transparent;
            btnBuy.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            btnBuy.Location = new Point(375, 320);
            btnBuy.Name = "btnBuy";
            btnBuy.Size = new Size(78, 23);
            btnBuy.TabIndex = 2;
            btnBuy.Text = "Buy Now";
            btnBuy.Visible = false;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.BackColor = Color.Transparent;
            btnCancel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            btnCancel.Location = new Point(463, 320);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(78, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            GControls.Add(btnVersion);
            GControls.Add(btnSetUp);
            GControls.Add(btnBuy);
            GControls.Add(btnCancel);
            Name = "WhatNewControl";
            Size = new Size(555, 356);
            ResumeLayout(false);
        }
    }
}
