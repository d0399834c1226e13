/*
 * Lets the user pick a source PDF and a position, then gathers that file's pages for insertion
 * into the open project; it can also insert a blank page sized like the current one.
 * InsertPagesFromFile picks the file, checks its password and permissions through CheckPassword,
 * and opens it. If another editor window already has the file open, it reuses that window's
 * document instead. It then shows this dialog through ShowInsertPagesForm. On OK, FormClosing
 * turns the chosen option into DestPageNumber, and FormClosed then fills Pages from the source
 * document. ReleaseDocument closes the source only when this form opened it itself.
 */
using BLL;
using nsPDFEditor_CLR;
using PdfEditor.Base;
using PdfEditor.BLL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PdfEditor.Forms
{
    public partial class InsertPageForm : BaseDialogForm
    {
        private PdfDocument srcDocument;

        /// <summary>
        /// Set only after this form opens the file itself, so a document borrowed from another
        /// editor window is never closed here.
        /// </summary>
        private Boolean needReleaseSrcDocument = false;

        /// <summary>
        /// One-based, inclusive page range of the source; FormClosing always sets it to cover the
        /// whole document.
        /// </summary>
        private int srcPageFrom;

        private int srcPageTo;

        /// <summary>
        /// One-based position where the first inserted page lands; for example, choosing "after
        /// page 4" stores 5.
        /// </summary>
        public int DestPageNumber { get; set; }

        /// <summary>
        /// Filled only when the dialog closes with OK; it holds the source pages in their original
        /// order.
        /// </summary>
        public List<ClrPage> Pages { get; set; }

        public InsertPageForm()
        {
            InitializeComponent();
        }

        public static Boolean InsertBlankPage(EditorProj proj)
        {
            // Returns false when there is no current page, so nothing is created.
            LibPdfPage curPage = proj.CurPage;
            if (curPage != null)
            {
                Size pageSize = curPage.PageSize;
                // Converts the current page size from pixels at DefaultDpi to PDF points, at 72
                // per inch.
                float ratio = 72.0F / LibPdfPage.DefaultDpi;

                // CurPageIndex is zero-based: adding 1 makes it one-based and another 1 puts the
                // blank page after it, so index 0 gives position 2.
                int pageIndex = proj.CurPageIndex + 2;
                float width = pageSize.Width * ratio;
                float height = pageSize.Height * ratio;
                return proj.Document.CreateNewPage(pageIndex, width, height);
            }
            return false;
        }

        public void ReleaseDocument()
        {
            // A document taken from another editor is skipped, because that window still owns it.
            if (needReleaseSrcDocument)
            {
                srcDocument.CloseFile();
                srcDocument = null;
            }
        }

        /// <summary>
        /// Cancelling the file dialog returns false. After a rejected file (the project's own file,
        /// an open failure, or a failed password check), the method calls itself to show the file
        /// dialog again.
        /// </summary>
        public Boolean InsertPagesFromFile(EditorProj proj)
        {
            Boolean result = false;
            Boolean retry = false;        // 是否需要重新选择插入文件
            using (OpenFileDialog openDlg = new OpenFileDialog())
            {
                openDlg.Filter = CommonLanguages.PdfFileFilter;
                openDlg.Title = AppSetting.ProductName;
                openDlg.InitialDirectory = AppSetting.Insance.DefaultPdfFolder;
                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                    AppSetting.Insance.DefaultPdfFolder = Path.GetDirectoryName(openDlg.FileName);

                    String fileName = openDlg.FileName;
                    // Picking the file that is already being edited is refused, and the user is
                    // asked to choose again.
                    if (fileName != proj.FileName)
                    {
                        EditorForm form = EditorFormMgr.Instance.FindEditorForm(fileName);
                        if (form == null)
                        {
                            String pwd;
                            if (CheckPassword(Owner, fileName, out pwd))
                            {
                                PdfDocument document = new PdfDocument();
                                // A return code of 0 means the file opened; any other value is
                                // reported as an invalid file.
                                int ret = document.OpenFile(fileName, pwd);
                                if (ret == 0)
                                {
                                    result = ShowInsertPagesForm(proj, document, Path.GetFileName(fileName));
                                    // Set even when the dialog was cancelled, so ReleaseDocument
                                    // still closes the opened file.
                                    needReleaseSrcDocument = true;
                                }
                                else
                                {
                                    retry = true;
                                    MsgForm.ShowMsg(this, String.Format(CommonLanguages.FileNotValid, Path.GetFileName(fileName)));
                                }
                            }
                            else
                            {
                                retry = true;
                            }
                        }
                        else
                        {
                            result = ShowInsertPagesForm(proj, form.EditorProj.Document, Path.GetFileName(fileName));
                        }
                    }
                    else
                    {
                        retry = true;
                        MsgForm.ShowMsg(this, CommonLanguages.SameFileName);
                    }
                }
            }
            if (retry)
            {
                result = InsertPagesFromFile(proj);
            }
            return result;
        }

        private Boolean ShowInsertPagesForm(EditorProj proj, PdfDocument document, String fileName)
        {
            // Load and FormClosing read the EditorProj assigned here, so it must be set before
            // ShowDialog.
            EditorProj = proj;
            srcDocument = document;
            lblFileName.Text = fileName;
            return ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Returns false when the user cancels the password prompt, or when an unencrypted file
        /// reports zero permissions.
        /// </summary>
        private static Boolean CheckPassword(Form owner, String filePath, out String pwd)
        {
            ClrFileInformation info = PdfDocument.FileInfo(filePath);
            pwd = String.Empty;
            var permits = 0;
            if (info.Encrypted)
            {
                DialogResult ret;
                Boolean changePwd = false;
                var pwdType = PasswordType.Unknow;
                // Repeats the prompt until OwnerPwdFileState returns 0 or the user stops pressing
                // OK. After each failure the prompt reopens in its retry mode, asking for user and
                // owner passwords when needUserPassword is set.
                do
                {
                    using (PasswordForm pwdForm = new PasswordForm(Path.GetFileName(filePath), changePwd, pwdType))
                    {
                        ret = pwdForm.ShowDialog(owner);
                        if (ret == DialogResult.OK)
                        {
                            pwd = pwdForm.UserPassword;
                            var needUserPassword = false;
                            if (PdfDocument.OwnerPwdFileState(filePath, pwd, out permits, out needUserPassword) == 0)
                            {
                                break;
                            }
                            changePwd = true;
                            if (needUserPassword)
                            {
                                pwdType = PasswordType.UserAndOwner;
                            }
                            else
                            {
                                pwdType = PasswordType.Unknow;
                            }
                        }
                    }
                } while (ret == DialogResult.OK);

                if (ret == DialogResult.Cancel)
                {
                    return false;
                }
            }
            else
            {
                Boolean needChangePwd;
                PdfDocument.GetOpenFileState(filePath, String.Empty, out permits, out needChangePwd);
                // Zero permits means the file may not be merged, so a warning is shown and the
                // file is refused.
                if (permits == 0)
                {
                    MsgForm.ShowMsg(owner, String.Format(CommonLanguages.AddMergeFileWarn, Path.GetFileName(filePath)));
                    return false;
                }
            }
            return true;
        }

        private void InsertPageForm_Load(object sender, EventArgs e)
        {
            lblDestPageCount.Text = EditorProj.Document.PageCount.ToString();
            // The edit box defaults to the current page, shown one-based.
            edtLocationPage.Text = (EditorProj.CurPageIndex + 1).ToString();

            // 上划线左移
            var pos = gPanel1.Left;
            // Starts the divider 3 px right of its label and narrows it by the same amount, so its
            // right edge stays fixed. For example, a label ending at 52 moves the left edge from
            // 51 to 55 and shrinks the width from 364 to 360.
            gPanel1.Left = gLabel5.Right + 3;
            gPanel1.Width = gPanel1.Width - (gPanel1.Left - pos);

            pos = gPanel2.Left;
            gPanel2.Left = gLabel1.Right + 3;
            gPanel2.Width = gPanel2.Width - (gPanel2.Left - pos);

            // 调整位置
            gPanel3.Left = rbtnOtherPage.Right + 3;
        }

        private void rbtnOtherPage_CheckedChanged(object sender, EventArgs e)
        {
            // The page number box is editable only while "After page" is selected.
            edtLocationPage.Enabled = rbtnOtherPage.Checked;
        }

        private void InsertPageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // For a 10-page project: "before first" gives 1, "after current" on page 3 gives
                // 4, "after page 7" gives 8, and "after last" gives 11.
                int srcPageCount = srcDocument.PageCount;
                srcPageFrom = 1;
                srcPageTo = srcPageCount;

                int destPageNumber;
                int destPageCount = EditorProj.Document.PageCount;
                if (rbtnBeforeFirst.Checked)
                {
                    destPageNumber = 1;
                }
                else if (rbtnAfterCurrent.Checked)
                {
                    destPageNumber = EditorProj.CurPageIndex + 2;
                }
                else if (rbtnOtherPage.Checked)
                {
                    // Text that does not parse leaves 0, which fails the range check below.
                    int.TryParse(edtLocationPage.Text, out destPageNumber);
                    if (destPageNumber < 1 || destPageNumber > destPageCount)
                    {
                        MsgForm.ShowMsg(String.Format(CommonLanguages.NotExistPageNumber, edtLocationPage.Text));
                        // Cancelling the close keeps the dialog open so the user can correct the
                        // number.
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        destPageNumber += 1;
                    }
                }
                else
                {
                    destPageNumber = destPageCount + 1;
                }

                DestPageNumber = destPageNumber;
            }
        }

        private void InsertPageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                Pages = new List<ClrPage>();
                // Loops over zero-based indices srcPageFrom-1 to srcPageTo-1, which is every
                // source page when the range is 1 to PageCount.
                for (int i = srcPageFrom - 1; i < srcPageTo; i++)
                {
                    Pages.Add(srcDocument.Pages[i].ClrPage);
                }
            }
        }
    }
}
