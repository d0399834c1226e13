/*
 * Dialog that reports the OCR plug-in is not loaded and offers to open a purchase page or decline,
 * recording a usage event for each outcome. The file name and OcrInfoType passed to the
 * constructor choose the message at Load.
 */
using System;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using BLL.Configs;
using PdfEditor.Forms.GARNOVO;
using BLL;
using System.Threading;
using Common.Utils;
using System.Management;

namespace PdfEditor.Forms
{
    public partial class OcrNotLoadForm : BaseDialogForm
    {
        public OcrNotLoadForm(String fileName, OcrInfoType ocrInfoType)
            : base()
        {
            InitializeComponent();
            this.fileName = fileName;
            this.ocrInfoType = ocrInfoType;
        }

        string fileName;
        bool clickCancelButton;

        private void btnOcrPage_Click(object sender, EventArgs e)
        {
            // Records the purchase event first, then opens AgentMgr.OcrPage.
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "PurchaseOCR");
            CommonTools.OpenUrl(AgentMgr.OcrPage, true);
        }

        private OcrInfoType ocrInfoType;

        private void OcrNotLoadForm_Load(object sender, EventArgs e)
        {
            switch (ocrInfoType)
            {
                case OcrInfoType.OcrManual:
                    this.lblInfo.Text = global::BLL.CommonLanguages.OcrNotLoadLanguage;
                    break;
                case OcrInfoType.OcrAuto:
                    // Only OcrAuto keeps the designer text, filling its {0} with the file name.
                    this.lblInfo.Text = string.Format(this.lblInfo.Text, fileName);
                    break;
                default:
                    this.lblInfo.Text = global::BLL.CommonLanguages.OcrNotLoadLanguage;
                    break;
            }

            int tryCount = 0;
            // ocrInfoType does not change inside the loop, so for OcrAuto it runs exactly three
            // times, about 1.5 seconds of sleeps with message pumping in between. Other types skip
            // it.
            while (ocrInfoType == OcrInfoType.OcrAuto)
            {
                Thread.Sleep(500);
                Application.DoEvents();

                tryCount++;

                if (tryCount == 3)
                    return;
            }
        }

        private void OcrNotLoadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Counts a close only when the dialog ends with Cancel and btnCancel_Click has not set
            // its flag, so declining through that button is not recorded twice.
            if (this.DialogResult == DialogResult.Cancel && !this.clickCancelButton)
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "CloseOCRbuy");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "NoOCR");
            // The flag is set before DialogResult so that the closed handler sees it.
            this.clickCancelButton = true;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
