/*
 * Handles mouse and keyboard input for a PDF page control under the read and hand tools. It covers
 * text selection with a bitmap caret, image picking, hover feedback for links and annotations,
 * following links, and creating link annotations over selected text or an image. In read mode a
 * press first hit-tests annotations and then page content. A drag selects text from the stored
 * mouseDownPt to the pointer and keeps the resulting regions in selectedTextRegns, which
 * DrawHighlight paints. Arrow, Home and End keys move the caret through the TextReader, and Shift
 * extends the selection. Under the hand tool, presses that miss annotations are passed on through
 * the MouseDown2, MouseMove2 and MouseUp2 events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PdfEditor.BLL;
using System.Drawing.Drawing2D;
using PdfEditor.Utils;
using Common.Utils;
using PdfEditor.Forms;
using PdfEditor.Base;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;


namespace PdfEditor.Controls
{
    public partial class PdfPageView : GUserControl
    {
        /// <summary>
        /// Raised only by OnMouseDown2, OnMouseMove2 and OnMouseUp2, which the hand-tool handlers
        /// below call when they pass an event on rather than handling it here.
        /// </summary>
        public event MouseEventHandler MouseDown2;
        public event MouseEventHandler MouseMove2;
        public event MouseEventHandler MouseUp2;

        /// <summary>
        /// Used as both the minimum width and the minimum height of the caret bitmap, so a vertical
        /// caret is never narrower than this setting.
        /// </summary>
        public int InsertCaretWidth => AppSetting.Insance.InsertCaretWidth;

        private Color HightLightColor => hightLightColor;

        /// <summary>
        /// Each access calls ReadTextModule again, so handlers read it once into a local and use
        /// that one instance for the select, query and caret calls of a single event.
        /// </summary>
        public TextReader TextReader => LibPdfPage.ReadTextModule();

        /// <summary>
        /// Reads and writes EditorProj.CurrentSelectObj directly, so the selection is held by the
        /// project object and not by this control.
        /// </summary>
        public SelectObject CurrentSelectObj
        {
            get { return EditorProj.CurrentSelectObj; }
            set { EditorProj.CurrentSelectObj = value; }
        }

        /// <summary>
        /// Right-aligns the popup inside the client area with a 1-pixel margin and puts its top at
        /// the annotation's Y; with a client right edge of 800 and a width of 200, X is 599.
        /// </summary>
        private Rectangle GetAnnotDefPopRect(Point annotPt)
        {
            Size s = DefAnnotPopSize;
            return new Rectangle(ClientRectangle.Right - s.Width - 1, annotPt.Y, s.Width, s.Height);
        }

        /// <summary>
        /// Builds the square that encloses a dot of the given radius centred on pt; (10,10) with
        /// radius 3 gives the rectangle (7,7,6,6).
        /// </summary>
        private RectangleF Dot2Rect(PointF pt, float radius)
        {
            return new RectangleF(pt.X - radius, pt.Y - radius, 2f * radius, 2f * radius);
        }

        /// <summary>
        /// 绘制链接区域
        /// </summary>
        private void DrawLinkArea(SkinPaintEventArgs e)
        {
            // Always outlines the rectangle between the two link points and every link annotation
            // in light gray, skipping null entries; Rectangle.Ceiling rounds the float bounds up
            // to whole pixels.
            using (Pen linkPen = new Pen(Color.LightGray))
            {
                e.Graphics.DrawRectangle(linkPen, GraphUtil.DoublePoint2Rect(linkPoint1, linkPoint2));
                ICollection<Base.Annotation> annots = AnnotsInPage;
                foreach (Base.Annotation annot in annots)
                {
                    if (annot != null && annot.AnnotType == Base.AnnotationType.Link)
                    {
                        e.Graphics.DrawRectangle(linkPen, Rectangle.Ceiling(annot.Rect));
                    }
                }
            }

            // The translucent fill (alpha 100) and the blue border are drawn only while the second
            // link point is being chosen and the two points differ, so a zero-size rubber band is
            // never filled.
            if (linkPoint1 != linkPoint2 && this.PageStatus.LinkEditStatus == LinkEditStatus.SelectingLinkPoint2)
            {
                using (Pen selectingPen = new Pen(Color.LightBlue))
                {
                    Rectangle linkRect = GraphUtil.DoublePoint2Rect(linkPoint1, linkPoint2);
                    using (Brush selectingBrush = new SolidBrush(Color.FromArgb(100, Color.LightBlue)))
                    {
                        e.Graphics.FillRectangle(selectingBrush, linkRect);
                    }
                    e.Graphics.DrawRectangle(selectingPen, linkRect);
                }
            }
        }

        /// <summary>
        /// Each raiser checks for subscribers first, because invoking an event with no handlers
        /// would throw.
        /// </summary>
        protected virtual void OnMouseDown2(MouseEventArgs e)
        {
            if (this.MouseDown2 != null)
            {
                this.MouseDown2(this, e);
            }
        }
        protected virtual void OnMouseMove2(MouseEventArgs e)
        {
            if (this.MouseMove2 != null)
            {
                this.MouseMove2(this, e);
            }
        }
        protected virtual void OnMouseUp2(MouseEventArgs e)
        {
            if (this.MouseUp2 != null)
            {
                this.MouseUp2(this, e);
            }
        }

        /// <summary>
        /// A right press never starts a new selection. It keeps the current highlight when the
        /// press falls inside the selected regions, otherwise it clears the selection, and then it
        /// returns without repainting.
        /// </summary>
        private void OnMouseDownRead(MouseEventArgs e)
        {
            // 左键单击选择文本或链接
            // 右键单击如果已经选择了文本 且右键单击的位置在选区之内 则保持当前选择的文本 否则清空已选择的文本
            if (e.Button == MouseButtons.Right)
            {
                if (selectedTextRegns != null && selectedTextRegns.Count > 0)
                {
                    if (!Regn.IsPointInRegns(selectedTextRegns.ToArray(), e.Location))
                    {
                        selectedTextRegns.Clear();
                        CurrentSelectObj = SelectObject.Empty;
                        CurrMouseDownElementType = MouseDownElementType.Null;
                    }
                }
                return;
            }
            // Resets the flags from the previous press so that a stale text selection or image
            // drag does not carry into this one.
            isSelectedText = false;
            isMouseDownOnImage = false;

            Point pt = e.Location;

            MouseDownElement = null;
            // Annotations take priority over page content; content is hit-tested only when no
            // annotation lies under the point.
            Base.Annotation annot = MouseDownFetchAnnotAtPoint(pt);
            if (annot == null)
            {
                ClearAnnotControls();
                MouseDownElement = MouseDownFetchContentAtPoint(pt);

                if (MouseDownElement != null)
                {
                    // The branch is chosen by CurrMouseDownElementType as it stands after
                    // MouseDownFetchContentAtPoint has run.
                    if (CurrMouseDownElementType == MouseDownElementType.Text)
                    {
                        TextReader textLayout = TextReader;
                        if (e.Button == MouseButtons.Left)
                        {
                            // Only a left press places the caret. Other buttons still read the
                            // current selected string, so a middle press keeps the existing text
                            // selection object.
                            bool isSelect = textLayout.Select(pt);
                            if (isSelect)
                            {
                                ResetCaretPos(textLayout);
                            }
                        }

                        string selectText = textLayout.GetSelectedString();

                        CurrMouseDownElementType = MouseDownElementType.Text;
                        CurrentSelectObj = new SelectObject(selectText);
                        // A plain click that only places the caret returns an empty string, so
                        // isSelectedText becomes false even though the element type is Text.
                        isSelectedText = !string.IsNullOrEmpty(selectText);
                    }
                    else if (CurrMouseDownElementType == MouseDownElementType.Image)
                    {
                        isMouseDownOnImage = true;

                        CurrMouseDownElementType = MouseDownElementType.Image;
                        CurrentSelectObj = new SelectObject(MouseDownElement);
                        ClearHighlightRegns();
                    }

                }
                else
                {
                    // A press on empty page space clears both the painted highlight and the shared
                    // selection.
                    ClearHighlightRegns();
                    CurrMouseDownElementType = MouseDownElementType.Null;
                    CurrentSelectObj = SelectObject.Empty;
                }
            }
            else
            {
                // 点击注释的情况下直接取消当前鼠标按下的状态
                isMouseDown = false;
            }
            // Repaints after every non-right press so the highlight and the caret reflect the new
            // state.
            Invalidate();
        }

        private void OnMouseUpRead(MouseEventArgs e)
        {
            // Ends an image drag and restores the parent's cursor, which OnMouseMoveRead switched
            // to the drag-image cursor.
            isMouseDownOnImage = false;
            ((IGControl)Parent).Cursor = Cursors.Default;
        }

        private void OnMouseMoveRead(MouseEventArgs e)
        {
            // While the button is held the handler drags; with no button held it only updates the
            // hover feedback.
            if (isMouseDown)
            {
                HideCaret();
                // A drag that began on an image only changes the parent's cursor and selects no
                // text.
                if (isMouseDownOnImage)
                {
                    ((IGControl)Parent).Cursor = CursorTools.DragImage;
                    return;
                }

                // Hides the annotation and link notes so they do not cover the text while it is
                // being dragged over.
                annotationNote.Annotation = null;
                linkNote.Link = null;

                TextReader textLayout = TextReader;

                if (textLayout != null)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        List<Regn> refRegns = null;
                        // The selection always runs from the press point to the current pointer,
                        // so dragging back past the press point shrinks the selection or reverses
                        // its direction.
                        isSelectedText = textLayout.Select(mouseDownPt, e.Location);
                        lastEffectivePt = e.Location;

                        // selectedTextRegns is replaced only when the reader reports regions;
                        // otherwise the regions from the previous move stay painted.
                        if (textLayout.GetRefRegn(ref refRegns))
                        {
                            selectedTextRegns = refRegns;
                        }
                        selectedText = textLayout.GetSelectedString();
                        if (!string.IsNullOrEmpty(selectedText))
                        {
                            // The element type becomes Text only for a non-empty selection, but
                            // CurrentSelectObj is updated even when the selected string is empty.
                            CurrMouseDownElementType = MouseDownElementType.Text;
                        }
                        CurrentSelectObj = new SelectObject(selectedText);
                        Invalidate();
                    }
                }
            }
            else
            {
                // CheckMouseOverAnnot handles the link cursor and the note panels. The
                // content-based cursor below is used only when no annotation is under the pointer:
                // an I-beam over text, a cross over images, and the default cursor otherwise.
                Base.Annotation annot = CheckMouseOverAnnot(e);

                if (annot == null)
                {
                    annotationNote.Annotation = null;
                    linkNote.Link = null;
                    Base.Element element = LibPdfPage.FetchContentAtPoint(e.Location, GetMutilSelect());
                    if(element != null)
                    {
                        switch (element.ElementType)
                        {
                            case Base.ElementType.Text:
                                Cursor = Cursors.IBeam;
                                break;
                            case Base.ElementType.Image:
                                Cursor = CrossCursor;
                                break;
                            case Base.ElementType.Shading:
                            case Base.ElementType.Null:
                            default:
                                Cursor = Cursors.Default;
                                break;
                        }
                        
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        // 只有当鼠标抬起的位置与按下的位置相同时才处理单击
        private void OnClickRead(MouseEventArgs e)
        {
            if (e.Location == mouseDownPt)
            {
                // Only a left-button click on a link annotation follows the link; clicks on other
                // annotation types do nothing here.
                Base.Annotation annot = LibPdfPage.FetchAnnotationAtPoint(e.Location, GetMutilSelect());
                if (annot != null && annot.AnnotType == Base.AnnotationType.Link && e.Button == MouseButtons.Left)
                {
                    Base.LinkAnnotation linkAnnot = (Base.LinkAnnotation)annot;
                    OnClickLink(linkAnnot);
                }
            }
        }

        #region 处理键盘怎样与Form响应

        /// <summary>
        /// Marks the six navigation keys as handled so nothing else processes them after
        /// OnPreviewKeyDownRead has moved the caret.
        /// </summary>
        private void OnKeyDownRead(KeyEventArgs e)
        {
            List<Keys> keys = new List<Keys>()
            {
                Keys.Home,
                Keys.End,
                Keys.Up,
                Keys.Down,
                Keys.Left,
                Keys.Right,
            };

            if (keys.Contains(e.KeyCode))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// During free-text editing every key is made an input key and caret navigation is skipped
        /// entirely, leaving the keys to the editor.
        /// </summary>
        private void OnPreviewKeyDownRead(PreviewKeyDownEventArgs e)
        {
            if (this.IsCurrentFreeTextEditing)
            {
                e.IsInputKey = true;
                return;
            }

            bool isMoveCaret = false;
            TextReader reader = this.TextReader;
            if (reader != null)
            {
                // Each navigation key maps to the MoveCaretType of the same name; Shift and
                // Control are passed through so the reader can extend the selection or move in
                // larger steps.
                switch (e.KeyCode)
                {
                    case Keys.Home:
                        {
                            isMoveCaret = reader.MoveCaret(Base.MoveCaretType.Home, e.Shift, e.Control);
                        }
                        break;
                    case Keys.End:
                        {
                            isMoveCaret = reader.MoveCaret(Base.MoveCaretType.End, e.Shift, e.Control);
                        }
                        break;
                    case Keys.Up:
                        {
                            isMoveCaret = reader.MoveCaret(Base.MoveCaretType.Up, e.Shift, e.Control);
                        }
                        break;
                    case Keys.Down:
                        {
                            isMoveCaret = reader.MoveCaret(Base.MoveCaretType.Down, e.Shift, e.Control);
                        }
                        break;
                    case Keys.Left:
                        {
                            isMoveCaret = reader.MoveCaret(Base.MoveCaretType.Left, e.Shift, e.Control);
                        }
                        break;
                    case Keys.Right:
                        {
                            isMoveCaret = reader.MoveCaret(Base.MoveCaretType.Right, e.Shift, e.Control);
                        }
                        break;
                }
            }
            // IsInputKey is set only when the reader actually moved the caret, so keys that were
            // declined keep their default handling.
            if (isMoveCaret)
            {
                e.IsInputKey = true;
                if (e.Shift)
                {
                    // 按住Shift时扩展选区并刷新高亮
                    HideCaret();
                    ResetHighlightRegns(reader);
                }
                else
                {
                    // 光标跟随
                    ClearHighlightRegns();
                    ResetCaretPos(reader);
                }
            }
        }

        private void OnKeyUpRead(KeyEventArgs e)
        {
        }
        private void OnKeyPressRead(KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Merges every selected region's closed polygon into one Region and fills it with a single
        /// call, so areas where regions overlap are painted only once.
        /// </summary>
        private void DrawHighlight(SkinPaintEventArgs e)
        {
            using (Brush hightLightBrush = new SolidBrush(HightLightColor))
            {
                if (selectedTextRegns != null && selectedTextRegns.Count != 0)
                {
                    Region region = new Region();
                    // A new Region starts as an infinite region in GDI+, so it must be emptied
                    // before unions; otherwise the fill would cover the whole control.
                    region.MakeEmpty();
                    foreach (Regn selectedTextRegn in selectedTextRegns)
                    {
                        GraphicsPath graphicsPath = new GraphicsPath();
                        graphicsPath.AddLines(selectedTextRegn.ClosedRegnPoints);
                        region.Union(graphicsPath);
                    }
                    e.Graphics.FillRegion(hightLightBrush, region);
                }
            }
        }


        /// <summary>
        /// 高亮搜索结果
        /// </summary>
        private void DrawSearchResult(SkinPaintEventArgs e)
        {
            // Search matches are kept on the parent list view in a dictionary keyed by page
            // object, and this page looks up only its own entry.
            PdfListView pview = (PdfListView)Parent;
            if (pview != null && pview.SearchResultHighlightRects != null)
            {
                Search.SearchPointF[] searchPointFs;
                // The dictionary is read while holding a lock on the dictionary itself, so any
                // writer that locks the same object cannot change it during this read; the count
                // is checked again inside the lock.
                lock (pview.SearchResultHighlightRects)
                {
                    if (pview.SearchResultHighlightRects != null && pview.SearchResultHighlightRects.Count > 0)
                    {
                        if (pview.SearchResultHighlightRects.TryGetValue(LibPdfPage, out searchPointFs))
                        {
                            using (Brush hightLightBrush = new SolidBrush(HightLightColor))
                            {
                                Region matchedResultsHighlightRegion = new Region();
                                matchedResultsHighlightRegion.MakeEmpty();

                                foreach (Search.SearchPointF item in searchPointFs)
                                {
                                    GraphicsPath graphicsPath = new GraphicsPath();
                                    // Match points are scaled by the current EditorProj.Zoom
                                    // before drawing, so the highlight follows the page at any
                                    // zoom level.
                                    graphicsPath.AddLines(GraphUtil.ZoomPoints(item.ToArray(), EditorProj.Zoom));
                                    matchedResultsHighlightRegion.Union(graphicsPath);
                                }

                                e.Graphics.FillRegion(hightLightBrush, matchedResultsHighlightRegion);
                            }
                        }
                    }
                }
            }

        }

        #endregion
        /// <summary>
        /// 全选文本
        /// </summary>
        public virtual void SelectAllTexts()
        {
            // Clears the previous selection, highlight and caret first, so a call outside the Read
            // tool leaves nothing selected and does not repaint.
            selectedText = string.Empty;
            ClearHighlightRegns();
            CurrentTextlayout = null;
            TextReader textLayout = TextReader;

            HideCaret();
            if (this.PageStatus.ToolType == ToolType.Read && textLayout != null)
            {
                if (textLayout.SelectAll())
                {
                    selectedText = textLayout.GetSelectedString();
                    isSelectedText = !string.IsNullOrEmpty(selectedText);
                    List<Regn> refRegns = null;
                    // If SelectAll succeeds but no regions come back, the shared selection is set
                    // to Empty while isSelectedText may still be true.
                    if (textLayout.GetRefRegn(ref refRegns))
                    {
                        selectedTextRegns = refRegns;

                        selectedText = textLayout.GetSelectedString();

                        CurrMouseDownElementType = MouseDownElementType.Text;
                        CurrentSelectObj = new SelectObject(selectedText);
                    }
                    else
                    {
                        CurrentSelectObj = SelectObject.Empty;
                    }



                }
                Invalidate();
            }
        }

        /// <summary>
        /// Builds the caret bitmap as the bounding box of the two caret points, enlarged to the
        /// minimum size, and draws a white line on black along the caret's direction before passing
        /// the bitmap's HBITMAP to the CreateCaret overload.
        /// </summary>
        private void CreateCaret(Point pt1, Point pt2, int minWidth, int minHeight)
        {
            int width = Math.Abs(pt1.X - pt2.X);
            int height = Math.Abs(pt1.Y - pt2.Y);
            width = Math.Max(width, minWidth);
            height = Math.Max(height, minHeight);

            // The previous bitmap is disposed before a new one is made, so each call replaces the
            // caret image and does not leak GDI handles.
            if (caretBitmap != null)
            {
                caretBitmap.Dispose();
                caretBitmap = null;
            }

            // A zero-sized bitmap is possible only when a minimum is zero or less and the points
            // coincide on that axis; then no caret is created.
            if (width > 0 && height > 0)
            {
                caretBitmap = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(caretBitmap))
                {
                    g.Clear(Color.Black); //第一个一定是这个，不然会无法覆盖上一次已经绘制的caret形成一个拖影
                    // The sign of the product of the X and Y differences picks the diagonal. For
                    // (0,0) and (4,8) the product is 32, giving a line from the top-left to the
                    // bottom-right. For (4,0) and (0,8) it is -32, giving a line from the
                    // top-right to the bottom-left.
                    int sign = (pt1.X - pt2.X) * (pt1.Y - pt2.Y);
                    if (sign > 0)
                    {
                        g.DrawLine(Pens.White, 0, 0, width, height);
                    }
                    else if (sign < 0)
                    {
                        g.DrawLine(Pens.White, width, 0, 0, height);
                    }
                    else if (pt1.X == pt2.X)
                    {
                        g.DrawLine(Pens.White, 0, 0, 0, height);
                    }
                    else
                    {
                        g.DrawLine(Pens.White, 0, 0, width, 0);
                    }
                }
            }

            if (caretBitmap != null)
            {
                CreateCaret(caretBitmap.GetHbitmap(), caretBitmap.Size);
            }
        }

        /// <summary>
        /// Places the caret at the location of the rectangle built from the two points and shows
        /// it; the caret bitmap is rebuilt even when no caret control exists.
        /// </summary>
        private void ResetCaretPos(Point pt1, Point pt2, int minCaretWidth,int minCaretHeight)
        {
            CreateCaret(pt1, pt2, minCaretWidth, minCaretHeight);
            if (CaretControl != null)
            {
                CaretControl.Position = GraphUtil.DoublePoint2Rect(pt1, pt2).Location;
                CaretControl.Show();
            }
        }

        private void ResetCaretPos(TextReader layout)
        {
            PointF fpt1 = PointF.Empty;
            PointF fpt2 = PointF.Empty;
            // Nothing happens when there is no layout or the reader reports no caret; the float
            // points are rounded up with Point.Ceiling before the caret is built.
            if (layout != null && layout.GetCaretPoint(ref fpt1, ref fpt2))
            {
                ResetCaretPos(Point.Ceiling(fpt1), Point.Ceiling(fpt2), InsertCaretWidth, InsertCaretWidth);
                //这里需要再重绘一遍确保函数管理的caret下一次能够正确显示
                Invalidate();
            }
        }

        private void HideCaret()
        {
            if (CaretControl != null)
            {
                CaretControl.Hide();
            }
        }

        /// <summary>
        /// Requires a non-null selectedTextRegns and layout. The old list is cleared in place, so
        /// if the reader returns no regions the selection is left empty rather than stale.
        /// </summary>
        private void ResetHighlightRegns(TextReader layout)
        {
            selectedTextRegns.Clear();
            List<Regn> refRegns = new List<Regn>();
            if (layout.GetRefRegn(ref refRegns))
            {
                selectedTextRegns = refRegns;
            }
            Invalidate();
        }

        /// <summary>
        /// Under the hand tool, a press on an annotation is neither passed on nor clears the
        /// selection. A press elsewhere clears the selection and is passed on, and under other
        /// tools every press is passed on.
        /// </summary>
        private void OnMouseDownHand(MouseEventArgs e)
        {
            Point pt = e.Location;
            MouseDownElement = null;
            if (this.PageStatus.ToolType == ToolType.Hand)
            {
                Base.Annotation annot = MouseDownFetchAnnotAtPoint(pt);
                if (annot == null)
                {
                    CurrMouseDownElementType = MouseDownElementType.Null;
                    CurrentSelectObj = SelectObject.Empty;
                    OnMouseDown2(e);
                }
            }
            else
            {
                OnMouseDown2(e);
            }
        }
        /// <summary>
        /// Hover checking always runs under the hand tool, but the move is passed on only when
        /// AnnotsCollection is null or empty; other tools always pass it on.
        /// </summary>
        private void OnMouseMoveHand(MouseEventArgs e)
        {
            if (this.PageStatus.ToolType == ToolType.Hand)
            {
                CheckMouseOverAnnot(e);
                if (AnnotsCollection == null || AnnotsCollection.Count == 0)
                {
                    OnMouseMove2(e);
                }
            }
            else
            {
                OnMouseMove2(e);
            }
        }
        private Base.Annotation CheckMouseOverAnnot(MouseEventArgs e)
        {
            // isMouseOnLink holds the previous result, so the link cursor is set only on entering
            // a link and reset only on leaving one, not on every move.
            Base.Annotation annot2 = LibPdfPage.FetchAnnotationAtPoint(e.Location, GetMutilSelect());
            bool hasAnnot = annot2 != null;
            bool isLinkAnnot = hasAnnot && annot2.AnnotType == Base.AnnotationType.Link;
            if (!isMouseOnLink)
            {
                if (isLinkAnnot)
                {
                    OnMosueOverLink((Base.LinkAnnotation)annot2);
                }
            }
            if (isMouseOnLink && !isLinkAnnot)
            {
                OnMosueLeaveLink(EventArgs.Empty);
            }
            isMouseOnLink = isLinkAnnot;

            // Annotations that are not links show the black arrow cursor.
            if (annot2 != null && annot2.AnnotType != Base.AnnotationType.Link)
            {
                Cursor = CursorTools.BlackArrow;
            }

            // 刷新注释面板
            if (object.Equals(annotationNote.Annotation, annot2))
            {
                // When the hovered annotation has not changed, the note moves only if the pointer
                // has entered it, so it stays 30 pixels right of and below the pointer instead of
                // sitting under it.
                System.Drawing.Rectangle rect = annotationNote.Rect;
                if (rect.Contains(e.Location))
                {
                    annotationNote.Location = e.Location + new System.Drawing.Size(30, 30);
                }
            }
            else
            {
                // The as-cast yields null for annotations without a popup, which detaches the note
                // from them.
                annotationNote.Annotation = annot2 as Base.MarkupAnnotWithPopup;
                annotationNote.Location = e.Location + new System.Drawing.Size(30, 30);
            }

            // 刷新链接面板
            if (object.Equals(linkNote.Link, annot2))
            {
                System.Drawing.Rectangle rect = linkNote.Rect;
                if (rect.Contains(e.Location))
                {
                    linkNote.Location = e.Location + new System.Drawing.Size(30, 30);
                }
            }
            else
            {
                // Non-link annotations likewise give null here, which detaches the link note.
                linkNote.Link = annot2 as Base.LinkAnnotation;
                linkNote.Location = e.Location + new System.Drawing.Size(30, 30);
            }
            // With nothing under the pointer, the control takes its cursor from the parent.
            if (annot2 == null)
            {
                Cursor = ((IGControl)Parent).Cursor;
            }
            Invalidate();
            return annot2;
        }
        /// <summary>
        /// Mirrors OnMouseMoveHand: under the hand tool the release is passed on only when
        /// AnnotsCollection is null or empty.
        /// </summary>
        private void OnMouseUpHand(MouseEventArgs e)
        {
            if (this.PageStatus.ToolType == ToolType.Hand)
            {
                if (AnnotsCollection == null || AnnotsCollection.Count == 0)
                {
                    OnMouseUp2(e);
                }
            }
            else
            {
                OnMouseUp2(e);
            }
        }

        /// <summary>
        /// 手形工具单击 点击链接时打开链接
        /// </summary>
        /// <param name="e"></param>
        private void OnClickHand(MouseEventArgs e)
        {
            // Follows a link only for a left-button release at exactly the press point, so any
            // drag, even by one pixel, is not treated as a click.
            Base.Annotation annot = LibPdfPage.FetchAnnotationAtPoint(e.Location, GetMutilSelect());
            if (e.Location == mouseDownPt && annot != null
                && annot.AnnotType == Base.AnnotationType.Link
                && e.Button == MouseButtons.Left)
            {
                Base.LinkAnnotation linkAnnot = (Base.LinkAnnotation)annot;
                OnClickLink(linkAnnot);
            }
        }

        /// <summary>
        /// 根据链接类型跳转到目标页面或打开网页
        /// </summary>
        /// <param name="linkAnnot"></param>
        private void OnClickLink(Base.LinkAnnotation linkAnnot)
        {
            if (linkAnnot == null)
            {
                return;
            }
            // Target links store a 1-based page number, so page 3 becomes index 2 for GotoPage.
            // Unknown links do nothing, and any other type throws before the cleanup below runs.
            switch (linkAnnot.LinkType)
            {
                case Base.LinkType.Target:
                    ((PdfListView)Parent).GotoPage(linkAnnot.LinkTargetPageNum - 1, linkAnnot.LinkTargetPosition);
                    break;
                case Base.LinkType.URI:
                    // A blank URI only shows a note; otherwise the user confirms a message that
                    // shows a shortened form of the URL.
                    if (string.IsNullOrWhiteSpace(linkAnnot.ActionUri))
                    {
                        MsgForm.ShowMsg(global::BLL.CommonLanguages.EmptyLinkNote);
                    }
                    else
                    {
                        using (MsgForm msgFrm = new MsgForm())
                        {
                            string title = global::BLL.CommonLanguages.OpenUrlWarnTitle;
                            string str0 = global::BLL.CommonLanguages.OpenUrlWarnMsgHead;
                            string str1 = global::BLL.CommonLanguages.OpenUrlWarnMsgFmt;
                            string str2 = global::BLL.CommonLanguages.ClickResult;
                            string msg = str0 + "\r\n" + string.Format(str1, Url2ShortUrl(linkAnnot.ActionUri)) + "\r\n" + str2;
                            DialogResult dr = msgFrm.ShowMsg(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            if (DialogResult.Yes == dr)
                            {
                                // 无前缀的链接在打开浏览器之前加上前缀
                                string refUrl = linkAnnot.ActionUri;
                                string refUrlLower = refUrl.ToLower();
                                if (!refUrlLower.StartsWith("http"))
                                {
                                    refUrl = "http://" + linkAnnot.ActionUri;
                                }
                                CommonTools.OpenUrl(refUrl, true);
                            }
                        }
                    }
                    break;
                case Base.LinkType.Unknown:
                    break;
                default:
                    throw new ArgumentException();
            }
            // After a link is followed or declined, the annotation controls, the edit rectangles
            // and the shared selection are cleared.
            ClearAnnotControls();
            ClearCurrentObjEditRects();
            CurrentSelectObj = SelectObject.Empty;
        }

        /// <summary>
        /// Under the hand tool, key handling runs only during free-text editing and then reuses the
        /// read-mode navigation handling.
        /// </summary>
        private void OnKeyDownHand(KeyEventArgs e)
        {
            if (this.IsCurrentFreeTextEditing)
            {
                OnKeyDownRead(e);
            }
        }

        #region 链接处理

        /// <summary>
        /// A URL longer than ShortUrlMaxLen is cut to ShortUrlMaxLen minus 2 characters plus one
        /// ellipsis, so its final length is ShortUrlMaxLen minus 1. A null or empty URL gives an
        /// empty string.
        /// </summary>
        private static string Url2ShortUrl(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                if (url.Length > ShortUrlMaxLen)
                {
                    return url.Substring(0, ShortUrlMaxLen - 2) + "…";
                }

                return url;
            }
            return string.Empty;
        }

        /// <summary>
        /// Shows the black arrow cursor over a non-null annotation; OnMouseLeaveAnnot restores the
        /// default cursor.
        /// </summary>
        private void OnMouseOverAnnot(Base.Annotation annot)
        {
            if (annot == null)
            {
                return;
            }
            Cursor = CursorTools.BlackArrow;
        }

        private void OnMouseLeaveAnnot(EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// URI links get the web-hand cursor, while links to pages get the standard hand cursor.
        /// </summary>
        private void OnMosueOverLink(Base.LinkAnnotation linkAnnot)
        {
            if (linkAnnot == null)
            {
                return;
            }
            Cursor = linkAnnot.LinkType == Base.LinkType.URI ? CursorTools.HandWebCursor : Cursors.Hand;
        }

        private void OnMosueLeaveLink(EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        #endregion

        #region 添加链接

        /// <summary>
        /// 给已经选择的文本添加链接
        /// </summary>
        public bool CreateLinkOnSelectedText()
        {
            // Requires a non-empty text selection with painted regions. The annotation starts as
            // type Unknown, and if it is still Unknown after the dialog closes nothing is added
            // and the method returns false.
            if (isSelectedText && selectedTextRegns != null && selectedTextRegns.Count > 0)
            {
                Base.LinkAnnotation linkAnnotation = new Base.LinkAnnotation(Base.LinkType.Unknown)
                {
                    ClrConvertTools = LibPdfPage.ClrConvertTools
                };
                using (LinkForm linkForm = new LinkForm(PdfDocument, linkAnnotation))
                {
                    // The dialog is centred on the active editor form when there is one, and
                    // otherwise on the screen.
                    if (EditorFormMgr.ActivedForm != null)
                    {
                        linkForm.StartPosition = FormStartPosition.CenterParent;
                        linkForm.ShowDialog(EditorFormMgr.ActivedForm);
                    }
                    else
                    {
                        linkForm.StartPosition = FormStartPosition.CenterScreen;
                        linkForm.ShowDialog();
                    }
                }

                if (linkAnnotation.LinkType != Base.LinkType.Unknown)
                {
                    linkAnnotation.ParentPage = LibPdfPage.ClrPage;
                    // The link's rectangle is the bounding box of all the selected regions, and
                    // the regions themselves are assigned as its quad rectangles.
                    linkAnnotation.Rect = Regn.GetRegnsRect(selectedTextRegns.ToArray());
                    linkAnnotation.QuardRects = selectedTextRegns;
                    linkAnnotation.Color = DefLinkColor;
                    LibPdfPage.AddAnnotation(linkAnnotation);

                    // 需要更改当前文本选择为此link的范围
                    CurrentSelectObj = new SelectObject(linkAnnotation);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 给已经选择的图片添加链接
        /// </summary>
        public bool CreateLinkOnSelectImage()
        {
            // Works only after a press that landed on an image element. The new link covers that
            // image's rectangle, has no quad rectangles, and follows the same Unknown-type cancel
            // rule as the text case.
            Base.Element element = MouseDownElement;

            if (CurrMouseDownElementType == MouseDownElementType.Image && element != null && element.ElementType == Base.ElementType.Image)
            {
                Base.LinkAnnotation linkAnnotation = new Base.LinkAnnotation(Base.LinkType.Unknown)
                {
                    ClrConvertTools = LibPdfPage.ClrConvertTools
                };
                using (LinkForm linkForm = new LinkForm(this.PdfDocument, linkAnnotation))
                {
                    if (EditorFormMgr.ActivedForm != null)
                    {
                        linkForm.StartPosition = FormStartPosition.CenterParent;
                        linkForm.ShowDialog(EditorFormMgr.ActivedForm);
                    }
                    else
                    {
                        linkForm.StartPosition = FormStartPosition.CenterScreen;
                        linkForm.ShowDialog();
                    }
                }

                if (linkAnnotation.LinkType != Base.LinkType.Unknown)
                {
                    linkAnnotation.ParentPage = LibPdfPage.ClrPage;

                    linkAnnotation.Rect = element.Rect;
                    linkAnnotation.Color = DefLinkColor;
                    LibPdfPage.AddAnnotation(linkAnnotation);

                    CurrentSelectObj = new SelectObject(linkAnnotation);
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
