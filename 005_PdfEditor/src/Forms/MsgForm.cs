/*
 * Modal message dialog drawn with the DORLAVIO skinned controls, used in place of MessageBox. Each
 * static helper creates a MsgForm inside a using block and calls an instance ShowMsg. ShowMsg
 * builds the buttons with InitButton, fills the label, grows the form to fit the text, lays the
 * buttons out from the right edge, picks the icon skin and shows the form modally. Each button
 * click is mapped back to a DialogResult by comparing the button's caption with the same localized
 * strings InitButton used. The Load handler copies Title into the caption bar and clears the check
 * box before the user sees the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DORLAVIO.Ctrls;
using Common;
#pragma warning disable 1591

namespace PdfEditor.Forms
{
    /// <summary>
    /// 还原消息窗口
    /// </summary>
    public class MsgForm : BaseDialogForm
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 获取是否选中不再显示
        /// </summary>
        public bool CheckBoxChecked
        {
            // Read after ShowMsg returns. MsgForm_Load clears the box on every show, so it only
            // reflects what the user ticked during that show.
            get { return chbxShow.Checked; }
        }

        #region 私有成员属性与方法

        /// <summary>
        /// 对话框中的按钮
        /// </summary>
        private GButton[] btns = null;

        private System.ComponentModel.IContainer components;
        private GImage imageIcon;
        private GLabel lbMsg;
        private GPanel pnlContent;
        private GCheckBox chbxShow;

        //下列所有对话框中的文本
        private string okString = CommonLanguages.Info_Ok;
        /// <summary>
        /// These strings are both the captions InitButton assigns and the keys b_Click compares
        /// against. ShowOKCancel may replace okString and cancelString per instance before showing.
        /// If two strings were equal, b_Click would take whichever branch it tests first.
        /// </summary>
        private string cancelString = CommonLanguages.Info_Cancel;
        private string abortString = CommonLanguages.Info_Abort;
        private string igoreString = CommonLanguages.Info_Igore;
        private string retryString = CommonLanguages.Info_Retry;
        private string yesString = CommonLanguages.Info_Yes;
        private string noString = CommonLanguages.Info_No;

        /// <summary>
        /// Unlike MsgForm(bool), this constructor also sets the window icon from GetAppIcon.
        /// </summary>
        public MsgForm()
        {
            InitializeComponent();
            Icon = GetAppIcon();
        }

        /// <summary>
        /// Used by the "don't show again" ShowQuestion overloads to reveal the check box, which
        /// InitializeComponent leaves hidden.
        /// </summary>
        public MsgForm(bool checkBoxVisible)
        {
            InitializeComponent();
            this.chbxShow.Visible = checkBoxVisible;
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 显示询问窗，返回用户选择结果
        /// </summary>
        public static bool Question(string format, params object[] args)
        {
            // Goes through ShowQuestion(string, params object[]), so args are formatted into the
            // text. Only Yes gives true; No, or None from a failed show, gives false.
            return ShowQuestion(format, args) == DialogResult.Yes;
        }

        /// <summary>
        /// 显示警告窗
        /// </summary>
        public static bool Warning(string format, params object[] args)
        {
            // The warning is shown first, and the result is false whatever the user clicked.
            ShowWarning(format, args);

            //总是返回否，表明默认用户无视警告
            return false;
        }

        public static void ShowMsg(Form owner, string title, string msg)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                // The instance ShowMsg takes the message before the title, the reverse of this
                // method's parameters.
                msgForm.ShowMsg(owner, msg, title, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 显示普通消息窗，owner主要是为了使窗体居于中心
        /// </summary>
        public static void ShowMsg(Form owner, string s)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                // Passing owner lets the instance ShowMsg center the dialog over it, unless the
                // owner is minimized.
                msgForm.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 显示普通消息窗
        /// </summary>
        public static void ShowMsg(string s)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                // The ownerless instance overload always centers on the screen.
                msgForm.ShowMsg(s, MessageTitle, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 显示普通消息窗
        /// </summary>
        public static void ShowMsg(string format, params object[] args)
        {
            // Formatting happens only here. A call with a single string binds to ShowMsg(string),
            // so braces in that text are shown as typed. ShowMsg("{0} pages", 3) shows "3 pages".
            ShowMsg(string.Format(format, args));
        }

        /// <summary>
        /// 显示警告窗，owner主要是为了使窗体居于中心
        /// </summary>
        public static void ShowWarning(Form owner, string s)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                msgForm.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public static void ShowSuccessInfo(Form owner, string s)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                // MessageBoxIcon.None is mapped by InitImageIcon to the success icon rather than
                // to no icon.
                msgForm.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// 显示警告窗
        /// </summary>
        public static void ShowWarning(string s)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                msgForm.ShowMsg(s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 显示警告窗
        /// </summary>
        public static void ShowWarning(string format, params object[] args)
        {
            ShowWarning(string.Format(format, args));
        }

        /// <summary>
        /// 显示错误消息窗，owner主要是为了使窗体居于中心
        /// </summary>
        public static void ShowError(Form owner, string s)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                // Stop has the same enum value as Hand, so the dialog gets the IconError skin.
                msgForm.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 显示错误消息窗
        /// </summary>
        public static void ShowError(string s)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                msgForm.ShowMsg(s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 显示错误消息窗
        /// </summary>
        public static void ShowError(string format, params object[] args)
        {
            ShowError(string.Format(format, args));
        }

        /// <summary>
        /// 显示询问消息窗，带Yes与No按钮，owner主要是为了使窗体居于中心
        /// </summary>
        public static DialogResult ShowQuestion(Form owner, string msg, string title)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                // YesNo makes Yes the accept button (Enter) and No the cancel button (Esc).
                return msgForm.ShowMsg(owner, msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }
        /// <summary>
        /// 显示询问消息窗，带Yes与No按钮，owner主要是为了使窗体居于中心
        /// </summary>
        public static DialogResult ShowQuestion(Form owner, string s)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                return msgForm.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// 显示询问消息窗，带Yes与No按钮
        /// </summary>
        public static DialogResult ShowQuestion(string s)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                return msgForm.ShowMsg(s, MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// 带Yes、No与Cancel按钮的确认框
        /// </summary>
        public static DialogResult ShowYesNoCancel(Form owner, string msg)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                // Enter triggers Yes and Esc triggers Cancel; No is the middle button.
                return msgForm.ShowMsg(owner, msg, MessageTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// 不再提示的确认框
        /// </summary>
        public static DialogResult ShowQuestion(Form owner, string msg, out bool notShowAgain)
        {
            using (MsgForm msgForm = new MsgForm(true))
            {
                DialogResult result = msgForm.ShowMsg(owner, msg, MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // The check box is read after the modal show ends but before the using block
                // disposes the form.
                notShowAgain = msgForm.CheckBoxChecked;
                return result;
            }
        }

        /// <summary>
        /// 不再提示的确认框
        /// </summary>
        public static DialogResult ShowQuestion(string msg, out bool notShowAgain)
        {
            using (MsgForm msgForm = new MsgForm(true))
            {
                DialogResult result = msgForm.ShowMsg(msg, MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                notShowAgain = msgForm.CheckBoxChecked;
                return result;
            }
        }

        /// <summary>
        /// 显示询问消息窗，带OK与Cancel按钮，owner主要是为了使窗体居于中心
        /// </summary>
        public static DialogResult ShowOKCancel(Form owner, string msg)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                return msgForm.ShowMsg(owner, msg, MessageTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 在对话框中让调用者自定义OK和Cancel按钮的文本
        /// </summary>
        public static DialogResult ShowOKCancel(Form owner, string msg,string okStr,string cancelStr)
        {
            using (MsgForm msgForm = new MsgForm())
            {
                // A null or empty caption keeps the localized default. A custom caption still maps
                // to OK or Cancel, because b_Click compares against these same fields.
                if (!string.IsNullOrEmpty(okStr))
                {
                    msgForm.okString = okStr;
                }
                if (!string.IsNullOrEmpty(cancelStr))
                {
                    msgForm.cancelString = cancelStr;
                }
                
                return msgForm.ShowMsg(owner, msg, MessageTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 确认框，返回值true表示用户点击了Yes按钮
        /// </summary>
        public static bool Confirm(string s, params object[] args)
        {
            // Same result as Question: true only when Yes is chosen.
            return ShowQuestion(s, args) == DialogResult.Yes;
        }

        /// <summary>
        /// 显示询问消息窗，带Yes与No按钮
        /// </summary>
        public static DialogResult ShowQuestion(string format, params object[] args)
        {
            // A call with only a string binds to ShowQuestion(string) instead, so format expansion
            // applies only when this overload is chosen.
            return ShowQuestion(string.Format(format, args));
        }
      
        #endregion

        #region 函数

        /// <summary>
        /// 貌似屏边MessageBox
        /// </summary>
        public DialogResult ShowMsg(Form owner, string msg, string title, MessageBoxButtons btn, MessageBoxIcon icon)
        {
            // With no owner, or a minimized one, the dialog falls back to screen centering.
            if (owner != null)
            {
                if(owner.WindowState != FormWindowState.Minimized)
                    this.StartPosition = FormStartPosition.CenterParent;
                else
                    this.StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }

            try
            {
                // Order matters here. InitButton must create btns before the loop, and
                // TexttoFormSize grows the form first so the buttons are placed from the enlarged
                // ClientSize.
                this.InitButton(btn);
                this.Title = title;
                this.lbMsg.Text = msg;
                this.TexttoFormSize(msg);

                int i = 0;
                foreach (GButton button in btns)
                {
                    i++;
                    // Buttons run right to left, 80 pixels apart. At the designer's 402-pixel
                    // width, the first sits at x = 402 - 8 - 80 = 314, the second at 234 and the
                    // third at 154, all 32 pixels above the bottom. btns[0] therefore ends up
                    // rightmost.
                    button.Location = new System.Drawing.Point(this.ClientSize.Width - 8 - i * 80, this.ClientSize.Height - 32);
                    // b_Click sets DialogResult, which closes the modal form and ends ShowDialog.
                    button.Click += new EventHandler(b_Click);
                    //将按钮添加到窗体上
                    this.GControls.Add(button);
                }
                this.InitImageIcon(icon);
                // Blocks until a button or Esc sets DialogResult. MsgForm_Load runs during this
                // call and applies Title to the caption.
                this.ShowDialog(owner);
                return this.DialogResult;
            }
            catch (Exception ex)
            {
                // Any exception during setup or display is only traced. The caller gets None,
                // which Question and Confirm treat as "not Yes".
                Trace.WriteLine(ex.Message);
                return DialogResult.None;
            }
        }
        /// <summary>
        /// 貌似屏边MessageBox
        /// </summary>
        public DialogResult ShowMsg(string msg, string title, MessageBoxButtons btn, MessageBoxIcon icon)
        {
            // Same steps as the owner overload, but always screen-centered and shown without an
            // owner.
            this.StartPosition = FormStartPosition.CenterScreen;           
            try
            {
                this.InitButton(btn);
                this.Title = title;
                this.lbMsg.Text = msg;
                this.TexttoFormSize(msg);

                int i = 0;
                foreach (GButton button in btns)
                {
                    i++;
                    button.Location = new System.Drawing.Point(this.ClientSize.Width - 8 - i * 80, this.ClientSize.Height - 32);
                    button.Click += new EventHandler(b_Click);
                    //将按钮添加到窗体上
                    this.GControls.Add(button);
                }
                this.InitImageIcon(icon);
                this.ShowDialog();
                return this.DialogResult;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return DialogResult.None;
            }
        }

        /// <summary>
        /// 使Text显示完全
        /// </summary>
        /// <param name="msg"></param>
        private void TexttoFormSize(string msg)
        {
            // The string is measured unwrapped. Its width divided by the label width estimates the
            // number of wrapped lines, and one extra line height is added as margin.
            SizeF f = this.lbMsg.CreateGraphics().MeasureString(msg, this.lbMsg.Font);
            int x = this.lbMsg.Width;
            // Example with a line height of 14 and the label width of 309: a 618-wide text gives
            // 618*14/309 + 14 = 42, which fits the 73-high label. A 1854-wide text gives 84 + 14 =
            // 98, so the form grows by 25.
            double a = f.Width * f.Height / x + f.Height;
            if (a > this.lbMsg.Height)
            {
                // The label is anchored on all four sides inside a fill-docked panel, so the added
                // form height stretches the label too.
                this.Height += (int)Math.Ceiling(a) - this.lbMsg.Height;
            }
        }

        private void InitImageIcon(MessageBoxIcon icon)
        {
            // Every named MessageBoxIcon value shares its number with one of the five cases below,
            // so this default stays only for a value outside the enum.
            string skinName = "InfoImage";

            switch (icon)
            {
                case MessageBoxIcon.None:
                    // None shows a success icon, which ShowSuccessInfo relies on.
                    skinName = "IconSuccess";
                    break;
                case MessageBoxIcon.Hand:
                    skinName = "IconError";
                    break;
                case MessageBoxIcon.Asterisk:
                    skinName = "IconInfo";
                    break;
                case MessageBoxIcon.Question:
                    skinName = "IconQuestion";
                    break;
                case MessageBoxIcon.Exclamation:
                    skinName = "IconWarning";
                    break;
            }

            this.imageIcon.SkinName = skinName;
        }

        public void b_Click(object sender, EventArgs e)
        {
            // Senders that are not GButton are ignored. A caption matching none of the strings
            // leaves DialogResult unchanged, so the dialog stays open.
            GButton btn = sender as GButton;
            if (btn != null)
            {
                if (btn.Text == okString)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else if (btn.Text == cancelString)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else if (btn.Text == abortString)
                {
                    this.DialogResult = DialogResult.Abort;
                }
                else if (btn.Text == retryString)
                {
                    this.DialogResult = DialogResult.Retry;
                }
                else if (btn.Text == igoreString)
                {
                    this.DialogResult = DialogResult.Ignore;
                }
                else if (btn.Text == yesString)
                {
                    this.DialogResult = DialogResult.Yes;
                }
                else if (btn.Text == noString)
                {
                    this.DialogResult = DialogResult.No;
                }
            }
        }

        /// <summary>
        /// 初始化按键。
        /// </summary>
        /// <param name="btn">用户选择的模式。</param>
        public void InitButton(MessageBoxButtons btn)
        {
            // Six MessageBoxButtons values are handled. Any other value leaves btns as it was,
            // which is null on a new form, and the button loop in ShowMsg then throws into its
            // catch.
            if (btn == MessageBoxButtons.OK)
            {
                this.btns = new GButton[1];
                this.btns[0] = new GButton();
                btns[0].Text = this.okString;
                GButton gButton = btns[0];
                // With a single button, both Enter and Esc trigger OK.
                this.AcceptButton = gButton;
                this.CancelButton = gButton;
            }
            else if (btn == MessageBoxButtons.OKCancel || btn == MessageBoxButtons.RetryCancel
                || btn == MessageBoxButtons.YesNo)
            {
                this.btns = new GButton[2];
                this.btns[0] = new GButton();
                this.btns[1] = new GButton();
                if (btn == MessageBoxButtons.OKCancel)
                {
                    // Element 0 is placed rightmost by ShowMsg. In every two-button layout the
                    // dismissing button sits on the right and is the cancel button, while the last
                    // element is the accept button.
                    btns[0].Text = this.cancelString;
                    btns[1].Text = this.okString;
                }
                else if (btn == MessageBoxButtons.RetryCancel)
                {
                    btns[0].Text = this.cancelString;
                    btns[1].Text = this.retryString;
                }
                else if (btn == MessageBoxButtons.YesNo)
                {
                    btns[0].Text = this.noString;
                    btns[1].Text = this.yesString;
                }
                this.AcceptButton = btns[1];
                this.CancelButton = btns[0];
            }
            else if (btn == MessageBoxButtons.AbortRetryIgnore || btn == MessageBoxButtons.YesNoCancel)
            {
                this.btns = new GButton[3];
                this.btns[0] = new GButton();
                this.btns[1] = new GButton();
                this.btns[2] = new GButton();
                if (btn == MessageBoxButtons.AbortRetryIgnore)
                {
                    // Ignore ends up rightmost and is triggered by Esc; Abort is leftmost and is
                    // triggered by Enter.
                    btns[0].Text = this.igoreString;
                    btns[1].Text = this.retryString;
                    btns[2].Text = this.abortString;
                }
                else if (btn == MessageBoxButtons.YesNoCancel)
                {
                    btns[0].Text = this.cancelString;
                    btns[1].Text = this.noString;
                    btns[2].Text = this.yesString;
                }
                this.AcceptButton = btns[2];
                this.CancelButton = btns[0];
            }
        }

        /// <summary>
        /// 消息窗默认标题。
        /// </summary>
        public static string MessageTitle = CommonLanguages.AppName;

        private void MsgForm_Load(object sender, EventArgs e)
        {
            // Runs on each show, so a reused instance starts with the box unticked. Title was set
            // by ShowMsg before ShowDialog, so it is already in place here.
            this.chbxShow.Checked = false;
            this.Text = this.Title;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, which each static
            // helper's using block performs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgForm));
            this.imageIcon = new GImage();
            this.lbMsg = new GLabel();
            this.pnlContent = new GPanel();
            this.chbxShow = new GCheckBox();
            this.imageIcon.BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            //
            // imageIcon
            //
            this.imageIcon.BackColor = Color.Transparent;
            this.imageIcon.ErrorImage = ((Image)(resources.GetObject("imageIcon.ErrorImage")));
            this.imageIcon.InitialImage = ((Image)(resources.GetObject("imageIcon.InitialImage")));
            this.imageIcon.Location = new Point(17, 18);
            this.imageIcon.Name = "imageIcon";
            this.imageIcon.Size = new Size(45, 45);
            this.imageIcon.SkinName = "InfoImage";
            //
            // lbMsg
            //
            this.lbMsg.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.lbMsg.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.lbMsg.Location = new Point(81, 18);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new Size(309, 73);
            //
            // pnlContent
            //
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.GControls.Add(this.lbMsg);

            this.pnlContent.GControls.Add(this.chbxShow);
            this.pnlContent.GControls.Add(this.imageIcon);
            this.pnlContent.Location = new Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(402, 113);
            //
            // chbxShow
            //
            this.chbxShow.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.chbxShow.AutoSize = true;
            this.chbxShow.Location = new Point(17, 93);
            this.chbxShow.Name = "chbxShow";
            this.chbxShow.Size = new Size(173, 17);
            this.chbxShow.TabStop = true;
            this.chbxShow.Text = "Don't show this message again";
            this.chbxShow.Visible = false;
            //
            // MsgForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new Size(402, 143);
            this.GControls.Add(this.pnlContent);
            this.Name = "MsgForm";
            this.Text = "Message";
            this.Load += new EventHandler(this.MsgForm_Load);
            this.imageIcon.EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Padding = new Padding(0, 0, 0, 30);
            this.SkinName = "SkinForm";
        }
        #endregion

        #endregion
    }
}
