/*
 * A borderless modal progress strip with a message label, a progress bar and an optional Cancel
 * button. The owner sets it up and calls ShowProgress, which blocks in ShowDialog. Another thread
 * moves Progress and finally calls RightClose; both marshal to the UI thread when needed.
 * RightClose can run before the window has a handle, so isClosed, closeLock and the Shown handler
 * together make such an early close still end, or skip, the dialog. A Cancel result is only
 * accepted when ShowProgress was given allowCancel true.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Common.Utils;
using DORLAVIO.Ctrls;


namespace PdfEditor.Forms
{
    public class ProgressFormNoBorder : BaseDialogForm
    {
        /// <summary>
        /// 是否Cancel
        /// </summary>
        private bool cancel;
        /// <summary>
        /// Becomes true once a close has been requested or has happened. ShowProgress and the Shown
        /// handler read it, so a form closed early is not left open.
        /// </summary>
        private bool isClosed;
        private bool shown=false;
        /// <summary>
        /// Guards the handle check in RightClose against the Shown handler, which sets shown and
        /// reads isClosed.
        /// </summary>
        private readonly object closeLock = new object();

        private IContainer components;
        private GPanel pnlMain;
        private GPanel pnlRight;
        private GButton btnCancel;
        private GLabel lblMsg;
        private GProgressBar pgsBar;

        #region 构造函数

        public ProgressFormNoBorder()
        {
            InitializeComponent();
        }
        #endregion

        #region public method

        public DialogResult ShowProgress(bool allowCancel, string msg)
        {
            // The cancel field holds whether cancelling is allowed, and the Cancel panel is shown
            // only in that case.
            this.cancel = allowCancel;
            this.pnlRight.Visible = allowCancel;
            this.lblMsg.Text = msg;
            // If RightClose already ran, the result it stored (OK) is returned without ever
            // opening the window.
            if (Disposing || this.isClosed)
            {
                return DialogResult;
            }

            return this.ShowDialog();
        }

        #endregion

        #region 属性

        /// <summary>
        /// True once Shown has fired; nothing resets it.
        /// </summary>
        public bool IsShown
        {
            get
            {
                return shown;
            }
        }
        public string Message
        {
            get { return this.lblMsg.Text; }
            set { this.lblMsg.Text = value; }
        }
        public int Progress
        {
            get { return this.pgsBar.Value; }
            set {
                MethodInvoker updateProgress = null;

                try
                {
                    // From a worker thread the setter is posted to the UI thread with BeginInvoke,
                    // so the caller does not wait for the repaint.
                    if(InvokeRequired)
                    {
                        if(updateProgress==null)
                        {
                            updateProgress = delegate
                            {
                                this.Progress = value;
                            };
                        }
                        BeginInvoke(updateProgress);
                    }
                    else
                    {
                        // Values above MaxProgress are dropped, not clamped: with Max 100, setting
                        // 120 leaves the bar as it was. A value below Minimum makes the
                        // ProgressBar throw, and the catch below only traces it.
                        if (value <= this.MaxProgress)
                        {
                            this.pgsBar.Value = value;
                        }
                    }
                }
                catch(Exception innerEx)
                {
                    Trace.WriteLine(innerEx.Message);
                }
            }
        }
        /// <summary>
        /// 进度条关闭
        /// </summary>
        public void RightClose()
        {
            try
            {
                if (InvokeRequired)
                {
                    // Invoke is synchronous, so a worker calling RightClose returns only after the
                    // close has been handled on the UI thread.
                    Invoke(new MethodInvoker(RightClose));
                }
                else
                {
                    lock (closeLock)
                    {
                        if (!IsHandleCreated)
                        {
                            // No window yet: ShowProgress returns at once, or Shown closes the form.
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.isClosed = true;
                            return;
                        }
                    }
                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(RightClose));
                        return;
                    }
                    this.isClosed = true;
                    // DialogResult is OK before Close, so the FormClosing guard, which refuses
                    // only Cancel results, cannot block this programmatic close.
                    this.DialogResult=System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            catch (Exception innerEx)
            {
                Trace.WriteLine(innerEx.Message);
            }

        }
        public int MinProgress
        {
            get { return this.pgsBar.Minimum; }
            set { this.pgsBar.Minimum = value; }
        }
        public int MaxProgress
        {
            get { return this.pgsBar.Maximum; }
            set { this.pgsBar.Maximum = value; }
        }
        #endregion

        #region event handler

        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When cancelling is not allowed, a Cancel result, for example Escape through
            // CancelButton, is refused and the form stays open.
            if (!this.cancel && this.DialogResult == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            else
            {
                this.isClosed = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ProgressForm_Load(object sender, EventArgs e)
        {

        }

        #endregion

        private void ProgressFormNoBorder_Shown(object sender, EventArgs e)
        {
            lock (closeLock)
            {
                shown=true;
                // Covers RightClose having run while there was no handle: setting DialogResult on
                // the now-visible modal form closes it at once.
                if (this.isClosed)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new GButton();
            this.pnlMain = new GPanel();
            this.lblMsg = new GLabel();
            this.pgsBar = new GProgressBar();
            this.pnlRight = new GPanel();
            this.pnlMain.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(3, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(54, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlMain.GControls.Add(this.lblMsg);
            this.pnlMain.GControls.Add(this.pgsBar);
            this.pnlMain.GControls.Add(this.pnlRight);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(487, 23);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Dock = DockStyle.Left;
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 13);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.TabStop = false;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgsBar
            // 
            this.pgsBar.Dock = DockStyle.Fill;
            this.pgsBar.Location = new System.Drawing.Point(0, 0);
            this.pgsBar.Name = "pgsBar";
            this.pgsBar.Size = new System.Drawing.Size(427, 23);
            this.pgsBar.TabIndex = 0;
            this.pgsBar.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = DockStyle.Right;
            this.pnlRight.GControls.Add(this.btnCancel);
            this.pnlRight.Location = new System.Drawing.Point(427, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(60, 23);
            this.pnlRight.TabIndex = 0;
            this.pnlRight.TabStop = false;
            this.pnlRight.Visible = false;
            // 
            // ProgressFormNoBorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(488, 24);
            this.FormBorderStyle = FormBorderStyle.None;
            this.GControls.Add(this.pnlMain);
            this.Name = "ProgressFormNoBorder";
            this.ShowIcon = false;
            this.SkinName = "NoBorderProgressForm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Progress";
            this.FormClosing += new FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.Load += new EventHandler(this.ProgressForm_Load);
            this.Shown += new EventHandler(this.ProgressFormNoBorder_Shown);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
