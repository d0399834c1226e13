/*
 * Dialog that edits a link annotation either as a web address or as a jump to a page position
 * picked in an embedded preview. The constructor builds an EditorProj over a cloned document and
 * docks a PdfListView into plPageView. Load then lays out the URL box, fills the page counter and
 * shows the annotation's current target. Scrolling the preview or typing a URL selects the
 * matching radio button, and Set Link writes the chosen kind into the annotation and closes with
 * OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Utils;
using static nsPDFEditor_CLR.OcrEngine;
using PdfEditor.BLL;
using PdfEditor.Base;
using PdfEditor.Controls;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms
{
    public partial class LinkForm : BaseDialogForm
    {
        PdfEditor.Base.LinkAnnotation linkAnnot;

        /// <summary>
        /// The preview is bound to pdfDocument.Clone() rather than to the caller's document;
        /// linkAnnotation is the only object this dialog changes.
        /// </summary>
        public LinkForm(Base.PdfDocument pdfDocument, PdfEditor.Base.LinkAnnotation linkAnnotation)
            : base()
        {
            InitializeComponent();

            linkAnnot = linkAnnotation;

            editProj = new PdfEditor.BLL.EditorProj();
            editProj.Document = pdfDocument.Clone();

            pdfListView = new PdfListView();
            pdfListView.Name = "LinkForm::pdfListView";
            editProj.Loaded = true;
            pdfListView.Dock = DockStyle.Fill;
            pdfListView.EditorProj = editProj;

            pdfListView.PageStatus.ToolType = PdfEditor.BLL.ToolType.Null;

            editProj.CurrentPageIndexChanged += new EventHandler(editProj_CurrentPageIndexChanged);
            pdfListView.Scroll += new ScrollEventHandler(pdfListView_Scroll);
            pdfListView.PageSizeMode = PdfEditor.Controls.PageSizeMode.FitPage;
            pdfListView.Size = plPageView.Size;
            plPageView.GControls.Add(pdfListView);
        }

        PdfListView pdfListView;
        PdfEditor.BLL.EditorProj editProj;
        void editProj_CurrentPageIndexChanged(object sender, EventArgs e)
        {
            UpdatePageInfo();
        }

        private void pdfListView_Scroll(object sender, ScrollEventArgs e)
        {
            rbGotoPageView.Checked = true;
            pdfListView.GetNeedRenderPages();
        }

        private void txtUrl_LinkClicked(object sender, EventArgs e)
        {
            rbOpenWebPage.Checked = true;
        }

        /// <summary>
        /// Shows the top visible page 1-based, or 1 when topIndex is -1. The total is the list
        /// view's child control count, which is the same upper bound TryParsePageNum checks.
        /// </summary>
        private void UpdatePageInfo()
        {
            if (pdfListView.topIndex == -1)
                edtPageNum.Text = (1).ToString();
            else
                edtPageNum.Text = (pdfListView.topIndex + 1).ToString();

            lbPageTotalNums.Text = "/ " + this.pdfListView.Controls.Count.ToString();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            pdfListView.ReleaseAllPageControls();
        }

        private void btnSetLink_Click(object sender, EventArgs e)
        {
            // With linkAnnot null neither branch runs and the dialog still closes with OK. The URI
            // branch stores the text exactly as typed, including an empty string.
            if (rbOpenWebPage.Checked && linkAnnot != null)
            {
                linkAnnot.LinkType = LinkType.URI;
                linkAnnot.ActionUri = txtUrl.Text;
            }
            else if (rbGotoPageView.Checked && linkAnnot != null)
            {
                int curPage;
                // The typed number only gates this branch: on an invalid value the dialog stays
                // open. The stored page and position come from the preview's current page, with Y
                // negated, so a ViewRectangle at (0, -120) is stored as (0, 120).
                if (!TryParsePageNum(out curPage))
                {
                    return;
                }

                linkAnnot.LinkType = LinkType.Target;
                linkAnnot.LinkTargetPageNum = pdfListView.CurrentPage.PageNum;
                linkAnnot.LinkTargetPosition = new Point(pdfListView.CurrentPage.ViewRectangle.X, -pdfListView.CurrentPage.ViewRectangle.Y);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Accepts values from 1 to the control count, so with 18 controls both "0" and "19" fail.
        /// In silent mode a failure shows no message and yields the project's current index plus
        /// one, but the method still returns false.
        /// </summary>
        bool TryParsePageNum(out int curPage, bool slient = false)
        {
            bool result = true;
            curPage = 0;
            if (!int.TryParse(this.edtPageNum.Text, out curPage) || curPage <= 0 || curPage > this.pdfListView.Controls.Count)
            {
                if (slient)
                {
                    curPage = this.editProj.CurPageIndex + 1;
                }
                else
                {
                    MsgForm.ShowMsg(this, global::BLL.CommonLanguages.SomePageNumInvalid);
                    this.edtPageNum.Focus();
                }
                result = false;
            }
            return result;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void LinkForm_Load(object sender, EventArgs e)
        {
            //调整单行文本控件的位置和长度
            int diff = this.txtUrl.Left;
            this.txtUrl.Left = this.rbOpenWebPage.Right + 3;
            this.txtUrl.Width -= this.txtUrl.Left - diff;

            this.pdfListView.UpdateControls();
            UpdatePageInfo();

            if (this.linkAnnot != null)
            {
                if (linkAnnot.LinkType == LinkType.URI)
                {
                    this.rbGotoPageView.Checked = false;
                    this.rbOpenWebPage.Checked = true;
                    this.txtUrl.Text = this.linkAnnot.ActionUri;
                }
                else if (linkAnnot.LinkType == LinkType.Target)
                {
                    this.rbOpenWebPage.Checked = false;
                    this.rbGotoPageView.Checked = true;
                    // The annotation stores a 1-based page while GotoPage takes a zero-based
                    // index, and the stored position is rounded up to whole pixels.
                    this.pdfListView.GotoPage(this.linkAnnot.LinkTargetPageNum - 1,
                        Point.Ceiling(this.linkAnnot.LinkTargetPosition));
                }
            }
        }

        /// <summary>
        /// Returns the smaller of the width and height ratios so that a whole page fits: a 600x500
        /// area over a 612x792 page gives min(0.98, 0.63) = 0.63. An empty page size gives 1.0.
        /// </summary>
        double GetAdaptZoom()
        {
            Size winSize = pdfListView.PaddingClientRectangle.Size;
            int pageIndex = this.linkAnnot != null && linkAnnot.LinkType == LinkType.Target ? this.linkAnnot.LinkTargetPageNum - 1 : 0;
            Size viewSize = editProj.Document.Pages[pageIndex].PageSize;
            if (viewSize.IsEmpty == false)
            {
                double wr = (double)winSize.Width / (double)viewSize.Width;
                double hr = (double)winSize.Height / (double)viewSize.Height;
                return Math.Min(wr, hr);
            }
            return 1.0f;
        }

        private void LinkForm_Shown(object sender, EventArgs e)
        {
        }

        private void edtPageNum_KeyUp(object sender, KeyEventArgs e)
        {
            //输入页码，进行跳转
            int curPageIndex;
            // Only Enter with a valid number navigates, and it converts the 1-based entry to a
            // zero-based index.
            if (e.KeyCode == Keys.Enter && TryParsePageNum(out curPageIndex))
            {
                this.editProj.CurPageIndex = curPageIndex - 1;
            }
        }

        private void txtUrl_LinkClicked(object sender, DORLAVIO.Ctrls.LinkMouseEventArgs e)
        {
            CommonTools.OpenUrl(e.LinkText, true);
        }

        private void edtPageNum_CancelMode(object sender, EventArgs e)
        {
            //退出时或不合法时，重置页码数据
            int curPageIndex;
            // The return value is ignored on purpose. A valid entry navigates to that page, while
            // an invalid one falls back to the current index plus one, so the assignment
            // re-applies the current page.
            this.TryParsePageNum(out curPageIndex, true);
            this.editProj.CurPageIndex = curPageIndex - 1;
        }
    }
}
