using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PdfEditor.BLL;
using BLL;

namespace PdfEditor.Forms
{
    public partial class DeletePagesForm : BaseDialogForm
    {
        /// <summary>
        /// Holds one-based page numbers to delete, while oldSelectedIndexs holds zero-based
        /// indexes.
        /// </summary>
        List<int> selectedIndexs;
        List<int> oldSelectedIndexs;

        public DeletePagesForm(EditorProj editorProj, List<int> pageIndexs)
        {
            InitializeComponent();
            EditorProj = editorProj;
            if (pageIndexs == null)
            {
                oldSelectedIndexs = new List<int>();
            }
            else
            {
                oldSelectedIndexs = pageIndexs;
            }
            selectedIndexs = new List<int>();
        }

        public static bool DeletePagesFromForm(Form parentForm, EditorProj editorProj, List<int> pageIndexs)
        {
            bool result = false;
            using (DeletePagesForm form = new DeletePagesForm(editorProj, pageIndexs))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    parentForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    result = editorProj.Document.DeletePages(form.selectedIndexs);
                    pageIndexs.Clear();
                    foreach (int pageNum in form.selectedIndexs)
                    {
                        // Rewrites the caller's list to the zero-based indexes of the deleted
                        // pages. For example, deleted pages 2 and 3 become 1 and 2.
                        pageIndexs.Add(pageNum - 1);
                    }
                    parentForm.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            return result;
        }

        public static void DeletePagesWithoutForm(Form parentForm, EditorProj editorProj, List<int> pageIndexs)
        {
            parentForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            for (int i = 0; i < pageIndexs.Count; i++)
            {
                // Converts the caller's zero-based indexes to one-based page numbers in place, so
                // the caller's list is changed after this call. Unlike the dialog, this path has
                // no check against deleting every page.
                pageIndexs[i] = pageIndexs[i] + 1;
            }
            editorProj.Document.DeletePages(pageIndexs);
            parentForm.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void DeletePagesForm_Load(object sender, EventArgs e)
        {
            // With nothing selected, only the typed-range option can be used.
            this.rbtnFrom.Checked = oldSelectedIndexs.Count == 0;
            this.rbtnSelected.Enabled = (oldSelectedIndexs.Count > 0);
            this.lblPageCount.Text = EditorProj.Document.PageCount.ToString();
            if (oldSelectedIndexs.Count > 0)
            {
                // Uses the first and last selected entries as the default range bounds.
                edtTo.Text = (oldSelectedIndexs[oldSelectedIndexs.Count - 1] + 1).ToString();
                edtFrom.Text = (oldSelectedIndexs[0] + 1).ToString();
            }
            else
            {
                edtTo.Text = edtFrom.Text = (EditorProj.CurPageIndex + 1).ToString();
            }
        }

        private void rbtnFrom_CheckedChanged(object sender, EventArgs e)
        {
            edtFrom.Enabled = edtTo.Enabled = rbtnFrom.Checked;
        }

        private void DeletePagesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (rbtnSelected.Checked)
                {
                    if (oldSelectedIndexs.Count == EditorProj.Document.PageCount)
                    {
                        MsgForm.ShowMsg(this, CommonLanguages.DeleteAllPageWarning);
                        e.Cancel = true;
                        return;
                    }
                    selectedIndexs.Clear();
                    foreach (int pageNum in oldSelectedIndexs)
                    {
                        // DeletePages takes one-based page numbers, so each zero-based index is
                        // shifted by one.
                        selectedIndexs.Add(pageNum + 1);
                    }
                }
                else
                {
                    int fromPage, toPage, pageCount;
                    // A failed parse leaves 0, which the range check below rejects.
                    int.TryParse(edtFrom.Text, out fromPage);
                    int.TryParse(edtTo.Text, out toPage);
                    pageCount = EditorProj.Document.PageCount;
                    if (fromPage > 0 && fromPage <= pageCount && toPage >= fromPage && toPage <= pageCount)
                    {
                        selectedIndexs.Clear();
                        for (int p = fromPage; p <= toPage; p++)
                        {
                            selectedIndexs.Add(p);
                        }
                        // A range such as 1 to PageCount would remove every page, so it is refused
                        // and the dialog stays open.
                        if (selectedIndexs.Count == pageCount)
                        {
                            MsgForm.ShowMsg(this, CommonLanguages.DeleteAllPageWarning);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);
                        e.Cancel = true;
                    }
                }

            }
        }
    }
}
