/*
 * Collects PDF files for merging, lets the user order them, and then merges them in the
 * background. Files come from an open-file dialog or from drag and drop, and shortcuts are
 * resolved to their targets. Encrypted files get password prompts, and only files with a positive
 * page count are listed. UpdateState rebuilds the sorted selection that the move handlers depend
 * on. ExcuteMerger runs the merge on a worker thread behind a modal progress form, and on success
 * stores mergeFileName, which ShowMergerFileWnd opens after the dialog returns OK.
 */
using System;
using System.Windows.Forms;

using NotifyLib = PdfEditor.Base;

using PdfEditor.BLL;
using PdfEditor.Base;
using nsPDFEditor_CLR;
using static nsPDFEditor_CLR.ClrDocument;

using BLL;
using Common;
using System.Collections.Generic;
using DORLAVIO.Ctrls;
using GHeader = DORLAVIO.Ctrls.GHeader;
using System.Security;
using System.Threading;
using System.IO;
using System.ComponentModel;
using PdfEditor.Controls;
using PdfEditor.Utils;

namespace PdfEditor.Forms
{
    public class MergerFileForm : BaseDialogForm
    {
        /// <summary>
        /// Output path of the latest merge attempt, set by ExcuteMerger on each run and read by
        /// ShowMergerFileWnd only when the dialog ends with OK.
        /// </summary>
        private string mergeFileName;
        /// <summary>
        /// Selected items in ascending index order, rebuilt by UpdateState; the move handlers read
        /// it and assume it matches the current selection.
        /// </summary>
        private List<GCustomListItem> SelSorteditems;

        private IContainer components;
        private GPanel gPanel1;
        private GCustomListView lvFiles;
        private GButton btnAddFiles;
        private GButton btnOk;
        private GButton btnCancel;
        private GButton btnRemove;
        private GButton btnMoveDown;
        private GButton btnMoveUP;
        private GLabel gLabel2;
        private GHeader.GHeaderItem clName;
        private GHeader.GHeaderItem clSize;
        private GHeader.GHeaderItem clModified;

        /// <summary>
        /// Private, so instances come only from ShowMergerFileWnd; the drag animation reorders
        /// lvFiles, and its prepare hook vetoes drags the move buttons would not allow.
        /// </summary>
        private MergerFileForm()
        {
            InitializeComponent();
            SelSorteditems = new List<GCustomListItem>();
            DragThumbAnimation animation = new DragThumbAnimation(lvFiles);
            animation.EndMoveItem += new DragThumbAnimation.MoveItemEventHandler(animation_EndMoveItem);
            animation.PerpareMoveItem += new DragThumbAnimation.MoveItemEventHandler(animation_PerpareMoveItem);
        }

        /// <summary>
        /// Both move buttons are disabled when nothing is selected, when the selection has a gap,
        /// or when it holds both the first and the last item, so a drag is cancelled in exactly
        /// those cases.
        /// </summary>
        void animation_PerpareMoveItem(object sender, DragThumbAnimation.MoveItemEventAgrs e)
        {
            if (!btnMoveUP.Enabled && !btnMoveDown.Enabled)
            {
                e.Cancel = true;
                return;
            }
        }

        void animation_EndMoveItem(object sender, DragThumbAnimation.MoveItemEventAgrs e)
        {
            
        }
      
        
        /// <summary>
        /// The merged file is opened only when ExcuteMerger has set DialogResult to OK, which also
        /// means mergeFileName holds the finished output path.
        /// </summary>
        public static void ShowMergerFileWnd(Form owner, EditorProj Proj)
        {
            using (MergerFileForm dlg = new MergerFileForm())
            {
                dlg.EditorProj = Proj;
                if (dlg.ShowDialog(owner) == DialogResult.OK)
                {
                    EditorFormMgr.Instance.OpenPDFFile(dlg.mergeFileName, true);    
                }
            }
        }
        
        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog saveFileDialog = new OpenFileDialog())
            {
                saveFileDialog.Filter = CommonLanguages.PdfFileFilter;
                saveFileDialog.Title = AppSetting.ProductName;
                saveFileDialog.Multiselect = true;
                saveFileDialog.InitialDirectory = AppSetting.Insance.DefaultPdfFolder;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FileName is the first of the chosen files, so its folder becomes the next
                    // starting directory.
                    AppSetting.Insance.DefaultPdfFolder = Path.GetDirectoryName(saveFileDialog.FileName);
                    AddFiles(saveFileDialog.FileNames);
                }
            }
        }
        /// <summary>
        /// Each path is trimmed and must exist. A .lnk is replaced by its target, and a shortcut
        /// qualifies whenever that target exists; whether it is a usable PDF is left to the page
        /// count check.
        /// </summary>
        private void AddFiles(string[] fileNames)
        {
            bool hasFile = false;
            foreach (string fileName in fileNames)
            {
                string filePath = fileName.Trim();
                if (File.Exists(filePath))
                {
                    string extension = Path.GetExtension(filePath).ToLower();
                    bool bIsShortCut = false;
                    if (extension == ".lnk")
                    {
                        filePath = WinApi.GetShortCutDestPath(filePath);
                        bIsShortCut = File.Exists(filePath);
                    }

                    if (extension == ".pdf" || bIsShortCut)
                    {
                        ClrFileInformation fileInfoClr = PdfDocument.FileInfo(filePath);
                        int pageCount = 0;
                        string password = string.Empty;
                        // Prompts until a password opens the file (break) or the password form
                        // returns something other than OK. Cancel skips the file silently; any
                        // other result falls through to the page count check.
                        if (fileInfoClr.Valid && fileInfoClr.Encrypted)
                        {//Encrypted Document
                            bool hadWrongPwd = false;
                            PasswordType pwdType = PasswordType.Unknow;
                            DialogResult rel;
                            do
                            {//输入正确的口令
                                using (PasswordForm pwdFrom = new PasswordForm(Path.GetFileName(filePath), hadWrongPwd, pwdType, CommonLanguages.SkipDocument))
                                {
                                    rel = pwdFrom.ShowDialog(this);                               
                                    if (rel == DialogResult.OK)
                                    {//判断用户输入的密码是否正确
                                        password = pwdFrom.UserPassword;
                                        bool hasNoEdit;
                                        if (PdfDocument.OwnerPwdFileState(filePath, password, out pageCount, out hasNoEdit) == OpenFileState.Success)
                                        {
                                            break;
                                        }
                                        hadWrongPwd = true;
                                        // The next prompt is told the last password was wrong, and
                                        // which kind of password to ask for when the file reports
                                        // it has no edit rights.
                                        pwdType = hasNoEdit ? PasswordType.NoEdit : PasswordType.Unknow;
                                    }
                                }
                            }
                            while (rel == DialogResult.OK);
                            if (rel == DialogResult.Cancel)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            bool Ignore;
                            // The returned state is not used; pageCount alone decides below
                            // whether the file is added.
                            OpenFileState state = PdfDocument.GetOpenFileState(filePath, string.Empty, out pageCount, out Ignore);
                        }
                        // A zero page count, from a failed open or a skipped password prompt,
                        // produces a warning naming the file instead of a list entry.
                        if (pageCount > 0)
                        {
                            AddFile(new PdfOperationParams() { FileName = filePath, Password = password, PageCount = pageCount });
                            hasFile = true;
                        }
                        else
                        {
                            MsgForm.ShowMsg(this, string.Format(CommonLanguages.AddMergeFileWarn, Path.GetFileName(filePath)));
                        }
                    }
                }
            }
            // A merge needs at least two files. After adding, only the last item is selected, and
            // UpdateState refreshes the button states.
            btnOk.Enabled = lvFiles.Items.Count > 1;
            if (hasFile)
            {
                lvFiles.SelectedItems.Clear();
                lvFiles.SelectedIndex = lvFiles.Items.Count - 1;
                UpdateState();
            }
        }
        private void AddFile(PdfOperationParams fileParams)
        {
            MergerListViewItem item = new MergerListViewItem(fileParams.FileName);
            // ExcuteMerger and DeleteItemFromListView read this PdfOperationParams back from Tag.
            item.Tag = fileParams;
            lvFiles.Items.Add(item);
        }

        private void MergerFileForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Relies on UpdateState having enabled this button, which requires a gap-free selection
        /// that does not include item 0. With A B C D E and C, D, E selected: C moves to 1 (A C B D
        /// E), D to C.Index+1 (A C D B E), E to D.Index+1 (A C D E B).
        /// </summary>
        private void btnMoveUP_Click(object sender, EventArgs e)
        {
            //上移一个
            lvFiles.BeginUpdate();
            lvFiles.Items.MoveItem(SelSorteditems[0].Index, SelSorteditems[0].Index - 1);

            //连续上移多个项，要调整顺序
            if (SelSorteditems.Count > 1)
            {
                for (int i = 1; i < SelSorteditems.Count; i++)
                {
                    lvFiles.Items.MoveItem(SelSorteditems[i].Index, SelSorteditems[i - 1].Index + 1);
                }
            }
            // Indices have changed, so the sorted selection and the button states are recomputed.
            UpdateState();
            lvFiles.EndUpdate();
        }

        /// <summary>
        /// Mirrors the move up. The last selected item drops one place, then the others are placed,
        /// from back to front, just above their successor. For A B C D E with A and B selected: B
        /// goes to 2 (A C B D E), then A goes to B.Index-1 (C A B D E).
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            //下移一个
            lvFiles.BeginUpdate();
            lvFiles.Items.MoveItem(SelSorteditems[SelSorteditems.Count - 1].Index, SelSorteditems[SelSorteditems.Count - 1].Index + 1);

            //连续下移多个项，要调整顺序
            if (SelSorteditems.Count > 1)
            {
                for (int i = SelSorteditems.Count - 2; i >= 0; i--)
                {
                    lvFiles.Items.MoveItem(SelSorteditems[i].Index, SelSorteditems[i + 1].Index - 1);
                }
            }
            UpdateState();
            lvFiles.EndUpdate();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            DelSelectedItems();
        }

        /// <summary>
        /// The selection is copied first because removing items changes SelectedItems while it is
        /// being enumerated. The index of the first copied item is kept so a neighbour can be
        /// reselected.
        /// </summary>
        private void DelSelectedItems()
        {
            List<GCustomListViewItem> tempSelList = new List<GCustomListViewItem>();
            foreach (GCustomListViewItem item in lvFiles.SelectedItems)
            {
                tempSelList.Add(item);
            }
            int nIndex = -1;
            if (tempSelList.Count > 0)
            {
                nIndex = lvFiles.Items.IndexOf(tempSelList[0]);
                foreach (GCustomListViewItem item in tempSelList)
                {
                    lvFiles.Items.Remove(item);
                }
            }
            int itemCount = lvFiles.Items.Count;
            btnOk.Enabled = lvFiles.Items.Count > 1;
            if (nIndex != -1 && itemCount > 0)
            {
                // Reselects the same position, clamped to the new end: removing index 4 from five
                // items leaves four, so index 3 is selected.
                lvFiles.SelectedIndex = nIndex < itemCount ? nIndex : itemCount - 1;
            }

        }

        private void MergerFileForm_DragDrop(object sender, DragEventArgs e)
        {
            // Dropped files are read from the "FileDrop" string array; AddFiles does the
            // filtering.
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                Array data = e.Data.GetData("FileDrop") as Array;
                string[] files = data as string[];
                if (files != null)
                {
                    AddFiles(files);
                }
            }
        }

        private void MergerFileForm_DragOver(object sender, DragEventArgs e)
        {
            // Copy is offered only when at least one file is a .pdf or a shortcut to one;
            // otherwise Effect is left as it was.
            Array data = e.Data.GetData("FileDrop") as Array;
            string[] files = data as string[];
            if (files != null)
            {
                string extension = ".pdf";

                bool bExistExtensionFile = HasExtensionFile(files, extension);
                if (bExistExtensionFile)
                {
                    e.Effect = DragDropEffects.Copy;
                }

            }
        }
        /// <summary>
        /// The comparison is case-insensitive on the file side only, because it is lowercased, so
        /// callers must pass a lowercase extension. It returns on the first match.
        /// </summary>
        private static bool HasExtensionFile(string[] files, string @extension)
        {
            bool result = false;
            foreach (string file in files)
            {
                string extString = Path.GetExtension(file).ToLower();
                if (extString == extension)
                {
                    result = true;
                    break;
                }
                else if (extString == ".lnk")
                {//快捷方式
                    string shortCutFilePath = WinApi.GetShortCutDestPath(file);
                    if (File.Exists(shortCutFilePath))
                    {
                        extString = Path.GetExtension(shortCutFilePath).ToLower();
                        if (extString == extension)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ExcuteMerger();
        }
        /// <summary>
        /// Runs one merge attempt over the list in its current order. After a per-file error that
        /// the user agrees to skip, it calls itself again with that file removed.
        /// </summary>
        void ExcuteMerger()
        {
            ClrMergeFileParams fileParams = new ClrMergeFileParams();
            fileParams.ExtractBookmarks = true;
            // Each attempt gets a fresh temp subfolder, so repeated merges never overwrite an
            // earlier output.
            mergeFileName = NewMergerFileName();
            fileParams.OutputFileName = mergeFileName;

            List<ClrMergeFileInfo> files = new List<ClrMergeFileInfo>();
            foreach (MergerListViewItem item in lvFiles.Items)
            {
                PdfOperationParams itemFile = item.Tag as PdfOperationParams;
                ClrMergeFileInfo file = new ClrMergeFileInfo();
                file.FileName = itemFile.FileName;
                file.Password = itemFile.Password;
                // Each file contributes one range from page 1, with End set to PageCount + 1; for
                // a 10-page file End is 11.
                file.Pages = new List<ClrPageRange>() { new ClrPageRange() { Start = 1, End = itemFile.PageCount + 1 } };
                files.Add(file);
            }
            fileParams.Files = files;

            ProgressForm pgsForm = new ProgressForm();

            // A user cancel closes the progress form, which makes ShowProgress below return
            // Cancel.
            pgsForm.CancelEvent += delegate
                {
                    pgsForm.CancelClose();
                };

            NotifyLib.LibPDFNotify notify = new NotifyLib.LibPDFNotify();

            // These locals are captured by the notify callback and the worker thread, so the UI
            // thread and the merge share them.
            bool cancel = false;
            bool errorCode = false;
            string skipFile = string.Empty;
            notify.PageOperationEvented += delegate(object sender, PdfEventArgs notifyData)
            {
                switch (notifyData.NotifyId)
                {
                    // Once cancel is set, each progress callback asks the engine to stop.
                    // Otherwise permill is turned into a percentage: 735 becomes 73.
                    case ClrNotification.Type.BE_PDF_PROGRESS:
                        {
                            ClrProgressData progressData = notifyData.Data as ClrProgressData;
                            if (progressData != null)
                            {
                                if (cancel)
                                {
                                    progressData.Cancel = cancel;
                                }
                                else
                                {
                                    if (pgsForm != null)
                                    {
                                        pgsForm.Progress = progressData.Permill / 10;
                                    }
                                }
                            }
                        }
                        break;
                    case ClrNotification.Type.BE_PDF_MERGE_ERROR:
                        {
                            errorCode = true;
                            ClrMergeDocumentError err = (ClrMergeDocumentError)notifyData.Data;
                            // For input-file errors, Data is a 1-based file index: 2 maps to
                            // Files[1]. An index out of range leaves skipFile empty, which later
                            // shows the generic error.
                            if (err.Type == ClrMergeDocumentError.ErrorType.InputFile)
                            {
                                int errFile = (int)err.Data;
                                if (errFile > 0 && errFile <= fileParams.Files.Count)
                                {
                                    skipFile = fileParams.Files[errFile - 1].FileName;
                                }
                            }

                            // The error can arrive before ShowProgress has put the form on screen.
                            // Waiting until IsShown lets CancelClose reach a displayed form, and
                            // keeps the UI thread from seeing null before it shows the form.
                            while (pgsForm != null && !pgsForm.IsShown)
                            {
                                Thread.Sleep(100);
                            }
                            // Nulling pgsForm also keeps the worker thread from calling RightClose
                            // after this CancelClose.
                            if (pgsForm != null)
                            {
                                pgsForm.CancelClose();
                                pgsForm = null;
                            }
                        }
                        break;
                    default:
                        break;

                }
                return;
            };
            // MergerFiles blocks on the worker thread. Afterwards it waits until the progress form
            // is shown, then closes it with RightClose, unless the error path has already closed
            // it and set it to null.
            Thread thread = new Thread(() =>
                        {
                            PdfDocument.MergerFiles(fileParams, notify);
                            while (pgsForm != null && !pgsForm.IsShown)
                            {
                                Thread.Sleep(100);
                            }
                            if (pgsForm != null)
                            {
                                pgsForm.RightClose();
                                pgsForm = null;
                            }
                            return;
                        });
            thread.Start();
            // The dialog stays hidden while the modal progress form is owned by this dialog's
            // owner.
            this.Hide();
            // Cancel here means either the user cancelled or a merge error closed the form.
            // Setting cancel makes any later progress callbacks stop the engine.
            if (pgsForm != null && pgsForm.ShowProgress(this.Owner, true, CommonLanguages.Merging) == DialogResult.Cancel)
            {
                cancel = true;
                this.Show();
                if (errorCode)
                {
                    if (string.IsNullOrEmpty(skipFile))
                    {
                        MsgForm.ShowMsg(CommonLanguages.MergeError);
                    }
                    else
                    {
                        string errMsg = string.Format(CommonLanguages.MergeSkip, skipFile);
                        // Continuing removes every entry for the failing file and retries only if
                        // at least two files remain.
                        if (MsgForm.ShowOKCancel(this, errMsg, CommonLanguages.Continue, null) == DialogResult.OK)
                        {//continue 
                            DeleteItemFromListView(skipFile);
                            if (lvFiles.Items.Count > 1)
                            {//出现错误，跳过有问题的文件，继续执行合并
                                ExcuteMerger();
                            }
                        }
                    }
                }
            }
            else
            {
                // Setting DialogResult closes this modal dialog, and ShowMergerFileWnd then opens
                // mergeFileName.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Removes every entry whose path equals skipFile, including duplicates; i and num step
        /// back after each removal so no item is skipped.
        /// </summary>
        private void DeleteItemFromListView(string skipFile)
        {
            int num = lvFiles.Items.Count;
            for (int i = 0; i < num; i++)
            {
                PdfOperationParams itemFile = lvFiles.Items[i].Tag as PdfOperationParams;
                if (itemFile.FileName == skipFile)
                {
                    lvFiles.Items.RemoveAt(i);
                    num--;
                    i--;
                }
            }
            // Keeps the two-file minimum for the Merge button.
            btnOk.Enabled = lvFiles.Items.Count > 1;
        }


        /// <summary>
        /// Builds "&lt;first item text&gt;_&lt;MergeText&gt;.pdf" inside a new GUID-named folder
        /// under the temp path, and creates that folder before returning.
        /// </summary>
        private string NewMergerFileName()
        {
            string firFileName = GetFirstFileName();
            string tmpFilePath = string.Empty;
            tmpFilePath = Path.Combine(AppSetting.TempFilePath, Guid.NewGuid().ToString());
            Directory.CreateDirectory(tmpFilePath);

            string fileName = string.Format("{0}_{1}.pdf", firFileName, CommonLanguages.MergeText);
            string mergeFileName = Path.Combine(tmpFilePath, fileName);

            return mergeFileName;
        }

        private string GetFirstFileName()
        {
            // Needs at least one item, which holds because Merge is enabled only with two or more.
            // The item's ToString text is capped at 150 characters to keep the output path short.
            string str = lvFiles.Items[0].ToString();
            if (str.Length <= 150)
                return str;
            return str.Substring(0, 150);
        }

        private void MergerFileForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void lvFiles_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A in the list selects every item, which then passes through
            // SelectedIndexChanged to UpdateState.
            if (e.Control && e.KeyCode == Keys.A)
            {
                lvFiles.SelectAll();
            }
        }

        private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        /// <summary>
        /// Sorting matters because a selection made by clicking items out of order would otherwise
        /// fail the adjacency check. A single item counts as consecutive and none does not. Indices
        /// 1, 2, 4 fail at 2 to 4, so both move buttons turn off.
        /// </summary>
        private void UpdateState()
        {
            SelSorteditems.Clear();
            foreach (GCustomListItem item in lvFiles.SelectedItems)
            {
                SelSorteditems.Add(item);
            }
            //当记录选中的结果按 索引号由小到大排序，方便进行后面的判断是否连续选中
            SelSorteditems.Sort(new ItemsSort(SortOrder.Ascending));

            bool consecutive = true;
            if (lvFiles.SelectedItems.Count == 1)
            {
                consecutive = true;
            }
            else if (lvFiles.SelectedItems.Count == 0)
            {
                consecutive = false;
            }
            else
            {
                for (int i = 0; i < SelSorteditems.Count - 1; i++)
                {
                    if (SelSorteditems[i].Index != SelSorteditems[i + 1].Index - 1)
                    {
                        consecutive = false;
                        break;
                    }
                }
            }

            btnRemove.Enabled = lvFiles.SelectedItems.Count > 0;
            // Move Down needs a gap-free selection that does not include the last item; Move Up
            // below needs one that does not include the first.
            btnMoveDown.Enabled = consecutive && SelSorteditems.Count > 0 ? !SelSorteditems.Contains(lvFiles.Items[lvFiles.Items.Count - 1]) : false;
            btnMoveUP.Enabled = consecutive && SelSorteditems.Count > 0 ? !SelSorteditems.Contains(lvFiles.Items[0]) : false;

        }

        private void MergerFileForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Delete before the list does; removal runs only when
            // Remove is enabled, that is, when something is selected.
            if (e.KeyCode == Keys.Delete && btnRemove.Enabled)
            {
                DelSelectedItems();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the list and its buttons and wires their handlers. Merge, Remove and the move
        /// buttons start disabled until files are added or selected, and AllowDrop and KeyPreview
        /// turn on the drag-and-drop and form-level key handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new GButton();
            this.btnCancel = new GButton();
            this.gPanel1 = new GPanel();
            this.lvFiles = new GCustomListView();
            this.clName = new GHeader.GHeaderItem();
            this.clSize = new GHeader.GHeaderItem();
            this.clModified = new GHeader.GHeaderItem();
            this.btnAddFiles = new GButton();
            this.btnRemove = new GButton();
            this.btnMoveDown = new GButton();
            this.btnMoveUP = new GButton();
            this.gLabel2 = new GLabel();
            this.gPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(605, 489);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(78, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Merge";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(689, 489);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            // 
            // gPanel1
            // 
            this.gPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gPanel1.BackgroundSkin = "panelBg";
            this.gPanel1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gPanel1.GControls.Add(this.lvFiles);
            this.gPanel1.GControls.Add(this.btnAddFiles);
            this.gPanel1.GControls.Add(this.btnRemove);
            this.gPanel1.GControls.Add(this.btnMoveDown);
            this.gPanel1.GControls.Add(this.btnMoveUP);
            this.gPanel1.Location = new System.Drawing.Point(11, 40);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(756, 433);
            this.gPanel1.TabIndex = 0;
            this.gPanel1.TabStop = false;
            // 
            // lvFiles
            // 
            this.lvFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvFiles.BackColor = System.Drawing.Color.Transparent;
            this.lvFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvFiles.Columns.AddRange(new GHeader.GHeaderItem[] { this.clName, this.clSize, this.clModified });
            this.lvFiles.EvenLineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lvFiles.GridLines = ListViewGridLines.Both;
            this.lvFiles.Location = new System.Drawing.Point(1, 47);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.OddLineColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.lvFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lvFiles.ShowZebras = true;
            this.lvFiles.Size = new System.Drawing.Size(754, 384);
            this.lvFiles.TabIndex = 0;
            this.lvFiles.TabStop = true;
            this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
            this.lvFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvFiles_KeyUp);
            // 
            // clName
            // 
            this.clName.Name = "clName";
            this.clName.Text = "Name";
            this.clName.Width = 480;
            // 
            // clSize
            // 
            this.clSize.Name = "clSize";
            this.clSize.Text = "Size";
            this.clSize.Width = 100;
            // 
            // clModified
            // 
            this.clModified.Name = "clModified";
            this.clModified.Text = "Modified";
            this.clModified.Width = 150;
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.BackgroundSkin = "Button2";
            this.btnAddFiles.ContentLayout = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFiles.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnAddFiles.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddFiles.GlyphSkin = "AddFileGlyph";
            this.btnAddFiles.Location = new System.Drawing.Point(3, 7);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnAddFiles.Size = new System.Drawing.Size(191, 34);
            this.btnAddFiles.TabIndex = 0;
            this.btnAddFiles.Text = "Add Documents...";
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackgroundSkin = "Button2";
            this.btnRemove.ContentLayout = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemove.Enabled = false;
            this.btnRemove.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnRemove.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemove.GlyphSkin = "ClearGlyph";
            this.btnRemove.Location = new System.Drawing.Point(665, 13);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnRemove.Size = new System.Drawing.Size(88, 23);
            this.btnRemove.TabIndex = 0;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackgroundSkin = "Button2";
            this.btnMoveDown.ContentLayout = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnMoveDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMoveDown.GlyphSkin = "MoveDownGlyph";
            this.btnMoveDown.Location = new System.Drawing.Point(571, 14);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnMoveDown.Size = new System.Drawing.Size(88, 23);
            this.btnMoveDown.TabIndex = 0;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUP
            // 
            this.btnMoveUP.BackgroundSkin = "Button2";
            this.btnMoveUP.ContentLayout = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMoveUP.Enabled = false;
            this.btnMoveUP.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnMoveUP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMoveUP.GlyphSkin = "MoveUpGlyph";
            this.btnMoveUP.Location = new System.Drawing.Point(477, 13);
            this.btnMoveUP.Name = "btnMoveUP";
            this.btnMoveUP.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnMoveUP.Size = new System.Drawing.Size(88, 23);
            this.btnMoveUP.TabIndex = 0;
            this.btnMoveUP.Text = "Move Up";
            this.btnMoveUP.Click += new System.EventHandler(this.btnMoveUP_Click);
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.gLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gLabel2.Location = new System.Drawing.Point(9, 21);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(388, 13);
            this.gLabel2.TabIndex = 0;
            this.gLabel2.TabStop = false;
            this.gLabel2.Text = "Drag and drop files to add them, and then arrange them in the order you want.";
            // 
            // MergerFileForm
            // 
            this.AcceptButton = this.btnOk;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(779, 528);
            this.GControls.Add(this.gPanel1);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.gLabel2);
            this.GControls.Add(this.btnOk);
            this.KeyPreview = true;
            this.Name = "MergerFileForm";
            this.Text = "Merge PDF Documents";
            this.Load += new System.EventHandler(this.MergerFileForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MergerFileForm_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MergerFileForm_DragOver);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MergerFileForm_KeyDown);
            this.gPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
