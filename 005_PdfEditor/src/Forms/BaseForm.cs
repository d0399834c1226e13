/*
 * Base window for the editor that sets the application icon and offers a helper to center dialogs
 * over the active editor form. When the Tips entry in Config.ini is 1, OnShown walks every nested
 * GControl and hooks its mouse events. Hovering a control then shows its Text in one shared
 * tooltip about 40 pixels above it. The tooltip is hidden when the form closes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using DORLAVIO.Ctrls;
using System.Security.Principal;
using DORLAVIO.Configuration;
namespace PdfEditor.Forms
{
    public partial class BaseForm : GHostForm
    {
        public BaseForm()
        {
            this.InitializeComponent();
            this.Icon = this.GetAppIcon();
        }


        #region 编辑器窗体 Owner 的设置工具方法
        /// <summary>
        /// 设置当前激活的编辑器窗体为 frm 的 Owner 窗体
        /// </summary>
        /// <param name="frm">要设置 的 窗体</param>
        public static void SetDialogFormOwner(Form frm)
        {
            // A null form is ignored, so callers need not check first.
            if (frm == null)
            {
                return;
            }
            //设置当前激活的窗体为 frm 的 Owner 窗体
            if (EditorFormMgr.ActivedForm != null)
            {
                // With an active editor form, the dialog is owned by it and centered on it;
                // otherwise it is centered on the screen.
                frm.Owner = EditorFormMgr.ActivedForm;
                frm.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
            }
        }
        #endregion


        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            
            if (this.TipVisible)
            {
                this.AddTips(base.GControls);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Hides any tip still showing so it does not outlast the form.
            tip.Hide(this);
        }

        /// <summary>
        /// The setting is cached in a static field, so the ini file is read once per process and
        /// shared by all forms. Later edits to the file are not picked up.
        /// </summary>
        static bool? tipsVisible = null;
        /// <summary>
        /// The ini file is resolved next to the executable, not the working directory.
        /// </summary>
        private static string iniConfigDir = Path.Combine(Application.StartupPath, "Config.ini");
        private static IniConfig iniConfig = new IniConfig(iniConfigDir);
        private GToolTip tip = new GToolTip();


        /// <summary>
        /// 提示框的开启
        /// </summary>
        protected bool TipVisible
        {
            get
            {
                if (tipsVisible == null)
                {
                    // Any value other than 1, including a missing entry (read as 0), turns tips
                    // off.
                    tipsVisible = iniConfig.ReadInt("SYSTEM", "Tips", 0) == 1;
                }

                return tipsVisible.Value;
            }
        }


        /// <summary>
        /// 显示ToolTip的文本提示框
        /// </summary>
        protected void AddTips(GControlCollection gControls)
        {
            // Walks the tree recursively, descending into GScrollableControl and RibbonGroupBox
            // containers so that nested controls also get handlers.
            foreach (GControl item in gControls)
            {
                item.MouseEnter += new EventHandler(this.item_MouseEnter);
                // MouseHover reuses the enter handler, so the tip is shown again while the pointer
                // rests on the control.
                item.MouseHover += new EventHandler(this.item_MouseEnter);
                item.MouseLeave += new EventHandler(this.item_MouseLeave);

                GScrollableControl ctrl = item as GScrollableControl;

                if (ctrl != null)
                {
                    this.AddTips(ctrl.GControls);
                }
                else
                {
                    ctrl = item as DORLAVIO.RibbonCtrls.RibbonGroupBox;

                    if (ctrl != null)
                    {
                        this.AddTips(ctrl.GControls);
                    }
                }
            }
        }

        private void item_MouseLeave(object sender, EventArgs e)
        {
        }

        private void item_MouseMove(object sender, MouseEventArgs e)
        {
            GControl item = sender as GControl;

            if (!string.IsNullOrEmpty(item.Text))
            {
                tip.Hide(this);

                Point pt1 = item.PointToScreen(item.Location);
                tip.Show(item.Text, this, new Point(pt1.X, 40), new Size(0, 0));
            }
        }

        /// <summary>
        /// 设置Tip文本的位置
        /// </summary>
        private void item_MouseEnter(object sender, EventArgs e)
        {
            GControl item = sender as GControl;

            if (!string.IsNullOrEmpty(item.Text))
            {
                // The previous tip is hidden first so only one is visible at a time.
                tip.Hide(this);

                // item.Location is in the parent's coordinates, so it is converted through Parent.
                // For example, a screen Y of 300 passes 260 as the tip's Y.
                Point pt1 = item.Parent.PointToScreen(item.Location);
                tip.Show(item.Text, this, new Point(pt1.X, pt1.Y - 40), new Size(0, 0));
            }
        }
    }
}
