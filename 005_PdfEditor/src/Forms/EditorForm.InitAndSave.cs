/*
 * Handles setting up the editor window's document view and navigation pane, opening files, closing
 * with a save prompt, and saving. OpenFile sorts incoming paths into PDFs (resolving .lnk
 * shortcuts) and other files. It loads the first PDF not already open into this window through
 * LoadPdfFile, hands the remaining PDFs to editorFormMgr for another editor, and passes printable
 * non-PDF files to the Creator on a background thread. Saves run on a worker thread while
 * DoWorkByProgress shows a modal progress form fed by document progress events, and
 * EndWorkByProgress closes that form from the worker. The annotation handlers keep ribbon check
 * marks in step with the view's tool type through the one-shot isInsTxt, isInsNote, isPencil and
 * isEraser flags, which UpdateAnnotState clears after every call.
 */
using System;
using System.IO;
using System.Drawing;
using System.Media;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;

using DORLAVIO.Ctrls;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Controls;
using PdfEditor.Forms.Creator;
using CommonLanguages = BLL.CommonLanguages;
using TraceProfiles = BLL.TraceProfiles;

namespace PdfEditor.Forms
{
    public partial class EditorForm : PdfEditor.Forms.BaseForm
    {
        #region Control Init

        #region InitComponent

        /// <summary>
        /// Maps a page size mode to a zoom percent. Only ZoomSize reads the configured default zoom
        /// type; any other mode, or a zoom type not listed, returns 100. For example, ZoomSize with
        /// Percent150 gives 150, and ZoomSize with Automatic gives 100.
        /// </summary>
        private int PageSizeModeToZoom(PdfEditor.Controls.PageSizeMode sizeMode)
        {
            int zoom = 100;
            ZoomType defaultZoomType = Config.Instance.general.DefaultZoomType;
            switch (sizeMode)
            {
                case PageSizeMode.ZoomSize:
                    switch (defaultZoomType)
                    {
                        case ZoomType.Percent10:
                            zoom = 10;
                            break;
                        case ZoomType.Percent25:
                            zoom = 25;
                            break;
                        case ZoomType.Percent50:
                            zoom = 50;
                            break;
                        case ZoomType.Percent75:
                            zoom = 75;
                            break;
                        case ZoomType.Percent100:
                        // Automatic shares the 100 percent result with Percent100; no
                        // fit-to-window size is worked out here.
                        case ZoomType.Automatic:
                            zoom = 100;
                            break;
                        case ZoomType.Percent125:
                            zoom = 125;
                            break;
                        case ZoomType.Percent150:
                            zoom = 150;
                            break;
                        case ZoomType.Percent200:
                            zoom = 200;
                            break;
                        case ZoomType.Percent400:
                            zoom = 400;
                            break;
                        case ZoomType.Percent600:
                            zoom = 600;
                            break;
                    }
                    break;
            }
            return zoom;
        }

        #endregion

        #region InitView
        /// <summary>
        /// Refreshes current-page state only while a document is loaded, so view changes before a
        /// file opens or after it closes are ignored.
        /// </summary>
        private void pdfListView_GControlChange(object sender, GControlEventArgs e)
        {
            if (this.EditorProj.Loaded)
            {
                this.CurrPageChange();
            }
        }

        /// <summary>
        /// Runs when the view finishes an annotation. If continueMarkupTextAnnot is set and the
        /// result is a highlight, strikeout or underline, the tool goes back into the matching
        /// text-selection status so more text can be marked without clicking the button again.
        /// Those three cases return early and skip the general reset below.
        /// </summary>
        private void pdfListView_AnnotFinish(object sender, AnnotFinishArgs e)
        {
            if (this.continueMarkupTextAnnot && e.Annotation!=null && e.Annotation.AnnotType == AnnotationType.Highlight)
            {
                this.PageStatus.ToolType = ToolType.AnnotationEdit;
               

                this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectHighlightText;
                // Passing isAnnotFinished false with isAnnotations true keeps the markup ribbon
                // buttons checked while hand, select-text and shape buttons are cleared.
                UpdateAnnotState(false, true, true);
               
                return;
            }
            if (this.continueMarkupTextAnnot && e.Annotation != null && e.Annotation.AnnotType == AnnotationType.StrikeOut)
            {
                this.PageStatus.ToolType = ToolType.AnnotationEdit;


                this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectStrikeoutText;
                UpdateAnnotState(false, true, true);

                return;
            }
            if (this.continueMarkupTextAnnot && e.Annotation != null && e.Annotation.AnnotType == AnnotationType.Underline)
            {
                this.PageStatus.ToolType = ToolType.AnnotationEdit;


                this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectUnderlineText;
                UpdateAnnotState(false, true, true);

                return;
            }

            // Clearing these before UpdateAnnotState leaves the insert-text and note buttons
            // unchecked; UpdateAnnotState clears them again after use.
            this.isInsTxt = false;
            this.isInsNote = false;

            switch (this.pdfListView.PageStatus.ToolType)
            {
                // Hand and Read tools leave the ribbon check marks as they are.
                case ToolType.Hand:
                case ToolType.Read:
                    break;
                default:
                    // bAnnots is true only in annotation mode with a markup button checked; it
                    // tells UpdateAnnotState that a text markup, not a shape, was in progress.
                    bool isCurAnnotMode = ((this.pdfListView.PageStatus.ToolType == ToolType.AnnotationEdit));
                    bool bAnnots = false;

                    if (isCurAnnotMode)
                    {
                        bAnnots = (this.rbHomeHighlight.Checked || this.rbHomeStrike.Checked || this.rbHomeUnderline.Checked);
                    }

                    // With isAnnotFinished true, bShape and bAnnotEdit are both false, so every
                    // markup and shape button is unchecked and the hand or select-text button is
                    // restored from oldEditMode.
                    this.UpdateAnnotState(true,isCurAnnotMode, bAnnots);
                    this.menuMgr.SetMenuState(StateType.EditModeChange);

                    break;
            }
        }


        /// <summary>
        /// Recomputes the ribbon check marks from three derived conditions. bHand holds outside
        /// annotation mode when hand or select-text is checked. bShape holds for an unfinished,
        /// non-markup, non-pencil, non-eraser annotation with a shape button checked. bAnnotEdit
        /// holds for an unfinished insert-text or note, or when nothing else applies. Each button
        /// keeps its current state only while its group's condition holds and is otherwise cleared.
        /// Example: not finished, annotation mode, isAnnotations false and btnRect checked give
        /// bShape true and bAnnotEdit false, so shape buttons stay and markup buttons clear.
        /// </summary>
        private void UpdateAnnotState(bool isAnnotFinished,bool isCurAnnotMode, bool isAnnotations)
        {
            bool bHand = (!isCurAnnotMode && (this.rbHomeHand.Checked || this.rbHomeSelTxt.Checked));
            bool bShape = (!isAnnotFinished && (isCurAnnotMode && !isAnnotations && !isPencil && !isEraser
                             && (this.btnLine.Checked || this.btnPolygon.Checked || this.btnRect.Checked || this.btnPolygonline.Checked || this.btnCloud.Checked || this.btnArrow.Checked || this.btnEllipse.Checked)));
            bool bAnnotEdit = (!isAnnotFinished && (this.isInsTxt || this.isInsNote || (!bHand && !bShape && !isPencil && !isEraser)));

            // Suspending layout around the many Checked assignments lets the ribbon lay out once
            // instead of after each change.
            this.RibbonTopMenu.SuspendLayout();

            // After a finished annotation, the hand and select-text buttons follow oldEditMode
            // rather than their current check state.
            this.rbHomeHand.Checked = isAnnotFinished ? this.oldEditMode == ToolType.Hand : (bHand ? this.rbHomeHand.Checked : false);
            this.rbHomeSelTxt.Checked = isAnnotFinished ? this.oldEditMode == ToolType.Read : (bHand ? this.rbHomeSelTxt.Checked : false);
            this.rbHomeInsNote.Checked = this.isInsNote;
            this.rbHomeHighlight.Checked = bAnnotEdit && !this.isInsTxt && !this.isInsNote ? this.rbHomeHighlight.Checked : false;
            this.rbHomeStrike.Checked = bAnnotEdit && !this.isInsTxt && !this.isInsNote ? this.rbHomeStrike.Checked : false;
            this.rbHomeUnderline.Checked = bAnnotEdit && !this.isInsTxt && !this.isInsNote ? this.rbHomeUnderline.Checked : false;
            this.btnLine.Checked = bShape ? this.btnLine.Checked : false;
            this.btnPolygon.Checked = bShape ? this.btnPolygon.Checked : false;
            this.btnRect.Checked = bShape ? this.btnRect.Checked : false;
            this.btnPolygonline.Checked = bShape ? this.btnPolygonline.Checked : false;
            this.btnCloud.Checked = bShape ? this.btnCloud.Checked : false;
            this.btnArrow.Checked = bShape ? this.btnArrow.Checked : false;
            this.btnEllipse.Checked = bShape ? this.btnEllipse.Checked : false;
            this.rbHomePencil.Checked = this.isPencil;

            this.RibbonTopMenu.ResumeLayout();
            // These flags are one-shot: callers must set them just before calling, because each
            // call resets them.
            this.isInsTxt = false;
            this.isInsNote = false;
            this.isPencil = false;
            this.isEraser = false;
        }

        /// <summary>
        /// Forwards the font of the currently selected element to the ribbon font controls, but
        /// only while a document is loaded.
        /// </summary>
        private void pdfListView_CurrentElementFontChanged(object sender, FontInfoArgs e)
        {
            if (this.EditorProj.Loaded)
            {
                this.SetSelTxtFontInfo(e.FontInfo);
            }
        }

        /// <summary>
        /// Paste enablement is worked out again on every focus gain from the project's permission
        /// object, so it follows the current document and view.
        /// </summary>
        private void pdfListView_GotFocus(object sender, EventArgs e)
        {
            if (this.EditorProj.Loaded && this.pdfListView != null)
            {
                this.rbHomePaste.Enabled = (this.EditorProj.PermissionInstance.CanPaste(this.EditorProj, this.pdfListView));
            }
        }
        #endregion

        #region InitNavi
        /// <summary>
        /// Builds the navigation pane at runtime. It is inserted at index 0 of pnlMain's controls,
        /// docked left, 28 pixels wide and hidden at first. After hooking its events, it is stored
        /// in the PdfNavigation property and given whatever EditorProj and PdfListView hold at call
        /// time.
        /// </summary>
        private void InitNavagation()
        {
            this.pdfNavigation = new PdfNavigation();
            this.pnlMain.GControls.Insert(0, this.pdfNavigation);
            this.pdfNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pdfNavigation.Name = "pdfNavigation";
            this.pdfNavigation.Size = new System.Drawing.Size(28, 582);
            this.pdfNavigation.TabIndex = 0;
            this.pdfNavigation.TabStop = true;
            this.pdfNavigation.ThumbnailScale = 5;
            this.pdfNavigation.Visible = false;
            this.pdfNavigation.MainVisibleChanged += new EventHandler(pdfNavigation_MainVisibleChanged);
            this.pdfNavigation.SizeChanged += new EventHandler(pdfNavigation_SizeChanged);

            this.PdfNavigation = pdfNavigation;
            this.PdfNavigation.EditorProj = this.EditorProj;
            this.PdfNavigation.PdfListView = this.PdfListView;
        }

        /// <summary>
        /// Caps the pane's width so it plus the list view's minimum width fit in the client area.
        /// Example: client width 800 and list minimum 600 with the pane resized to 300 gives 900
        /// &gt; 800, so the pane is set back to 200.
        /// </summary>
        private void pdfNavigation_SizeChanged(object sender, EventArgs e)
        {
            if (this.pdfNavigation == null || this.pdfListView == null)
            {
                return;
            }
            if (this.pdfNavigation.Width + this.pdfListView.MinimumSize.Width > this.ClientRectangle.Width)
            {
                this.pdfNavigation.Width = this.ClientRectangle.Width - this.pdfListView.MinimumSize.Width;
            }
        }
        #endregion

        #endregion

        #region Control Manipulate

        #region File
        /// <summary>
        /// Opens the files without quick-printing them.
        /// </summary>
        public void OpenFile(string[] fileNames)
        {
            OpenFile(fileNames, false);
        }

        /// <summary>
        /// Opens a batch of paths and optionally quick-prints each PDF. An empty or null array
        /// returns at once. The fileNames array is changed in place: non-PDF entries are blanked
        /// and shortcuts are replaced by their targets.
        /// </summary>
        public void OpenFile(string[] fileNames, bool runPrint)
        {
            if (fileNames == null || fileNames.Length == 0)
            {
                return;
            }

            List<string> noPDFFiles = new List<string>();
            string fileName = string.Empty;
            string shortcutDestpath = string.Empty;
            for (int i = 0; i < fileNames.Length; i++)
            {
                // Despite its name, fileName holds the lower-cased extension here.
                fileName = Path.GetExtension(fileNames[i]).ToLower();
                // Only existing files that are not .pdf are examined; missing paths and .pdf files
                // pass through unchanged, and LoadPdfFile reports missing ones.
                if (File.Exists(fileNames[i]) && fileName != ".pdf")
                {
                    if (fileName == ".lnk")
                    {
                        // A shortcut is resolved to its target. A non-PDF target joins noPDFFiles
                        // and its entry is blanked, while a PDF target replaces the entry.
                        shortcutDestpath = Common.WinApi.GetShortCutDestPath(fileNames[i]);
                        if (Path.GetExtension(shortcutDestpath).ToLower() != ".pdf")
                        {
                            //不是pdf文件
                            noPDFFiles.Add(shortcutDestpath);
                            // Blanked entries stay in the array; the loading loop below drops them
                            // through the IsNullOrEmpty check.
                            fileNames[i] = string.Empty;
                        }
                        else
                        {
                            fileNames[i] = shortcutDestpath;
                        }
                    }
                    else
                    {
                        noPDFFiles.Add(fileNames[i]);
                        fileNames[i] = string.Empty;
                    }
                }
            }

            // Only the PDF loading is gated by AllowOpenFile; the non-PDF conversion below still
            // runs when a warning is shown instead.
            if (editorFormMgr.AllowOpenFile())
            {
                bool flag = false;
                string[] tmpFileNames = fileNames;
                // Consumes the array from the front. flag ends the loop once this window holds a
                // document, leaving the rest for another editor. Example: three new PDFs into an
                // empty window load the first, then the next pass sees Loaded and stops, and the
                // other two go to NewPDFEditor.
                while (!flag && tmpFileNames.Length > 0)
                {
                    string path = tmpFileNames[0].Trim();
                    // This comparison is case-sensitive, unlike the lower-cased check above;
                    // shortcuts caught there were already replaced by their targets.
                    if (Path.GetExtension(path) == ".lnk")
                    {
                        path = Common.WinApi.GetShortCutDestPath(path);
                    }

                    EditorForm pdfForm = null;
                    // A path already open in some editor, or a blanked entry, is dropped; with
                    // runPrint the form already holding it quick-prints it.
                    if (editorFormMgr.CheckExistsPdfForm(path, out pdfForm) || string.IsNullOrEmpty(path))
                    {
                        //文件已经打开
                        tmpFileNames = RemoveFirstItem(tmpFileNames);
                        if (runPrint && pdfForm != null)
                        {
                            pdfForm.QuickPrintAll();
                        }
                        continue;
                    }
                    if (this.EditorProj.Loaded)
                    {
                        //已经有其他文件被打开，新打开的文件得重新开一个进程来进行操作
                        flag = true;
                        continue;
                    }

                    // The entry is removed whether or not the load succeeds; a failed load leaves
                    // EditorProj unloaded, so the next path is tried in this same window.
                    this.LoadPdfFile(path, runPrint);
                    tmpFileNames = RemoveFirstItem(tmpFileNames);       //开启成功的文件从文件列表中删除
                }

                //启动剩余文件的进程
                if (tmpFileNames != null && tmpFileNames.Length > 0)
                {
                    editorFormMgr.NewPDFEditor(tmpFileNames, runPrint);
                }
            }
            else
            {
                editorFormMgr.WarningForm();
            }

            // thread to creat pdf from noPdf Files
            if (noPDFFiles.Count > 0)
            {
                // Drops files the printing check rejects. Stepping i back after RemoveAt makes
                // sure the item that shifted into slot i is checked too. Example: with [a, b] and
                // a rejected, a is removed, i returns to 0 and b is checked next.
                bool isPrintFilteredFilesFail = false;
                for (int i = 0; i < noPDFFiles.Count; i++)
                {
                    if (!Common.Utils.CommonTools.IsFileCanPrint(noPDFFiles[i]))
                    {
                        isPrintFilteredFilesFail = true;
                        noPDFFiles.RemoveAt(i);
                        i -= 1;
                    }
                }
                if (isPrintFilteredFilesFail)
                {
                    PdfEditor.Forms.MsgForm.ShowMsg(this, CommonLanguages.Info_NotPrintFiles);
                }
                if(noPDFFiles.Count>0)
                {
                    // Conversion runs on a new thread so the window stays responsive; the lambda
                    // captures noPDFFiles, which this method does not change afterward.
                    ThreadStart auto = new ThreadStart( ()=>{PdfEditor.Forms.Creator.Creator.Instance.CreatePDF(noPDFFiles, false, PdfEditor.Forms.Creator.CreatorType.Auto);} );
                    new Thread(auto).Start();
                }
            }

            // If nothing ended up loaded in this window, the guide page is shown in place of a
            // document.
            if (!this.EditorProj.Loaded)
            {
                this.VisibleGuidePage(true);
            }
        }

        /// <summary>
        /// Returns a copy without the first element. OpenFile calls it only inside its loop, where
        /// the array length is above zero.
        /// </summary>
        private string[] RemoveFirstItem(string[] items)
        {
            string[] newItems = new string[items.Length - 1];
            for (int i = 0; i < newItems.Length; i++)
            {
                newItems[i] = items[i + 1];
            }

            return newItems;
        }

        /// <summary>
        /// Returns No when nothing is loaded. Otherwise it runs the save prompt, and unless that
        /// returns Cancel it clears the selection, switches to Read, closes the project, hides the
        /// view and releases page controls and thumbnails. A Cancel result tells the caller to stop
        /// closing.
        /// </summary>
        private DialogResult CloseFile()
        {
            if (!this.EditorProj.Loaded)
            {
                return DialogResult.No;
            }

            DialogResult result = this.SaveWhileClose();
            if (result != DialogResult.Cancel)
            {
                this.pdfListView.ClearSelection();
                this.PageStatus.ToolType = ToolType.Read;

                this.EditorProj.CloseFile();

                this.PdfListView.Visible = false;
                this.pdfListView.ReleaseAllPageControls();
                this.pdfNavigation.ReleaseAllPages();
            }

            return result;
        }

        /// <summary>
        /// Prompts only when the document can be saved, has no file name, or is new; otherwise No
        /// is returned and closing goes ahead without saving. A Yes whose save fails or is
        /// abandoned becomes Cancel, so the close is stopped rather than losing changes.
        /// </summary>
        private DialogResult SaveWhileClose()
        {
            DialogResult result = DialogResult.No;

            if (this.EditorProj.Loaded)
            {
                if (this.EditorProj.Document.CanSave || string.IsNullOrEmpty(this.EditorProj.FileName)
                    || this.EditorProj.IsNewFile)
                {
                    string fileName = string.IsNullOrEmpty(this.EditorProj.FileName) ? "" : Path.GetFileName(this.EditorProj.FileName);
                    result = MsgForm.ShowYesNoCancel(this, string.Format(CommonLanguages.SaveFile_Closing, fileName));

                    if (result == DialogResult.Yes)
                    {
                        if (!this.SaveFile())
                        {
                            result = DialogResult.Cancel;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the load pipeline: existence check, a quick file probe, an optional password
        /// prompt, the full load, then a result switch. The guide page is shown on every early
        /// return and on every outcome except a successful load with at least one page.
        /// </summary>
        private void LoadPdfFile(string filePath, bool runPrint)
        {
            if (!File.Exists(filePath))
            {
                MsgForm.ShowMsg(this, string.Format(CommonLanguages.FileNotFound, Path.GetFileName(filePath)));
                this.VisibleGuidePage(true);
                return;
            }

            TraceProfiles.TraceTimerContext timerContext = TraceProfiles.TraceTimer.Start("LoadPdfFile");
            TraceProfiles.TraceTimer.Snap(@"file=" + filePath, timerContext);

            // Probing with FileInfo before the full load finds invalid files and password needs
            // without opening the document in the project.
            nsPDFEditor_CLR.ClrFileInformation fileInfo = PdfEditor.Base.PdfDocument.FileInfo(filePath);

            TraceProfiles.TraceTimer.Snap(@"PdfDocument.FileInfo:end", timerContext);

            // file is not valid
            if (!fileInfo.Valid)
            {
                MsgForm.ShowMsg(this, string.Format(CommonLanguages.FileNotValid, Path.GetFileName(filePath)));
                this.VisibleGuidePage(true);
                return;
            }

            string password = string.Empty;
            bool oldIsOwnerPwd = false;
            if (fileInfo.NeedPassword)
            {
                // Besides the password, CheckFilePassword reports whether it is the owner
                // password, and that flag is passed on to LoadFile.
                if (!CheckFilePassword(this, filePath, ref password, ref oldIsOwnerPwd))
                {
                    this.VisibleGuidePage(true);
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            TraceProfiles.TraceTimer.Snap(@"readyload:end", timerContext);
            // The integer result of LoadFile is cast to OpenFileState; the wait cursor covers only
            // this call.
            OpenFileState ret = (OpenFileState)this.EditorProj.LoadFile(filePath, password, oldIsOwnerPwd);
            TraceProfiles.TraceTimer.Snap(@"EditorProj.LoadFile:end", timerContext);
            this.Cursor = Cursors.Default;

            bool showGuidePage = true;
            bool ocrCheck = false;
            switch (ret)
            {
                case OpenFileState.Success:
                    // A valid file with zero pages gets a message; the view stays hidden and the
                    // guide page remains.
                    if (this.EditorProj.Document.PageCount == 0)
                    {
                        MsgForm.ShowMsg(this, string.Format(CommonLanguages.NoPages, Path.GetFileName(filePath)));
                    }
                    else
                    {
                        TraceProfiles.TraceTimer.Snap(@"succ:start", timerContext);
                        this.Cursor = Cursors.WaitCursor;
                        this.PdfListView.Visible = true;
                        if (!this.EditorProj.IsNewFile)
                        {
                            // The recent-files insert is queued on the task dispatcher instead of
                            // running inline, and is skipped for new files.
                            var act = new Common.Tasks.SimpleActionTaskItem(
                                    (_fileName) =>
                                    {
                                        HistoryFileList.Instance.Insert(_fileName.ToString());
                                    });
                            Base.QueueTaskDispatcherAgent.Instance.AddTaskItem(act,	EditorProj.FileName, null);
                        }
                        TraceProfiles.TraceTimer.Snap(@"succ_HistoryFileList.Instance.Insert:end", timerContext);
                        this.UpdateUI();
                        TraceProfiles.TraceTimer.Snap(@"succ_UpdateUI:end", timerContext);

                        this.Cursor = Cursors.Default;
                        showGuidePage = false;
                        this.PageStatus.ToolType = ToolType.Read;

                        // Scanned documents start automatic OCR straight after opening.
                        if (LibOcrMgr.IsScannedDocument(this.EditorProj.Document.ClrDocument))
                        {
                            //Check ocr flag and start to Ocr after opened pdf file
                            GARNOVO.UEDataCollect.AutoCreatedIncreaseDataCollect("YOUR_PRODUCT_ID", "OpenOCR");
                            this.OcrConvert(OcrInfoType.OcrAuto);
                        }
                        TraceProfiles.TraceTimer.Snap(@"succ_ocrcheck:end", timerContext);
                        // ocrCheck marks a successful load with pages, whether or not OCR ran, and
                        // enables quick printing below.
                        ocrCheck = true;
                    }
                    break;
                case OpenFileState.Failed:
                case OpenFileState.UnkownError:
                    MsgForm.ShowMsg(this, string.Format(CommonLanguages.FileNotValid, Path.GetFileName(filePath)));
                    break;
                case OpenFileState.PasswordFailed:
                    MsgForm.ShowMsg(this, CommonLanguages.PasswordNotCorrect);
                    break;
                case OpenFileState.ModeNotSurport:
                case OpenFileState.OperationNotAllow:
                    MsgForm.ShowMsg(this, CommonLanguages.ModeNotSurport);
                    break;
                // The OCR outcomes show no message and leave the guide page visible.
                case OpenFileState.OcrDone:
                    //not open for ocr file
                    break;
                case OpenFileState.OcrCanceled:
                    //not open for ocr file
                    break;
                case OpenFileState.OcrCanceled1:
                    break;
            }
            VisibleGuidePage(showGuidePage);
            TraceProfiles.TraceTimer.StopAndSnap(@"LoadPdfFile:end", timerContext);

            if (ocrCheck)
            {
                if (runPrint)
                {
                    QuickPrintAll();
                }
            }
        }

        /// <summary>
        /// Shows PasswordForm repeatedly until the user cancels or a password is accepted;
        /// GetOpenFileState returning 0 means accepted. After a rejected password, withEditorFlag
        /// is set to true for the next form. Returns true only when the final dialog result is OK,
        /// which happens only after acceptance. Example: wrong password then Cancel runs the
        /// continue, loops once, then breaks at the end and returns false.
        /// </summary>
        private static bool CheckFilePassword(IWin32Window owner, string filePath, ref string pwd, ref bool isOwnerPwd)
        {
            DialogResult aDialogResult;
            bool withEditorFlag = false;    // with file loaded in editor
            do
            {
                using (PasswordForm pwdForm = new PasswordForm(Path.GetFileName(filePath), withEditorFlag))
                {
                    aDialogResult = pwdForm.ShowDialog(owner);
                    if (aDialogResult == DialogResult.OK)
                    {
                        pwd = pwdForm.UserPassword;
                        int pwdKind = 0;
                        if ((int)Base.PdfDocument.GetOpenFileState(filePath, pwd, out pwdKind, out isOwnerPwd) == 0)
                        {
                            //validate success for the pwd
                            break;
                        }
                        else
                        {
                            // continue jumps to the while test, which is still OK, so the form is
                            // shown again.
                            withEditorFlag = true;
                            //validate failed for the pwd
                            continue;
                        }
                    }
                }
                // Reached only when the dialog was not confirmed; this ends the loop.
                break;
            } while (aDialogResult == DialogResult.OK);

            if (aDialogResult != DialogResult.OK)
            {
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// When a page view changes, its rendered image in the list and its thumbnail in the
        /// navigation pane are both refreshed; sender must be a PdfPageView.
        /// </summary>
        private void item_PageChanged(object sender, System.EventArgs e)
        {
            PdfPageView view = (PdfPageView)sender;
            pdfListView.UpdatePageImage(view.LibPdfPage);
            pdfNavigation.UpdatePageThumbnail(view.LibPdfPage);
        }

        #region File SaveAs
        private bool SaveFile()
        {
            // Saves without limiting the Save As dialog to PDF.
            return SaveFile(false);
        }

        /// <summary>
        /// Unnamed or new documents go to the Save As dialog. An unchanged document that cannot be
        /// saved returns false without doing anything. A read-only file asks before offering Save
        /// As. Otherwise it may show the benefits form and then saves in place. The result says
        /// whether a save target was chosen and the save went ahead.
        /// </summary>
        private bool SaveFile(bool onlypdf)
        {
            bool fileSelected = false;

            if (string.IsNullOrEmpty(this.EditorProj.FileName) || this.EditorProj.IsNewFile)
            {
                this.SaveAsFileDialog(FileFormat.Pdf, onlypdf, out fileSelected);
            }
            else if (this.EditorProj.Document.CanSave)
            {
                if (this.PdfListView != null && this.pdfListView.Items.Count > 0)
                {
                    this.PdfListView.ClearSelection();
                }

                FileInfo fileInfo = new FileInfo(this.EditorProj.FileName);
                FileAttributes attr = fileInfo.Attributes;
                // Cancelling here leaves fileSelected false, which SaveWhileClose turns into
                // Cancel.
                if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    if (MsgForm.ShowOKCancel(this, CommonLanguages.SaveFileFailed) == DialogResult.OK)
                    {
                        this.SaveAsFileDialog(FileFormat.Pdf, out fileSelected);
                    }
                }
                else
                {
                    if (!this.ignoreBeefitForm)
                    {
                        this.ShowBeefitsForm();
                    }

                    fileSelected = this.SaveFileAsync();
                }
            }

            return fileSelected;
        }

        /// <summary>
        /// The worker adds or removes registration watermarks depending on registration status,
        /// then saves. code starts at 1, so an exception or a cancelled progress dialog leaves it
        /// non-zero, while 0 means success. The captured locals are read only after
        /// DoWorkByProgress returns, when the modal progress form has closed. On failure, the Save
        /// As dialog's choice becomes the result.
        /// </summary>
        private bool SaveFileAsync()
        {
            bool isFileSelected = false;
            int code = 1;
            bool modifyWatermark = false;
            Thread thread = new Thread(
                () =>
                {
                    try
                    {
                        // A baseline of 70 makes the watermark step count as the first 70 percent;
                        // the progress handler maps save progress into the last 30.
                        this.regWatermarkProgress = 70;
                        if (this.registerMgr.Registered)
                        {
                            modifyWatermark = this.EditorProj.Document.WatermarkMgr.RemoveRegisterWatermarks(regWatermarkNotifyObj);
                        }
                        else
                        {
                            modifyWatermark = this.EditorProj.Document.WatermarkMgr.AddRegisterWatermarks(regWatermarkNotifyObj);
                        }

                        code = this.EditorProj.SaveFile();
                        // This is true once SaveFile returns without throwing; if code is non-zero
                        // it is overwritten below by the Save As result.
                        isFileSelected = true;
                    }
                    catch (Exception)
                    {
                        // code keeps its initial value, so the failure is reported below.
                    }
                    finally
                    {
                        // Closing the progress form in finally means the modal ShowProgress
                        // returns whatever the outcome.
                        this.EndWorkByProgress();
                    }
                });

            this.DoWorkByProgress(thread);

            if (code == 0)
            {
                // UI state is refreshed only when the save succeeded and the watermarks actually
                // changed.
                if (modifyWatermark)
                {
                    //to avoid UE can still modify file until reopen file
                    this.UpdateUI();
                }
            }
            else
            {
                MsgForm.ShowMsg(this, CommonLanguages.SaveFileFailed);
                this.SaveAsFileDialog(FileFormat.Pdf, out isFileSelected);
            }

            return isFileSelected;
        }

        /// <summary>
        /// Same worker pattern as SaveFileAsync, for an explicit target path; !formClosing is
        /// passed as SaveAsFile's second argument. Success records the path in the recent-files
        /// list, and failure shows a message and reopens the Save As dialog.
        /// </summary>
        private void SaveAsFileAsync(string fileName)
        {
            int code = 1;
            Thread thread = new Thread(
                () =>
                {
                    try
                    {
                        this.regWatermarkProgress = 70;
                        if (this.registerMgr.Registered)
                        {
                            this.EditorProj.Document.WatermarkMgr.RemoveRegisterWatermarks(regWatermarkNotifyObj);
                        }
                        else
                        {
                            this.EditorProj.Document.WatermarkMgr.AddRegisterWatermarks(regWatermarkNotifyObj);
                        }
                        
                        code = this.EditorProj.SaveAsFile(fileName, !this.formClosing);
                    }
                    catch (Exception)
                    {
                        // code keeps its initial value, so the failure is reported below.
                    }
                    finally
                    {
                        this.EndWorkByProgress();
                    }
                });

            this.DoWorkByProgress(thread);

            if (code == 0)
            {
                HistoryFileList.Instance.Insert(fileName);
            }
            else
            {
                MsgForm.ShowMsg(this, CommonLanguages.SaveFileFailed);
                this.SaveAsFileDialog(FileFormat.Pdf);
            }
        }

        /// <summary>
        /// Called from the worker thread. It copies the field because the UI thread nulls it on
        /// cancel, and then does nothing. It polls every 100 ms until the form reports IsShown, so
        /// RightClose is not called before the modal dialog has appeared.
        /// </summary>
        private void EndWorkByProgress()
        {
            var pgs = this.pgsForm;
            if (pgs != null)
            {
                while (!pgs.IsShown)
                {
                    Thread.Sleep(100);
                }
                pgs.RightClose();
            }
        }

        /// <summary>
        /// Sets up the progress form before starting the thread so EndWorkByProgress can find it,
        /// and subscribes the progress handler first so early events are not missed. The form is a
        /// third of the window width, placed 10 pixels in and 5 below pnlBottom's top, moved to
        /// screen coordinates by the window location. After the modal form returns it is disposed,
        /// the baseline is reset to 0 and the handler is removed.
        /// </summary>
        private void DoWorkByProgress(Thread thread)
        {
            this.pgsForm = new ProgressFormNoBorder();
            this.pgsForm.Width = this.Width * 2 / 6;
            this.pgsForm.Owner = this;
            Point pt = new Point(10, this.pnlBottom.Location.Y + 5);
            pt.Offset(this.Location);
            this.pgsForm.Location = pt;
            PDFNotifyEventHandler progressHandle =
                delegate(object obj, PdfEditor.Base.PdfEventArgs e)
                {
                    switch (e.NotifyId)
                    {
                        case nsPDFEditor_CLR.ClrNotification.Type.SaveAs:
                        case nsPDFEditor_CLR.ClrNotification.Type.ContentUpdate:
                        case nsPDFEditor_CLR.ClrNotification.Type.AnnotationArtifactOnePage:
                        case nsPDFEditor_CLR.ClrNotification.Type.AnnotationArtifactAllPages:
                            {
                                int n = 0;
                                nsPDFEditor_CLR.ClrProgressData progressData = e.Data as nsPDFEditor_CLR.ClrProgressData;
                                // Progress arrives either as ClrProgressData in per-mille, divided
                                // by 10 to get a percent, or as a value whose text is parsed as a
                                // percent; a failed parse counts as 0.
                                if (null == progressData)
                                {
                                    int nProgress = 0;
                                    Int32.TryParse(e.Data.ToString(), out nProgress);
                                    n = nProgress;
                                }
                                else
                                {
                                    n = progressData.Permill / 10;
                                }

                                // The field is checked because a cancel sets it to null while
                                // events may still arrive.
                                if (null != this.pgsForm)
                                {
                                    int nProgress = 0;
                                    // Scales the operation's percent into the space above the
                                    // baseline with integer arithmetic. Example: baseline 70 and n
                                    // = 50 give 70 + 50 * 30 / 100 = 85; with baseline 0 the value
                                    // is n itself.
                                    nProgress = this.regWatermarkProgress + n * ((100 - this.regWatermarkProgress)) / 100;
                                    this.pgsForm.Progress = nProgress;
                                }
                            }
                            break;
                    }
                };

            this.EditorProj.Document.OperationProgressEvented += progressHandle;
            thread.Start();
            var pgs = this.pgsForm;
            if (pgs.ShowProgress(false, "") == DialogResult.Cancel)
            {
                // Nulling the field before aborting makes the worker's EndWorkByProgress skip
                // closing the form.
                this.pgsForm = null;
                thread.Abort();
                thread.Join();
            }
            pgs.Dispose();
            this.pgsForm = null;
            this.regWatermarkProgress = 0;
            this.EditorProj.Document.OperationProgressEvented -= progressHandle;
        }

        /// <summary>
        /// For scanned documents when OCR is available, it asks for OCR registration if needed and
        /// sets ocrConvert only if registration holds afterward. The return value is true on every
        /// path.
        /// </summary>
        private bool OCRConverWarning(out bool ocrConvert)
        {
            bool success = true;
            ocrConvert = false;

            if (LibOcrMgr.IsScannedDocument(this.EditorProj.Document.ClrDocument) && LibOcrMgr.CanOcr)
            {
                if (!RegisterMgr.OcrRegister.Registered)
                {
                    RegisterForm.RegisterFormShowDialog(this, RegisterProducts.OCR);
                }
                if (RegisterMgr.OcrRegister.Registered)
                {
                    ocrConvert = true;
                }
            }
            return success;
        }

        /// <summary>
        /// Opens the Save As dialog and discards whether a file was chosen.
        /// </summary>
        private void SaveAsFileDialog(FileFormat fileFormat)
        {
            bool fileSelected;
            this.SaveAsFileDialog(fileFormat, out fileSelected);
        }

        /// <summary>
        /// Forwards with onlypdf set to false, reporting whether a file was chosen.
        /// </summary>
        private void SaveAsFileDialog(FileFormat fileFormat, out bool fileSelect)
        {
            SaveAsFileDialog(fileFormat, false, out fileSelect);
        }
        #endregion

        #endregion
    }
}
