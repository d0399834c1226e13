/*
 * Builds a horizontal strip of small skinned buttons and separator images between two fixed
 * separators, followed by a drop-down button that opens a context menu whose checked items show or
 * hide each button. Callers add buttons, separators and menu entries one at a time. Each strip
 * item goes into qatCtlList just before the right separator, and each menu entry is appended to
 * cmsQAT in call order. qatCtlList, not the panel's child order, decides the left-to-right layout,
 * and RefreshLayout redoes it whenever a button's visibility flips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DORLAVIO.Ctrls;

namespace PdfEditor.Controls
{
    [ToolboxItem(true)]
    public class QatTopCtl : GUserControl
    {
        /// <summary>
        /// Pixels placed before each visible item during layout; the control's total width
        /// separately pads each item by 2.
        /// </summary>
        private const int gap = 1;
        /// <summary>
        /// Size of every button made by AddQatButton, and the height of separators made by
        /// AddQatSeparator.
        /// </summary>
        private const int ctlHeight = 22;
        private const int ctlWidth = 22;
        private const int separatorWidth = 3;
        /// <summary>
        /// Captured from the designer positions in the constructor: buttons sit at Y 2 and
        /// separator images at Y 7.
        /// </summary>
        private int btnY;
        private int imgY;
        /// <summary>
        /// Layout order of every strip item. Its last two entries stay imgRight and btnQATShow, so
        /// inserts at Count - 2 land just before them.
        /// </summary>
        List<GControl> qatCtlList;
        Dictionary<string, GControl> dicGcontrol;
        /// <summary>
        /// Created lazily by the first keyed AddMenuClickItem call, and replaceable as a whole
        /// through DicMenuItem.
        /// </summary>
        Dictionary<string, ToolStripMenuItem> dicMenuItem;
        private IContainer components;
        private ContextMenuStrip cmsQAT;
        private GPanel pnlQAT;
        private GButton btnQATShow;
        private GImage imgRight;
        private GImage imgLeft;
        /// <summary>
        /// Seeds qatCtlList in display order: left separator, right separator, drop-down button.
        /// The Y values must be read after InitializeComponent has placed these controls.
        /// </summary>
        public QatTopCtl()
        {
            InitializeComponent();

            this.btnY = this.btnQATShow.Location.Y;
            this.imgY = this.imgRight.Location.Y;

            this.qatCtlList = new List<GControl>();
            this.dicGcontrol = new Dictionary<string, GControl>();
            this.qatCtlList.Add(this.imgLeft);
            this.qatCtlList.Add(this.imgRight);
            this.qatCtlList.Add(this.btnQATShow);

            this.pnlQAT.GControlAdded += new GControlEventHandler(pnlQAT_GControlAdded);

            this.btnQATShow.ToolTip = CommonLanguages.QAT_QuickAccess;
        }

        public Dictionary<string, ToolStripMenuItem> DicMenuItem
        {
            get { return dicMenuItem; }
            set { dicMenuItem = value; }
        }

        public Dictionary<string, GControl> DicGcontrol
        {
            get { return dicGcontrol; }
        }

        /// <summary>
        /// 刷新控件整体位置
        /// </summary>
        private void RefreshLayout()
        {
            // Makes two passes over qatCtlList: it sums the visible widths to size the control,
            // then places each visible item from the left. With only the fixed items visible,
            // (3+2)+(3+2)+(15+2) gives a width of 27 and X positions 1, 5 and 9.
            this.pnlQAT.SuspendLayout();
            int width = 0;
            for (int i = 0; i < this.qatCtlList.Count; i++)
            {
                if (this.qatCtlList[i].Visible)
                {
                    width += this.qatCtlList[i].Width + 2;//借2 为了布局好看些
                }
            }
            this.Width = width;

            int offSetX = 0;
            //1.调整位置
            for (int i = 0; i < this.qatCtlList.Count; i++)
            {
                GControl ctl = this.qatCtlList[i];
                if (ctl.Visible)
                {
                    // Separators and buttons have different heights, so each kind keeps its own
                    // fixed Y and only X advances.
                    if (ctl is GImage)//分割
                    {
                        ctl.Location = new Point(offSetX + gap, imgY);
                    }
                    else
                    {
                        ctl.Location = new Point(offSetX + gap, btnY);
                    }
                    offSetX += ctl.Width + gap;
                }
            }
            this.pnlQAT.ResumeLayout();
            if (this.Parent != null)
            {
                this.Parent.Invalidate();
            }
        }

        private void btnQATShow_Click(object sender, EventArgs e)
        {
            // Opens the menu below the button, or above it when the room from the button's top to
            // the bottom of the primary screen's working area is not larger than the menu.
            // Example: working height 1000, button top at 900 and a menu 150 tall give 100 <= 150,
            // so the menu opens at Y 750.
            Point pLeftTop = this.pnlQAT.PointToScreen(this.btnQATShow.Location);
            int heightAfterControl = Screen.PrimaryScreen.WorkingArea.Height - pLeftTop.Y;

            int realY = 0;
            if (heightAfterControl <= this.cmsQAT.Height)
            {
                realY = pLeftTop.Y - this.cmsQAT.Height;
            }
            else
            {
                realY = pLeftTop.Y + this.btnQATShow.Height;
            }
            this.cmsQAT.Show(new Point(pLeftTop.X, realY));

        }

        private void ctl_VisibleChanged(object sender, EventArgs e)
        {
            RefreshLayout();
        }

        private void pnlQAT_GControlAdded(object sender, GControlEventArgs e)
        {
            // Layout is redone only when some added button is visible; with just the fixed items
            // shown, the designer layout stands.
            bool hasBtnVisible = false;
            foreach (GControl ctl in this.qatCtlList)
            {
                if (ctl != this.imgLeft && ctl != this.imgRight && ctl != this.btnQATShow && ctl.Visible)
                {
                    hasBtnVisible = true;
                    break;
                }
            }
            if (hasBtnVisible)
            {
                RefreshLayout();
            }
        }

        private void MenuItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            item.Checked = !item.Checked;
            // Tag holds the strip button this menu item controls, as set in AddQatButton.
            GControl ctl = (GControl)item.Tag;
            if (ctl.Visible == false)
            {
                // For a hidden button about to be shown, the scan's last step is i = Count - 2
                // (imgRight), and both branches there set index to Count - 2. The button therefore
                // returns at the end of the button group. Example: [imgLeft, a, imgRight, btn]
                // gives index 2.
                int index = 0;
                this.qatCtlList.Remove(ctl);
                for (int i = 0; i < this.qatCtlList.Count - 1; i++)
                {
                    if (this.qatCtlList[i].Visible == false)
                    {
                        index = i;
                    }
                    else if (i == this.qatCtlList.Count - 2)
                    {
                        index = this.qatCtlList.Count - 2;
                    }
                }
                this.qatCtlList.Insert(index, ctl);
            }
            else
            {
                this.qatCtlList.Remove(ctl);
                this.qatCtlList.Insert(this.qatCtlList.Count - 2, ctl);
            }
            // Flipped after reordering so that the VisibleChanged handler lays out from the
            // updated list.
            ctl.Visible = !ctl.Visible;
        }

        #region 动态添加控件

        public void AddMenuSeparator()
        {
            InsertMenuSepatator(new ToolStripSeparator());
        }

        /// <summary>
        /// Unlike buttons, separators get no menu entry and no VisibleChanged hook.
        /// </summary>
        public void AddQatSeparator(string skinName)
        {
            GImage img = new GImage();
            img.Size = new Size(separatorWidth, ctlHeight);
            img.SkinName = skinName;
            InsertQatSepatator(img);
        }

        /// <summary>
        /// The button's menu item starts checked exactly when the button starts visible, and its
        /// clicks go to MenuItemClick. Dictionary.Add throws if key was already used, while a null
        /// or empty key registers nothing.
        /// </summary>
        public void AddQatButton(string btnText, string bkgSkin, string GlyphSkin, string tooltips, bool defaultVisible, EventHandler btnOnClick, string menuItemText, Image menuIcon, string key)
        {
            GButton qatBtn = new GButton();
            qatBtn.Text = btnText;
            qatBtn.Size = new Size(ctlWidth, ctlHeight);
            qatBtn.BackgroundSkin = bkgSkin;
            qatBtn.GlyphSkin = GlyphSkin;
            qatBtn.ToolTip = tooltips;
            qatBtn.Visible = defaultVisible;
            qatBtn.Click += btnOnClick;

            if (!String.IsNullOrEmpty(key))
            {
                this.dicGcontrol.Add(key, qatBtn);
            }

            ToolStripMenuItem item = new ToolStripMenuItem(menuItemText, menuIcon, new EventHandler(MenuItemClick));
            item.Tag = qatBtn;
            item.Checked = defaultVisible;
            InsertQatButton(qatBtn, item);
        }

        /// <summary>
        /// Menu-only commands run their own handler and are tied to no strip button; duplicate keys
        /// throw as in AddQatButton.
        /// </summary>
        public void AddMenuClickItem(string text, Image icon, EventHandler onClickEventHandler, string key)
        {
            ToolStripMenuItem item_Show = new ToolStripMenuItem(text, icon, onClickEventHandler);
            if (!String.IsNullOrEmpty(key))
            {
                if (this.dicMenuItem == null)
                {
                    this.dicMenuItem = new Dictionary<string, ToolStripMenuItem>();
                }
                this.dicMenuItem.Add(key, item_Show);
            }
            InsertMenuClickItem(item_Show);
        }

        private void InsertQatSepatator(GImage img)
        {
            this.qatCtlList.Insert(this.qatCtlList.Count - 2, img);
            this.pnlQAT.GControls.Add(img);
        }

        private void InsertQatButton(GControl ctl, ToolStripMenuItem item)
        {
            // This hook is what makes later menu toggles re-run RefreshLayout.
            ctl.VisibleChanged += new EventHandler(ctl_VisibleChanged);
            this.qatCtlList.Insert(this.qatCtlList.Count - 2, ctl);
            InsertMenuClickItem(item);
            this.pnlQAT.GControls.Insert(this.qatCtlList.Count - 2, ctl);
        }

        private void InsertMenuSepatator(ToolStripSeparator item)
        {
            this.cmsQAT.Items.Add(item);
        }

        private void InsertMenuClickItem(ToolStripMenuItem item)
        {
            this.cmsQAT.Items.Add(item);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sizes and locations set here are what the constructor captures as btnY and imgY.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cmsQAT = new ContextMenuStrip(this.components);
            this.pnlQAT = new GPanel();
            this.btnQATShow = new GButton();
            this.imgRight = new GImage();
            this.imgLeft = new GImage();
            this.pnlQAT.SuspendLayout();
            ((ISupportInitialize)(this.imgRight)).BeginInit();
            ((ISupportInitialize)(this.imgLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsQAT
            // 
            this.cmsQAT.Name = "cmsQAT";
            this.cmsQAT.Size = new Size(61, 4);
            // 
            // pnlQAT
            // 
            this.pnlQAT.BorderColor = Color.Transparent;
            this.pnlQAT.BorderStyle = BorderStyle.FixedSingle;
            this.pnlQAT.Dock = DockStyle.Fill;
            this.pnlQAT.GControls.Add(this.btnQATShow);
            this.pnlQAT.GControls.Add(this.imgRight);
            this.pnlQAT.GControls.Add(this.imgLeft);
            this.pnlQAT.Location = new Point(0, 0);
            this.pnlQAT.Name = "pnlQAT";
            this.pnlQAT.Size = new Size(27, 26);
            this.pnlQAT.TabIndex = 1;
            this.pnlQAT.TabStop = false;
            // 
            // btnQATShow
            // 
            this.btnQATShow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnQATShow.BackgroundSkin = "NormalBtnBKG";
            this.btnQATShow.GlyphSkin = "QatMenuGlyph";
            this.btnQATShow.Location = new Point(11, 2);
            this.btnQATShow.Name = "btnQATShow";
            this.btnQATShow.Size = new Size(15, 22);
            this.btnQATShow.TabIndex = 0;
            this.btnQATShow.Click += new EventHandler(this.btnQATShow_Click);
            // 
            // imgRight
            // 
            this.imgRight.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.imgRight.BackColor = Color.Transparent;
            this.imgRight.Location = new Point(8, 7);
            this.imgRight.Name = "imgRight";
            this.imgRight.Size = new Size(3, 14);
            this.imgRight.SkinName = "QatSeparatorBKG";
            this.imgRight.TabIndex = 0;
            this.imgRight.TabStop = false;
            // 
            // imgLeft
            // 
            this.imgLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.imgLeft.BackColor = Color.Transparent;
            this.imgLeft.Location = new Point(2, 7);
            this.imgLeft.Name = "imgLeft";
            this.imgLeft.Size = new Size(3, 14);
            this.imgLeft.SkinName = "QatSeparatorBKG";
            this.imgLeft.TabIndex = 0;
            this.imgLeft.TabStop = false;
            // 
            // QatTopCtl
            // 
            this.GControls.Add(this.pnlQAT);
            this.Name = "QatTopCtl";
            this.Size = new Size(27, 26);
            this.pnlQAT.ResumeLayout(false);
            ((ISupportInitialize)(this.imgRight)).EndInit();
            ((ISupportInitialize)(this.imgLeft)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
