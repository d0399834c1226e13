/*
 * Shows a free-text annotation on a PDF page view as an editable box with two modes. In border
 * mode, mouse drags and vertex handles move or resize the box. In text mode, clicks, drags and the
 * page's key events go to a FreeTextLayout that holds the text, selection and caret. The layout
 * comes from the page's LibPdfPage at load and again after each move or resize, and its
 * InsertComplete event pushes text changes back as an annotation change and resizes the box. The
 * caret is a bitmap built from two layout points, and the selection is painted as translucent
 * regions the layout returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PdfEditor.BLL;
using PdfEditor.Base;
using PdfEditor.Controls.GraphicCtrls;
using PdfEditor.Utils;
using DORLAVIO.Ctrls;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfFreeTextAnnot : PdfAnnot
    {
        /// <summary>
        /// Bitmap the current caret was created from; each caret reset disposes it and builds a new
        /// one.
        /// </summary>
        private Bitmap caretBitmap = null;
        /// <summary>
        /// Assign only through the FreeTextLayout property, which moves the InsertComplete handler
        /// and disposes the old layout.
        /// </summary>
        private FreeTextLayout freeTextLayout;
        /// <summary>
        /// Starts in border mode; a double click switches to text mode.
        /// </summary>
        private FreeTextEditMode editMode = FreeTextEditMode.BorderEdit;
        /// <summary>
        /// True between a press and release in text mode; together with mouseDownPt it turns mouse
        /// moves into a range selection from the press point.
        /// </summary>
        private bool isMouseDown = false;

        private Point mouseDownPt = Point.Empty;
        /// <summary>
        /// Selection regions from the layout, painted only in text mode; Dispose sets the list to
        /// null.
        /// </summary>
        private List<Regn> highlightRegns = new List<Regn>();
        // The page the key handlers were added to; by OnUnload ParentCtrl already names the new parent or none.
        private GUserControl keyEventsCtrl;

        public PdfFreeTextAnnot()
            : base(true, true)
        {
        }

        #region Property

        /// <summary>
        /// Annotation内容
        /// </summary>
        public override Annotation Annotation
        {
            get { return FreeTextAnnotation; }
            set { FreeTextAnnotation = (FreeTextAnnotation) value; }
        }

        /// <summary>
        /// FreeTextAnnotation
        /// </summary>
        public virtual FreeTextAnnotation FreeTextAnnotation
        {
            get { return (FreeTextAnnotation) base.Annotation; }
            set { base.Annotation = value; }
        }

        /// <summary>
        /// 文本框内边框
        /// </summary>
        public override RectangleF ContentRect
        {
            get
            {
                // The text area sits one unit inside the drawn border on each side, e.g. Bounds
                // (10,10,100,50) gives (11,11,98,48); the setter inflates back, so the two
                // round-trip.
                RectangleF rect = Bounds;
                rect.Inflate(-1f, -1f);
                return rect;
            }
            set
            {
                RectangleF rect = value;
                rect.Inflate(1f, 1f);
                Bounds = rect;
            }
        }

        /// <summary>
        /// FreeTextLayout
        /// </summary>
        public FreeTextLayout FreeTextLayout
        {
            get { return freeTextLayout; }
            private set
            {
                // Assigning the same layout does nothing; otherwise the old one is unhooked and
                // disposed before the new one is hooked, so only the current layout's
                // InsertComplete reaches this control.
                if (!ReferenceEquals(value, freeTextLayout))
                {
                    if (freeTextLayout != null)
                    {
                        freeTextLayout.InsertComplete -= freeTextLayout_InsertComplete;
                        freeTextLayout.Dispose();
                        freeTextLayout = null;
                    }
                    freeTextLayout = value;
                    if (freeTextLayout != null)
                    {
                        freeTextLayout.InsertComplete += freeTextLayout_InsertComplete;
                    }
                }
            }
        }
        /// <summary>
        /// FreeText的编辑模式
        /// </summary>
        public FreeTextEditMode EditMode
        {
            get { return editMode; }
            set
            {
                // Border mode rebuilds the resize handles and hides the caret; text mode removes
                // the handles, so the box cannot be resized while typing, and places the caret.
                if (value != editMode)
                {
                    editMode = value;
                    if (editMode == FreeTextEditMode.BorderEdit)
                    {
                        InitVertex();
                        HideCaret();
                    }
                    else if (editMode == FreeTextEditMode.TextEdit)
                    {
                        Vertexs.Clear();
                        ResetCaretPos();
                    }
                }
            }
        }

        public int InsertCaretWidth
        {
            // Used as both the minimum width and the minimum height of the caret bitmap.
            get { return AppSetting.Insance.InsertCaretWidth; }
        }

        #endregion

        #region Method

        private void freeTextLayout_InsertComplete(object sender, EventArgs e)
        {
            // InsertComplete may be raised off the UI thread, so the handler re-queues itself on
            // the parent's thread and returns.
            if (ParentCtrl != null && ParentCtrl.InvokeRequired)
            {
                ParentCtrl.BeginInvoke(new EventHandler(freeTextLayout_InsertComplete), sender, e);
                return;
            }
            try
            {
                if (ParentCtrl != null)
                {
                    // The change is reported first, then the box is sized from the annotation's
                    // Rect rounded up, e.g. (10.2, 5.5, 80.1, 20) becomes (11, 6, 81, 20) and
                    // Bounds (10, 5, 83, 22); caret and highlight are recomputed last against the
                    // new box.
                    OnAnnotationChanged(new AnnotEventArgs(Annotation));
                    ContentRect = Rectangle.Ceiling(FreeTextAnnotation.Rect);
                    ResetCaretPos();
                    ResetSelectedRects();
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the trace and swallowed, so a failed refresh does not
                // escape the event.
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        public void SelectAllText()
        {
            // Works only in text mode; the caret is hidden because the whole selection is shown as
            // highlight.
            if (EditMode == FreeTextEditMode.TextEdit)
            {
                FreeTextLayout.SelectAll();
                ResetSelectedRects();
                HideCaret();
            }
        }

        public void ReGetTextlayout()
        {
            // Replaces the layout through the property, which disposes the old one; ParentCtrl
            // must be a PdfPageView or the cast throws.
            FreeTextLayout = ((PdfPageView) ParentCtrl).LibPdfPage.GetFreeTextLayout(FreeTextAnnotation);
        }

        #endregion

        #region Event

        protected override void InitVertex()
        {
            base.InitVertex();
        }

        protected override void ResetVertex()
        {
            base.ResetVertex();
        }

        protected override void OnLoad()
        {
            // The layout is fetched before base.OnLoad, and the page is stored so OnUnload
            // detaches from the same control even after ParentCtrl changes.
            FreeTextLayout = ((PdfPageView) ParentCtrl).LibPdfPage.GetFreeTextLayout(FreeTextAnnotation);
            base.OnLoad();
            keyEventsCtrl = ParentCtrl;
            ParentCtrl.KeyPress += ParentCtrl_KeyPress;
            ParentCtrl.KeyDown += ParentCtrl_KeyDown;
            // Puts the layout's selection at the control's location before the caret is shown or
            // hidden for the current mode.
            FreeTextLayout.Select(Location);
            if (EditMode == FreeTextEditMode.TextEdit)
            {
                ResetCaretPos();
            }
            else
            {
                HideCaret();
            }
            // Copies the first text attribute from the layout into the annotation; an empty result
            // would throw here.
            FreeTextAnnotation.TextAttr = FreeTextLayout.GetTextAttr()[0];
        }

        protected override void OnUnload()
        {
            if (keyEventsCtrl != null)
            {
                // Detaches from the page stored at load, not from ParentCtrl.
                keyEventsCtrl.KeyPress -= ParentCtrl_KeyPress;
                keyEventsCtrl.KeyDown -= ParentCtrl_KeyDown;
            }
            HideCaret();
            // Setting null through the property unhooks and disposes the layout.
            FreeTextLayout = null;
        }

        protected override void Dispose(bool isDisposing)
        {
            // Work runs once; switching to border mode first rebuilds handles and hides the caret
            // if text mode was active, then the layout is disposed through the property.
            if (!IsDisposed)
            {
                EditMode = FreeTextEditMode.BorderEdit;
                highlightRegns.Clear();
                highlightRegns = null;
                isMouseDown = false;
                if (FreeTextLayout != null)
                {
                    FreeTextLayout = null;
                }
                HideCaret();
            }
            base.Dispose(isDisposing);
        }

        protected override void OnDoubleClick(MouseEventArgs e)
        {
            // A double click on a detached control is ignored.
            if (ParentCtrl == null)
            {
                return;
            }
            base.OnDoubleClick(e);
            // The first double click enters text mode and drops the caret at the click; in text
            // mode a double click moves the selection there and refreshes the highlight.
            if (EditMode == FreeTextEditMode.BorderEdit)
            {
                EditMode = FreeTextEditMode.TextEdit;
                if (FreeTextLayout != null)
                {
                    FreeTextLayout.Select(e.Location);
                    ResetCaretPos();
                }
            }
            else if (EditMode == FreeTextEditMode.TextEdit)
            {
                if (FreeTextLayout != null)
                {
                    FreeTextLayout.Select(e.Location);
                    ResetSelectedRects();
                    ResetCaretPos();
                }
            }
        }


        protected override void ReCalcBounds()
        {
            base.ReCalcBounds();
        }

        protected override bool IsPointCanDrag(PointF pt)
        {
            // Only border mode lets a press inside the box start a move; in text mode presses go
            // to text selection instead.
            if (EditMode == FreeTextEditMode.BorderEdit)
            {
                return Bounds.Contains(pt);
            }

            return false;
        }


        #endregion

        #region Draw Event

        protected override void OnDrawGraphics(Graphics g)
        {
            if (ParentCtrl == null)
            {
                return;
            }
            base.OnDrawGraphics(g);
            // The border is drawn in both modes; the highlight is drawn only while editing text.
            using (var pen = new Pen(BorderColor))
            {
                GraphUtil.DrawRectangle(g, pen, Bounds);
            }
            if (EditMode == FreeTextEditMode.TextEdit)
            {
                if (highlightRegns != null && highlightRegns.Count > 0)
                {
                    DrawHighlight(g);
                }
            }
        }

        private void DrawHighlight(Graphics g)
        {
            if (highlightRegns == null || highlightRegns.Count == 0)
            {
                return;
            }
            // Alpha 100 lets the text under the selection show through; each region is filled as a
            // path through its points.
            using (Brush highlightBrush = new SolidBrush(Color.FromArgb(100, Color.Blue)))
            {
                foreach (var regn in highlightRegns)
                {
                    var path = new GraphicsPath();
                    path.AddLines(regn.RegnPoints);
                    g.FillPath(highlightBrush, path);
                }
            }
        }

        private void ResetSelectedRects()
        {
            // Old regions are cleared first, so if GetRefRegn throws, no highlight from the
            // previous selection remains; the repaint needs ParentCtrl set.
            highlightRegns.Clear();
            try
            {
                if (FreeTextLayout != null)
                {
                    highlightRegns = FreeTextLayout.GetRefRegn();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
            ParentCtrl.Invalidate();
        }

        /// <summary>
        /// 重新设置插入符的大小和位置
        /// </summary>
        void ResetCaretPos()
        {
            try
            {
                if (FreeTextLayout != null)
                {
                    // The layout gives the two ends of the caret line, which size and place the
                    // caret bitmap.
                    var pts = FreeTextLayout.GetCaretPoint();
                    ResetCaretPos(pts[0], pts[1], InsertCaretWidth, InsertCaretWidth);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
            ParentCtrl.Invalidate();
        }

        /// <summary>
        /// 重设插入符的大小和位置
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="minCaretWidth"></param>
        /// <param name="minCaretHeight"></param>
        void ResetCaretPos(PointF pt1, PointF pt2, int minCaretWidth, int minCaretHeight)
        {
            // The caret size is the box spanned by the two points, raised to the minimum: e.g.
            // (20,10) and (20,28) with minimum 2 give width 0 raised to 2 and height 18.
            var height = (int) Math.Abs(pt1.Y - pt2.Y);
            var width = (int) Math.Abs(pt1.X - pt2.X);
            width = Math.Max(width, minCaretWidth);
            height = Math.Max(height, minCaretHeight);
            if (caretBitmap!=null)
            {
                caretBitmap.Dispose();
                caretBitmap = null;
            }
            if (width > 0 && height > 0)
            {
                //插入光标
                caretBitmap = new Bitmap(width, height);
                using (var graphics = Graphics.FromImage(caretBitmap))
                {
                    graphics.Clear(Color.Black);
                    // The sign of k gives the slope: positive when both deltas share a sign draws
                    // top-left to bottom-right, negative draws top-right to bottom-left, and zero
                    // means a vertical or horizontal line.
                    var k = (pt1.X - pt2.X)*(pt1.Y - pt2.Y);
                    if (k > 0)
                    {
                        graphics.DrawLine(Pens.White, 0, 0, width, height);
                    }
                    else if (k < 0)
                    {
                        graphics.DrawLine(Pens.White, width, 0, 0, height);
                    }
                    else
                    {
                        if (pt1.X == pt2.X)
                        {
                            graphics.DrawLine(Pens.White, 0, 0, 0, height);
                        }
                        else
                        {
                            graphics.DrawLine(Pens.White, 0, 0, width, 0);
                        }
                    }
                }
            }

            // The parent creates its caret from a new GDI handle of this bitmap.
            if (caretBitmap != null)
            {
                ParentCtrl.CreateCaret(caretBitmap.GetHbitmap(), caretBitmap.Size);
            }
            if (ParentCtrl.CaretControl != null)
            {
                // The caret is placed at the top-left corner of the rectangle built from the two
                // points, rounded up.
                ParentCtrl.CaretControl.Position = Point.Ceiling(GraphUtil.DoublePoint2Rect(pt1, pt2).Location);
                ParentCtrl.CaretControl.Show();
            }
        }

        void HideCaret()
        {
            if (ParentCtrl != null)
            {
                GCaretControl caret = ParentCtrl.CaretControl;
                if (caret != null && caret.Visible)
                {
                    caret.Hide();
                }
            }
        }

        protected override void vertexs_StartDrag(object sender, PdfVertex2Args e)
        {
            // Handle drags are ignored outside border mode.
            if (EditMode == FreeTextEditMode.BorderEdit)
            {
                base.vertexs_StartDrag(sender, e);
            }
        }

        protected override void vertexs_Draging(object sender, PdfVertex2Args e)
        {
            if (EditMode == FreeTextEditMode.BorderEdit)
            {
                base.vertexs_Draging(sender, e);
            }
        }

        protected override void vertexs_EndDrag(object sender, PdfVertex2Args e)
        {
            if (EditMode == FreeTextEditMode.BorderEdit)
            {
                base.vertexs_EndDrag(sender, e);
                // After a resize, the annotation gets the new text area and the change is
                // reported, a new layout is fetched for the new size, and the box and handles snap
                // to the annotation's Rect rounded up; the old selection highlight and caret are
                // dropped.
                Annotation.Rect = ContentRect;
                OnAnnotationChanged(new AnnotEventArgs(Annotation));
                FreeTextLayout =
                    ((PdfPageView) ParentCtrl).LibPdfPage.GetFreeTextLayout(FreeTextAnnotation);
                ContentRect = Rectangle.Ceiling(Annotation.Rect);
                ResetVertex();
                highlightRegns.Clear();
                HideCaret();
            }
        }


        protected override void OnGraphicStartMove(System.EventArgs e)
        {
            if (EditMode == FreeTextEditMode.BorderEdit)
            {
                base.OnGraphicStartMove(e);
            }
        }

        protected override void OnGraphicMoving(GraphicsMoveArgs e)
        {
            if (EditMode == FreeTextEditMode.BorderEdit)
            {
                base.OnGraphicMoving(e);
            }
        }

        protected override void OnGraphicMoved(GraphicsMoveArgs e)
        {
            if (EditMode == FreeTextEditMode.BorderEdit)
            {
                // Same write-back as after a resize, without snapping the box or moving the
                // handles.
                base.OnGraphicMoved(e);
                Annotation.Rect = ContentRect;

                OnAnnotationChanged(new AnnotEventArgs(Annotation));

                FreeTextLayout =
                    ((PdfPageView)ParentCtrl).LibPdfPage.GetFreeTextLayout(FreeTextAnnotation);
                highlightRegns.Clear();
                HideCaret();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (EditMode == FreeTextEditMode.TextEdit)
            {
                // A press in text mode starts a selection at the press point and moves the caret
                // there.
                isMouseDown = true;
                mouseDownPt = e.Location;
                FreeTextLayout.Select(mouseDownPt);
                ResetCaretPos();
                ResetSelectedRects();
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (EditMode == FreeTextEditMode.TextEdit)
            {
                if (isMouseDown)
                {
                    // While the button is held, the selection spans from the press point to the
                    // mouse, and the caret is hidden while the range shows.
                    FreeTextLayout.Select(mouseDownPt, e.Location);
                    HideCaret();
                    ResetSelectedRects();
                }
                else
                {
                    if (Bounds.Contains(e.Location))
                    {
                        // With no button held, the cursor becomes an I-beam over the box.
                        ParentCtrl.Cursor = Cursors.IBeam;
                    }
                }
            }
            else
            {
                base.OnMouseMove(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (EditMode != FreeTextEditMode.TextEdit)
            {
                base.OnMouseUp(e);
            }
            // Cleared in both modes, so a drag selection ends with any release.
            isMouseDown = false;
        }

        void ParentCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (ParentCtrl != null && EditMode == FreeTextEditMode.TextEdit && FreeTextLayout != null)
            {
                // KeyData text includes modifiers, e.g. Shift with Left gives "Left, Shift", so
                // the layout can tell extended moves apart; keys not listed are ignored.
                var keyValue = e.KeyData.ToString();
                switch (e.KeyCode)
                {
                    case Keys.Back:
                    case Keys.Enter:
                    case Keys.End:
                    case Keys.Home:
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                    case Keys.Delete:
                        FreeTextLayout.InsrtControl(keyValue);
                        break;
                    case Keys.Select:
                    case Keys.Print:
                    case Keys.Execute:
                    case Keys.Snapshot:
                    case Keys.Insert:
                        break;
                    default:
                        break;
                }
            }
        }

        void ParentCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The layout is read once so the null check and the insert use the same instance.
            FreeTextLayout layout = FreeTextLayout;
            if (ParentCtrl != null && EditMode == FreeTextEditMode.TextEdit && layout != null)
            {
                // Control characters such as backspace and Enter are skipped here because KeyDown
                // already sent them through InsrtControl; this keeps them from being inserted
                // twice.
                if (!char.IsControl(e.KeyChar))
                {
                    layout.InsertAChar(e.KeyChar);
                }
            }
        }

        #endregion
    }
}
