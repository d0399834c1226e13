/*
 * Runs a modal dialog that rotates pages of the project's document by 90, -90 or 180 degrees. The
 * static ShowRotatePagesForm builds the form with the caller's selected page list, shows it
 * modally and returns true only when the dialog ends with OK. On load, the page count, the From/To
 * defaults and the last-used direction are filled in. On OK, the page list is rebuilt from the
 * chosen range option, passed to Document.RotatePage, and the direction index is saved in
 * ShareDefine for the next opening. Cancel empties both the caller's list and the form's own list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Common.Utils;
using DORLAVIO.Ctrls;
using PdfEditor.BLL;
namespace PdfEditor.Forms
{
    public partial class RotatePagesForm : BaseDialogForm
    {
        /// <summary>
        /// Page numbers handed to RotatePage. It starts from the caller's selection and is rebuilt
        /// on OK for the From/To and All options. It is left unchanged when Current Page(s) is
        /// checked.
        /// </summary>
        List<int> selectedPageIndexs = new List<int>();
        /// <summary>
        /// The caller's own list object is kept here: OnLoad sorts it and Cancel clears it, so both
        /// changes are visible to the caller.
        /// </summary>
        List<int> initPageIndexs;
        public RotatePagesForm(PdfEditor.BLL.EditorProj editorProj, List<int> currentSelectedPageIndexs)
        {            
            InitializeComponent();            
            Init();            
            this.EditorProj = editorProj;
            this.initPageIndexs = currentSelectedPageIndexs;
            CommonTools.CopyList<int>(selectedPageIndexs, this.initPageIndexs);                        
        }
        /// <summary>
        /// 显示旋转页面窗体
        /// </summary>
        public static bool ShowRotatePagesForm(Form parentForm, EditorProj editorProj, List<int> currentSelectedPages)
        {  
            // The using block disposes the form after ShowDialog returns; DialogResult is read
            // before that happens.
            using (RotatePagesForm form = new RotatePagesForm(editorProj, currentSelectedPages))
            {
                if (parentForm != null)
                {
                    form.StartPosition = FormStartPosition.CenterParent;                    
                    form.ShowDialog(parentForm);
                }
                else
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog();
                }
                return form.DialogResult == DialogResult.OK;
            }
        }
        /// <summary>
        /// Replaces the designer's fixed English items with localized strings. The order must stay
        /// clockwise, counterclockwise, 180, because btnOk_Click maps index 0, 1, 2 to 90, -90,
        /// 180.
        /// </summary>
        private void Init()
        {
            cobDirection.Items.Clear();
            cobDirection.Items.Add(CommonLanguages.Info_clockwise90);
            cobDirection.Items.Add(CommonLanguages.Info_counterclockwise90);
            cobDirection.Items.Add(CommonLanguages.Info_180degrees);
        }

        public List<int> SelectedPageIndexs
        {
            get { return selectedPageIndexs; }
        }
        private int PageCount
        {
            get { return this.EditorProj.Document.PageCount; }
        }
        #region override
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so the layout in RotatePagesForm_Load runs before
            // the fields below are filled.
            base.OnLoad(e);
            lbPageCount.Text = PageCount.ToString();
            // CurPageIndex is zero-based; adding 1 shows it as a page number, e.g. index 4 shows
            // "5".
            edtTo.Text = edtFrom.Text = (EditorProj.CurPageIndex + 1).ToString();

            cobDirection.SelectedIndex = ShareDefine.RotatePageClock;
            // With no selection, Current Page(s) cannot apply, so that option is disabled and All
            // is checked instead.
            if (initPageIndexs == null || initPageIndexs.Count == 0)
            {
                rbtnSelected.Enabled = false;
                rbtnAllPages.Checked = true;                
                return;
            }
            if (initPageIndexs.Count > 1)
            {//选中多个时，个from、To选择最小值、最大值
                // Sorting puts the smallest value first and the largest last, e.g. {7,3,5} gives
                // From 3 and To 7.
                initPageIndexs.Sort();
                edtFrom.Text = initPageIndexs[0].ToString();
                edtTo.Text = initPageIndexs[initPageIndexs.Count - 1].ToString();
            }  
        }
        #endregion

        #region Events

        /// <summary>
        /// The From/To boxes start disabled in the designer and are editable only while this option
        /// is checked.
        /// </summary>
        private void rbtnFrom_CheckedChanged(object sender, EventArgs e)
        {
            edtFrom.Enabled = edtTo.Enabled = rbtnFrom.Checked;            
        }
       
        private void btnOk_Click(object sender, EventArgs e)
        {            
            if (cobDirection.SelectedIndex == -1)
            {
                MsgForm.ShowMsg(this, CommonLanguages.InvalidRotateDirection);
                return;
            }
            int from, to;
            if (rbtnFrom.Checked)
            {
                from = EditorProj.CurPageIndex;
                to = from;
                if (!int.TryParse(edtFrom.Text, out from))
                {
                    MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);
                    edtFrom.Focus();
                    return;
                }
                if (!int.TryParse(edtTo.Text, out to))
                {
                    MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);
                    edtTo.Focus();
                    return;
                }
                // Valid page numbers run from 1 to PageCount inclusive; a failing box gets the
                // focus.
                if (from <= 0 || from > PageCount)
                {
                    MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);
                    edtFrom.Focus();
                    return;
                }
                if (to <= 0 || to > PageCount)
                {
                    MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);
                    edtTo.Focus();
                    return;
                }
                selectedPageIndexs.Clear();
                // The range is built from the smaller to the larger value, so From 5 To 2 yields
                // 2, 3, 4, 5.
                int tmp = Math.Min(from, to);
                int max = Math.Max(from, to);
                for (int page = tmp; page <= max; page++)
                {
                    selectedPageIndexs.Add(page);
                }
            }
            else if (rbtnAllPages.Checked)
            {                
                selectedPageIndexs.Clear();
                for (int page = 1; page <= PageCount; page++)
                {
                    selectedPageIndexs.Add(page);
                }
            } 
            int angle = cobDirection.SelectedIndex == 0 ? 90 : -90;
            // Overrides the line above so that index 2 gives 180; any other index keeps the
            // earlier value.
            switch (cobDirection.SelectedIndex)
            {
                case 0 :
                    angle = 90;
                    break;
                case 1 :
                    angle = -90;
                    break;
                case 2 :
                    angle = 180;
                    break;
            }
            this.EditorProj.Document.RotatePage(angle, selectedPageIndexs);
            // Stored so the next dialog opens with the same direction selected.
            ShareDefine.RotatePageClock = cobDirection.SelectedIndex == -1 ? 0 : cobDirection.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Empties the caller's list as well, so after Cancel the caller sees no selected
            // pages.
            if (this.initPageIndexs != null)
                this.initPageIndexs.Clear();
            this.selectedPageIndexs.Clear();
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        /// <summary>
        /// Places each control 3 pixels right of its AutoSize neighbour, so label text of any width
        /// does not overlap the inputs.
        /// </summary>
        private void RotatePagesForm_Load(object sender, EventArgs e)
        {
            //调整布局
            cobDirection.Left = lbDirection.Right + 3;

            edtFrom.Left = rbtnFrom.Right + 3;
            pnlTo.Left = edtFrom.Right + 3;
        }
    }
}
