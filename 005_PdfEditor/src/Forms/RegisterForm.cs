/*
 * Registration dialog for one of two shared managers, Editor or OCR, chosen by the product given
 * to the static show helpers. OnLoad picks RegisterMgr.EditorRegister or RegisterMgr.OcrRegister,
 * adapts title and buttons, and shows stored details read-only when already registered. Only the
 * Editor case subscribes to RegisterChanged; Dispose removes that handler. btnRegister_Click
 * checks the email, calls DoRegistration and closes on success, while key filters limit what the
 * two edit boxes accept.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BLL;
using DORLAVIO.Ctrls;
using BLL;
using PdfEditor.BLL;
using PdfEditor.Forms;
using Common.Utils;
using BLL.Configs;
using PdfEditor.BLL;

namespace PdfEditor.Forms
{
	public class RegisterForm : BaseDialogForm
	{
		private RegisterMgr registerMgr;
		/// <summary>
		/// Designer title captured in OnLoad, so suffixes such as the unregistered note can be
		/// dropped again on registration.
		/// </summary>
		private string srcText;
		/// <summary>
		/// Set only by the three-argument show helper; when true, FormClosing asks before an
		/// unregistered user leaves without OK.
		/// </summary>
		private bool isOcrFirst;

		private System.ComponentModel.IContainer components;
		private GLabel lblEmail;
		private GLabel lblCode;
		private GLabel lblNotes;
		private GEdit edtEmail;
		private GEdit edtCode;
		private GButton btnRegister;
		private GButton btnOrder;
		private GButton btnLater;
		private GImage imgRegInfo;
		private GLabel glblVisit;
		private GLinkLabel1 llblSupportPage;
		private GPanel gPanel2;
		private GButton btnClose;
		private GButton btnCancelReg;
		private GLabel lbEmailErr;
		private GLabel lbCodeErr;

		public RegisterForm()
		{
			InitializeComponent();
			
			StartPosition = FormStartPosition.CenterScreen;
			this.Icon = base.GetAppIcon();
		}

        /// <summary>
        /// Editor is used by the public constructor and so by DoRegisterFormCheck.
        /// </summary>
        private RegisterProducts productType = RegisterProducts.Editor;

        private RegisterForm(RegisterProducts product):this()
        {
            productType = product;
        }

        /// <summary>
        /// Raised only for the Editor manager, since only that case subscribes; it restores the
        /// plain title and swaps the action buttons for Close, which then also answers Esc.
        /// </summary>
        private void registerMgr_RegisterChanged(object sender, Register.RegisterEventArgs e)
		{
			if (e.RegisterType == Register.RegisterType.Registered)
			{
				this.Text = srcText;

				btnLater.Visible = false;
				btnRegister.Visible = false;
				btnOrder.Visible = false;

				btnClose.Visible = true;
				this.CancelButton = btnClose;
			}
		}

        public static void RegisterFormShowDialog(IWin32Window owner, RegisterProducts product)
        {
            using (RegisterForm registerForm = new RegisterForm(product))
            {
                registerForm.ShowDialog(owner);
            }
        }

        public static void RegisterFormShowDialog(IWin32Window owner, RegisterProducts product, bool isOcrFirst)
        {
            using (RegisterForm registerForm = new RegisterForm(product))
            {
                registerForm.isOcrFirst = isOcrFirst;
                registerForm.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Returns true at once when the Editor product is registered; otherwise it shows the
        /// dialog modally and reports the state afterwards, so registering inside the dialog yields
        /// true.
        /// </summary>
        public static bool DoRegisterFormCheck(IWin32Window owner)
        {
            if (!RegisterMgr.EditorRegister.Registered)
            {
                RegisterForm frm = new RegisterForm();
                if (owner == null)
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                }
                frm.ShowDialog(owner);
                frm.Close();
                return RegisterMgr.EditorRegister.Registered;
            }

            return true;
        }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			// Read after base.OnLoad and before any suffix is appended.
			srcText = this.Text;

            switch (productType)
            {
                case RegisterProducts.Editor:
		            registerMgr = RegisterMgr.EditorRegister;
		            registerMgr.RegisterChanged += new PdfEditor.Forms.Register.RegisterEventHandle(registerMgr_RegisterChanged);
                    if (!registerMgr.Registered)
                    {
                        this.Text = srcText +" ("+ CommonLanguages.Unregistered + ")";
                    }
                    break;
                case RegisterProducts.OCR:
                    this.registerMgr = RegisterMgr.OcrRegister;
                    this.imgRegInfo.SkinName = "OcrRegister";
                    this.Text = srcText + " OCR";
                    this.btnOrder.Visible = false;
                    this.btnClose.Visible = false;
                    this.btnLater.Visible = false;
                    // With Order, Close and Later hidden, Register moves to where Close ends:
                    // Close right edge 352+75=427, minus width 75 gives left 352.
                    this.btnRegister.Left = this.btnClose.Right - this.btnRegister.Width;
                    break;
            }

            // A registered product shows only Close; otherwise Free Trial (btnLater) answers Esc.
            if (registerMgr.Registered)
			{
				this.edtEmail.Text = registerMgr.Email;
				this.edtCode.Text = registerMgr.RegCode;
				edtEmail.ReadOnly =edtCode.ReadOnly= true;

				btnLater.Visible = false;
				btnRegister.Visible = false;
				btnOrder.Visible = false;

				btnClose.Visible = true;
				this.Focus();
				this.CancelButton = btnClose;
			}
			else
			{
				btnClose.Visible = false;
				this.CancelButton = btnLater;
			}
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
            if (registerMgr.Registered)
			{
				return;
			}
			
			string email = edtEmail.Text.Trim();
			string regCode = edtCode.Text.Trim();
			
			// A bad email shows both error labels and returns before DoRegistration is called.
			if (!CommonTools.CheckEmail(email))
			{
				lbEmailErr.Visible = true;
                lbCodeErr.Visible = true;
				edtEmail.Focus();
				return;
			}
            if (registerMgr.DoRegistration(email, string.Empty, regCode))
            {
                if (productType == RegisterProducts.Editor)
                {
                    MsgForm.ShowMsg(this, CommonLanguages.Register_Success);
                }
                else
                {
                    MsgForm.ShowMsg(this, CommonLanguages.AppName + " OCR", CommonLanguages.OcrRegister_Success);
                }
                // Setting DialogResult ends a modal loop, while a non-modal form must be closed
                // explicitly.
                if (this.Modal)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    Close();
                }

                // The jump page opens only after an Editor registration while AgentMgr.Jump is
                // set.
                if (productType == RegisterProducts.Editor && AgentMgr.Jump)
                {
                    CommonTools.OpenUrl(AgentMgr.RegJumpPage, false);
                }
            }
            else
            {
                lbCodeErr.Visible = true;
            }
		}

        private void btnOrder_Click(object sender, System.EventArgs e)
        {
            CommonTools.OpenUrl(AgentMgr.OrderPage, false);
        }

		/// <summary>
		/// Closes with OK without registering, which also skips the OCR exit prompt in FormClosing.
		/// </summary>
		private void btnLater_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

        private void gLinkLabel1_Click(object sender, System.EventArgs e)
        {
            CommonTools.OpenUrl(AgentMgr.SupportPage, false);
        }

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// Unregisters the current manager and then the OCR one too if registered; this button
        /// starts hidden and is toggled by Ctrl+Shift+F12.
        /// </summary>
        private void btnCancelReg_Click(object sender, EventArgs e)
        {
            registerMgr.DoUnregistered();
            if (RegisterMgr.OcrRegister.Registered)
            {
                RegisterMgr.OcrRegister.DoUnregistered();
            }
        }

        private void RegisterForm_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees this key even while an edit box has focus.
            if (e.Control && e.Shift && e.KeyCode == Keys.F12)
            {
                btnCancelReg.Visible = !btnCancelReg.Visible;
            }
        }

        private void RegisterForm_SizeChanged(object sender, EventArgs e)
        {
            // Reacts to a maximize by calling ShowWindow with the no-activate show flag.
            if (this.WindowState == FormWindowState.Maximized)
            {
                Common.WinApi.ShowWindow(this.Handle, Common.WinApi.SW_SHOWNOACTIVATE);
            }
        }

        private void edtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IsEamilChar(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void edtEmail_LostFocus(object sender, EventArgs e)
        {
            // Re-checked on leaving the field, so the label also hides once the address is valid.
            this.lbEmailErr.Visible = !CommonTools.CheckEmail(this.edtEmail.Text);
        }

        private bool IsEamilChar(char c)
        {
            return c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == '_' || c == '@' || c == '-' || c == '.';
        }

        private bool IsCodeChar(char c)
        {
            return c >= 'A' && c <= 'Z' || c >= '0' && c <= '9';
        }

        private void edtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lowercase letters are converted rather than rejected: 'k' - 'a' + 'A' gives 'K'.
            if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
            {
                e.KeyChar = (char)(e.KeyChar - 'a' + 'A');
            }
            else if (!IsCodeChar(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void RegisterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After an OCR-first launch, closing without OK while unregistered asks the user, and
            // a Yes answer cancels the close.
            if (DialogResult != DialogResult.OK && isOcrFirst && registerMgr != null && !registerMgr.Registered)
            {
                if (MsgForm.ShowQuestion(this, CommonLanguages.Register_OCR_Exit, CommonLanguages.AppName + " OCR") == DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

		protected override void Dispose(bool disposing)
		{
			// Removes the handler added in OnLoad, so the shared manager stops calling into this
			// disposed form.
			if (disposing && registerMgr != null)
			{
				registerMgr.RegisterChanged -= new PdfEditor.Forms.Register.RegisterEventHandle(registerMgr_RegisterChanged);
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnClose = new GButton();
			this.lblCode = new GLabel();
			this.lblEmail = new GLabel();
			this.edtCode = new GEdit();
			this.edtEmail = new GEdit();
			this.btnLater = new GButton();
			this.btnOrder = new GButton();
			this.btnRegister = new GButton();
			this.gPanel2 = new GPanel();
			this.lblNotes = new GLabel();
			this.llblSupportPage = new GLinkLabel1();
			this.glblVisit = new GLabel();
			this.btnCancelReg = new GButton();
			this.lbEmailErr = new GLabel();
			this.lbCodeErr = new GLabel();
			this.imgRegInfo = new GImage();
			this.gPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRegInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new Point(352, 210);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblCode
			// 
			this.lblCode.AutoSize = true;
			this.lblCode.Location = new Point(13, 163);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new Size(95, 13);
			this.lblCode.TabIndex = 3;
			this.lblCode.Text = "Registration code:";
			this.lblCode.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Location = new Point(28, 121);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new Size(80, 13);
			this.lblEmail.TabIndex = 1;
			this.lblEmail.Text = "E-mail address:";
			this.lblEmail.TextAlign = ContentAlignment.MiddleRight;
			// 
			// edtCode
			// 
			this.edtCode.Location = new Point(114, 160);
			this.edtCode.Name = "edtCode";
			this.edtCode.Size = new Size(318, 20);
			this.edtCode.TabIndex = 4;
			this.edtCode.TabStop = true;
			this.edtCode.KeyPress += new KeyPressEventHandler(this.edtCode_KeyPress);
			// 
			// edtEmail
			// 
			this.edtEmail.Location = new Point(114, 118);
			this.edtEmail.Name = "edtEmail";
			this.edtEmail.Size = new Size(318, 20);
			this.edtEmail.TabIndex = 2;
			this.edtEmail.TabStop = true;
			this.edtEmail.KeyPress += new KeyPressEventHandler(this.edtEmail_KeyPress);
			this.edtEmail.LostFocus += new System.EventHandler(this.edtEmail_LostFocus);
			// 
			// btnLater
			// 
			this.btnLater.Location = new Point(352, 210);
			this.btnLater.Name = "btnLater";
			this.btnLater.Size = new Size(75, 23);
			this.btnLater.TabIndex = 8;
			this.btnLater.Text = "Free Trial";
			this.btnLater.Click += new System.EventHandler(this.btnLater_Click);
			// 
			// btnOrder
			// 
			this.btnOrder.Location = new Point(269, 210);
			this.btnOrder.Name = "btnOrder";
			this.btnOrder.Size = new Size(75, 23);
			this.btnOrder.TabIndex = 7;
			this.btnOrder.Text = "Buy Now";
			this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new Point(42, 210);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new Size(75, 23);
			this.btnRegister.TabIndex = 5;
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// gPanel2
			// 
			this.gPanel2.Anchor = AnchorStyles.Bottom;
			this.gPanel2.GControls.Add(this.lblNotes);
			this.gPanel2.GControls.Add(this.llblSupportPage);
			this.gPanel2.GControls.Add(this.glblVisit);
			this.gPanel2.Location = new Point(16, 246);
			this.gPanel2.Name = "gPanel2";
			this.gPanel2.Size = new Size(416, 68);
			this.gPanel2.TabIndex = 9;
			// 
			// lblNotes
			// 
			this.lblNotes.AutoSize = true;
			this.lblNotes.Location = new Point(9, 15);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new Size(386, 13);
			this.lblNotes.Text = "Note: If you have any problem with registration code and the software, please";
			// 
			// llblSupportPage
			// 
			this.llblSupportPage.AutoSize = true;
			this.llblSupportPage.LinkColor = Color.FromArgb(101, 136, 46);
			this.llblSupportPage.Location = new Point(58, 34);
			this.llblSupportPage.Name = "llblSupportPage";
			this.llblSupportPage.Size = new Size(229, 13);
			this.llblSupportPage.TabStop = true;
			this.llblSupportPage.Text = "http://support.vendor.example/registration/";
			this.llblSupportPage.Click += new System.EventHandler(this.gLinkLabel1_Click);
			// 
			// glblVisit
			// 
			this.glblVisit.AutoSize = true;
			this.glblVisit.Location = new Point(11, 34);
			this.glblVisit.Name = "glblVisit";
			this.glblVisit.Size = new Size(30, 13);
			this.glblVisit.Text = "visit:";
			// 
			// btnCancelReg
			// 
			this.btnCancelReg.Location = new Point(151, 210);
			this.btnCancelReg.Name = "btnCancelReg";
			this.btnCancelReg.Size = new Size(75, 23);
			this.btnCancelReg.TabIndex = 6;
			this.btnCancelReg.Text = "Cancel";
			this.btnCancelReg.Visible = false;
			this.btnCancelReg.Click += new System.EventHandler(this.btnCancelReg_Click);
			// 
			// lbEmailErr
			// 
			this.lbEmailErr.AutoSize = true;
			this.lbEmailErr.ForeColor = Color.Red;
			this.lbEmailErr.Location = new Point(111, 141);
			this.lbEmailErr.Name = "lbEmailErr";
			this.lbEmailErr.Size = new Size(146, 13);
			this.lbEmailErr.TabIndex = 1;
			this.lbEmailErr.Text = "Invalid Email address format.";
			this.lbEmailErr.Visible = false;
			// 
			// lbCodeErr
			// 
			this.lbCodeErr.AutoSize = true;
			this.lbCodeErr.ForeColor = Color.Red;
			this.lbCodeErr.Location = new Point(111, 186);
			this.lbCodeErr.Name = "lbCodeErr";
			this.lbCodeErr.Size = new Size(261, 13);
			this.lbCodeErr.TabIndex = 1;
			this.lbCodeErr.Text = "The Email address and registration code don't match.";
			this.lbCodeErr.Visible = false;
			// 
			// imgRegInfo
			// 
			this.imgRegInfo.Location = new Point(4, 2);
			this.imgRegInfo.Name = "imgRegInfo";
			this.imgRegInfo.Size = new Size(439, 107);
			this.imgRegInfo.SkinName = "Register";
			// 
			// RegisterForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(447, 326);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.GControls.Add(this.lblCode);
			this.GControls.Add(this.lbEmailErr);
			this.GControls.Add(this.lbCodeErr);
			this.GControls.Add(this.lblEmail);
			this.GControls.Add(this.edtCode);
			this.GControls.Add(this.edtEmail);
			this.GControls.Add(this.btnLater);
			this.GControls.Add(this.btnOrder);
			this.GControls.Add(this.btnRegister);
			this.GControls.Add(this.imgRegInfo);
			this.GControls.Add(this.gPanel2);
			this.GControls.Add(this.btnClose);
			this.GControls.Add(this.btnCancelReg);
			this.KeyPreview = true;
			this.Name = "RegisterForm";
			this.Text = "Syromex PDF Editor";
			this.FormClosing += new FormClosingEventHandler(this.RegisterForm_FormClosing);
			this.SizeChanged += new System.EventHandler(this.RegisterForm_SizeChanged);
			this.KeyUp += new KeyEventHandler(this.RegisterForm_KeyUp);
			this.gPanel2.ResumeLayout(false);
			this.gPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRegInfo)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
