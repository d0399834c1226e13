/*
 * Runs a dialog that turns user-picked files into PDFs through the shared Creator singleton and
 * shows the files waiting to be converted. Adding files filters the picks and passes them to
 * Creator.CreatePDF. Creator then reports each prepared file through OnGSDataArrived, which adds a
 * row to the list. Create checks the output folder, starts CreateGSLstAll and shows the progress
 * form. OnGS2PDFEnded moves the progress bar forward, and OnGS2PDFEndedAll opens the results and
 * closes the dialog. The three Creator events are subscribed on Load and unsubscribed in
 * FormClosing, and the static instance allows one open dialog at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PdfEditor.BLL.Selectors;
using PdfEditor.BLL;
using BLL;
using Common.Utils;
using PdfEditor.Controls;
using PdfEditor.Forms.Register;
using System.IO;
using DORLAVIO.Ctrls;
using DORLAVIO.Ctrls.GHeader;

namespace PdfEditor.Forms.Creator
{
    public class CreatorForm : BaseDialogForm
    {
        /// <summary>
        /// Created once in Init and reused for every run; its cancel event is routed to
        /// Creator.CancelCreator.
        /// </summary>
        private ProgressForm pgsForm;

        /// <summary>
        /// Collects the output path of each successful manual conversion, filled in GS2PDFEnded.
        /// </summary>
        private List<string> pdfFiles;

        /// <summary>
        /// Holds the open dialog; FormClosing and GS2PDFEndedAll reset it to null so the next
        /// ShowForm builds a fresh form.
        /// </summary>
        private static CreatorForm instance;

        private IContainer components;
        private GLabel lblTitle;
        private GButton btnAddFile;
        private GButton btnDelete;
        private GButton btnRemoveAll;
        private GCustomListView clvFileList;
        private GLabel lblOutPutFolder;
        private GEdit txtFilePath;
        private GButton btnChoose;
        private GCheckBox chkOpen;
        private GButton btnCreate;
        private GButton btnCancel;
        private GHeaderItem hItemFileName;
        private GButton btnAutoCreate;

        public CreatorForm()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 显示当前窗体
        /// </summary>
        /// <param name="window">窗口句柄</param>
        public static void ShowForm(IWin32Window window)
        {
            // ShowDialog blocks until the form closes, so the else branch only runs when ShowForm
            // is called again while the dialog is still open; it re-shows that form and brings it
            // to the front instead of opening a second one.
            if (instance == null)
            {
                instance = new CreatorForm();
                instance.ShowDialog(window);
            }
            else
            {
                instance.Visible = true;
                EditorFormMgr.BringFormToFront(instance.Handle);
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void Init()
        {
            pdfFiles = new List<string>();
            pgsForm = new ProgressForm();
            pgsForm.CancelEvent += new EventHandler(pgsForm_CancelEvent);
            // The output folder comes from settings and FormClosing writes the edited value back.
            txtFilePath.Text = AppSetting.Insance.CreatorOutPutPath;
        }

        /// <summary>
        /// 取消转换
        /// </summary>
        private void pgsForm_CancelEvent(object sender, EventArgs e)
        {
            Creator.Instance.CancelCreator();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 开始转换
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // When Creator reports it cannot create, the click does nothing.
            if (!Creator.Instance.CanCreator)
            {
                return;
            }

            DirectoryInfo dirInfo;
            // msgFlag stays true only when the folder exists or could be created. Any exception,
            // such as from a malformed path, clears it and shows the invalid-path error.
            bool msgFlag = true;
            string tempPath = txtFilePath.Text.Trim();
            try
            {
                dirInfo = new DirectoryInfo(tempPath);
                if (!dirInfo.Exists)
                {
                    dirInfo = Directory.CreateDirectory(tempPath);//不存在，创建该目录
                }
                if (dirInfo != null)//存在？
                {
                    // An unwritable folder gets its own message, and the text box is reset to the
                    // default output path so the next attempt starts from it.
                    if (!CommonTools.IsPathCanWrite(tempPath))//判断目录是否属性可写
                    {
                        MsgForm.ShowError(this, CommonLanguages.Info_DirCanNotWrite);
                        txtFilePath.Text = ShareDefine.DefaultCreatorOutPutPath;
                        return;
                    }
                }
                else
                {
                    msgFlag = false;
                }
            }
            catch
            {
                msgFlag = false;
            }
            
            if (!msgFlag)
            {
                MsgForm.ShowError(this, CommonLanguages.CreatorInvalidOutPutPath);
                return;
            }

            EditorFormMgr.ModelForm = null;
            // Conversion is started before the progress form is shown; GS2PDFEnded later drives
            // that form and closes it.
            Creator.Instance.CreateGSLstAll(this.txtFilePath.Text.Trim());
            pgsForm.ShowProgress(this, true, string.Empty);
        }

        /// <summary>
        /// The button is hidden in the designer. If the file dialog is cancelled, an empty list is
        /// still passed to CreatePDF as an Auto job, and GS2PDFEnded ignores Auto results for
        /// progress.
        /// </summary>
        private void btnAutoCreate_Click(object sender, EventArgs e)
        {
            IList<string> fileList = new List<string>();
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                dlg.DereferenceLinks = true;
                dlg.Title = CreatorUtils.CreatorTitle;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (string filePath in dlg.FileNames)
                    {
                        fileList.Add(filePath);
                    }
                }
            }

            Creator.Instance.CreatePDF(fileList, true, CreatorType.Auto);
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            AddFiles();
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            // Clears Creator's pending list as well as the rows, so the two stay in step.
            Creator.Instance.ClearGSList();
            clvFileList.Items.Clear();
        }

        /// <summary>
        /// 删除选中项
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DelSelectedItems();
        }

        /// <summary>
        /// Works in two passes. First it collects the GS paths of the selected rows for Creator to
        /// delete, then it removes the rows. Rows that are not CreatorListViewItem add no path but
        /// are still removed. The loop always removes SelectedItems[0] because each removal shrinks
        /// the selection, until it is empty.
        /// </summary>
        private void DelSelectedItems()
        {
            clvFileList.BeginUpdate();
            CreatorListViewItem item;

            IList<string> _removeGsFileLst = new List<string>();//需要删除的gs文件列表
            for (int i = 0; i < clvFileList.SelectedItems.Count; i++)
            {
                item = clvFileList.SelectedItems[i] as CreatorListViewItem;
                if (item != null)
                {
                    _removeGsFileLst.Add(item.GSFilePath);
                }
            }
            Creator.Instance.DeleteGSLst(_removeGsFileLst);//删除对应的gs文件

            while (clvFileList.SelectedItems.Count > 0)//删除选中的item
            {
                clvFileList.Items.Remove(clvFileList.SelectedItems[0]);	
            }
            clvFileList.EndUpdate();
        }

        /// <summary>
        /// 选择文件夹
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            // The selector's Init callback gives the dialog the current text as its starting
            // folder, and Save stores the chosen folder in settings.
            CommonSelector selector = new FolderSelector();
            selector.Init += new InitSelectorFolderPathHandler(delegate()
            {
                return txtFilePath.Text;
            });
            selector.Save += new SaveLastSelectPathHandler(delegate(string _path)
            {
                AppSetting.Insance.CreatorOutPutPath = _path;
            });

            FolderBrowserDialog fbd = selector.CreateDialog() as FolderBrowserDialog;
            if (selector.OpenDialog(fbd, this, true) == DialogResult.OK)
            {
                txtFilePath.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// 显示优惠窗体
        /// </summary>
        private void ShowBeefitsForm()
        {
            // Shows the benefits form only while the editor is unregistered.
            if (!RegisterMgr.EditorRegister.Registered)
            {
                RegisteredBenefitsForm.ShowBeefitsForm(this);
            }
        }

        /// <summary>
        /// 添加文件
        /// </summary>
        private void AddFiles() 
        {
            List<string> pdfFileList = new List<string>();
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                dlg.DereferenceLinks = true;
                dlg.Title = CreatorUtils.CreatorTitle;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (string filePath in dlg.FileNames)
                    {
                        pdfFileList.Add(filePath);
                    }
                }
            }

            List<string> noPrintFiles;
            if (pdfFileList.Count > 0)
            {
                noPrintFiles = new List<string>();
                for (int i = 0; i < pdfFileList.Count; i++)
                {
                    // A file is kept if its extension is .pdf in any letter case, or if
                    // CommonTools.IsFileCanPrint accepts it. For example, "a.PDF" is kept without
                    // the print check, while "b.txt" is kept only if printable.
                    if (Path.GetExtension(pdfFileList[i]).ToLower() != ".pdf" && 
                        !CommonTools.IsFileCanPrint((pdfFileList[i])))
                    {
                        noPrintFiles.Add(pdfFileList[i]);
                        // After RemoveAt the next file slides into index i, so i-- makes the loop
                        // check it. With [x.txt, y.pdf], removing x.txt at i=0 sets i to -1, and
                        // the loop then checks y.pdf at 0.
                        pdfFileList.RemoveAt(i);
                        i--;
                    }
                }

                if (noPrintFiles.Count > 0)
                {
                    // One message covers all rejected files; their names are not shown.
                    MsgForm.ShowMsg(this, CommonLanguages.Info_NotPrintFiles);
                }

                if (pdfFileList.Count > 0)
                {
                    // Only the remaining files are sent, as a Manual job; their rows arrive later
                    // through OnGSDataArrived.
                    Creator.Instance.CreatePDF(pdfFileList, true, CreatorType.Manual);
                }
            }
        }

        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // These removals mirror the subscriptions in CreatorForm_Load. Creator is a singleton
            // that outlives the form, so without them it would keep calling this closed form's
            // handlers.
            Creator.Instance.OnGS2PDFEnded -= new Creator.GS2PDFEndedEventHandler(Instance_OnGS2PDFEnded);
            Creator.Instance.OnGS2PDFEndedAll -= new Creator.GS2PDFEndedAllEventHandler(Instance_OnGS2PDFEndedAll);
            Creator.Instance.OnGSDataArrived -= new Creator.GSDataArrivedEventHandler(Instance_OnGSDataArrived);
            Creator.Instance.ClearGSList();

            // Saves the current folder text even if it failed validation.
            AppSetting.Insance.CreatorOutPutPath = txtFilePath.Text;
            clvFileList.Items.Clear();
            instance = null;
        }

        #region Creator事件处理函数
        private void CreatorForm_Load(object sender, EventArgs e)
        {
            Creator.Instance.OnGS2PDFEnded += new Creator.GS2PDFEndedEventHandler(Instance_OnGS2PDFEnded);
            Creator.Instance.OnGS2PDFEndedAll += new Creator.GS2PDFEndedAllEventHandler(Instance_OnGS2PDFEndedAll);
            Creator.Instance.OnGSDataArrived += new Creator.GSDataArrivedEventHandler(Instance_OnGSDataArrived);
        }

        /// <summary>
        /// 数据到达事件
        /// </summary>
        private void Instance_OnGSDataArrived(GSDataArrivedEventArgs e)
        {
            // Creator events may be raised off the UI thread. New rows use BeginInvoke, so the
            // raiser does not wait, while the two ended events use Invoke and block until the UI
            // has handled them.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Creator.GSDataArrivedEventHandler(GSDataArrived), new object[] { e });
                return;
            }
            GSDataArrived(e);
        }

        /// <summary>
        /// 数据到达事件
        /// </summary>
        private void GSDataArrived(GSDataArrivedEventArgs e)
        {
            // Each arrival adds one row; its GSFilePath is what DelSelectedItems later hands back
            // to Creator.
            clvFileList.Items.Add(new CreatorListViewItem(e.GsFilePath, e.PdfFilePath, e.FileLength));
            clvFileList.Invalidate();
        }

        /// <summary>
        /// GS2PDF 结束事件
        /// </summary>
        private void Instance_OnGS2PDFEndedAll(GS2PDFEndedAllEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Creator.GS2PDFEndedAllEventHandler(GS2PDFEndedAll), new object[] { e });
                return;
            }

            GS2PDFEndedAll(e);
        }

        /// <summary>
        /// GS2PDF 结束事件
        /// </summary>
        private void GS2PDFEndedAll(GS2PDFEndedAllEventArgs e)
        {
            // The dialog hides before the results open. With chkOpen unchecked the output folder
            // is opened; with it checked every created PDF is opened in the editor.
            Hide();

            if (!chkOpen.Checked)
            {
                CommonTools.OpenFileorFolder(txtFilePath.Text.Trim());
            }
            else
            {	
                EditorFormMgr.Instance.OpenPDFFiles(e.AllCreatedPdfLst);
            }

            Close();
            instance = null;
        }

        /// <summary>
        /// GS2PDF 结束事件
        /// </summary>
        private void Instance_OnGS2PDFEnded(GS2PDFEndedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Creator.GS2PDFEndedEventHandler(GS2PDFEnded), new object[] { e });
                return;
            }

            GS2PDFEnded(e);
        }

        /// <summary>
        /// GS2PDF 结束事件
        /// </summary>
        private void GS2PDFEnded(GS2PDFEndedEventArgs e)
        {
            // Only Manual jobs move the progress bar. With CreateSum 3, turns 1 and 2 only update
            // the bar, and turn 3 also closes it through RightClose.
            if (e.CreateType == CreatorType.Manual)
            {
                if (e.ConvSuccess)
                {
                    pdfFiles.Add(e.PdfFilePath);
                }
                pgsForm.MaxProgress = e.CreateSum;
                pgsForm.MinProgress = 0;
                pgsForm.Progress = e.CreateTurn;
                if (e.CreateTurn == e.CreateSum)
                {
                    pgsForm.RightClose();
                }
            }
        }
        #endregion

        private void CreatorForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Delete reaches the form even while a
            // child control has focus.
            if (e.KeyCode == Keys.Delete)
            {
                DelSelectedItems();
            }
        }

        #region 按钮的启用和禁用
        private void clvFileList_GControlAddedRemoved(object sender, GControlEventArgs e)
        {
            // Create is enabled only while the list has rows; the designer starts it disabled.
            btnCreate.Enabled = clvFileList.Items.Count > 0;
        }
        #endregion

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out and wires the controls. Add Files, Delete, Remove All, Choose, Create and
        /// Cancel get their click handlers, list changes drive the Create button state, and the
        /// form's Load, FormClosing and KeyDown hooks are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new GLabel();
            this.btnAddFile = new GButton();
            this.btnDelete = new GButton();
            this.btnRemoveAll = new GButton();
            this.clvFileList = new GCustomListView();
            this.hItemFileName = new GHeaderItem();
            this.lblOutPutFolder = new GLabel();
            this.txtFilePath = new GEdit();
            this.btnChoose = new GButton();
            this.chkOpen = new GCheckBox();
            this.btnCreate = new GButton();
            this.btnCancel = new GButton();
            this.btnAutoCreate = new GButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(15, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(219, 13);
            this.lblTitle.Text = "Import files to create PDF document quickly.";
            // 
            // btnAddFile
            // 
            this.btnAddFile.Location = new Point(18, 47);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new Size(75, 23);
            this.btnAddFile.Text = "Add Files";
            this.btnAddFile.Click += new EventHandler(this.btnAddFile_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(256, 47);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new Point(337, 47);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new Size(75, 23);
            this.btnRemoveAll.Text = "Remove All";
            this.btnRemoveAll.Click += new EventHandler(this.btnRemoveAll_Click);
            // 
            // clvFileList
            // 
            this.clvFileList.Columns.AddRange(new GHeaderItem[] { this.hItemFileName });
            this.clvFileList.GridLines = ListViewGridLines.Horizontal;
            this.clvFileList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.clvFileList.Location = new Point(18, 86);
            this.clvFileList.Margin = new Padding(0);
            this.clvFileList.Name = "clvFileList";
            this.clvFileList.SelectionMode = SelectionMode.MultiExtended;
            this.clvFileList.Size = new Size(394, 241);
            this.clvFileList.TabStop = false;
            this.clvFileList.GControlAdded += new GControlEventHandler(this.clvFileList_GControlAddedRemoved);
            this.clvFileList.GControlRemoved += new GControlEventHandler(this.clvFileList_GControlAddedRemoved);
            // 
            // hItemFileName
            // 
            this.hItemFileName.Name = "hItemFileName";
            this.hItemFileName.Text = "File Name";
            this.hItemFileName.Width = 380;
            // 
            // lblOutPutFolder
            // 
            this.lblOutPutFolder.AutoSize = true;
            this.lblOutPutFolder.Location = new Point(18, 346);
            this.lblOutPutFolder.Name = "lblOutPutFolder";
            this.lblOutPutFolder.Size = new Size(74, 13);
            this.lblOutPutFolder.Text = "Output Folder";
            // 
            // txtFilePath
            // 
            this.txtFilePath.EditMode = false;
            this.txtFilePath.Location = new Point(18, 364);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new Size(302, 20);
            this.txtFilePath.TabStop = true;
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new Point(326, 364);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new Size(25, 20);
            this.btnChoose.Text = "...";
            this.btnChoose.Click += new EventHandler(this.btnChoose_Click);
            // 
            // chkOpen
            // 
            this.chkOpen.AutoSize = true;
            this.chkOpen.Location = new Point(18, 394);
            this.chkOpen.Name = "chkOpen";
            this.chkOpen.Size = new Size(248, 17);
            this.chkOpen.TabStop = true;
            this.chkOpen.Text = "Open the PDF files after creation successfully.";
            // 
            // btnCreate
            // 
            this.btnCreate.Enabled = false;
            this.btnCreate.Location = new Point(258, 448);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(75, 23);
            this.btnCreate.Text = "Create";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(339, 448);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnAutoCreate
            // 
            this.btnAutoCreate.Location = new Point(258, 18);
            this.btnAutoCreate.Name = "btnAutoCreate";
            this.btnAutoCreate.Size = new Size(75, 23);
            this.btnAutoCreate.Text = "Auto Create";
            this.btnAutoCreate.Visible = false;
            this.btnAutoCreate.Click += new EventHandler(this.btnAutoCreate_Click);
            // 
            // CreatorForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(434, 486);
            this.GControls.Add(this.lblOutPutFolder);
            this.GControls.Add(this.lblTitle);
            this.GControls.Add(this.btnRemoveAll);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.btnCreate);
            this.GControls.Add(this.btnDelete);
            this.GControls.Add(this.btnChoose);
            this.GControls.Add(this.btnAddFile);
            this.GControls.Add(this.clvFileList);
            this.GControls.Add(this.txtFilePath);
            this.GControls.Add(this.chkOpen);
            this.GControls.Add(this.btnAutoCreate);
            this.KeyPreview = true;
            this.Name = "CreatorForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Create PDF";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new EventHandler(this.CreatorForm_Load);
            this.KeyDown += new KeyEventHandler(this.CreatorForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
