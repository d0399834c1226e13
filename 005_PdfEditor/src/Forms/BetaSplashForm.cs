/*
 * Shows how many free days remain, with the count drawn as two digit images, and offers an Upgrade
 * button and an Ignore button. On Load it reads EditorRegister's LeftDay and Expired flags, builds
 * the day phrase and formats it into the first label, then hands the same count to DigitalToSkin.
 * Ignore closes the dialog with OK, and Upgrade only opens a page and leaves the dialog open.
 */
#region

using System;
using System.Windows.Forms;
using BLL;
using BLL.Configs;
using Common;
using Common.Utils;
using static PdfEditor.BLL.RegisterMgr;
using DORLAVIO.Ctrls;

#endregion

namespace PdfEditor.Forms
{
    /// <summary>
    /// 升级闪屏页
    /// </summary>
    public partial class BetaSplashForm : BaseDialogForm
    {
        public BetaSplashForm()
        {
            InitializeComponent();

            this.Text = CommonLanguages.AppName;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(AgentMgr.BetaUpdatePage, true);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void BetaSplashForm_Load(object sender, EventArgs e)
        {
            // Once the period has expired, Ignore is disabled, so this button can no longer return
            // OK.
            this.btnContinue.Enabled = !EditorRegister.Expired;

            int leftDay = EditorRegister.LeftDay;
            // A value of 0 or 1 uses the singular text, and any larger value uses the plural text.
            // For example, 15 becomes "15 " followed by the plural text.
            string dayText = leftDay <= 1 ? CommonLanguages.Text_BetaMsgDay : CommonLanguages.Text_BetaMsgDays;

            dayText = string.Format("{0} {1}", leftDay, dayText);

            this.lblMsg1.Text = string.Format(CommonLanguages.Text_BetaUpgradeMsg, dayText);

            DigitalToSkin(leftDay);
        }

        /// <summary>
        /// 把数字转为皮肤
        /// </summary>
        private void DigitalToSkin(int num)
        {
            // Pads to two characters so each image gets one digit. For example, 7 becomes "07" and
            // gives skins Digital0 and Digital7, while 23 gives Digital2 and Digital3. Only the
            // first two characters are read, so 123 shows as 12.
            string numStr = num < 10 ? string.Format("0{0}", num) : num.ToString();
            string skinName = "Digital";

            gImage1.SkinName = string.Concat(skinName, numStr[0]);
            gImage2.SkinName = string.Concat(skinName, numStr[1]);
        }

        private void BetaSplashForm_SizeChanged(object sender, EventArgs e)
        {
            // SW_SHOWNOACTIVATE shows the window at its most recent size and position without
            // activating it, so a maximize is reverted.
            if (WindowState == FormWindowState.Maximized)
            {
                WinApi.ShowWindow(this.Handle, WinApi.SW_SHOWNOACTIVATE);
            }
        }

    }
}
