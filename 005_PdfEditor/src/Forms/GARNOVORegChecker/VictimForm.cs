/*
 * Dialog that shows a message passed in by the caller, lets the user opt out of seeing it again
 * through an application setting, and opens the contact page from a link. The message is stored in
 * the constructor and applied on load, where the form widens if the title would overflow.
 */
using System;
using BLL;
using BLL.Configs;
using Common.Utils;
using PdfEditor.BLL;

namespace PdfEditor.Forms.GARNOVORegChecker
{
    public partial class VictimForm : BaseDialogForm
    {
        string message;

        public VictimForm(string message)
        {
            InitializeComponent();
            this.Text = CommonLanguages.AppName;
            this.message = message;
        }

        private void chkShowAgain_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the inverse of the checkbox, and the setting is written on every toggle.
            AppSetting.Insance.ShowVictimInfo = !chkShowAgain.Checked;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void VictimForm_Load(object sender, EventArgs e)
        {
            this.lblMessage.Text = message;

            // Example: with the title's Left at 83 and Width at 340, its right edge is 423, which
            // is at least 415, so the form becomes 438 wide.
            if (this.lblTitle.Left + this.lblTitle.Width >= this.Width)
            {
                this.Width = this.lblTitle.Right + 15;
            }
        }

        private void linkCustomService_LinkClicked(object sender, DORLAVIO.Ctrls.GLinkLabelLinkClickedEventArgs e)
        {
            CommonTools.OpenUrl(AgentMgr.ContactPage, false);
        }
    }
}
