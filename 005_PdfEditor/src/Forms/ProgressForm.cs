/*
 * Modal progress dialog that a worker can drive from another thread, because the Progress setter,
 * RightClose and CancelClose marshal onto the UI thread. ShowProgress opens it, or returns the
 * stored result at once if RightClose already ran. A Cancel click, or a refused Cancel close,
 * becomes a CancelEvent through OnCancel, and the form stays open until the owner ends it. The
 * isClosed, forceCancel and cancelTriggerOnce fields carry this state between the calls.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms
{
    /// <summary>
    /// 进度窗体
    /// </summary>
    public partial class ProgressForm : BaseDialogForm
    {
        private bool allowCancel;//是否允许点击“取消”按钮关闭窗体
        private bool isClosed;
        private bool forceCancel;
        /// <summary>
        /// One-shot timer: the tick handler disables it first, so each refused close calls OnCancel
        /// once, about 10 ms later, from the message loop.
        /// </summary>
        private System.Windows.Forms.Timer cancelTimer;

        public ProgressForm()
        {
            InitializeComponent();
            cancelTimer = new System.Windows.Forms.Timer();
            cancelTimer.Interval = 10;
            cancelTimer.Enabled = false;
            cancelTimer.Tick += new EventHandler(cancelTimer_Tick);
        }

        void cancelTimer_Tick(object sender, EventArgs e)
        {
            cancelTimer.Enabled = false;
            this.OnCancel(this, e);
        }

        public event EventHandler CancelEvent;

        /// <summary>
        /// Only the first OnCancel call gets past this flag, so later clicks or refused closes on
        /// the same form return without raising CancelEvent again.
        /// </summary>
        private bool cancelTriggerOnce = false;
        protected void OnCancel(object sender, EventArgs args)
        {
            MethodInvoker action = null;
            if (!cancelTriggerOnce)
            {
                cancelTriggerOnce = true;
            } 
            else
            {
                return;
            }
            if (this.InvokeRequired)
            {
                if (action == null)
                {
                    action = delegate
                    {
                        this.OnCancel(sender, args);
                    };
                }
                this.Invoke(action);
            }
            else if (this.CancelEvent != null)
            {
                this.CancelEvent(sender, args);
            }
        }

        /// <summary>
        /// Shows or hides Cancel according to allowCancel before anything else. If RightClose
        /// already ran, isClosed is true and the call returns the stored OK result without showing
        /// the form.
        /// </summary>
        public DialogResult ShowProgress(Form owner, bool allowCancel, string msg)
        {
            this.allowCancel = allowCancel;
            btnCancel.Visible = allowCancel;
            lblMsg.Text = msg;
            if (!isClosed)
            {
                return ShowDialog(owner);
            }
            else
            {
                return DialogResult;
            }
        }

        public bool WaitForOther { get; set; }

        public string Message
        {
            get
            {
                return this.lblMsg.Text;
            }
            set
            {
                this.lblMsg.Text = value;
            }
        }

        /// <summary>
        /// 当前进度值
        /// </summary>
        public int Progress
        {
            get
            {
                return this.pgsBar.Value;
            }
            // Off the UI thread, BeginInvoke posts the assignment without waiting. On the UI
            // thread, values above MaxProgress are dropped, so 120 with a maximum of 100 leaves
            // the bar unchanged, and any exception is only written to Trace.
            set
            {
                try
                {
                    if (this.InvokeRequired)
                    {
                        MethodInvoker action = delegate
                        {
                            Progress = value;
                        }; this.BeginInvoke(action);
                    }
                    else
                    {
                        if (value <= this.MaxProgress)
                        {
                            this.pgsBar.Value = value;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Invoke waits for the UI thread. isClosed is set before Close so a later ShowProgress
        /// does not reopen the form, and the OK result lets FormClosing pass.
        /// </summary>
        public void RightClose()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(this.RightClose));
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    isClosed = true;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// forceCancel must be set before DialogResult, because assigning Cancel to a modal form
        /// starts the close and FormClosing refuses it without the flag. Unlike RightClose, this
        /// posts with BeginInvoke and returns at once.
        /// </summary>
        public void CancelClose()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(this.CancelClose));
                }
                else
                {
                    forceCancel = true;
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// 进度条最小值
        /// </summary>
        public int MinProgress
        {
            get { return this.pgsBar.Minimum; }
            set { this.pgsBar.Minimum = value; }
        }

        /// <summary>
        /// 进度条最大值
        /// </summary>
        public int MaxProgress
        {
            get { return this.pgsBar.Maximum; }
            set { this.pgsBar.Maximum = value; }
        }

        /// <summary>
        /// With a Cancel result and allowCancel true but no forceCancel, the close is refused and
        /// the timer raises CancelEvent. The owner then ends the dialog with RightClose or
        /// CancelClose. With allowCancel false, a Cancel result such as Esc or the window's close
        /// box never closes the form unless CancelClose set forceCancel.
        /// </summary>
        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel)
            {
                if (allowCancel)
                {
                    if (!forceCancel)
                    {
                        e.Cancel = true;
                        cancelTimer.Enabled = true;
                        return;
                    }
                }
                else if (!forceCancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Any close that passes the checks above marks the form closed for ShowProgress.
            isClosed = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnCancel(this, e);
        }

        private void ProgressForm_Load(object sender, EventArgs e)
        {
            // Set on the first Load, and nothing in this class resets it.
            this.IsShown = true;
        }

        public bool IsShown { get; set; }
    }
}
