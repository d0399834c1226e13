/*
 * Scrolls a panel of product and company text upward inside this control on a WinForms timer.
 * BeginRolling fills in the texts, sizes the panel and sets the start and wrap points, then starts
 * the timer. Each tick moves the panel up by speed pixels and sends it back below once it has
 * fully left the top. Stop and Start pause and resume without resetting the position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Common;
using DORLAVIO.Ctrls;
using Common.Utils;
using BLL;

namespace PdfEditor.Controls
{
    [ToolboxItem(true)]
    public partial class HonourWall : GUserControl
    {
        /// <summary>
        /// Pixels moved per tick; with the 70 ms timer interval this is about 28 pixels a second.
        /// </summary>
        private const int speed = 2;
        /// <summary>
        /// Fixed panel height; the designer also uses it for the control's height, and the wrap
        /// test compares against it.
        /// </summary>
        private const int PnlHeight = 338;
        public HonourWall()
        {
            this.InitializeComponent();
           
        }

        public void BeginRolling(int rollWidth, int rollingHeight, String productName, String version)
        {
            // While the timer is running, a repeated call changes nothing, so the scroll is not
            // restarted partway through.
            if (!this.rollingTimer.Enabled)
            {
                this.lblVersion.Text = version;
                this.lblProductName.Text = productName;
                this.pnlRolling.Width = rollWidth;
                this.pnlRolling.Height = HonourWall.PnlHeight;
                // The first pass starts a quarter of the way down: a rollingHeight of 400 gives Y
                // = 100.
                this.BeginPoint = new Point(this.pnlRolling.Location.X, Convert.ToInt32(rollingHeight / 4));
                this.BelowPoint = new Point(this.pnlRolling.Location.X, rollingHeight);
                this.CurPoint = this.BeginPoint;
                this.rollingTimer.Start();
            }
        }

        public void Stop()
        {
            if (rollingTimer.Enabled)
            {
                rollingTimer.Stop();
            }
        }

        public void Start()
        {
            if (!rollingTimer.Enabled)
            {
                rollingTimer.Start();
            }
        }

        private Point BeginPoint;
        private Point BelowPoint;
        private Point CurPoint;

        private void linkHome_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.HomePage, false);
        }

        private void linkOverView_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            CommonTools.OpenUrl("", false);
        }

        private void rollingTimer_Tick(object sender, EventArgs e)
        {
            this.pnlRolling.Location = this.CurPoint;
            // The designer creates the panel hidden, so it first appears on the first tick,
            // already at its starting point.
            this.pnlRolling.Visible = true;
            this.CurPoint.Y -= speed;
            // Starting from Y = 100 with a 338-pixel panel, Y reaches -338 after 219 ticks, and
            // later passes start from BelowPoint.
            if (this.CurPoint.Y < 0 && Math.Abs(this.CurPoint.Y) >= this.pnlRolling.Height)
            {
                this.CurPoint = this.BelowPoint;
            }
        }
    }
}
