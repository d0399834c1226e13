/*
 * Decides whether and how OCR runs on an open PDF project, and shows an "OCR Reminder" dialog for
 * choosing recognition languages. ExecuteOCR is the entry point. If the OCR library cannot run, it
 * only shows OcrNotLoadForm. A manual request goes straight to PerformOCR with the saved
 * languages. Otherwise the dialog opens modally, unless the reminder was turned off or the project
 * lacks OCR permission. Load fills the dialog from Config.Instance.OcrConfig, FormClosing blocks
 * OK with no language chosen, and FormClosed stores the "don't show again" flag and logs how the
 * dialog ended. EditorProj must be set before ShowDialog because Load reads its FileName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using static nsPDFEditor_CLR.OcrEngine;
using DORLAVIO.Ctrls;

using PdfEditor.BLL;
using PdfEditor.Base;
using PdfEditor.Forms.GARNOVO;
using PdfEditor.Forms.OCR;
using System.IO;

namespace PdfEditor.Forms
{
    public class OcrReminder : BaseDialogForm
    {
        /// <summary>
        /// Set only by btnCancel_Click, so FormClosed can tell a Cancel through the button (already
        /// logged there) from closing with the window's close box, which also leaves
        /// DialogResult.Cancel.
        /// </summary>
        private bool clickCancelBuuton = false;

        #region form controls
        private System.ComponentModel.IContainer components;
        private GButton btnOk;
        private GButton btnCancel;
        private OcrLanguageOption ocrLanguageOption1;
        private GLabel lbInfo;
        private GCheckBox cbNotShowAgain;
        private GLabel lbLanguage;
        private GLabel gLabel1;
        private GLabel gLabel6;
        private GWizardControl gWizardControl1;
        private GWizardPage commonInfoPage;
        private GWizardPage scannedInfoPage;
        #endregion

        #region 构造函数

        public OcrReminder()
        {
            InitializeComponent();
        }

        #endregion

        #region static methods

        /// <returns> whether performOcr successfully</returns>
        public static bool ExecuteOCR(Form owner,EditorProj editorProj,OcrInfoType ocrInfoType)
        {
            bool retVal=false;
            if (LibOcrMgr.CanOcr)
            {
                OcrConfig ocrConfig = Config.Instance.OcrConfig;

                // A manual request skips both the reminder setting and the permission check, and
                // uses the languages already saved in the config.
                if (ocrInfoType == OcrInfoType.OcrManual)
                {
                    retVal=PerformOCR(owner, editorProj.Document.ClrDocument, ocrConfig.SelectedLanguages);
                }
                else if (!ocrConfig.OcrNotReminder)
                {
                    // Without OCR permission nothing is shown, and the method returns false.
                    if (editorProj.PermissionInstance.CanUseOCR)
                    {
                        using (OcrReminder reminder = new OcrReminder())
                        {
                            reminder.EditorProj = editorProj;
                            if (reminder.ShowDialog(owner) == DialogResult.OK)
                            {
                                // Languages are saved before OCR starts, so the choice is kept
                                // even if registration is then declined and no OCR runs.
                                reminder.SaveLanguages();
                                retVal=PerformOCR(owner, editorProj.Document.ClrDocument, reminder.GetSelectedOcrLanguanges());
                            }
                        }
                    }
                }
                    
            }
            else
            {
               // The user only gets the file name and the request type as a notice; retVal stays
               // false.
               using (OcrNotLoadForm form = new OcrNotLoadForm(Path.GetFileName(editorProj.FileName),ocrInfoType))
               {
                   form.ShowDialog(owner);
               }
               
            }

            return retVal;
        }

        private static bool PerformOCR(Form owner, nsPDFEditor_CLR.ClrDocument document, ICollection<RecognizeLanguages> languages)
        {
            bool retVal = false;
            // Unregistered users get the registration dialog first.
            if (!RegisterMgr.OcrRegister.Registered)
            {
                RegisterForm.RegisterFormShowDialog(owner, RegisterProducts.OCR);
            }
            // Registered is read again after that dialog, so a registration completed there lets
            // OCR run in the same call; declining it returns false.
            if (RegisterMgr.OcrRegister.Registered)
            {
                retVal= LibOcrMgr.SingleInstance.PerformOCR(owner, document, languages);

            }
            return retVal;
        }
        #endregion
        #region event handlers
        private void OcrReminder_Load(object sender, EventArgs e)
        {
            // The resource text of lbInfo is used as a format string, and the shortened file name
            // goes into its placeholder.
            lbInfo.Text = string.Format(lbInfo.Text,TrimFileName(Path.GetFileName(EditorProj.FileName)));
            
            // The language list must be built before SetSelectedOcrLanguage can tick the saved
            // entries.
            ocrLanguageOption1.InitLanguages();

            OcrConfig ocrConfig = Config.Instance.OcrConfig;
            ocrLanguageOption1.SetSelectedOcrLanguage(ocrConfig.SelectedLanguages);
        }

        /// <summary>
        /// Shortens only the name part with GetLengthString and a limit of 20, and keeps the
        /// extension. When the name was cut, "..." is placed before the extension, giving cut name
        /// + "..." + ".pdf".
        /// </summary>
        private static string TrimFileName(string filename)
        {
            string retVal = "";
            string trimmedName = Path.GetFileNameWithoutExtension(filename);
            string trimmedType = Path.GetExtension(filename);
            string trimmedNewName = Common.Utils.CommonTools.GetLengthString(trimmedName, 20);
            if (trimmedNewName != trimmedName)
                trimmedNewName = trimmedNewName + "...";

            retVal = trimmedNewName + trimmedType;

            return retVal;
        }

        public List<RecognizeLanguages> GetSelectedOcrLanguanges()
        {
            return ocrLanguageOption1.GetSelectedOcrLanguanges();
        }

        /// <summary>
        /// Writes the dialog's selection into the config and saves only when it differs. Order does
        /// not count: old [A, B] and new [B, A] have equal counts, and each new entry is in the old
        /// list, so nothing is saved.
        /// </summary>
        private void SaveLanguages()
        {
            List<RecognizeLanguages> oldLanguageList = Config.Instance.OcrConfig.SelectedLanguages;
            List<RecognizeLanguages> newLanguageList = ocrLanguageOption1.GetSelectedOcrLanguanges();
            // 语言选项改变了，需要保存
            bool isLanguageOptionChanged= false;
            if(oldLanguageList.Count ==newLanguageList.Count)
            {
                foreach (RecognizeLanguages newLanguage in newLanguageList)
                {
                    isLanguageOptionChanged = isLanguageOptionChanged || !oldLanguageList.Contains(newLanguage);
                }
            }
            else
            {
                isLanguageOptionChanged = true;
            }
            if (isLanguageOptionChanged)
            {
                // oldLanguageList is the list object held by OcrConfig, so refilling it in place
                // updates the config before Save.
                oldLanguageList.Clear();
                foreach (RecognizeLanguages newLanguage in newLanguageList)
                {
                    oldLanguageList.Add(newLanguage);
                }
                Config.Instance.Save();
            }
        }

        private void OcrReminder_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (cbNotShowAgain.Checked)
            {
                // A failure to save the flag is swallowed, so closing the dialog never throws from
                // here.
                try
                {
                    Config.Instance.OcrConfig.OcrNotReminder = true;
                    Config.Instance.Save();
                }
                catch 
                { }
            }

            // The close box logs "CloseOCR". Any other result, which in practice is OK, logs
            // "PerformOCR".
            if (DialogResult == DialogResult.Cancel)
            {
                // 如果通过点击窗口右上角的关闭按钮关闭对话框,记录对应日志
                if (!this.clickCancelBuuton)
                {
                    UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "CloseOCR");
                }
            }
            else
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "PerformOCR");
            }
        }

        private void OcrReminder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK with no language selected shows a message and cancels the close, so ShowDialog
            // keeps running and the user must pick one.
            if (DialogResult == DialogResult.OK)
            {
                List<RecognizeLanguages> newLanguageList = ocrLanguageOption1.GetSelectedOcrLanguanges();
                if (newLanguageList.Count == 0)
                {
                    MsgForm.ShowMsg(this, global::BLL.CommonLanguages.OcrSelectOneLanguage);
                    e.Cancel = true;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.clickCancelBuuton = true;
            // Setting DialogResult on a modal form closes it, so FormClosing and FormClosed
            // follow.
            DialogResult = DialogResult.Cancel;
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "NoPerformOCR");
        }
        #endregion         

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OcrReminder));
            this.btnOk = new GButton();
            this.btnCancel = new GButton();
            this.ocrLanguageOption1 = new OcrLanguageOption();
            this.lbInfo = new GLabel();
            this.cbNotShowAgain = new GCheckBox();
            this.lbLanguage = new GLabel();
            this.gLabel1 = new GLabel();
            this.gLabel6 = new GLabel();
            this.gWizardControl1 = new GWizardControl();
            this.scannedInfoPage = new GWizardPage();
            this.commonInfoPage = new GWizardPage();
            ((System.ComponentModel.ISupportInitialize)(this.gWizardControl1)).BeginInit();
            this.gWizardControl1.SuspendLayout();
            this.scannedInfoPage.SuspendLayout();
            this.commonInfoPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(227, 334);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "Perform OCR";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(343, 334);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "No, thanks";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ocrLanguageOption1
            // 
            this.ocrLanguageOption1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.ocrLanguageOption1.Location = new System.Drawing.Point(28, 113);
            this.ocrLanguageOption1.Name = "ocrLanguageOption1";
            this.ocrLanguageOption1.Size = new System.Drawing.Size(407, 193);
            this.ocrLanguageOption1.TabStop = false;
            // 
            // lbInfo
            // 
            this.lbInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lbInfo.Location = new System.Drawing.Point(3, 3);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(433, 75);
            this.lbInfo.Text = resources.GetString("lbInfo.Text");
            // 
            // cbNotShowAgain
            // 
            this.cbNotShowAgain.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cbNotShowAgain.AutoSize = true;
            this.cbNotShowAgain.Location = new System.Drawing.Point(18, 312);
            this.cbNotShowAgain.Name = "cbNotShowAgain";
            this.cbNotShowAgain.Size = new System.Drawing.Size(121, 17);
            this.cbNotShowAgain.TabStop = true;
            this.cbNotShowAgain.Text = "Don't show it again.";
            // 
            // lbLanguage
            // 
            this.lbLanguage.AutoSize = true;
            this.lbLanguage.Location = new System.Drawing.Point(15, 91);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(109, 13);
            this.lbLanguage.Text = "Document Language:";
            // 
            // gLabel1
            // 
            this.gLabel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gLabel1.Location = new System.Drawing.Point(3, 3);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(435, 18);
            this.gLabel1.TabIndex = 15;
            this.gLabel1.Text = "Edit and Convert scanned PDF documents with OCR";
            // 
            // gLabel6
            // 
            this.gLabel6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gLabel6.Location = new System.Drawing.Point(3, 27);
            this.gLabel6.Name = "gLabel6";
            this.gLabel6.Size = new System.Drawing.Size(435, 35);
            this.gLabel6.TabIndex = 14;
            this.gLabel6.Text = "The OCR(Optical Character Recognition) enables you to copy, edit and search texts from scanned PDF documents.";
            // 
            // gWizardControl1
            // 
            this.gWizardControl1.ActivePage = this.scannedInfoPage;
            this.gWizardControl1.Location = new System.Drawing.Point(12, 12);
            this.gWizardControl1.Name = "gWizardControl1";
            this.gWizardControl1.Pages.Add(this.commonInfoPage);
            this.gWizardControl1.Pages.Add(this.scannedInfoPage);
            this.gWizardControl1.Size = new System.Drawing.Size(441, 76);
            this.gWizardControl1.TabStop = false;
            // 
            // scannedInfoPage
            // 
            this.scannedInfoPage.GControls.Add(this.lbInfo);
            this.scannedInfoPage.Location = new System.Drawing.Point(0, 0);
            this.scannedInfoPage.Name = "scannedInfoPage";
            this.scannedInfoPage.Size = new System.Drawing.Size(441, 76);
            this.scannedInfoPage.TabStop = false;
            // 
            // commonInfoPage
            // 
            this.commonInfoPage.GControls.Add(this.gLabel1);
            this.commonInfoPage.GControls.Add(this.gLabel6);
            this.commonInfoPage.Location = new System.Drawing.Point(0, 0);
            this.commonInfoPage.Name = "commonInfoPage";
            this.commonInfoPage.Size = new System.Drawing.Size(441, 76);
            this.commonInfoPage.TabStop = false;
            // 
            // OcrReminder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 369);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.ocrLanguageOption1);
            this.GControls.Add(this.cbNotShowAgain);
            this.GControls.Add(this.lbLanguage);
            this.GControls.Add(this.gWizardControl1);
            this.Name = "OcrReminder";
            this.Text = "OCR Reminder";
            this.FormClosing += new FormClosingEventHandler(this.OcrReminder_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.OcrReminder_FormClosed);
            this.Load += new EventHandler(this.OcrReminder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gWizardControl1)).EndInit();
            this.gWizardControl1.ResumeLayout(false);
            this.scannedInfoPage.ResumeLayout(false);
            this.commonInfoPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
