/*
 * Shows a modal dialog that splits the open PDF into several new PDF files, either into chunks of
 * a chosen maximum page count or at each top-level bookmark, and writes them to an output folder.
 * Load picks the starting folder, and FormClosing validates the options and can cancel the close.
 * FormClosed then builds one extraction range and one base file name per output file and gets
 * non-clashing ".pdf" names. It runs the extraction on a worker thread while a progress form is
 * shown, and the Cancel flag is shared between that form and the thread. Each extracted file gets
 * its registration watermark added or removed, and a message then reports the result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using BLL;
using PdfEditor.BLL;
using PdfEditor.BLL.Selectors;

using PdfEditor.Base;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;

using Common.Utils;
using DORLAVIO.Ctrls;
using ClrDocument = nsPDFEditor_CLR.ClrDocument;


namespace PdfEditor.Forms
{
    public class SpliterDocumentForm : BaseDialogForm
    {
        //Save Selected Folder Path in batch save file.
        private static SaveLastSelectPathHandler saveLastSelectPath;

        private SpliterDocumentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the dialog, binds it to the project and shows it modally; the using block
        /// disposes it once ShowDialog returns, after both closing handlers have run.
        /// </summary>
        public static void ShowSpliterDocumentWnd(Form owner,EditorProj Proj)
        {
            using (SpliterDocumentForm frmSplit = new SpliterDocumentForm())
            {
                frmSplit.EditorProj = Proj;

                frmSplit.ShowDialog(owner);

            }


        }

        /// <summary>
        /// choose folder path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenDialog_Click(object sender, EventArgs e)
        {
            // The Init handler seeds the browser with the folder currently shown, and the Save
            // handler stores a chosen folder in settings, where Load reads it the next time the
            // dialog opens.
            CommonSelector folderSelector = new FolderSelector();
            folderSelector.Init += delegate
            {
                return gEditOutputFolder.Text;
            };

            folderSelector.Save += delegate(string _path)
            {
                AppSetting.Insance.DefaultSplitPdfFolder = _path;
            };

            FolderBrowserDialog dlgOpenPdfFile = folderSelector.CreateDialog() as FolderBrowserDialog;
            
            if (folderSelector.OpenDialog(dlgOpenPdfFile,this,true) == DialogResult.OK)
            {
                gEditOutputFolder.Text = dlgOpenPdfFile.SelectedPath;
            }

            // Focus moves to OK whether or not a folder was picked.
            btnOk.Focus();
        }

        private void SpliterDocumentForm_Load(object sender, EventArgs e)
        {

            // A project that has not been saved yet has no FileName to take a folder from, so it
            // starts in the general default PDF folder.
            if(EditorProj.IsNewFile)
            {
                gEditOutputFolder.Text = AppSetting.Insance.DefaultPdfFolder;
            }
            else
            {
                // A remembered split folder that is empty or has since been deleted falls back to
                // the folder that holds the open document.
                if (string.IsNullOrEmpty(AppSetting.Insance.DefaultSplitPdfFolder) ||
                    !Directory.Exists(AppSetting.Insance.DefaultSplitPdfFolder))
                {
                    gEditOutputFolder.Text = Path.GetDirectoryName(EditorProj.FileName);
                }
                else
                {
                    gEditOutputFolder.Text = AppSetting.Insance.DefaultSplitPdfFolder;
                }
            }
        }


        private void SpliterDocumentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs only when OK closed the form; setting e.Cancel keeps the dialog open so the
            // user can change the options, and Cancel or the close box skip all checks.
            if (DialogResult == DialogResult.OK)
            {
                //Check pages area and page numbers when choose pages  number area to split pdf.
                // wish like pdf file has only one page,user can't choose pages to split.
                if (rbtnNumber.Checked == true)
                {
                    int mpn;
                    // The spin edit's text is parsed again here because its Minimum is -100000 and
                    // the user may have typed any value, so zero, negatives and non-numbers must
                    // be rejected.
                    bool ipn = Int32.TryParse(sedtMaxPages.Text, out mpn);

                    //Check pages area
                    if (ipn == false || mpn < 1)
                    {
                        StringBuilder errorInfo = new StringBuilder();
                        errorInfo.AppendLine(string.Format("{0} {1}- {2}.", CommonLanguages.NumberArea,1, sedtMaxPages.Maximum));
                        errorInfo.AppendLine(CommonLanguages.ChangedOptions);

                        MsgForm.ShowMsg(errorInfo.ToString());
                        sedtMaxPages.Focus();

                        e.Cancel = true;
                        return;
                    }

                    //Check pages number.
                    if (mpn >= EditorProj.Document.PageCount)
                    {
                        StringBuilder errorInfo = new StringBuilder();

                        //If the pdf file only has one page,tell user this reason.
                        if (EditorProj.Document.PageCount == 1)
                        {
                            errorInfo.AppendLine(CommonLanguages.OnlyOnePage);
                        }
                        else
                        {
                            errorInfo.AppendLine(string.Format(CommonLanguages.NumberTooBig, sedtMaxPages.Value));
                        }

                        errorInfo.AppendLine(CommonLanguages.ChangedOptions);

                        MsgForm.ShowMsg(errorInfo.ToString());
                        sedtMaxPages.Focus();

                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    //Check which pdf file has bookmark(s).
                    uint bookmarkCount = EditorProj.Document.BookmarkMgr.ChildCount;
                    int markCount = 0;

                    for (uint index = 0; index < bookmarkCount; index++)
                    {
                        nsPDFEditor_CLR.ClrIBookmark bookmarkCLR = EditorProj.Document.BookmarkMgr.GetChild(index);

                        //Stop at the first missing bookmark.
                        if (bookmarkCLR == null)
                        {
                            break;
                        }

                        markCount++;
                    }

                    //The file has only one bookmark or no any one bookmarks.
                    if (markCount <= 1)
                    {
                        StringBuilder errorInfo = new StringBuilder();

                        if (markCount == 0)
                        {
                            errorInfo.AppendLine(CommonLanguages.NotContainAnyBookmark);
                        }
                        else
                        {
                            errorInfo.AppendLine(CommonLanguages.OnlyOneBookmark);
                        }

                        errorInfo.AppendLine(CommonLanguages.ChangedOptions);

                        MsgForm.ShowMsg(this,errorInfo.ToString());
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void SpliterDocumentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The split runs here, after validation has let the form close, and it is skipped when
            // the dialog was cancelled.
            if (DialogResult == DialogResult.OK)
            {
                //Create ExtractFiles List
                List<ClrDocument.ClrExtractParams> extractFiles = new List<ClrDocument.ClrExtractParams>();

                int pageCount = EditorProj.Document.PageCount;
                string folderName = gEditOutputFolder.Text;
                string fileName = Path.GetFileNameWithoutExtension(EditorProj.FileName);
                // The document name is capped at 80 characters so that the "_partN" or "_title"
                // suffix plus a folder path keep the names of the output files short.
                fileName = fileName.Length > 80 ? fileName.Substring(0, 80) : fileName;

                //Create new file array to save the new files witch will be extracted.

                List<string> oldFileNames = new List<string>();

                int offset = 0;

                if (rbtnNumber.Checked)
                {
                    int subLength = sedtMaxPages.Value;
                    // Worked example: 45 pages with chunk size 20 gives folderNumber 2 and
                    // newPagesNumber 5, so the ranges are 1-20, 21-40 and then 41-45, saved as
                    // _part1, _part2 and _part3.
                    int folderNumber = pageCount / subLength;
                    int newPagesNumber = pageCount % subLength;
                    int start = 0, end = 0;

                    //Create new document with per subLength pages and save it in the folder.
                    for (int index = 0; index < folderNumber; index++)
                    {
                        // Page numbers here are 1-based and inclusive; end starts at 0 so the
                        // first chunk begins at page 1.
                        start = end + 1;
                        end = start + subLength - 1;

                        AddExtractParas(extractFiles, start, end);

                        // The part number is taken from the list's current count, so it stays
                        // sequential across the full chunks and the final partial chunk.
                        oldFileNames.Add(Path.Combine(folderName, string.Format("{0}_part{1}", fileName, oldFileNames.Count+1)));
                    }

                    //Create a new document with the not the complete subLength pages and it will be saved as the last page.
                    if (newPagesNumber > 0)
                    {
                        start = end + 1;
                        end = start + newPagesNumber - 1;

                        AddExtractParas(extractFiles, start, end);

                        oldFileNames.Add(Path.Combine(folderName, string.Format("{0}_part{1}", fileName, oldFileNames.Count+1)));
                    }
                }
                else
                {
                    LibBookmarkMgr bookmarkMgr = EditorProj.Document.BookmarkMgr;

                    //new file number equals with bookmark number.
                    uint count = bookmarkMgr.ChildCount;

                    nsPDFEditor_CLR.ClrIBookmark currentMark = null;

                    List<KeyValuePair<string,int>> filesPageIndex = new List<KeyValuePair<string,int>>();

                    for (uint index = 0; index < count; index++)
                    {
                        // Only direct children of the bookmark manager are used, which matches the
                        // "Top-level bookmarks" option.
                        currentMark = bookmarkMgr.GetChild(index);

                        //Stop at the first missing bookmark.
                        if (currentMark == null)
                        {
                            break;
                        }

                        int pageNumber = currentMark.GetTarget(bookmarkMgr.Bookmarks).PageNumber;

                        string title = currentMark.Title;
                        // Bookmark titles are cut to 30 characters before they become part of the
                        // file name.
                        title = title.Length > 30 ? title.Substring(0,30): title;

                        string filename = string.Format("{0}_{1}", fileName, title);

                        int hzNumber = 1;

                        //fix Win7 bug,can't Create File name like " fileName.pdf".
                        filename = Common.Utils.CommonTools.ValidFileOrFolderName(filename, false);
                        // If cleaning the name leaves nothing, a fixed name is used so that
                        // Path.Combine still yields a file path.
                        if (string.IsNullOrEmpty(filename))
                        {
                            filename = "bookmark";
                        }

                        // Duplicates are made unique by appending the counter to the name that was
                        // already changed, so repeated clashes on "Doc_A" give "Doc_A1" and then
                        // "Doc_A12".
                        while (filesPageIndex.Exists(item=>item.Key == filename))
                        {
                            //if old file name exists,create new file name by adding number at the end.
                            filename = string.Format("{0}{1}", filename, hzNumber);
                            hzNumber++;
                        }

                        filesPageIndex.Add(new KeyValuePair<string,int>(filename,pageNumber));
                    }

                    // Each bookmark's file runs from its own page to the page before the next
                    // bookmark, and the first file always starts at page 1 and the last always
                    // ends at pageCount. Example: bookmarks on pages 3, 10 and 25 of a 30-page
                    // document give 1-9, 10-24 and 25-30.
                    for (int index = 0; index < filesPageIndex.Count; index++)
                    {
                        int start = index == 0 ? 1 : filesPageIndex[index].Value;
                        int end = 0;

                        if(index == filesPageIndex.Count - 1)
                        {
                            end = pageCount;
                        }
                        else
                        {
                            int curPageNumber = filesPageIndex[index].Value;
                            int nxtPageNumber = filesPageIndex[index + 1].Value;

                            //Check the bookmark's page number is invaild.
                            if (curPageNumber < nxtPageNumber)
                            {
                                end = nxtPageNumber - 1;
                            }
                            else
                            {
                                start = curPageNumber;
                                end = curPageNumber;
                            }
                        }

                        AddExtractParas(extractFiles, start, end);

                        //add custom file names.
                        oldFileNames.Add(Path.Combine(folderName, filesPageIndex[index].Key));
                    }
                }

                // The number of files to create; when it is zero the progress form is never shown
                // and the failure message appears.
                int waitCount = extractFiles.Count;

                List<string> successFiles = new List<string>();
                bool cancel = false;

                if (waitCount > 0)
                {
                    // All output names are settled before extraction starts, so they share one
                    // bracket number.
                    List<string> newFileNames = GetRenames(oldFileNames);

                    using (ProgressForm pgsForm = new ProgressForm())
                    {
                        //sure cancel when event fire.
                        pgsForm.CancelEvent += delegate(object pSender, EventArgs pe)
                        {
                            cancel = true;
                        };

                        // Runs on the worker thread and writes into the locals captured from
                        // FormClosed (successFiles, cancel), which are read again once
                        // ShowProgress has returned.
                        void SplitFiles()
                        {
                            for (int index = 0; index < waitCount; index++)
                            {
                                ClrDocument.ClrExtractParams pdfInfo = extractFiles[index];
                                ClrDocument.ClrExtractParams temp = pdfInfo;

                                // The final name is looked up by the range's position in
                                // extractFiles, which is the index that oldFileNames and
                                // newFileNames were built with.
                                temp.FileName = newFileNames[extractFiles.IndexOf(pdfInfo)];
                                // Bookmarks are copied into the new files only in bookmark mode.
                                temp.ExtraceBookmarks = rbtnBookmarks.Checked;

                                if (EditorProj.Document.ExtractPages(temp))
                                {
                                    // Only files that were extracted get the watermark step and
                                    // are counted as successes.
                                    OperateRegisterWatermark(temp.FileName);

                                    successFiles.Add(temp.FileName);
                                }


                                if (cancel)
                                {
                                    break;
                                }

                                // Integer percent after each finished file, for example 3 files
                                // report 33, 66 and 100.
                                pgsForm.Progress = (index + 1) * 100 / waitCount;
                            }


                            // Waits until the progress form reports it is shown, so that
                            // RightClose is not called before ShowProgress has put the form on
                            // screen.
                            while (pgsForm.IsShown == false)
                            {
                                System.Threading.Thread.Sleep(100);
                            }


                            // On cancel every file written so far is deleted and the list is
                            // cleared, so the dialog shows neither the success nor the failure
                            // message; a file that cannot be deleted is only traced.
                            if (cancel)
                            {
                                //clear cancel split files.
                                foreach (string cancelFile in successFiles)
                                {
                                    try
                                    {
                                        File.Delete(cancelFile);
                                    }
                                    catch (Exception eee)
                                    {
                                        System.Diagnostics.Trace.WriteLine("Delete cancel files:" + eee.Message);
                                    }
                                }

                                successFiles.Clear();
                            }

                            pgsForm.RightClose();
                        }

                        // The extraction starts before ShowProgress, and the wait above lets the
                        // worker hold the close until the form is visible.
                        Thread thdSplite = new Thread(SplitFiles);
                        thdSplite.Start();

                        pgsForm.ShowProgress(this, true, Text);
                    }
                }

                if (successFiles.Count > 0)
                {
                    //finish split files,tel user how manys success pdf split.
                    MsgForm.ShowMsg(this, string.Format(CommonLanguages.SplitDocumentSuccess, successFiles.Count));

                    // Selects the first output file, using the shared CommonTools helper.
                    CommonTools.SelectFiles(new string[] { successFiles[0] });
                }
                else if(cancel == false)
                {
                    //splited files failed.
                    MsgForm.ShowMsg(this, CommonLanguages.SplitDocumentFailed);
                }

            }
        }

        //if no register info,add watermark to complete to copies;
        private void OperateRegisterWatermark(string filePath)
        {
            try
            {
                // Reopens the extracted file from disk as its own document, so the project's open
                // document is left untouched.
                if (File.Exists(filePath))
                {
                    // The zoom is the default DPI divided by 72, the PDF points-per-inch unit.
                    PdfDocument document = new PdfDocument()
                    {
                        ClrConvertTools = new ClrConvertTools() { Zoom = LibPdfPage.DefaultDpi / 72f }
                    };

                    string password = string.Empty;

                    LibPDFNotify notify = new LibPDFNotify();

                    //Open complimented file and check register info,if no,add register watermark to it
                    //else if file has watermark,remove the watermark.
                    if (document.OpenFile(filePath, password) == 0)
                    {
                        if (RegisterMgr.EditorRegister.Registered)
                        {
                            document.WatermarkMgr.RemoveRegisterWatermarks(notify);
                        }
                        else
                        {
                            document.WatermarkMgr.AddRegisterWatermarks(notify);
                        }

                        document.SaveFile();

                        document.CloseFile();
                    }
                }
            }
            catch (Exception ee)
            {
                System.Diagnostics.Trace.TraceWarning(ee.Message+ee.StackTrace);
            }
        }

        /// <summary>
        /// get pdf file names that don't exist yet by adding a number in brackets.
        /// </summary>
        /// <param name="oldNames"></param>
        /// <returns></returns>
        private List<string> GetRenames(List<string> oldNames)
        {
            List<string> newNames = new List<string>();

            int underscoreNumber = 0;
            bool rename;

            do
            {
                rename = true;
                // The list is cleared on each pass because a clash can stop the loop partway
                // through.
                newNames.Clear();

                for (int index = 0; index < oldNames.Count; index++)
                {
                    string newFileName;

                    if (underscoreNumber == 0)
                    {
                        newFileName = string.Format("{0}.pdf", oldNames[index]);
                    }
                    else
                    {
                        newFileName = string.Format("{0}({1}).pdf", oldNames[index], underscoreNumber);
                    }

                    //if new file exits,add a number in brackets after fileName.
                    if (File.Exists(newFileName))
                    {
                        rename = false;
                        underscoreNumber++;
                        break;
                    }

                    newNames.Add(newFileName);
                }
            }
            while (rename == false);

            return newNames;
        }

        /// <summary>
        /// returns an empty file name.
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="oldFileName"></param>
        /// <returns></returns>
        private string GetNewNameEx(string folderPath, string oldFileName)
        {
            return string.Empty;
        }


        /// <summary>
        /// The ClrPageRange gets Start as given and End one past the inclusive last page, so pages
        /// 1-20 are stored as Start 1 and End 21.
        /// </summary>
        private static void AddExtractParas(List<ClrDocument.ClrExtractParams> extractFiles, int start, int end)
        {
            ClrDocument.ClrExtractParams temp = new ClrDocument.ClrExtractParams();

            temp.Pages = new List<ClrDocument.ClrPageRange>();
            temp.Pages.Add(new ClrDocument.ClrPageRange() { Start = start, End = end + 1 });

            extractFiles.Add(temp);
        }

        private void rbtnBookmarks_CheckedChanged(object sender, EventArgs e)
        {
            // The maximum-pages box is used only in page-count mode.
            sedtMaxPages.Enabled = !rbtnBookmarks.Checked;
        }


        private void sedtCurpageIndex_KeyUp(object sender, KeyEventArgs e)
        {
            GSpinEdit sedtTemp = sender as GSpinEdit;
            // Returns early on empty text or a lone "-" so a value being typed is not replaced
            // before it can be parsed.
            if (sender == null || string.IsNullOrEmpty(sedtTemp.Text) || sedtTemp.Text == "-")
            {
                return;
            }

            sedtTemp.Value = StringToInt(sedtTemp.Text, sedtTemp.Value, sedtTemp.Maximum, sedtTemp.Minimum);
        }

        /// <summary>
        /// Clamps parsed text to [minValue, maxValue] and keeps defaultValue when parsing fails.
        /// For example, "1234567" with a maximum of 999999 becomes 999999, and "abc" keeps the
        /// current value.
        /// </summary>
        private static int StringToInt(string valueString, int defaultValue, int maxValue, int minValue)
        {
            int curpageIndex;

            if (!Int32.TryParse(valueString.Trim(), out curpageIndex))
            {
                curpageIndex = defaultValue;
            }
            else
            {
                curpageIndex = curpageIndex > maxValue ? maxValue : curpageIndex < minValue ? minValue : curpageIndex;
            }

            return curpageIndex;
        }

        private void gLabel2_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the spin edit 3 pixels to the right of its label when the label's auto-sized
            // width changes.
            sedtMaxPages.Location = new Point(gLabel2.Bounds.Right + 3, sedtMaxPages.Location.Y);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which stays null unless components are
            // added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. OK and Cancel set DialogResult, which the closing handlers read;
        /// page-count mode is checked by default with a chunk size of 20; and the output folder box
        /// is read-only, so a folder can be set only through the "..." button.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.rbtnNumber = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnBookmarks = new DORLAVIO.Ctrls.GRadioButton();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.sedtMaxPages = new DORLAVIO.Ctrls.GSpinEdit();
            this.gLabel3 = new DORLAVIO.Ctrls.GLabel();
            this.gEditOutputFolder = new DORLAVIO.Ctrls.GEdit();
            this.btnOpenDialog = new DORLAVIO.Ctrls.GButton();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(423, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(342, 252);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "&OK";
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new System.Drawing.Point(17, 22);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(96, 13);
            this.gLabel1.Text = "Split document by:";
            // 
            // rbtnNumber
            // 
            this.rbtnNumber.AutoSize = true;
            this.rbtnNumber.Checked = true;
            this.rbtnNumber.Location = new System.Drawing.Point(61, 56);
            this.rbtnNumber.Name = "rbtnNumber";
            this.rbtnNumber.Size = new System.Drawing.Size(108, 17);
            this.rbtnNumber.TabIndex = 2;
            this.rbtnNumber.TabStop = true;
            this.rbtnNumber.Text = "Number of pages";
            // 
            // rbtnBookmarks
            // 
            this.rbtnBookmarks.AutoSize = true;
            this.rbtnBookmarks.Location = new System.Drawing.Point(61, 120);
            this.rbtnBookmarks.Name = "rbtnBookmarks";
            this.rbtnBookmarks.Size = new System.Drawing.Size(124, 17);
            this.rbtnBookmarks.TabIndex = 5;
            this.rbtnBookmarks.TabStop = true;
            this.rbtnBookmarks.Text = "Top-level bookmarks";
            this.rbtnBookmarks.CheckedChanged += new System.EventHandler(this.rbtnBookmarks_CheckedChanged);
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Location = new System.Drawing.Point(77, 89);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(87, 13);
            this.gLabel2.TabIndex = 3;
            this.gLabel2.Text = "Maximum pages:";
            this.gLabel2.SizeChanged += new System.EventHandler(this.gLabel2_SizeChanged);
            // 
            // sedtMaxPages
            // 
            this.sedtMaxPages.ButtonWidth = 17;
            this.sedtMaxPages.Location = new System.Drawing.Point(170, 86);
            this.sedtMaxPages.Maximum = 999999;
            this.sedtMaxPages.MaxLength = 6;
            this.sedtMaxPages.Minimum = -100000;
            this.sedtMaxPages.Name = "sedtMaxPages";
            this.sedtMaxPages.Size = new System.Drawing.Size(61, 20);
            this.sedtMaxPages.TabIndex = 4;
            this.sedtMaxPages.TabStop = true;
            this.sedtMaxPages.Value = 20;
            this.sedtMaxPages.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // gLabel3
            // 
            this.gLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gLabel3.AutoSize = true;
            this.gLabel3.Location = new System.Drawing.Point(17, 170);
            this.gLabel3.Name = "gLabel3";
            this.gLabel3.Size = new System.Drawing.Size(76, 13);
            this.gLabel3.TabIndex = 6;
            this.gLabel3.Text = "Output folder:";
            // 
            // gEditOutputFolder
            // 
            this.gEditOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gEditOutputFolder.Location = new System.Drawing.Point(61, 201);
            this.gEditOutputFolder.Name = "gEditOutputFolder";
            this.gEditOutputFolder.ReadOnly = true;
            this.gEditOutputFolder.Size = new System.Drawing.Size(356, 20);
            this.gEditOutputFolder.TabIndex = 8;
            this.gEditOutputFolder.TabStop = true;
            // 
            // btnOpenDialog
            // 
            this.btnOpenDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenDialog.Location = new System.Drawing.Point(423, 200);
            this.btnOpenDialog.Name = "btnOpenDialog";
            this.btnOpenDialog.Size = new System.Drawing.Size(27, 23);
            this.btnOpenDialog.TabIndex = 9;
            this.btnOpenDialog.Text = "...";
            this.btnOpenDialog.Click += new System.EventHandler(this.btnOpenDialog_Click);
            // 
            // SpliterDocumentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(507, 285);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.gLabel2);
            this.GControls.Add(this.gLabel3);
            this.GControls.Add(this.rbtnBookmarks);
            this.GControls.Add(this.rbtnNumber);
            this.GControls.Add(this.sedtMaxPages);
            this.GControls.Add(this.gEditOutputFolder);
            this.GControls.Add(this.btnOpenDialog);
            this.GControls.Add(this.gLabel1);
            this.Name = "SpliterDocumentForm";
            this.Text = "Split Document";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpliterDocumentForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SpliterDocumentForm_FormClosed);
            this.Load += new System.EventHandler(this.SpliterDocumentForm_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private DORLAVIO.Ctrls.GButton btnCancel;
        private DORLAVIO.Ctrls.GButton btnOk;
        private DORLAVIO.Ctrls.GLabel gLabel1;
        private DORLAVIO.Ctrls.GRadioButton rbtnNumber;
        private DORLAVIO.Ctrls.GRadioButton rbtnBookmarks;
        private DORLAVIO.Ctrls.GLabel gLabel2;
        private DORLAVIO.Ctrls.GSpinEdit sedtMaxPages;
        private DORLAVIO.Ctrls.GLabel gLabel3;
        private DORLAVIO.Ctrls.GEdit gEditOutputFolder;
        private DORLAVIO.Ctrls.GButton btnOpenDialog;
    }
}
