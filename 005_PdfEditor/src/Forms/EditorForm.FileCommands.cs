/*
 * Implements the editor window's file, edit, page-navigation, view, zoom and annotation-tool
 * commands. Most menu handlers hide the file panel, call a worker method and then record a usage
 * counter through UEDataCollect. The longest path is Save As and convert: SaveAsFileDialog may
 * show the benefits form, asks to save first through SaveBeforeConvert, builds a format filter,
 * opens a file or folder selector, and then either saves the PDF or hands the project to
 * ConvertFile.ConvertPDFFile. EditorFormMgr.ModelForm is set to this form while a modal dialog is
 * open and cleared afterwards, and EditorForm_DragOver only offers a drop while it is null.
 */
namespace PdfEditor.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing.Printing;
    using System.IO;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    using Common.Utils;

    using global::BLL;

    using LiveUpdate;

    using PdfEditor;
    using PdfEditor.BLL;
    using PdfEditor.BLL.Selectors;
    using PdfEditor.Controls;
    using PdfEditor.Forms.GARNOVO;
    using PdfEditor.Forms.Register;
    using PdfEditor.Utils;

    public partial class EditorForm : BaseForm
    {
        private void SaveAsFileDialog(FileFormat fileFormat, bool onlyPdf, out bool fileSelect)
        {
            // fileSelect stays false on every early return and when the dialog is cancelled; it
            // becomes true only after the user confirms the selector dialog.
            fileSelect = false;

            bool canConvert = true;
            // ignoreBeefitForm is raised by SaveBeforeConvert around its own SaveFile calls. A
            // null result from ShowBeefitsForm means the user is registered and the method goes
            // on; OK also goes on, and any other result aborts before any prompt or dialog.
            if (!ignoreBeefitForm)
            {
                DialogResult? rs = ShowBeefitsForm();
                if (rs.HasValue && rs.Value != DialogResult.OK)
                {
                    return;
                }
            }

            // A non-PDF target requires the document to be saved before the dialog opens. A PDF
            // target postpones this prompt until the user has picked a non-PDF filter in the
            // dialog, because saving as PDF does not need it.
            if (fileFormat != FileFormat.Pdf)
            {
                canConvert = this.SaveBeforeConvert();
            }

            if (canConvert)
            {
                bool mix = false;
                // A false return aborts the whole command. The mix flag it sets is passed
                // unchanged to every later ConvertPDFFile call.
                if (!this.OCRConverWarning(out mix))
                {
                    return;
                }

                // Filter order matters because FilterIndex is mapped back through this list. With
                // fileFormat Pdf and onlyPdf true the list is just [Pdf]. Otherwise it holds the
                // nine non-PDF formats, with Pdf inserted at the front when the target is Pdf.
                List<FileFormat> formats = new List<FileFormat>();
                if (fileFormat != FileFormat.Pdf || !onlyPdf)
                {
                    formats.Add(FileFormat.Word);
                    formats.Add(FileFormat.Word2003);
                    formats.Add(FileFormat.Excel);
                    formats.Add(FileFormat.Excel2003);
                    formats.Add(FileFormat.PPT);
                    formats.Add(FileFormat.PPT2003);
                    formats.Add(FileFormat.Epub);
                    formats.Add(FileFormat.Txt);
                    formats.Add(FileFormat.RTF);
                }

                if (fileFormat == FileFormat.Pdf)
                {
                    formats.Insert(0, FileFormat.Pdf);
                }

                string filter = FileFormatMgr.CombineFilter(formats);
                // FilterIndex is 1-based, so the position in the list is shifted by one. For Pdf,
                // which sits at position 0, the index is 1; for Word requested on its own,
                // position 0 also gives 1. A format missing from the list makes IndexOf return -1
                // and the index 0, which selects the folder-based export below.
                int filterIndex = formats.IndexOf(fileFormat) + 1;
                bool isFileFilter = false;
                if (filterIndex == 0)
                {
                    isFileFilter = true;
                }

                string defltFileName = Path.GetFileNameWithoutExtension(this.EditorProj.FileName);
                // An existing PDF saved as PDF gets CommonLanguages.Copyof appended to its base
                // name before the standard extension is added. For example, "report" becomes
                // "report" + Copyof + the PDF extension. New files and conversions keep the plain
                // base name.
                defltFileName = (fileFormat == FileFormat.Pdf && !EditorProj.IsNewFile) ? string.Format("{0}{1}", defltFileName, CommonLanguages.Copyof) : defltFileName;
                defltFileName += FileFormatMgr.GetStandardExtension(fileFormat);
                CommonSelector selector = null;
                CommonDialog dlg = null;
                if (isFileFilter)
                {
                    selector = new FolderSelector();
                }
                else
                {
                    selector = new FileSelector();
                }
                // Init supplies the starting folder: the last converter folder if it is still on
                // disk, otherwise the default PDF folder for an unsaved file, or else the open
                // file's own folder. Save stores whichever folder the user ends up in.
                selector.Init += (() =>
                {
                    string path = AppSetting.Insance.LastConverterFolder;
                    if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                    {
                        path = EditorProj.IsNewFile ? AppSetting.Insance.DefaultPdfFolder : Path.GetDirectoryName(EditorProj.FileName);
                    }
                    return path;
                });
                selector.Save += (_path =>
                {
                    AppSetting.Insance.LastConverterFolder = _path;
                });

                // Both branches create the dialog the same way. Only the file branch casts it to
                // SaveFileDialog and presets the name, filter and starting filter, because the
                // folder branch gets a FolderBrowserDialog instead.
                if (isFileFilter)
                {
                    dlg = selector.CreateDialog();
                }
                else
                {
                    dlg = selector.CreateDialog();
                    SaveFileDialog saveFileDlg = dlg as SaveFileDialog;
                    saveFileDlg.FileName = defltFileName;
                    saveFileDlg.Filter = filter;
                    saveFileDlg.FilterIndex = filterIndex;
                }

                // ModelForm is cleared on both the OK and the cancel outcome, so drag-and-drop
                // onto the window works again after the dialog closes.
                EditorFormMgr.ModelForm = this;
                try
                {
                    if (selector.OpenDialog(dlg, this, true) == DialogResult.OK)
                    {
                        fileSelect = true;
                        EditorFormMgr.ModelForm = null;
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020702", "Convert");
                        if (this.pdfListView != null)
                        {
                            this.pdfListView.ClearSelection();
                        }

                        if (!isFileFilter)
                        {
                            SaveFileDialog saveForm = dlg as SaveFileDialog;
                            // In PDF mode, FilterIndex 1 means the user kept the PDF entry. The
                            // target is then the open file itself (plain save), a file already
                            // open in another editor window (refused with a message), or a new
                            // path (save as, remember its folder, refresh the UI).
                            if (fileFormat == FileFormat.Pdf && saveForm.FilterIndex == 1)  // convert to pdf
                            {
                                if (saveForm.FileName == this.EditorProj.FileName) // save itself
                                {
                                    SaveFileAsync();
                                }
                                else if (this.editorFormMgr.CheckExistsPdfForm(saveForm.FileName)) // pdf form opened
                                {
                                    MsgForm.ShowMsg(this, CommonLanguages.SaveAsOpenName);
                                }
                                else  // pdf not opened
                                {
                                    this.SaveAsFileAsync(saveForm.FileName);
                                    AppSetting.Insance.DefaultPdfFolder = Path.GetDirectoryName(saveForm.FileName);
                                    this.UpdateUI();
                                }
                            }
                            else // convert to other format
                            {
                                // Converting to another format is reached either from a non-PDF
                                // target or from a PDF target where the user switched to a
                                // different filter.
                                FileFormat dstFormat = FileFormat.RTF;
                                string dstFilePath = saveForm.FileName;
                                CommonTools.ReleaseMoreLog("mainform.SaveAsFileDialog", "saveForm.FileName=" + dstFilePath);

                                // The chosen filter is mapped back through the formats list. For
                                // example, with Pdf at the front, FilterIndex 3 gives formats[2],
                                // which is Word2003. The path's extension is then adjusted by
                                // FileFormatMgr to match that format.
                                dstFormat = formats[saveForm.FilterIndex - 1];
                                dstFilePath = FileFormatMgr.CorrectExtension(dstFilePath, dstFormat);

                                CommonTools.ReleaseMoreLog("mainform.SaveAsFileDialog", "saveForm.FileName(after_correct)=" + dstFilePath);

                                // This is the deferred save prompt for a PDF target converted to
                                // another format. A cancel or a failed save here skips the
                                // conversion, but the dialog has already counted as a selection.
                                if (fileFormat == FileFormat.Pdf)
                                {
                                    canConvert = this.SaveBeforeConvert();
                                }

                                if (canConvert)
                                {
                                    // A false result means the conversion did not complete, so any
                                    // file already at the target path is removed. A failure to
                                    // delete is only traced.
                                    bool ocrConvert = ConvertFile.ConvertPDFFile(this, this.EditorProj, dstFilePath, dstFormat, true, mix);
                                    if (!ocrConvert)
                                    {
                                        try
                                        {
                                            if (File.Exists(dstFilePath))
                                            {
                                                File.Delete(dstFilePath);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Trace.WriteLine(ex.Message);
                                        }
                                    }

                                    // This counter is recorded whether or not the conversion
                                    // succeeded, keyed by the extension the user typed rather than
                                    // the corrected path.
                                    UEDataCollect.AutoCreatedIncreaseDataCollect("101042020701", UEBaseData.GetFileExtension(saveForm.FileName));
                                }
                            }
                        }
                        else
                        {
                            // The folder export writes into a subdirectory named after the
                            // document's base name, under the folder the user picked.
                            // CommonTools.StepDirName adjusts that name before use, and
                            // ConvertPDFFile receives false here where the file branch passes
                            // true.
                            FolderBrowserDialog folderDlg = dlg as FolderBrowserDialog;
                            string saveFolder = folderDlg.SelectedPath;
                            string file = Path.GetFileNameWithoutExtension(this.EditorProj.FileName);
                            saveFolder = Path.Combine(saveFolder, file);
                            saveFolder = CommonTools.StepDirName(saveFolder);
                            bool ocrConvert = ConvertFile.ConvertPDFFile(this, this.EditorProj, saveFolder, fileFormat, false, mix);
                            if (!ocrConvert)
                            {
                                try
                                {
                                    if (Directory.Exists(saveFolder))
                                    {
                                        // Directory.Delete without the recursive flag throws if
                                        // the folder still holds files; that exception is caught
                                        // and only traced.
                                        Directory.Delete(saveFolder);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Trace.WriteLine(ex.Message);
                                }
                            }

                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020701", fileFormat.ToString());
                        }

                    }
                    else
                    {
                        EditorFormMgr.ModelForm = null;
                    }
                }
                catch (PathTooLongException ex)
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (NotSupportedException ex)
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (System.Security.SecurityException ex)
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                dlg.Dispose();
            }
        }

        /// <summary>
        /// Returns whether a conversion may go ahead. A new file must be saved (OK/Cancel) and the
        /// save must succeed. A changed existing file offers Yes/No/Cancel, where No continues
        /// without saving and Cancel or a failed save stops. An unchanged existing file returns
        /// true with no prompt.
        /// </summary>
        private bool SaveBeforeConvert()
        {
            bool result = true;
            if (EditorProj.IsNewFile)
            {
                DialogResult drr = MsgForm.ShowOKCancel(this, CommonLanguages.ConvertMustSave);
                if (drr == DialogResult.OK)
                {
                    // ignoreBeefitForm is set only for the duration of the save, so
                    // SaveAsFileDialog skips the benefits form while it is set. It is reset right
                    // after SaveFile returns.
                    this.ignoreBeefitForm = true;
                    bool saveSuccess = this.SaveFile(true);
                    this.ignoreBeefitForm = false;
                    if (!saveSuccess)
                    {
                        drr = DialogResult.Cancel;
                    }
                }
                result = drr == DialogResult.OK;
            }
            else if (EditorProj.Document.CanSave)
            {
                DialogResult drr = MsgForm.ShowYesNoCancel(this, CommonLanguages.ConvertSaveInfo);
                if (drr == DialogResult.Yes)
                {
                    this.ignoreBeefitForm = true;
                    bool saveSuccess = this.SaveFile();
                    this.ignoreBeefitForm = false;
                    if (!saveSuccess)
                    {
                        drr = DialogResult.Cancel;
                    }
                }
                result = drr != DialogResult.Cancel;
            }
            return result;
        }

        /// <summary>
        /// Compares extensions case-insensitively and appends the wanted extension rather than
        /// replacing the old one. For example, ("a.PDF", ".pdf") stays "a.PDF", while ("a.doc",
        /// ".docx") becomes "a.doc.docx".
        /// </summary>
        private static string CorrectExtension(string fileName, string extension)
        {
            string output = fileName;
            string src = GetFileExtension(fileName);
            if (src.ToLower() != extension.ToLower())
            {
                output = string.Format("{0}{1}", fileName, extension);
            }
            return output;
        }

        /// <summary>
        /// Returns the text from the last '.' to the end, dot included. For example, "a.b.txt"
        /// gives ".txt". A null or empty name, or one with no dot, gives an empty string.
        /// </summary>
        private static string GetFileExtension(string fileName)
        {
            string ext = string.Empty;
            if (!string.IsNullOrEmpty(fileName))
            {
                int index = fileName.LastIndexOf('.');
                if (index >= 0)
                {
                    ext = fileName.Substring(index, fileName.Length - index);
                }
            }
            return ext;
        }

        /// <summary>
        /// Saves a copy for mailing on a worker thread run through DoWorkByProgress. code starts at
        /// 1, so an exception before SaveAsFile returns leaves it non-zero and the method returns
        /// false; only 0 counts as success.
        /// </summary>
        private bool SaveAsFileForEmail(string sendFileName)
        {
            bool result = true;
            if (this.pdfListView != null)
            {
                this.pdfListView.ClearSelection();
            }

            int code = 1;
            Thread t = new Thread(new ThreadStart(() =>
            {
                try
                {
                    this.regWatermarkProgress = 70;
                    // Registered users get the registration watermarks removed before saving, and
                    // other users get them added. The result is written to sendFileName, not to
                    // the open file.
                    if (this.registerMgr.Registered)
                    {
                        this.EditorProj.Document.WatermarkMgr.RemoveRegisterWatermarks(this.regWatermarkNotifyObj);
                    }
                    else
                    {
                        this.EditorProj.Document.WatermarkMgr.AddRegisterWatermarks(this.regWatermarkNotifyObj);
                    }

                    code = this.EditorProj.Document.SaveAsFile(sendFileName);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    // EndWorkByProgress sits in finally so the progress display is ended even when
                    // the watermark step or the save throws.
                    this.EndWorkByProgress();
                }
            }));

            DoWorkByProgress(t);

            if (code != 0)
            {
                result = false;
            }
            return result;
        }

        private void AttachToEmail()
        {
            bool result = true;
            // This follows the same prompts as SaveBeforeConvert. For a changed file the result of
            // SaveFile is not checked, and the mail is sent whenever the user does not cancel.
            if (EditorProj.IsNewFile)
            {
                DialogResult drr = MsgForm.ShowOKCancel(this, CommonLanguages.EmailMustSave);
                if (drr == DialogResult.OK)
                {
                    if (!SaveFile())
                    {
                        drr = DialogResult.Cancel;
                    }
                }
                result = drr == DialogResult.OK;
            }
            else if (this.EditorProj.Document.CanSave)
            {
                DialogResult drr = MsgForm.ShowYesNoCancel(this, CommonLanguages.EmailSave);
                if (drr == DialogResult.Yes)
                {
                    SaveFile();
                }

                result = drr != DialogResult.Cancel;
            }

            // ModelForm is set while the mail is handed to PdfEditorUtil.SendEmail with this
            // window's handle and the project's file path, and cleared when that call returns.
            if (result)
            {
                EditorFormMgr.ModelForm = this;
                PdfEditorUtil.SendEmail(this.Handle, this.EditorProj.FileName);
                EditorFormMgr.ModelForm = null;
            }
        }

        private void PrintFile()
        {
        }

        /// <summary>
        /// Cut only acts when the page list has focus and a current page. It is a Copy followed by
        /// a Delete, and each of those runs its own checks as well.
        /// </summary>
        private void Cut()
        {
            if (!this.EditorProj.PermissionInstance.CanCut(this.EditorProj, this.pdfListView))
            {
                return;
            }

            if (this.FocusedControl == this.PdfListView && this.PdfListView.CurrentPage != null)
            {
                this.Copy();
                this.Delete();
            }
        }

        private void Copy()
        {
            if (!this.EditorProj.PermissionInstance.CanCopy(this.EditorProj, this.pdfListView))
            {
                return;
            }

            if (this.FocusedControl == this.PdfListView && this.PdfListView.CurrentPage != null)
            {
                // The page's own cursor is saved and shown as a wait cursor for the duration of
                // the copy, then put back.
                Cursor oldCursor = this.PdfListView.CurrentPage.Cursor;
                this.PdfListView.CurrentPage.Cursor = Cursors.WaitCursor;
                this.PdfListView.CurrentPage.Copy();
                this.PdfListView.CurrentPage.Cursor = oldCursor;
            }
        }

        private void Paste()
        {
            if (this.PdfListView != null && this.EditorProj.CurPage != null)
            {
                Cursor oldCursor = this.PdfListView.CurrentPage.Cursor;
                this.PdfListView.CurrentPage.Cursor = Cursors.WaitCursor;
                this.PdfListView.CurrentPage.Paste();
                this.PdfListView.CurrentPage.Cursor = oldCursor;
            }
        }

        /// <summary>
        /// When the navigation panel has focus it takes priority over the page list, so deletion
        /// goes to whatever is selected there.
        /// </summary>
        private void Delete()
        {
            if (this.PdfNavigation.Focused)
            {
                this.PdfNavigation.Delete();
            }
            else if (this.PdfListView.CurrentPage != null)
            {
                this.PdfListView.CurrentPage.Delete();
            }
        }

        private void SelectAll()
        {
            if (this.PdfListView != null && this.PdfListView.CurrentPage != null)
            {
                this.PdfListView.CurrentPage.SelectAll();
            }
        }

        private void FindAndReplace()
        {
        }

        private void FirstPage()
        {
            // The guard keeps GotoPage from receiving an index on an empty document. For a 5-page
            // document, LastPage goes to index 4.
            if (EditorProj.Document.PageCount > 0)
            {
                this.PdfListView.GotoPage(0);
            }
        }

        private void LastPage()
        {
            if (EditorProj.Document.PageCount > 0)
            {
                this.PdfListView.GotoPage(EditorProj.Document.PageCount - 1);
            }
        }

        /// <summary>
        /// Bounds at the first or last page are left to the list view's GotoPrev and GotoNext.
        /// </summary>
        private void PreviousPage()
        {
            this.PdfListView.GotoPrev();
        }

        private void NextPage()
        {
            this.PdfListView.GotoNext();
        }

        private void GotoPage(int index)
        {
            this.PdfListView.GotoPage(index);
        }

        /// <summary>
        /// The four view-mode methods differ only in the PageViewMode value they assign to the list
        /// view.
        /// </summary>
        private void SinglePage()
        {
            this.PdfListView.PageViewMode = PageViewMode.SinglePage;
        }

        private void SingleContinuousPage()
        {
            this.PdfListView.PageViewMode = PageViewMode.SinglePageContinue;
        }

        private void FacingPage()
        {
            this.PdfListView.PageViewMode = PageViewMode.DoublePage;
        }

        private void FacingContinuousPage()
        {
            this.PdfListView.PageViewMode = PageViewMode.DoublePageContinue;
        }

        /// <summary>
        /// Opens several files at once. The default PDF folder is taken from dlg.FileName, which is
        /// the first selected file. The OpenCreate counter is recorded at most once per dialog,
        /// when at least one chosen file is not a .pdf.
        /// </summary>
        public void OpenFileDialog()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = CommonLanguages.OpenFileFilter;
                dlg.Title = AppSetting.ProductName;
                dlg.Multiselect = true;
                dlg.InitialDirectory = AppSetting.Insance.DefaultPdfFolder;
                EditorFormMgr.ModelForm = this;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    EditorFormMgr.ModelForm = null;
                    AppSetting.Insance.DefaultPdfFolder = Path.GetDirectoryName(dlg.FileName);
                    this.OpenFile(dlg.FileNames);

                    foreach (string openFileName in dlg.FileNames)
                    {
                        if (Path.GetExtension(openFileName).ToLower() != ".pdf")
                        {
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020907", "OpenCreate");
                            break;
                        }
                    }
                }
                else
                {
                    EditorFormMgr.ModelForm = null;
                }
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FileOpen");
            this.OpenFileLgc();
        }

        private void OpenFileLgc()
        {
            this.HideFilePanel();
            this.OpenFileDialog();
        }

        private void PagesMerge(object sender, EventArgs e)
        {
            this.HideFilePanel();
            MergerFileForm.ShowMergerFileWnd(this, this.EditorProj);
        }

        /// <summary>
        /// The Saved counter is recorded only the first time, guarded by the global IsSaved flag;
        /// every click still records FileSave.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveFileLgc();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FileSave");
            if (!UEBaseData.globleUEData.IsSaved)
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020904", "Saved");
                UEBaseData.globleUEData.IsSaved = true;
            }
        }

        private void SaveFileLgc()
        {
            this.HideFilePanel();
            this.SaveFile();
        }

        /// <summary>
        /// Returns null for a registered user, which the caller treats the same as OK. Otherwise it
        /// returns whatever the benefits form returns.
        /// </summary>
        private DialogResult? ShowBeefitsForm()
        {
            if (!RegisterMgr.EditorRegister.Registered)
            {
                DialogResult dr = RegisteredBenefitsForm.ShowBeefitsForm(this);

                return dr;
            }
            return null;
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.HideFilePanel();
            this.SaveAsFileDialog(FileFormat.Pdf);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FileSaveAs");
        }

        private void exportWordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.HideFilePanel();
            this.ConvertByFileFormat(FileFormat.Word);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FileExportWord");
        }

        /// <summary>
        /// The Converted counter follows the same record-once pattern as Saved, using the global
        /// IsConverted flag.
        /// </summary>
        private void ConvertByFileFormat(FileFormat fileFormat)
        {
            this.SaveAsFileDialog(fileFormat);

            if (!UEBaseData.globleUEData.IsConverted)
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020905", "Converted");
                UEBaseData.globleUEData.IsConverted = true;
            }
        }

        private void attachToEamilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AttachToEmailLgc();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FileEmail");
        }

        private void AttachToEmailLgc()
        {
            this.HideFilePanel();
            this.AttachToEmail();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FileClose");

            this.CloseFileWithForm();
        }

        /// <summary>
        /// With only one editor window open, just the file is closed and the window stays, with its
        /// title updated unless the close was cancelled. With more windows open, this window itself
        /// is closed.
        /// </summary>
        private void CloseFileWithForm()
        {
            this.HideFilePanel();
            if (this.editorFormMgr.FormsCount == 1)
            {
                if (this.CloseFile() != DialogResult.Cancel)
                {
                    this.SetTitle();
                }
            }
            else
            {
                this.Close();
            }
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FileExit");

            this.HideFilePanel();
            this.editorFormMgr.Exit();
        }

        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.HideFilePanel();
            OptionForm.ShowOptionWnd(this.EditorProj);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FileOptions");
        }

        private void ClickGotoPrevPage(object sender, EventArgs e)
        {
            this.PdfListView.GotoPrev();
        }

        public string GetOpenFileName()
        {
            return this.EditorProj.FileName;
        }

        /// <summary>
        /// Each shape tool switches the page to annotation editing and sets the status in which the
        /// first point of that shape is awaited.
        /// </summary>
        private void toolLine_Click(object sender, EventArgs e)
        {
            this.PageStatus.ToolType = ToolType.AnnotationEdit;
            this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectLinePoint;
        }

        private void toolRectangle_Click(object sender, EventArgs e)
        {
            this.PageStatus.ToolType = ToolType.AnnotationEdit;
            this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectRectPoint;
        }

        private void toolEllipse_Click(object sender, EventArgs e)
        {
            this.PageStatus.ToolType = ToolType.AnnotationEdit;
            this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectEllipesPoint;
        }

        private void toolPloygon_Click(object sender, EventArgs e)
        {
            this.PageStatus.ToolType = ToolType.AnnotationEdit;
            this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectPolygonPoint;
        }

        private void toolArrow_Click(object sender, EventArgs e)
        {
            this.PageStatus.ToolType = ToolType.AnnotationEdit;
            this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectArrowPoint;
        }

        /// <summary>
        /// The splitter follows the visibility of the navigation control that raised the event.
        /// </summary>
        private void pdfNavigation_MainVisibleChanged(object sender, EventArgs e)
        {
            this.NavSplitter.Visible = (sender as DORLAVIO.Ctrls.GControl).Visible;
        }

        /// <summary>
        /// The navigation panel and bottom panel follow the list view, and the guide page is shown
        /// exactly when the list view is hidden.
        /// </summary>
        private void pdfListView_VisibleChanged(object sender, EventArgs e)
        {
            this.pdfNavigation.Visible = this.pdfListView.Visible;
            this.pnlBottom.Visible = this.pdfListView.Visible;
            this.VisibleGuidePage(!this.pdfListView.Visible);
        }

        /// <summary>
        /// Only drops that allow copying are handled. The "FileDrop" data is the array of dropped
        /// paths and is opened in one call. The DragCreate counter is recorded at most once, on the
        /// first path that is not a .pdf.
        /// </summary>
        private void EditorForm_DragDrop(object sender, DragEventArgs e)
        {
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                Array obj = (e.Data.GetData("FileDrop") as Array);
                if (obj != null)
                {
                    this.OpenFile(obj as string[]);

                    foreach (string openFileName in obj as string[])
                    {
                        if (Path.GetExtension(openFileName).ToLower() != ".pdf")
                        {
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020906", "DragCreate");
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The copy effect is offered only when no form is registered as modal in EditorFormMgr;
        /// while a dialog is open the effect is left as the event supplied it.
        /// </summary>
        private void EditorForm_DragOver(object sender, DragEventArgs e)
        {
            if (EditorFormMgr.ModelForm == null)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void MenuItemInsStickyNote_Click(object sender, EventArgs e)
        {
            this.rbHomeInsNote_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// The counter is recorded even without permission. With permission, the selection is
        /// cleared, the text-box flag is set and the note flag cleared, and the page waits for the
        /// free-text point.
        /// </summary>
        private void MenuItemInsTxtBox_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "InsTextBox");
            if (this.EditorProj.PermissionInstance.CanInsText)
            {
                if (this.pdfListView != null)
                {
                    this.pdfListView.ClearSelection();
                }

                this.isInsTxt = true;
                this.isInsNote = false;
                this.PageStatus.ToolType = ToolType.AnnotationEdit;
                this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectFreeTextPoint;

                this.UpdateAnnotState(false, true, true);
            }
        }

        /// <summary>
        /// Each zoom item passes its percentage through ZoomToTabValue to SetNewPageZoom with the
        /// same flags. The ribbon handlers and the status-bar handlers below differ only in the
        /// counter label they record.
        /// </summary>
        private void MenuItemZoom10_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(10), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom10");
        }

        private void MenuItemZoom25_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(25), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom25");
        }

        private void MenuItemZoom50_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(50), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom50");
        }

        private void MenuItemZoom75_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(75), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom75");
        }

        private void MenuItemZoom100_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(100), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom100");
        }

        private void MenuItemZoom125_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(125), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom125");
        }

        private void MenuItemZoom150_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(150), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom150");
        }

        private void MenuItemZoom200_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(200), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom200");
        }

        private void MenuItemZoom300_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(300), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom300");
        }

        private void MenuItemZoom400_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(400), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom400");
        }

        private void MenuItemZoom600_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(600), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom600");
        }

        private void MenuItemZoom10s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(10), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom10");
        }

        private void MenuItemZoom25s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(25), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom25");
        }

        private void MenuItemZoom50s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(50), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom50");
        }

        private void MenuItemZoom75s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(75), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom75");
        }

        private void MenuItemZoom100s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(100), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom100");
        }

        private void MenuItemZoom125s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(125), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom125");
        }

        private void MenuItemZoom150s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(150), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom150");
        }

        private void MenuItemZoom200s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(200), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom200");
        }

        private void MenuItemZoom300s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(300), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom300");
        }

        private void MenuItemZoom400s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(400), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom400");
        }

        private void MenuItemZoom600s_Click(object sender, EventArgs e)
        {
            this.SetNewPageZoom(ZoomToTabValue(600), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusZoom600");
        }

        private void MenuQATEx_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void MenuItemRemoveAccess_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemAddQuickAccess_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemAddGroupQucikAccess_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemShowAccess_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemMinimizeRibbon_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the file button is hidden while the file tab panel exists and the window is not
        /// minimised, the button is unchecked so it does not stay in a checked state.
        /// </summary>
        private void btnFile_VisibleChanged(object sender, EventArgs e)
        {
            if (!btnFile.Visible && fileTabPanel != null && WindowState != FormWindowState.Minimized)
            {
                this.btnFile.Checked = false;
            }
        }
    }
}
