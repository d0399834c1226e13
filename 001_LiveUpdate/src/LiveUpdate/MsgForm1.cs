using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DORLAVIO.Ctrls;
using System.Diagnostics;
using LiveUpdate.Properties;

namespace LiveUpdate
{
    public class MsgForm1 : GHostForm 
    {
        /// <summary>
        /// Buttons from the latest InitButton call, and ShowMsg loops over them, so InitButton must
        /// run first. Index 0 becomes the rightmost button and the Cancel button. The last index is
        /// the Accept button.
        /// </summary>
        private GButton[] btns;
        /// <summary>
        /// Default title for every helper that takes no title. It is static, so changing it affects
        /// all later dialogs.
        /// </summary>
        public  static    String MessageTitle = CommonLanguages.AppName;
        /// <summary>
        /// Title of Message  
        /// </summary>
        public String Title { set; get; }
         
        /// <summary>
        /// determines whether the user message back appears in the future, a quiz-appears to appear
        /// </summary>
        public bool CheckBoxChecked
        {
            // Only meaningful once ShowDialog has returned, because MsgForm1_Load sets it to false
            // each time the form loads.
            get { return chbxShow.Checked; }
        }
        
        #region ShowMsg
        /// <summary>
        /// Display be MessageBox instead (including the icon) 
        /// </summary>
        /// <param name = "owner"> host form </ param>
        /// <param name = "msg"> window content </ param>
        /// <param name = "title"> title of the window </ param>
        /// <param name = "btn"> MessageBox display button </ param>
        /// <param name = "icon"> MessageBox display icon </ param>
        /// <returns> returns a MessageBox clicked DialogResult </ returns>
        public DialogResult ShowMsg(Form owner, String msg, String title, MessageBoxButtons btn, MessageBoxIcon icon)
        {
            // Centers on the owner only when there is one and it is not minimized. Otherwise the
            // dialog is centered on the screen.
            if (owner != null && owner.WindowState != FormWindowState.Minimized)
            {
                StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            try
            {  
                InitButton(btn);
                this.Title = title;
                lbMsg.Text = msg;
                // Must run before the button loop, because button positions come from ClientSize,
                // which this call may enlarge.
                TexttoFormSize(msg);
                //Number of buttons
                int items = 0;
                // Buttons are laid out right to left, 80 px apart. With the designer ClientSize of
                // 402x143, btns[0] goes to x=314, btns[1] to 234 and btns[2] to 154, all at y=111,
                // in the strip left free by the form's 30 px bottom padding.
                foreach (GButton b in btns)
                {
                    //increase the number
                    items++;
                    //set button position
                    b.Location = new Point(((this.ClientSize.Width - 8) - (items * 80)), 
                                                       ((this.ClientSize.Height - 32)));
                    //Add button click event
                    b.Click += new EventHandler(b_Click);
                    // Added to the form, not to pnlContent, so the content panel does not overlap
                    // the buttons.
                    this.GControls.Add(b);
                }
                //Initial dialog with the icon
                InitImageIcon(icon);
                // Blocks until b_Click sets DialogResult or the form is closed. Only then is the
                // result read.
                this.ShowDialog(owner); 
                return this.DialogResult;

            }
            catch (System.Exception excep)
            {
                //Tip unexpected error occurred.
                System.Diagnostics.Trace.WriteLine(excep.Message); 
                // Any exception during setup or display is written to Trace and swallowed. Callers
                // get None, which the helpers that test for Yes treat as a refusal.
                return DialogResult.None;
            } 
        }
        
        /// <summary>
        /// Display be MessageBox instead (including the icon) 
        /// </summary>
        /// <param name = "msg"> window content </ param>
        /// <param name = "title"> title of the window </ param>
        /// <param name = "btn"> MessageBox display button </ param>
        /// <param name = "icon"> MessageBox display icon </ param>
        /// <returns> returns a MessageBox clicked DialogResult </ returns>
        public DialogResult ShowMsg(String msg, String title, MessageBoxButtons btn, MessageBoxIcon icon)
        {

            // This overload always centers on the screen and shows the dialog without an owner.
            StartPosition = FormStartPosition.CenterScreen;
            try
            {
                InitButton(btn);
                this.Title = title;
                lbMsg.Text = msg;
                TexttoFormSize(msg);
                //Number of buttons
                int items = 0;
                foreach (GButton b in btns)
                {
                    //increase the number
                    items++;
                    //set button position
                    b.Location = new Point(((this.ClientSize.Width - 8) - (items * 80)),
                                                       ((this.ClientSize.Height - 32)));
                    //Add button click event
                    b.Click += new EventHandler(b_Click);
                    this.GControls.Add(b);
                }
                //Initial dialog with the icon
                InitImageIcon(icon);
                this.ShowDialog(); 
                return this.DialogResult;

            }
            catch (System.Exception excep)
            {
                //Tip unexpected error occurred.
                System.Diagnostics.Trace.WriteLine(excep.Message); 
                return DialogResult.None;
            } 
        }
         
        /// <summary>
        /// According to the length of the message movable dialog
        /// </summary>
        /// <param name = "msg"> message </ param>
        private void TexttoFormSize(String msg)
        {
            // Measures the message as a single unwrapped line, then estimates the wrapped height
            // as (text width / label width) lines plus one spare line. Example: 618x14 measured on
            // a 309 px label gives 618*14/309 + 14 = 42, which fits within 73, so nothing changes.
            // A width of 1545 gives 70+14 = 84, so the form grows by 11.
            SizeF size = lbMsg.CreateGraphics().MeasureString(msg, lbMsg.Font);
            int wd = lbMsg.Width;
            double height = (float)(size.Width) * size.Height / wd + size.Height;
            if (height > lbMsg.Height)
            {
                // Only ever grows the form. Because lbMsg is anchored top and bottom, the label
                // stretches along with it.
                this.Height += (int)(Math.Ceiling(height)) - lbMsg.Height; 
            }     
        }
        
        /// <summary>
        /// by MessageBoxIcon set the icon
        /// </summary>
        /// <param name = "icon"> MessageBoxIcon </ param>
        private void InitImageIcon(MessageBoxIcon icon)
        {
            // MessageBoxIcon.Error and Stop share Hand's value, Information shares Asterisk's, and
            // Warning shares Exclamation's, so those names reach the matching cases. This default
            // is left only for values outside the enum.
            string skin = "InfoImage";
            switch (icon)
            {
                // None is treated as success here, which is what ShowSuccessInfo relies on.
                case MessageBoxIcon.None: 
                    {   //success
                        skin = "IconSuccess";
                        break;
                    }
                case MessageBoxIcon.Hand: 
                    {   //error
                        skin = "IconError"; 
                        break; 
                    }
                case MessageBoxIcon.Asterisk: 
                    {   //notes
                        skin = "IconInfo"; 
                        break; 
                    }
                case MessageBoxIcon.Question: 
                    {   // issues
                        skin = "IconQuestion";
                        break; 
                    }
                case MessageBoxIcon.Exclamation: 
                    {   //warning
                        skin = "IconWarning"; 
                        break; 
                    }
           }
            this.imageIcon.SkinName = skin;
        }

        /// <summary>
        /// dialog box appears by choosing a different button, return different DialogueResult
        /// </summary>
        /// <param name = "sender"> sender </ param>
        /// <param name = "e"> message </ param>
        public void b_Click(object sender, EventArgs e)
        {
            // Compares the button text against the instance strings in order, so if two strings
            // were equal the first matching branch would win. A button whose text matches none
            // leaves DialogResult unchanged and the dialog stays open.
            GButton b = sender as GButton;
        
            if (b != null)
            {
                if (b.Text == okString)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else if (b.Text == cancelString)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else if (b.Text == abortString)
                {
                    this.DialogResult = DialogResult.Abort;
                }
                else if (b.Text == retryString)
                {
                    this.DialogResult = DialogResult.Retry;
                }
                else if (b.Text == igoreString)
                {
                    this.DialogResult = DialogResult.Ignore;
                }
                else if (b.Text == yesString)
                {
                    this.DialogResult = DialogResult.Yes;
                }
                else if (b.Text == noString)
                {
                    this.DialogResult = DialogResult.No;
                }
               
            }//end if
        }

        /// <summary>
        /// Button is taken MessageBoxButtons parameter status and text 
        /// </summary>
        /// <param name = "btn"> MessageBoxButtons </ param>
        public void InitButton(MessageBoxButtons btn)
        {
            
            // Replaces btns on each call. Every array lists the cancel-like button first and the
            // accept-like button last, which the layout in ShowMsg turns into right and left.
            switch (btn)
            { 
                case MessageBoxButtons.OK: // individual button
                    {
                        btns = new GButton[1];
                        btns[0] = new GButton();
                        btns[0].Text =  okString; 
                        GButton GMsgButton = btns[0];
                        // With one button, Enter and Esc both go to OK.
                        this.CancelButton = GMsgButton;
                        this.AcceptButton = GMsgButton;
                        break;
                    }
                // For these sets, Cancel or No sits on the right (index 0) and OK, Retry or Yes on
                // the left.
                case MessageBoxButtons.OKCancel: case MessageBoxButtons.RetryCancel: 
                case MessageBoxButtons.YesNo: // two buttons  
                    {
                        btns = new GButton[2];
                        btns[0] = new GButton();
                        btns[1] = new GButton();
                       
                        if (btn == MessageBoxButtons.OKCancel)
                        {
                            btns[0].Text = cancelString;
                            btns[1].Text =  okString;
                        }
                        else if (btn == MessageBoxButtons.RetryCancel)
                        {
                            btns[0].Text = cancelString;
                            btns[1].Text = retryString;
                        }
                        else if (btn == MessageBoxButtons.YesNo)
                        {
                            btns[0].Text = noString;
                            btns[1].Text = yesString;
                        }
                        // Accept is always the last element and Cancel the first, matching the
                        // order set above.
                        this.AcceptButton = btns[1];
                        this.CancelButton = btns[0];
                        break;
                    }
                // For these sets, Ignore or Cancel is on the right and gets Esc, and Abort or Yes
                // is on the left and gets Enter.
                case MessageBoxButtons.AbortRetryIgnore: case MessageBoxButtons.YesNoCancel: // each button 
                    {
                        btns = new GButton[3];
                        btns[0] = new GButton();
                        btns[1] = new GButton();
                        btns[2] = new GButton();
                            
                        if (btn == MessageBoxButtons.AbortRetryIgnore)
                        {
                            btns[0].Text = igoreString;
                            btns[1].Text = retryString;
                            btns[2].Text = abortString;
                        }
                        else if (btn == MessageBoxButtons.YesNoCancel)  
                        {
                            btns[0].Text = cancelString;
                            btns[1].Text = noString;
                            btns[2].Text = yesString;
                        }
                        this.AcceptButton = btns[2];
                        this.CancelButton = btns[0];

                        break;
                    }
            }
            
        }
        #endregion
        #region 重载后四个form.showmsg方 
        /// <summary>
        /// Takes title before msg, the reverse of the instance ShowMsg. A new instance per call
        /// means no buttons or Click handlers carry over between dialogs.
        /// </summary>
        public static void ShowMsg(Form owner, String title, String msg)
        {
            using (var showDlg = new MsgForm1())
            {
                showDlg.ShowMsg( owner,msg, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// OK button with the info icon and MessageTitle as the title.
        /// </summary>
        public static void ShowMsg(Form owner, String s )
        {

            using (var showDlg = new MsgForm1())
            {
                showDlg.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
          
        }
        /// <summary>
        /// Same as above, but without an owner, so the dialog is centered on the screen.
        /// </summary>
        public static void ShowMsg(String s)
        {
            using (var showDlg = new MsgForm1())
            {
                showDlg.ShowMsg(s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// String.Format runs before the dialog exists, so a bad format string throws here, outside
        /// ShowMsg's try. A call with no arguments picks the single-string overload instead.
        /// </summary>
        public static void ShowMsg(String format, params Object[] args)
        {
            MsgForm1.ShowMsg(String.Format(format, args));
        }

        /// <summary>
        /// Exclamation selects the IconWarning skin.
        /// </summary>
        public static void ShowWarning(Form owner, String s)
        {
            using (var showDlg = new MsgForm1())
            {
                showDlg.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
        }

        /// <summary>
        /// None selects the IconSuccess skin.
        /// </summary>
        public static void ShowSuccessInfo(Form owner, String s)
        {
            using (var showDlg = new MsgForm1())
            {
                showDlg.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            
        }

        public static void ShowWarning(String s)
        {
            using (var showDlg = new MsgForm1())
            {
                showDlg.ShowMsg(s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
        }

        public static void ShowWarning(String format, params Object[] args)
        {
            MsgForm1.ShowWarning(String.Format(format, args));
        }

        /// <summary>
        /// Note the parameter order here: owner, title, then message.
        /// </summary>
        public static void ShowError(Form owner, String title,String s)
        {
            using(var showDlg = new MsgForm1())
            {
                showDlg.ShowMsg(owner, s, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static void ShowError(Form owner, String s)
        {
            using (var showDlg = new MsgForm1())
            {
                showDlg.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Hand selects the IconError skin.
        /// </summary>
        public static void ShowError(String s)
        {
            using (var showDlg = new MsgForm1())
            {
                showDlg.ShowMsg(s, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            
        }

        public static void ShowError(String format, params Object[] args)
        {
            MsgForm1.ShowError(String.Format(format, args));
        }

        /// <summary>
        /// Yes/No question. It returns Yes or No, or None if ShowMsg caught an exception. Esc goes
        /// to the No button.
        /// </summary>
        public static DialogResult ShowQuestion(Form owner, String msg, String title)
        {
            using (var showDlg = new MsgForm1())
            {
            return showDlg.ShowMsg(owner, msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }

        public static DialogResult ShowQuestion(Form owner, String s)
        {
            using (var showDlg = new MsgForm1())
            {
                return showDlg.ShowMsg(owner, s, MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }           
        }

        public static DialogResult ShowQuestion(String s)
        {
            using (var showDlg = new MsgForm1())
            {
                return showDlg.ShowMsg(s, MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            
        }
        /// <summary>
        /// Cancel is on the right, No in the middle and Yes on the left. Enter goes to Yes and Esc
        /// to Cancel.
        /// </summary>
        public static DialogResult ShowYesNoCancel(Form owner, String msg)
        {
            using (var showDlg = new MsgForm1())
            {
                return showDlg.ShowMsg(owner, msg, MessageTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
        }



        /// <summary>
        /// Builds the form with the checkbox visible. This constructor skips GetAppIcon, but
        /// MsgForm1_Load still sets the icon.
        /// </summary>
        public static DialogResult ShowQuestion(Form owner, String msg, out bool notShowAgain)
        {
            using (var showDlg = new MsgForm1(true))
            {
                DialogResult rt = showDlg.ShowMsg(owner, msg, MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Read inside the using block, after the dialog has closed but before the form is
                // disposed.
                notShowAgain = showDlg.CheckBoxChecked;
                return rt;
            }
           
        }

        public static DialogResult ShowQuestion(String msg, out bool notShowAgain)
        {

            using (var showDlg = new MsgForm1(true))
            {
                 DialogResult rt =  showDlg.ShowMsg(msg, MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            notShowAgain = showDlg.CheckBoxChecked;
            return rt;
            }
        }

         //OKCancel. note, this function returns value

        public static DialogResult ShowOKCancel(Form owner, String msg)
        {
            using (var showDlg = new MsgForm1())
            {
                return showDlg.ShowMsg( owner,msg, MessageTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
            
        }
        public static DialogResult ShowOKCancel(Form owner, String title, String msg)
        {
            using (var showDlg = new MsgForm1())
            {
                return showDlg.ShowMsg(owner, msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Overrides the instance strings before InitButton runs, so the button labels and the text
        /// compared in b_Click stay identical. A null or empty argument keeps the localized
        /// default.
        /// </summary>
        public static DialogResult ShowOKCancel(Form owner, String msg,String okStr,string cancelStr)
        {
            using (var msgdlg = new MsgForm1())
            {
            if (!String.IsNullOrEmpty(okStr))
            {
                msgdlg.okString = okStr;
            }
            if (!String.IsNullOrEmpty(cancelStr))
            {
                msgdlg.cancelString = cancelStr;
            }
            return msgdlg.ShowMsg(owner, msg, MessageTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            
            }
        }
        /// <summary>
        /// Resolves to the format overload below. Only Yes gives true; No, closing the form, or
        /// None all give false.
        /// </summary>
        public static bool Confirm(String s, params Object[] args)
        {
            return System.Windows.Forms.DialogResult.Yes == ShowQuestion(s, args);
        }
        /// <summary>
        /// Formats first, then calls the single-string ShowQuestion, which shows Yes/No with
        /// MessageTitle.
        /// </summary>
        public static DialogResult ShowQuestion(String format, params Object[] args)
        {
            return MsgForm1.ShowQuestion(String.Format(format, args)); 
        }
         
        /// <summary>
        /// Same result as Confirm: true only when the user picks Yes.
        /// </summary>
        public static Boolean Question(String format, params Object[] args)
        {
            return MsgForm1.ShowQuestion(format, args) == System.Windows.Forms.DialogResult.Yes;
        }
          
        /// <summary>
        /// Always returns false, however the warning is dismissed.
        /// </summary>
        public static Boolean Warning(String format, params Object[] args)
        {
            MsgForm1.ShowWarning(format, args);
            return false;
        }
         #endregion
      
        /// <summary>
        /// Sets the icon here, but MsgForm1_Load later replaces it with Resources.mainicon.
        /// </summary>
        public MsgForm1()
        {
            InitializeComponent();
            this.Icon = this.GetAppIcon();
        }

        /// <summary>
        /// The only constructor that can show the "don't show again" checkbox.
        /// </summary>
        public MsgForm1(bool checkBoxVisible)
        {
            InitializeComponent();
            this.chbxShow.Visible = checkBoxVisible; 
        }
        /// <summary>
        /// Per-instance localized labels, read at construction. InitButton uses them as button text
        /// and b_Click uses them to decode which button was clicked.
        /// </summary>
        private String okString = CommonLanguages.Info_Ok;
        private String cancelString = CommonLanguages.Info_Cancel;
        private String retryString = CommonLanguages.Info_Retry;
        private String igoreString = CommonLanguages.Info_Igore;
        private String abortString = CommonLanguages.Info_Abort;
        private String yesString = CommonLanguages.Info_Yes;
        private String noString = CommonLanguages.Info_No; 

        #region Window events
        /// <summary>
        /// Runs when ShowDialog starts, after ShowMsg has set Title, which is why Title must be
        /// assigned before ShowDialog. The checkbox is reset on every load.
        /// </summary>
        private void MsgForm1_Load(object sender, EventArgs e)
        {
            chbxShow.Checked = false;
            this.Text = Title;
            this.Icon = Resources.mainicon;
        }
    #endregion
        #region Initialize
        /// <summary>
        /// Clean up resources used.
        /// </summary>
        /// <param name="disposing">true If managed resources should be dispose; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing is requested and the container
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region code generated by the Windows Form Designer
       
        /// <summary>
        /// Stays null unless the designer adds components, in which case Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DORLAVIO.Ctrls.GImage imageIcon;
        private DORLAVIO.Ctrls.GLabel lbMsg;
        /// <summary>
        /// Fills the client area above the form's 30 px bottom padding and holds the icon and the
        /// message label.
        /// </summary>
        private DORLAVIO.Ctrls.GPanel pnlContent;
        private DORLAVIO.Ctrls.GCheckBox chbxShow;
      
        /// <summary>
        /// initializes control for the date of the initialization phase.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgForm1));
            this.imageIcon = new DORLAVIO.Ctrls.GImage();
            this.lbMsg = new DORLAVIO.Ctrls.GLabel();
            this.pnlContent = new DORLAVIO.Ctrls.GPanel();
            this.chbxShow = new DORLAVIO.Ctrls.GCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.imageIcon)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageIcon
            // 
            this.imageIcon.BackColor = System.Drawing.Color.Transparent;
            this.imageIcon.ErrorImage = ((System.Drawing.Image)(resources.GetObject("imageIcon.ErrorImage")));
            this.imageIcon.InitialImage = ((System.Drawing.Image)(resources.GetObject("imageIcon.InitialImage")));
            this.imageIcon.Location = new System.Drawing.Point(17, 18);
            this.imageIcon.Name = "imageIcon";
            this.imageIcon.Size = new System.Drawing.Size(45, 45);
            this.imageIcon.SkinName = "InfoImage";
            // 
            // lbMsg
            // 
            this.lbMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lbMsg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMsg.Location = new System.Drawing.Point(81, 18);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(309, 73);
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.GControls.Add(this.lbMsg);
            this.pnlContent.GControls.Add(this.imageIcon);
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(402, 113);
            // 
            // chbxShow
            // 
            this.chbxShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this.chbxShow.AutoSize = true; 
            this.chbxShow.Location = new System.Drawing.Point(18, 118);
            this.chbxShow.Name = "chbxShow";
            this.chbxShow.Size = new System.Drawing.Size(173, 17);
            this.chbxShow.TabStop = true;
            this.chbxShow.Text = "Don't show this message again";
            this.chbxShow.Visible = false;
            // 
            // MsgForm1
            // 
            this.AllowTransparency = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(402, 143);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.FullSkin = true;
            this.GControls.Add(this.pnlContent);
            this.GControls.Add(this.chbxShow);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgForm1";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 30);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.SkinName = "SkinForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message";
            this.Load += new System.EventHandler(this.MsgForm1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageIcon)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
	}
}
