/*
 * Runs a dialog where the user sets four crop margins in millimetres and picks a page range, with
 * a rendered page preview showing the crop outline. The CropPageData passed in supplies the
 * starting offsets, in pixels at LibPdfPage.DefaultDpi, and the page range; LoadInitCropData turns
 * the offsets into millimetres for the four spin edits and their limits. Each spin change is
 * checked in se_ValueChanged, which stores accepted values in the se*Value fields, tightens the
 * opposite margin's maximum and repaints the preview. Page images come back asynchronously through
 * a RenderPageNotify and are kept in previewImage for painting. When the dialog closes with OK,
 * the accepted millimetre values are converted back to pixels and the page range is written into
 * CropPageData.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Controls;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;

namespace PdfEditor.Forms
{
    public partial class CropPageForm : BaseDialogForm
    {
        #region ........
        /// <summary>
        /// Index of the page last requested by GetPageOriginalImage; -1 lets the first request
        /// always go through.
        /// </summary>
        private int curPageIndex = -1;
        /// <summary>
        /// Padding in pixels kept on every side of the preview image inside gImagePreview.
        /// </summary>
        const int Margin = 3;
        private Timer timer;
        private Image previewImage;
        private RenderPageNotify notify;
        /// <summary>
        /// Both pens belong to the form and are disposed in Dispose.
        /// </summary>
        private Pen pageSizePen = new Pen(Color.Blue, 0.5f);
        private Pen cropSizePen = new Pen(Color.Black, 0.3f);
        /// <summary>
        /// Page size at 72 dpi, read once on Load for the start page; DrawCropRect uses it to scale
        /// margins onto the preview bitmap.
        /// </summary>
        private Size pageOriSize;
        bool settingFlag;//设置参数标识,为true时,数值改变不能重绘预览图,因为现在处于设置参数中(应用技巧)
        /// <summary>
        /// Last accepted margins in millimetres. Painting and closing read these rather than the
        /// spin edits, so a rejected spin value never reaches the outline or CropPageData.
        /// </summary>
        double seTopValue;
        double seBottomValue;
        double seLeftValue;
        double seRightValue;
        #endregion
        #region 构造函数
        public CropPageForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This is the constructor that creates the timer; the Load handler enables it, so the form
        /// is meant to be opened through this overload.
        /// </summary>
        public CropPageForm(EditorProj editorProj, CropPageData cropPageData)
            : this()
        {
            this.CropPageData = cropPageData;
            this.EditorProj = editorProj;

            // The 100 ms timer keeps requesting the start page's preview until the first rendered
            // image arrives.
            timer = new Timer();
            timer.Enabled = false;
            timer.Interval = 100;
            timer.Tick += new EventHandler(timer_Tick);
        }
        #endregion
        public CropPageData CropPageData { get; set; }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Lays out the "From: [n] To: [m] of N" row left to right, each control placed a few
            // pixels after the right edge of the one before it.
            this.edtFrom.Left = rbtnFrom.Right + 3;
            gLabel4.Left = edtFrom.Right + 5;
            edtTo.Left = gLabel4.Right + 3;
            gLabel3.Left = edtTo.Right + 3;
            lblPageCount.Left = gLabel3.Right + 3;
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            // The request is repeated on every tick while previewImage is still null; the first
            // non-null image, or a missing document, stops the timer.
            if (previewImage == null && this.EditorProj.Document != null)
            {
                LibPdfPage pdfPage = this.EditorProj.Document.Pages[CropPageData.BeginPage - 1];
                this.EditorProj.Document.GetPageOriginalImage(pdfPage, GetViewSize(), notify);
            }
            else
            {
                timer.Enabled = false;
            }
        }
        /// <summary>
        /// Requests a render only when the index differs from the cached curPageIndex, so repeated
        /// radio or text events for one page ask for it once. The image arrives later through
        /// notify_PreviewImageRendered.
        /// </summary>
        private void GetPageOriginalImage(int index)
        {
            if (index != curPageIndex)
            {
                LibPdfPage pdfPage = this.EditorProj.Document.Pages[index];
                this.EditorProj.Document.GetPageOriginalImage(pdfPage, GetViewSize(), notify);
                curPageIndex = index;
            }
        }

        private double PixelToMm(double pixel)
        {
            return Common.Utils.CommonTools.PixelToMm(pixel, LibPdfPage.DefaultDpi);
        }
        private int MmToPixel(double mm)
        {
            return Common.Utils.CommonTools.MmToPixel(mm, LibPdfPage.DefaultDpi);
        }

        /// <summary>
        /// 当前编辑的Page大小
        /// </summary>
        private Size PageSize()
        {
            // BeginPage is 1-based and Pages is 0-based, hence the -1. The size is measured at
            // DefaultDpi, the same unit as the CropPageData offsets.
            LibPdfPage pdfPage = this.EditorProj.Document.Pages[CropPageData.BeginPage - 1];
            Size pageOriSize = pdfPage.GetOriginalSize(LibPdfPage.DefaultDpi);
            return pageOriSize;
        }
        private Size GetViewSize()
        {
            // The preview area is the control minus Margin on each side, e.g. a 350 x 376 control
            // gives 344 x 370.
            return new Size(gImagePreview.Width - Margin * 2, gImagePreview.Height - Margin * 2);
        }
        private RectangleF GetViewRect()
        {
            return Common.Utils.CommonTools.GetImageCenterRect(GetViewSize(), this.previewImage.Size);
        }
        private void CropPageForm_Load(object sender, EventArgs e)
        {
            // Rendering setup has to happen after InitializeComponent and after CropPageData is
            // set, so it runs here rather than in the constructor.
            pageOriSize = EditorProj.Document.Pages[CropPageData.BeginPage - 1].GetOriginalSize(72);
            LoadInitCropData();
            // The notify object must exist before the timer is enabled, because timer_Tick passes
            // it to the render call.
            this.notify = new RenderPageNotify(this.EditorProj.Document.GetPagesRender());
            notify.ImageRendered += new PDFRenderEventHandler(notify_PreviewImageRendered);
            timer.Enabled = true;

            seTop.LostFocus += new EventHandler(sedt_LostFocus);
            seLeft.LostFocus += new EventHandler(sedt_LostFocus);
            seRight.LostFocus += new EventHandler(sedt_LostFocus);
            seBottom.LostFocus += new EventHandler(sedt_LostFocus);
        }

        private void notify_PreviewImageRendered(object sender, PageRenderEventArgs e)
        {
            // Rendering may finish on another thread, so the call is re-posted to the UI thread
            // with BeginInvoke before previewImage is replaced and the control repainted.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PDFRenderEventHandler(this.notify_PreviewImageRendered), sender, e);
                return;
            }
            this.previewImage = e.RenderBitmap;
            gImagePreview.Invalidate();
        }
        private void gImagePreview_Paint(object sender, SkinPaintEventArgs e)
        {
            if (this.previewImage != null)
            {
                // Places the image rectangle inside the padded view area, then offsets it by
                // Margin so it sits inside the padding.
                RectangleF imageRect = GetViewRect();
                imageRect.Offset(Margin, Margin);
                e.Graphics.DrawImage(this.previewImage, imageRect);
                DrawCropRect(e.Graphics, imageRect.Location);
                e.Graphics.DrawRectangle(pageSizePen, Rectangle.Ceiling(imageRect));
            }
        }

        /// <summary>
        /// Draws the crop outline by insetting each preview edge by its margin: millimetres become
        /// pixels at DefaultDpi, then the ratio scales those to preview-bitmap pixels.
        /// </summary>
        private void DrawCropRect(Graphics g, PointF parentLocation)
        {
            // pageOriSize.Width * DefaultDpi / 72 is the page width at DefaultDpi, so ratio is
            // preview pixels per DefaultDpi pixel. For example, a 300-pixel preview of a page 600
            // units wide at 72 dpi gives 0.5 × 72 / DefaultDpi.
            float ratio = previewImage.Width / (float)pageOriSize.Width * 72 / LibPdfPage.DefaultDpi;
            float top = MmToPixel(seTopValue) * ratio;
            float bottom = MmToPixel(seBottomValue) * ratio;
            float left = MmToPixel(seLeftValue) * ratio;
            float right = MmToPixel(seRightValue) * ratio;

            float x1 = parentLocation.X + left;
            float y1 = parentLocation.Y + top;
            int px1 = (int)Math.Round(x1);
            int py1 = (int)Math.Round(y1);

            // The right and bottom edges are measured back from the preview bitmap's far edges.
            // The four corners run clockwise from top-left, and the lines join them into a
            // rectangle.
            int px2 = (int)Math.Round(parentLocation.X + previewImage.Width - right);
            int py2 = py1;
            int px3 = px2;
            int py3 = (int)Math.Round(parentLocation.Y + previewImage.Height - bottom);
            int px4 = px1;
            int py4 = py3;

            g.DrawLine(cropSizePen, new Point(px1, py1), new Point(px2, py2));
            g.DrawLine(cropSizePen, new Point(px2, py2), new Point(px3, py3));
            g.DrawLine(cropSizePen, new Point(px4, py4), new Point(px3, py3));
            g.DrawLine(cropSizePen, new Point(px1, py1), new Point(px4, py4));
        }
        /// <summary>
        /// 加载初始定义值
        /// </summary>
        private void LoadInitCropData()
        {
            // settingFlag makes se_ValueChanged ignore the Value and Maximum assignments below, so
            // loading does not trigger validation or a repaint.
            settingFlag = true;
            // The fields keep the exact millimetre values, while the spin edits show them rounded
            // to whole millimetres.
            seTopValue = PixelToMm(CropPageData.TopOffset);
            this.seTop.Value = (int)Math.Round(seTopValue);

            seBottomValue = PixelToMm(CropPageData.BottomOffset);
            this.seBottom.Value = (int)Math.Round(seBottomValue);

            seLeftValue = PixelToMm(CropPageData.LeftOffset);
            this.seLeft.Value = (int)Math.Round(seLeftValue);

            seRightValue = PixelToMm(CropPageData.RightOffset);
            this.seRight.Value = (int)Math.Round(seRightValue);

            Size pageOriSize = PageSize();
            double width = PixelToMm(pageOriSize.Width);
            double height = PixelToMm(pageOriSize.Height);

            // Each maximum leaves more than 9 mm between opposite margins. For example, with
            // height 297 mm and bottom 10, top may go up to 278, and the label shows "(0-278)".
            double temp = height - seBottom.Value - 9;
            int max = (int)temp;
            seTop.Maximum = max;
            lblTopRange.Text = string.Format("(0-{0})", max);

            temp = height - seTop.Value - 9;
            max = (int)temp;
            seBottom.Maximum = max;
            lblBottomRange.Text = string.Format("(0-{0})", max);

            temp = width - seRight.Value - 9;
            max = (int)temp;
            seLeft.Maximum = max;
            lblLeftRange.Text = string.Format("(0-{0})", max);

            temp = width - seLeft.Value - 9;
            max = (int)temp;
            seRight.Maximum = max;
            lblRightRange.Text = string.Format("(0-{0})", max);

            // The crop size uses the unrounded fields, so the label can show fractional
            // millimetres even though the spins hold integers.
            double cropWidth = width - seLeftValue - seRightValue;
            double cropHeight = height - seTopValue - seBottomValue;
            lblCropSize.Text = string.Format("{0} {1} x {2} mm", CommonLanguages.Text_CropSize,
                cropWidth.ToString("0.00"),
                cropHeight.ToString("0.00"));

            // The From/To edits both start at the current page, and lblPageCount shows the total
            // count used later to check the range.
            this.edtFrom.Text = this.edtTo.Text = CropPageData.BeginPage.ToString();
            this.lblPageCount.Text = CropPageData.Count.ToString();
            settingFlag = false;
        }
        private int GetDefaultDpi()
        {
            return LibPdfPage.DefaultDpi;
        }

        /// <summary>
        /// Discards any edits by reloading the values from CropPageData, then repaints so the
        /// outline matches.
        /// </summary>
        private void btnRecent_Click(object sender, EventArgs e)
        {
            LoadInitCropData();
            gImagePreview.Invalidate();
        }
        /// <summary>
        /// Validates one margin against the opposite one. If accepted, it stores the value, sets
        /// the opposite control's maximum and refreshes the size label and preview; if rejected, it
        /// puts back the last accepted value.
        /// </summary>
        private void se_ValueChanged(object sender, EventArgs e)
        {
            if (settingFlag)
            {
                return;
            }

            GSpinEdit control = sender as GSpinEdit;
            Size pageOriSize = PageSize();
            double width = PixelToMm(pageOriSize.Width);
            double height = PixelToMm(pageOriSize.Height);

            bool valid = false;
            double value;
            int max;
            int defaultValue = 0;
            if (control == seTop)
            {
                // Top must stay strictly below height - bottom - 9. For example, with height 297
                // and bottom 10, top 277 is accepted and bottom's maximum becomes 297 - 277 - 9 =
                // 11.
                value = height - seBottom.Value - 9;
                valid = seTop.Value < value;
                if (valid)
                {
                    seTopValue = seTop.Value;
                    value = height - seTop.Value - 9;
                    max = (int)value;
                    seBottom.Maximum = max;
                    lblBottomRange.Text = string.Format("(0-{0})", max);
                }
                else
                {
                    defaultValue = (int)seTopValue;
                }
            }
            else if (control == seBottom)
            {
                value = height - seTop.Value - 9;
                valid = seBottom.Value < value;
                if (valid)
                {
                    seBottomValue = seBottom.Value;
                    value = height - seBottom.Value - 9;
                    max = (int)value;
                    seTop.Maximum = max;
                    lblTopRange.Text = string.Format("(0-{0})", max);
                }
                else
                {
                    defaultValue = (int)Math.Round(seBottomValue);
                }

            }
            else if (control == seLeft)
            {
                value = width - seRight.Value - 9;
                valid = seLeft.Value < value;
                if (valid)
                {
                    seLeftValue = seLeft.Value;
                    value = width - seLeft.Value - 9;
                    max = (int)value;
                    seRight.Maximum = max;
                    lblRightRange.Text = string.Format("(0-{0})", max);
                }
                else
                {
                    defaultValue = (int)Math.Round(seLeftValue);
                }
            }
            else
            {
                value = width - seLeft.Value - 9;
                valid = seRight.Value < value;
                if (valid)
                {
                    seRightValue = seRight.Value;
                    value = width - seRight.Value - 9;
                    max = (int)value;
                    seLeft.Maximum = max;
                    lblLeftRange.Text = string.Format("(0-{0})", max);
                }
                else
                {
                    defaultValue = (int)Math.Round(seRightValue);
                }
            }

            if (valid)
            {
                double cropWidth = width - seLeftValue - seRightValue;
                double cropHeight = height - seTopValue - seBottomValue;
                lblCropSize.Text = string.Format("{0} {1} x {2} mm", CommonLanguages.Text_CropSize,
                    cropWidth.ToString("0.00"),
                    cropHeight.ToString("0.00"));
                // Invalidates the preview control; the preview outline is drawn from the se*Value
                // fields, which are only updated on a valid change.
                gImagePreview.Invalidate();
            }
            else
            {
                // The spin is reset to the last accepted value and keeps the focus, so the user
                // stays on the field that was rejected.
                control.Value = defaultValue;
                control.Focus();
            }
        }

        private void rbtnFrom_CheckedChanged(object sender, EventArgs e)
        {
            // The From/To edits can only be edited while "From" is selected; the preview then
            // follows edtFrom.
            edtFrom.Enabled = edtTo.Enabled = rbtnFrom.Checked;
            SetCurPage();
        }

        private void CropPageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is written back unless the dialog closes with OK. The stored millimetres are
            // converted back to pixels at DefaultDpi before the page range is chosen.
            if (DialogResult == DialogResult.OK)
            {
                CropPageData.TopOffset = MmToPixel(seTopValue);
                CropPageData.BottomOffset = MmToPixel(seBottomValue);
                CropPageData.LeftOffset = MmToPixel(seLeftValue);
                CropPageData.RightOffset = MmToPixel(seRightValue);
                if (rbtnCurrentPage.Checked)
                {
                    CropPageData.EndPage = CropPageData.BeginPage;
                    return;
                }
                else if (rbtnFrom.Checked)
                {
                    int startNum;
                    int endNum;
                    // A result of 1 means the start page is bad and 2 means the end page is bad;
                    // the matching edit gets the focus.
                    int result = TryParseInt(edtFrom.Text, edtTo.Text, CropPageData.Count, out startNum, out endNum);
                    if (result == 0)
                    {
                        CropPageData.BeginPage = startNum;
                        CropPageData.EndPage = endNum;
                        return;
                    }
                    else if (result != 0)
                    {
                        MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);
                        if (result == 1)
                        {
                            edtFrom.Focus();
                        }
                        else
                        {
                            edtTo.Focus();
                        }
                        // Cancelling the close keeps the dialog open until the user enters a valid
                        // range.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Reached when neither "Current page" nor "From" is checked, and the crop then
                    // covers pages 1 through Count.
                    CropPageData.BeginPage = 1;
                    CropPageData.EndPage = CropPageData.Count;
                }
            }
        }

        /// <summary>
        /// 尝试转换为整数
        /// </summary>
        /// <param name="startString">起始页</param>
        /// <param name="endString">结束页</param>
        /// <param name="startNum">out参数起始页整数</param>
        /// <param name="endNum">out参数结束页整数</param>
        /// <returns>转换成功返回0，转换开始页码失败1，转换结束页码失败2</returns>
        private int TryParseInt(string startString, string endString, int allCount, out int startNum, out int endNum)
        {
            // Each number must parse and lie in 1..allCount, and the start is checked first. A
            // reversed range is swapped: "5" and "2" with 10 pages give start 2 and end 5. "0" or
            // "abc" as the start returns 1.
            startNum = 0;
            endNum = 0;
            if (int.TryParse(startString, out startNum))
            {
                if (startNum <= 0 || startNum > allCount)
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }

            if (int.TryParse(endString, out endNum))
            {
                if (endNum <= 0 || endNum > allCount)
                {
                    return 2;
                }
            }
            else
            {
                return 2;
            }

            if (startNum > endNum)
            {
                int temp = startNum;
                startNum = endNum;
                endNum = temp;
            }
            return 0;
        }

        private void gImagePreview_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void gImagePreview_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void gImagePreview_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void CropPageForm_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void seTop_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                this.Focus();
            }
        }


        /// <summary>
        /// On each key release, the typed text is parsed and clamped into the spin edit's range.
        /// Text that does not parse keeps the current Value, and empty text is left alone.
        /// </summary>
        private void sedtCurpageIndex_KeyUp(object sender, KeyEventArgs e)
        {
            GSpinEdit se = sender as GSpinEdit;
            if (sender != null)
            {
                if (!string.IsNullOrEmpty(se.Text))
                {
                    se.Value = StringToInt(se.Text, se.Value, se.Maximum, se.Minimum);
                }
            }

        }
        private void sedt_LostFocus(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clamps the parsed value into [minValue, maxValue]. For example, "300" with a maximum of
        /// 268 gives 268, and "abc" gives defaultValue.
        /// </summary>
        private static int StringToInt(string valueString, int defaultValue, int maxValue, int minValue)
        {
            int value;
            if (!int.TryParse(valueString.Trim(), out value))
            {
                value = defaultValue;
            }
            else
            {
                value = value > maxValue ? maxValue : value < minValue ? minValue : value;
            }
            Trace.WriteLine(value.ToString());
            return value;
        }

        private void edtFrom_TextChanged(object sender, EventArgs e)
        {
            SetCurPage();
        }
        /// <summary>
        /// Switches the preview to the page typed in edtFrom when it parses and lies in
        /// 1..PageCount. Only the image changes; PageSize() and the margin limits still use
        /// BeginPage.
        /// </summary>
        private void SetCurPage()
        {
            int curpageIndex;
            if (EditorProj != null&&int.TryParse(edtFrom.Text, out curpageIndex) && curpageIndex > 0 && curpageIndex <= EditorProj.Document.PageCount)
            {
                GetPageOriginalImage(curpageIndex - 1);
            }
        }

        private void rbtnCurrentPage_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the start page again; GetPageOriginalImage skips the request if that page is
            // already the cached one.
            GetPageOriginalImage(CropPageData.BeginPage - 1);
        }

        protected override void Dispose(bool disposing)
        {
            // The pens were created by this form, so they are released here along with the
            // designer components.
            this.pageSizePen.Dispose();
            this.cropSizePen.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
