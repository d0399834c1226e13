/*
 * Asks the user for a PDF password in a modal dialog and can repeat the prompt until a document's
 * owner password is accepted. The constructors store the file name, retry flag, password type and
 * an optional cancel caption or tip text. Load turns these into the prompt, and FormClosed copies
 * the typed text into UserPassword so the caller can read it after ShowDialog. CheckOwnerPassword
 * wraps that dialog in a retry loop against the project's document.
 */
using System;
using System.Windows.Forms;
using BLL;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms
{
    public partial class PasswordForm : BaseDialogForm
    {
        string fileName;
        bool retry;
        PasswordType pwdType;
        string cancelText;
        /// <summary>
        /// Filled from the edit box whenever the form closes, including on Cancel, so a caller must
        /// check the dialog result before using it.
        /// </summary>
        public string UserPassword { get; private set; }
        private string independentTips;

        public PasswordForm(string fileName, bool retry)
        {
            InitializeComponent();
            this.fileName = fileName;
            this.retry = retry;
        }

        public PasswordForm(string fileName, bool retry, PasswordType pwdType, string cancelText)
            : this(fileName, retry)
        {
            this.pwdType = pwdType;
            this.cancelText = cancelText;
        }

        public PasswordForm(string fileName, bool retry, PasswordType pwdType)
            : this(fileName, retry)
        {
            this.pwdType = pwdType;
        }

        public PasswordForm(string fileName, string independentTips, bool retry, PasswordType pwdType)
            : this(fileName, retry)
        {
            this.pwdType = pwdType;
            this.independentTips = independentTips;
        }

        public static bool CheckOwnerPassword(PdfEditor.BLL.EditorProj editorProj, string independentTips)
        {
            return CheckOwnerPasswordLogic(editorProj, independentTips);
        }

        public static bool CheckOwnerPassword(PdfEditor.BLL.EditorProj editorProj)
        {
            return CheckOwnerPasswordLogic(editorProj, null);
        }

        /// <summary>
        /// Loops while the user presses OK. Each wrong password reopens the dialog with retry set,
        /// and a correct one is stored as the project's OwnerPassword and ends the loop. Cancel
        /// ends it with success false and NeedOwnerPwd left true, while a project that needs no
        /// owner password succeeds at once.
        /// </summary>
        private static bool CheckOwnerPasswordLogic(PdfEditor.BLL.EditorProj editorProj, string independentTips)
        {
            bool success = false;
            if (editorProj.NeedOwnerPwd)//该视图使用owner密码
            {
                DialogResult result;

                bool retry = false;

                do
                {
                    // A new dialog is built and disposed on each pass, so retry only changes the
                    // text of the next prompt.
                    using (PasswordForm pwdForm = new PasswordForm(System.IO.Path.GetFileName(editorProj.FileName), independentTips, retry, PasswordType.Owner))
                    {
                        result = pwdForm.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            string pwd = pwdForm.UserPassword;
                            if (editorProj.Document.AuthenticateOwner(pwd))
                            {
                                success = true;
                                editorProj.OwnerPassword = pwd;
                                break;
                            }
                            else
                            {
                                retry = true;
                            }
                        }
                    }
                } while (result == DialogResult.OK);

                // Reached with OK only through the break, since otherwise the loop runs until a
                // result other than OK.
                if (result == DialogResult.OK)
                {
                    editorProj.NeedOwnerPwd = false;
                }
            }
            else
            {
                editorProj.NeedOwnerPwd = false;
                success = true;
            }

            return success;
        }

        private void PasswordForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            UserPassword = gEditPassword.Text;
        }

        private void PasswordForm_Load(object sender, EventArgs e)
        {
            // The label sizes itself, so the box starts 3 pixels past its right edge; with the
            // designer's left of 79 and width of 57 that gives 139.
            gEditPassword.Left = gLabel1.Right + 3;
            // On retry the tip text is never shown, and only the password type picks the message.
            if (retry)
            {
                if (pwdType == PasswordType.Unknow)
                {
                    lblFileName.Text = string.Format("{0}", CommonLanguages.PasswordRetryDescription_Unkown);
                }
                else if (pwdType == PasswordType.None)
                {
                    lblFileName.Text = string.Format("{0}", CommonLanguages.PasswordDescription_Owner);
                }
                else if (pwdType == PasswordType.Owner)
                {
                    lblFileName.Text = string.Format("{0}",CommonLanguages.OwnerPasswordRetryDescription);
                }
                else
                {
                    lblFileName.Text = string.Format("{0}",CommonLanguages.PasswordRetryDescription);
                }
            }
            else
            {
                // Unknow is tested before the tip, so an unknown type shows the file-name message
                // even when a tip is given.
                if (pwdType == PasswordType.Unknow)
                {
                    lblFileName.Text = string.Format("\"{0}\" {1}", fileName, CommonLanguages.PasswordDescription_Unkown);
                }
                else if (!string.IsNullOrEmpty(independentTips))
                {
                    lblFileName.Text = independentTips;
                }
                else
                {
                    lblFileName.Text = string.Format("\"{0}\" {1}", fileName, pwdType == PasswordType.Owner ? CommonLanguages.OwnerPasswordDescription : CommonLanguages.PasswordDescription);
                }
            }
            // Keeps the designer's caption unless the four-argument constructor supplied a
            // non-empty one.
            if (!string.IsNullOrEmpty(cancelText))
            {
                btnCancel.Text = cancelText;
            }
        }
    }
}
