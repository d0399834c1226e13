/*
 * Lets the user set, keep or remove the open and permission passwords of the project's document,
 * and its printing, change and copying rights, through a PermissionMgr. On Load, Init fills the
 * two combo boxes and shows the current state. The checkbox handlers enable or clear the matching
 * fields, and IsInited tells that first pass apart from later user clicks. On Ok, btnOk_Click
 * decides which passwords changed and CheckPasswordValid checks them and stores the final values
 * in userPassword and ownerPassword. ChangePasswords then hands those values and the rights to
 * pm.ChangePassword, and EditorProj is updated only if that call succeeds.
 */
using System;
using System.Windows.Forms;
using PdfEditor.BLL;
using DORLAVIO.Ctrls;
using BLL;

namespace PdfEditor.Forms
{
    public partial class SecurityForm : BaseDialogForm
    {
        /// <summary>
        /// Built in the constructor from the project's permission instance and document; every read
        /// of the current state and the final write go through it.
        /// </summary>
        PermissionMgr pm;

        /// <summary>
        /// Filled only by CheckPasswordValid when it succeeds, then read by ChangePasswords and
        /// btnOk_Click.
        /// </summary>
        string userPassword;
        string ownerPassword;
        /// <summary>
        /// Set in btnOk_Click before validation: true when a box is checked with its text field
        /// enabled (a new password) or unchecked while the document has one (removal).
        /// </summary>
        bool IsUserPwChanged;
        bool IsOwerPwChanged;

        public SecurityForm(EditorProj editorProj)
        {
            InitializeComponent();

            this.EditorProj = editorProj;
            this.pm = new PermissionMgr(editorProj.PermissionInstance, editorProj.Document);
        }

        /// <summary>
        /// False while Init sets the checkboxes, so their handlers keep the text fields disabled
        /// for a password that already exists.
        /// </summary>
        bool IsInited;

        /// <summary>
        /// Shown in both fields of a section whose password exists; those fields stay disabled, so
        /// btnOk_Click treats that password as unchanged.
        /// </summary>
        string fakePassword = "dormeTia";

        void Init()
        {
            this.txtUserPw.ContextMenu = null;
            this.txtUserPw2.ContextMenu = null;
            this.txtOwnerPw.ContextMenu = null;
            this.txtOwnerPw2.ContextMenu = null;
            this.cbPrinting.ContextMenu = null;
            this.cbChanges.ContextMenu = null;

            // Items follow the order of PrintMode.All; index 0 is a default until the stored value
            // is selected below.
            for (int i = 0; i < PrintMode.All.Count; i++)
            {
                this.cbPrinting.Items.Add(PrintMode.All[i]);
            }

            this.cbPrinting.SelectedIndex = 0;

            for (int i = 0; i < PermissonMode.All.Count; i++)
            {
                this.cbChanges.Items.Add(PermissonMode.All[i]);
            }

            this.cbChanges.SelectedIndex = 0;

            // If this changes Checked, it raises chkUserPw_CheckedChanged while IsInited is still
            // false.
            this.chkUserPw.Checked = pm.HasUserPw;
            this.txtUserPw.Text = (this.chkUserPw.Checked ? fakePassword : "");
            this.txtUserPw2.Text = this.txtUserPw.Text;

            this.chkOwnerPw.Checked = pm.HasOwnerPw;
            this.txtOwnerPw.Text = (this.chkOwnerPw.Checked ? fakePassword : "");
            this.txtOwnerPw2.Text = this.txtOwnerPw.Text;

            // Without a permission password the rights show as none, matching what ChangePasswords
            // sends in that case.
            cbPrinting.SelectedItem = (this.chkOwnerPw.Checked ? PrintMode.PrintType2PrintMode(pm.GetPrintingPermission()) : PrintMode.none);
            cbChanges.SelectedItem = (this.chkOwnerPw.Checked ? PermissonMode.PermissionType2PermissonMode(pm.GetOwnerPermission()) : PermissonMode.none);

            this.chkCopying.Checked = this.chkOwnerPw.Checked && pm.GetCopyPermission();

            IsInited = true;
        }

        bool ChangePasswords()
        {
            bool ret = false;

            bool right = CheckPasswordValid();

            if (right)
            {
                // If the selected item is not a PrintMode, the cast gives null and the right falls
                // back to 0.
                var printing = (this.chkOwnerPw.Checked ? this.cbPrinting.SelectedItem as PrintMode : PrintMode.none);
                PrintType pt = (PrintType)(this.chkOwnerPw.Checked ? (printing == null ? 0 : printing.printType) : 0);
                var change = (this.chkOwnerPw.Checked ? this.cbChanges.SelectedItem as PermissonMode : PermissonMode.none);
                PermissionType pe = (PermissionType)(this.chkOwnerPw.Checked ?  (change == null ? 0 : change.permissionType) : 0);

                bool canCopying = (this.chkOwnerPw.Checked ? this.chkCopying.Checked : false);

                ret = ChangePasswords(userPassword, ownerPassword, pt, pe, canCopying);
            }

            return ret;
        }

        bool ChangePasswords(string newUserPw, string newOwnerPw, PrintType  printtype, PermissionType permissiontype, bool canCopying)
        {
            return pm.ChangePassword(newUserPw, newOwnerPw, printtype, permissiontype, canCopying);
        }

        /// <summary>
        /// Checks run in order and only the first failure is shown; on failure it returns false and
        /// leaves userPassword and ownerPassword as they were.
        /// </summary>
        bool CheckPasswordValid()
        {
            bool retVal = false;

            // Only a password that is both changed and still required is checked for blank input
            // and confirmation, so a removal skips those checks.
            bool IsUserPwEnableChanged = IsUserPwChanged && this.chkUserPw.Checked;
            bool IsOwnerPwEnableChanged = IsOwerPwChanged && this.chkOwnerPw.Checked;

            if (txtUserPw.Text.Length > 32)
            {
                MsgForm.ShowError(this, string.Format(CommonLanguages.Info_MaxUserPw, 32));
            }
            else if (txtOwnerPw.Text.Length > 32)
            {
                MsgForm.ShowError(this, string.Format(CommonLanguages.Info_MaxOwnerPw, 32));
            }
            else if ((IsUserPwEnableChanged && string.IsNullOrEmpty(txtUserPw.Text)) || (IsOwnerPwEnableChanged && string.IsNullOrEmpty(txtOwnerPw.Text)))
            {
                MsgForm.ShowError(this, CommonLanguages.BlankPassword);
            }
            else if (IsUserPwEnableChanged && txtUserPw.Text != txtUserPw2.Text)
            {
                MsgForm.ShowError(this, CommonLanguages.DifferUserPw);
            }
            else if (IsOwnerPwEnableChanged && txtOwnerPw.Text != txtOwnerPw2.Text)
            {
                MsgForm.ShowError(this, CommonLanguages.DifferOwnerPw);
            }
            else if (IsUserPwEnableChanged && IsUserPwEnableChanged && IsOwnerPwEnableChanged && txtOwnerPw.Text == txtUserPw.Text)
            {
                MsgForm.ShowError(this, CommonLanguages.SamePassword);
            }
            else
            {
                // An unchanged password falls back to the one stored on EditorProj, with null
                // becoming empty, and a removed one becomes empty; e.g. a checked but disabled
                // open field keeps EditorProj.OpenPassword.
                userPassword = IsUserPwChanged ? (this.chkUserPw.Checked ? txtUserPw.Text : string.Empty) : (EditorProj.OpenPassword == null ? string.Empty : EditorProj.OpenPassword);
                ownerPassword = IsOwerPwChanged ? (this.chkOwnerPw.Checked ? txtOwnerPw.Text : string.Empty) : (EditorProj.OwnerPassword == null ? string.Empty : EditorProj.OwnerPassword);
                retVal = true;
            }

            return retVal;
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // Example: the document has an open password and the box is left checked and disabled,
            // giving false; unchecking the box gives true.
            IsUserPwChanged = (this.chkUserPw.Checked && this.txtUserPw.Enabled) || (!this.chkUserPw.Checked && pm.HasUserPw);
            IsOwerPwChanged = (this.chkOwnerPw.Checked && this.txtOwnerPw.Enabled) || (!this.chkOwnerPw.Checked && pm.HasOwnerPw);

            // On failure the form stays open so the user can correct the input.
            if (ChangePasswords())
            {
                EditorProj.Document.CanSave = true;

                if (IsOwerPwChanged)
                    EditorProj.OwnerPassword = ownerPassword;
                if (IsUserPwChanged)
                    EditorProj.OpenPassword = userPassword;

                this.Close();
            }
        }

        private void chkUserPw_CheckedChanged(object sender, EventArgs e)
        {
            this.btnChangeUserPw.Enabled = this.chkUserPw.Checked;
            if (!this.chkUserPw.Checked)
            {
                this.txtUserPw.Clear();
                this.txtUserPw2.Clear();
            }
            // During Init with an existing password this gives false, so the field keeps
            // fakePassword; checking the box later gives an empty, enabled field.
            this.txtUserPw.Enabled = (this.chkUserPw.Checked && (this.IsInited || !pm.HasUserPw));
            this.txtUserPw2.Enabled = this.txtUserPw.Enabled;
        }

        private void chkOwnerPw_CheckedChanged(object sender, EventArgs e)
        {
            this.btnChangeOwnerPw.Enabled = this.chkOwnerPw.Checked;
            if (!this.chkOwnerPw.Checked)
            {
                this.txtOwnerPw.Clear();
                this.txtOwnerPw2.Clear();
                // Resets the rights to none, the same values ChangePasswords sends when this box
                // is off.
                this.cbPrinting.SelectedItem = PrintMode.none;
                this.cbChanges.SelectedItem = PermissonMode.none;
                this.chkCopying.Checked = false;
            }
            this.txtOwnerPw.Enabled = this.chkOwnerPw.Checked && (this.IsInited || !pm.HasOwnerPw);
            this.txtOwnerPw2.Enabled = this.txtOwnerPw.Enabled;
            this.cbPrinting.Enabled = this.chkOwnerPw.Checked;
            this.cbChanges.Enabled = this.chkOwnerPw.Checked;
            this.chkCopying.Enabled = this.chkOwnerPw.Checked;
        }

        /// <summary>
        /// Opens the fields for a new password and clears the shown text, so both fields must be
        /// retyped and the password then counts as changed.
        /// </summary>
        private void btnChangeUserPw_Click(object sender, EventArgs e)
        {
            this.txtUserPw.Enabled = this.chkUserPw.Checked;
            this.txtUserPw2.Enabled = this.chkUserPw.Checked;
            if (this.txtUserPw.Enabled)
            {
                this.txtUserPw.Clear();
                this.txtUserPw2.Clear();
                this.txtUserPw.Focus();
            }
        }

        private void btnChangeOwnerPw_Click(object sender, EventArgs e)
        {
            this.txtOwnerPw.Enabled = this.chkOwnerPw.Checked;
            this.txtOwnerPw2.Enabled = this.chkOwnerPw.Checked;
            if (this.txtOwnerPw.Enabled)
            {
                this.txtOwnerPw.Clear();
                this.txtOwnerPw2.Clear();
                this.txtOwnerPw.Focus();
            }
        }

        private void SecurityForm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has built pm, which Init reads.
            Init();
        }
    }
}
