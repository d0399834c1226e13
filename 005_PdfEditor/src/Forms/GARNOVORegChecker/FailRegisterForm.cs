/*
 * Dialog that reports a registration failure, with the message passed to the constructor, a link
 * to the contact page and an OK button. The message is stored in a field and copied into the label
 * only when the form loads.
 */
using System;
using System.Windows.Forms;
using BLL;
using Common.Utils;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms.GARNOVORegChecker
{
    public partial class FailRegisterForm : BaseDialogForm
    {
        private string message;

        public FailRegisterForm(string message)
        {
            InitializeComponent();

            this.Text = CommonLanguages.AppName;
            this.message = message;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Replaces the Cancel result that btnOK carries from the designer, so the dialog
            // returns OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void FailRegisterForm_Load(object sender, EventArgs e)
        {
            this.lblMessage.Text = message;
        }

        private void linkCustomService_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.ContactPage, false);
        }
    }
}
