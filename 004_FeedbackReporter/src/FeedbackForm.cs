/*
 * Collects a reply address and a message, optionally attaches the last crash dump and log, and
 * sends them off the UI thread. Clicking Send validates the inputs, switches the wizard to the
 * sending page and starts a BackgroundWorker. The worker builds the sender object and subscribes
 * to its completion event. That event is marshalled back to the UI thread, where the form either
 * closes or returns to the content page. The product id and feedback state are set by the
 * constructor and read later by the worker and the Load handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DORLAVIO.Ctrls;
using System.IO;
using System.Text.RegularExpressions;
using PdfEditor.Forms;

namespace FeedbackReporter
{
	/// <summary>
	/// 反馈窗口
	/// </summary>
	public partial class FeedbackForm : GHostForm
	{	
		/// <summary>
		/// 反馈状态 ，0：反馈 1：崩溃反馈
		/// </summary>
		private FeedbackToGARNOVO.FeedbackState feedbackState;
		
		/// <summary>
		/// 反馈产品ID
		/// </summary>
		private string productId;

        /// <summary>
        /// 支持邮箱
        /// </summary>
        private static string supportEmail = "support@syromex.com";

		#region 构造
		/// <summary>
		/// 无参构造函数
		/// </summary>
		public FeedbackForm():base()
		{
			InitializeComponent();
			
			this.Icon = GetAppIcon();
		}

		/// <summary>
		/// 有参构造函数
		/// </summary>
		public FeedbackForm(string email, string productId, FeedbackToGARNOVO.FeedbackState type)
			: this()
		{
            this.edtEmail.Text = email;
			this.productId = productId;
			this.feedbackState = type;
            // The attach-log box starts checked only for crash feedback; for ordinary feedback it
            // starts unchecked.
            this.cbSendLog.Checked = feedbackState == FeedbackToGARNOVO.FeedbackState.CrashFeedBack ? true : false;
		}
		#endregion

		#region 事件
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A failed address check paints the box pink; edtEmail_TextChanged clears that colour
            // on the next edit.
            if (CheckEmail(this.edtEmail.Text))
            {
                // An empty message is rejected only when no log is attached, so a crash report may
                // be sent with logs alone.
                if (string.IsNullOrEmpty(this.rtbContent.Text.Trim()) && !this.cbSendLog.Checked)
                {
                    MsgForm.ShowMsg(this, CommonLanguages.ContentNullWarn);
                    this.rtbContent.Focus();
                    return;
                }

                // The sending page is shown first because SendMail only starts the worker and
                // returns at once.
                gwcMain.ActivePage = gwpSending;
                SendMail();
            }
            else
            {
                this.edtEmail.BackColor = Color.LightPink; 
                this.edtEmail.Focus();
            }
        }

		/// <summary>
		/// 发送反馈信息
		/// </summary>
		private void SendMail()
		{
			string affixPath = string.Empty;

            if (cbSendLog.Checked)
            {
                // Both files sit in the same log folder under the roaming AppData path; each one
                // is attached only if it exists.
                string crashFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), string.Format("{0}\\PDF Editor\\Log\\LastCrash.dmp", "dormeTia"));
                string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), string.Format("{0}\\PDF Editor\\Log\\LastCrash.log", "dormeTia"));
                if (File.Exists(crashFile))
                {
                    affixPath += crashFile;
                }
                if (File.Exists(logFile))
                {
                    // Attachment paths are joined with "|". If both files exist, the result is
                    // "…\LastCrash.dmp|…\LastCrash.log". If only the log exists, it is the log
                    // path alone, with no leading separator.
                    affixPath += string.IsNullOrEmpty(affixPath) ? logFile : "|" + logFile;
                }
			}

            BackgroundWorker backThread = new BackgroundWorker();
			backThread.DoWork += new DoWorkEventHandler(backThread_DoWork);

			// Control values are copied into this struct on the UI thread, so the worker receives
			// plain strings through its argument.
			EmailInfo emailInfo = new EmailInfo();
            emailInfo.UserMail = this.edtEmail.Text;
			emailInfo.Content = this.rtbContent.Text;
			emailInfo.AffixPath = affixPath;

			backThread.RunWorkerAsync(emailInfo);
		}

		/// <summary>
		/// 背景线程
		/// </summary>
		private void backThread_DoWork(object sender, DoWorkEventArgs e)
		{
			FeedbackToGARNOVO sendFeedback = new FeedbackToGARNOVO();
			sendFeedback.SendEmailComplete += new FeedbackToGARNOVO.SendEmailHandler(feedBack_SendEmailComplete);	

			if(e.Argument is EmailInfo)
			{
				EmailInfo emailInfo = (EmailInfo)e.Argument;
				int productId;
				// An empty product id falls back to 1042; any other value is parsed with
				// Convert.ToInt32.
				if(string.IsNullOrEmpty(this.productId))
				{
						productId = 1042;
				}
				else
				{
					productId = Convert.ToInt32(this.productId);
				}
                sendFeedback.SendMailToGARNOVO(emailInfo.UserMail, supportEmail, productId, emailInfo.Content, emailInfo.AffixPath, this.feedbackState);
			}
		}

		/// <summary>
		/// 反馈信息发送完成
		/// </summary>
		/// <param name="success">成功，失败</param>
		private void feedBack_SendEmailComplete(bool success)
		{
            // On success the form closes. On failure it goes back to the content page with the
            // typed text kept, so Send can be pressed again.
            MethodInvoker showResult = delegate()
            {
                if (success)
                {
                    MsgForm.ShowSuccessInfo(this, CommonLanguages.SendSuccess);
                    Close();
                }
                else
                {
                    MsgForm.ShowWarning(this, CommonLanguages.SendFailed);
                    this.gwcMain.ActivePage = this.gwpContent;
                }
            };
            
            // The completion event may be raised on the worker thread, so the UI work is run
            // through Invoke when required.
            if (this.InvokeRequired)
            {
                base.Invoke(showResult);
            }
            else
            {
                showResult();
            }
		}

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.gwcMain.ActivePage = this.gwpContent;
        }

        /// <summary>
        /// Retry calls SendMail again, which re-reads the checkbox and rebuilds the attachment list
        /// before starting a new worker.
        /// </summary>
        private void btnRetry_Click(object sender, EventArgs e)
        {
            this.gwcMain.ActivePage = this.gwpSending;
            this.SendMail();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 检查邮箱格式
        /// </summary>
        /// <param name="email">邮箱</param>
        /// <returns>结果</returns>
        public static bool CheckEmail(string email)
        {
            string pattern = "\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            string temp = email.Trim();

            return Regex.IsMatch(temp, pattern);
        }
		#endregion

        private void edtEmail_TextChanged(object sender, EventArgs e)
        {
            this.edtEmail.BackColor = SystemColors.Window;
        }
        
        /// <summary>
        /// Holds the values passed to backThread_DoWork as e.Argument.
        /// </summary>
        private struct EmailInfo
        {
            public string UserMail;
            public string Content;
            public string AffixPath;
        }

        private void FeedbackForm_Load(object sender, EventArgs e)
        {
            // In crash mode the title and both intro labels are replaced with the localized error
            // texts before the form is shown.
            if (this.feedbackState == FeedbackToGARNOVO.FeedbackState.CrashFeedBack)
            {
                this.Text = CommonLanguages.AppName;
                this.lblInfo1.Text = CommonLanguages.AppErrorInfo1;
                this.lblInfo2.Text = CommonLanguages.AppErrorInfo2;
            }
        }

        private void FeedbackForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
	}
}
