/*
 * Handles keyboard, IME, painting and hit-testing for one PDF page view, plus the reactions to
 * page-library and tool-state notifications. Painting runs through DrawContent, which draws the
 * cached page bitmap, then annotation icons and search hits, then overlays chosen by the current
 * tool type in PageStatus. Mouse-down hit tests ask LibPdfPage for an element or annotation and
 * record the kind found in CurrMouseDownElementType, which drawing (DrawImageObjBorder) later
 * reads and tool changes reset. Library handlers that may run off the UI thread re-post work with
 * BeginInvoke, then re-fetch the page image or prune stale annotation controls. Edits made through
 * selection and annotation controls are written back to LibPdfPage and followed by ReGetImage or
 * Invalidate so the view follows the model.
 */
namespace PdfEditor.Controls
{
    using Base;
    using BLL;
    using Common.Utils;
    using Controls.AnnotationCtrls;
    using Controls.GraphicCtrls;
    using Controls.Search;
    using Utils;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using DORLAVIO.Ctrls;
    using DORLAVIO.Forms;
    using System.Collections.Generic;

    public partial class PdfPageView : GUserControl
    {
        /// <summary>
        /// Routes a key press to the handler for the current tool; Hand, TemporaryHand and any tool
        /// type not listed get only the base handling.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {            
            base.OnKeyPress(e);
            switch (this.PageStatus.ToolType)
            {
                case BLL.ToolType.TextEdit:
                    this.OnKeyPressTextEdit(e);
                    break;
                case BLL.ToolType.TemporaryTextEdit:
                    this.OnKeyPressTemporaryTextEdit(e);
                    break;
                case BLL.ToolType.Read:
                    this.OnKeyPressRead(e);
                    break;
                case BLL.ToolType.Hand:
                case BLL.ToolType.TemporaryHand:
                    break;
            }
        }

        /// <summary>
        /// Moves the IME candidate and composition windows to the text caret when composition
        /// starts. The caret comes from CurrentTextlayout in either text-edit tool, or from the
        /// free-text annotation being edited, used only when it is the sole control in
        /// AnnotsCollection. If neither applies or GetCaretPoint returns false, the windows keep
        /// their current position. The caret point is rounded up and then offset by
        /// CandidateWindows, e.g. a caret at (10.2, 20.7) becomes (11, 21) before the offset is
        /// added.
        /// </summary>
        protected override void OnImeStartComposition(EventArgs e)
        {
            base.OnImeStartComposition(e);            
            TextLayout info = null;
            if (this.PageStatus.ToolType == BLL.ToolType.TextEdit || this.PageStatus.ToolType == BLL.ToolType.TemporaryTextEdit)
            {
                info = this.CurrentTextlayout;
            }
            else if (this.IsCurrentFreeTextEditing && AnnotsCollection.Count == 1 && AnnotsCollection[0] is Controls.AnnotationCtrls.PdfFreeTextAnnot)
            {
                info = ((AnnotsCollection[0]) as Controls.AnnotationCtrls.PdfFreeTextAnnot).FreeTextLayout;
            }
            if (info != null)
            {                
                PointF pf = PointF.Empty;
                PointF end = PointF.Empty;
                if (info.GetCaretPoint(ref pf, ref end))
                {                        
                    base.SetImeCandidateWindowPos(Point.Ceiling(pf) + CandidateWindows);
                    base.SetImeCompositionWindowPos(Point.Ceiling(pf) + CandidateWindows, true);                                            
                }                
            }            
        }

        /// <summary>
        /// Invalidate runs whether or not fh is null, so a page change always leads to a repaint.
        /// </summary>
        protected virtual void OnPageChanged(EventArgs e)
        {
            if (fh != null)
            {
                fh(this, e);
            }
            base.Invalidate();
        }

        /// <summary>
        /// Layer order sets what ends up on top: page bitmap first, then annotation icons and
        /// search highlights, then the tool-specific overlays. The bitmap is read while holding
        /// lockPageImage, and a null bitmap simply leaves the page area unpainted while the
        /// overlays are still drawn.
        /// </summary>
        private void DrawContent(SkinPaintEventArgs e)
        {            
            lock (lockPageImage)
            {
                if (this.pageImage != null)
                {
                    RectangleF pageImageRect = (RectangleF)PageImagePaintRect;
                    e.Graphics.DrawImage(this.pageImage, pageImageRect);
                }
            }
            this.DrawAnnotIcon(e);
            this.DrawSearchResult(e);
            // TemporaryHand and TemporaryObjEdit, like any tool type not listed here, draw no
            // overlay beyond the icons and search results.
            switch (this.PageStatus.ToolType)
            {
                case BLL.ToolType.Read:
                    this.DrawHighlight(e);
                    this.DrawAnnotationNote(e);
                    DrawImageObjBorder(e);                    
                    DrawLinkNote(e);
                    break;
                case BLL.ToolType.AnnotationEdit:
                    this.DrawAnnotations(e);
                    DrawHighlight(e);                    
                    break;
                case BLL.ToolType.Hand:
                    this.DrawAnnotationNote(e);                    
                    DrawLinkNote(e);
                    break;
                case BLL.ToolType.TextEdit:
                case BLL.ToolType.TemporaryTextEdit:
                    DrawHighlight(e);
                    DrawTextBounds(e);                    
                    break;
                case BLL.ToolType.ObjEdit:
                    DrawObjEditRect(e);                    
                    break;
                case BLL.ToolType.TemporaryHand:
                case BLL.ToolType.TemporaryObjEdit:
                    break;
                case BLL.ToolType.LinkEdit:
                    DrawLinkArea(e);
                    break;
            }            
        }

        /// <summary>
        /// Draws the rubber-band selection of ObjEdit mode as a dashed light-blue outline over a
        /// light-blue fill at alpha 50 of 255; nothing is drawn while currentObjEditRect equals
        /// RectangleF.Empty. The outline uses the rectangle rounded up by Rectangle.Ceiling and the
        /// fill uses the float rectangle, so their edges can differ by up to one pixel.
        /// </summary>
        private void DrawObjEditRect(SkinPaintEventArgs e)
        {
            #region RectSelect Mode
            if (this.currentObjEditRect != RectangleF.Empty)
            {
                using (Pen pen = new Pen(Color.LightBlue))
                {
                    pen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawRectangle(pen, Rectangle.Ceiling(this.currentObjEditRect));
                }
                using (Brush brush = new SolidBrush(Color.FromArgb(50, Color.LightBlue)))
                {
                    e.Graphics.FillRectangle(brush, this.currentObjEditRect);
                }
            }
            #endregion
        }

        /// <summary>
        /// Draws AnnotIcon next to each markup annotation with a popup and non-empty Content, at an
        /// anchor chosen by annotation type. Returns early when there is no project or document,
        /// and draws nothing when AnnotsInPage is null or empty.
        /// </summary>
        private void DrawAnnotIcon(SkinPaintEventArgs e)
        {
            if (EditorProj == null || EditorProj.Document == null)
            {
                return;
            }
            var annots = this.AnnotsInPage;
            if ((annots != null) && (annots.Count > 0))
            {
                // (-1, -1) serves as a "no position" marker; an item whose anchor is never set
                // keeps it and gets no icon.
                PointF p = new PointF(-1, -1);
                PointF DrawPoint = PointF.Empty;
                foreach (var item in annots)
                {
                    // Reset for every item so an anchor from the previous annotation is never
                    // reused.
                    DrawPoint = p;
                    if ((item != null) && (item is MarkupAnnotWithPopup) && (!String.IsNullOrEmpty(item.Content)))
                    {
                        switch (item.AnnotType)
                        {
                            case AnnotationType.Line:
                                // Line annotations anchor at the midpoint of their start and end
                                // points.
                                DrawPoint = GraphUtil.MidleLine(((LineAnnotation)item).StartPoint, ((LineAnnotation)item).EndPoint);
                                break;
                            case AnnotationType.Ink:
                                InkAnnotation ink = (InkAnnotation)item;
                                var inkPoints = ink.InkPoints;
                                if (inkPoints != null && inkPoints.Count > 0 && inkPoints[0].Count > 0)
                                {
                                    // Ink uses the first point of the first stroke; an empty
                                    // stroke list leaves the marker and no icon is drawn.
                                    DrawPoint = inkPoints[0][0];
                                }
                                break;
                            case AnnotationType.Polygon:
                            case AnnotationType.PolyLine:
                                PolygonAnnotation poly = (PolygonAnnotation)item;
                                if (poly.Vertices != null && poly.Vertices.Count > 0)
                                {
                                    // Polygons and polylines anchor at their first vertex, if any.
                                    DrawPoint = poly.Vertices[0];
                                }
                                break;
                            case AnnotationType.Square:
                            case AnnotationType.Circle:
                                // Squares and circles anchor at the top-right corner of their
                                // Rect.
                                DrawPoint = GraphUtil.RectRightTop(item.Rect);
                                break;
                            case AnnotationType.Highlight:
                            case AnnotationType.Underline:
                            case AnnotationType.StrikeOut:
                                TextMarkupAnnotation markup = (item as TextMarkupAnnotation);
                                if ((markup != null) && (markup.QuardRectList != null) && (markup.QuardRectList.Count > 0))
                                {
                                    // Text markups anchor at the top-left of the first quad's
                                    // bounding rectangle, falling back to the top-left of Rect
                                    // when there are no quads.
                                    RectangleF regn = Regn.GetRegnRect(markup.QuardRectList[0]);
                                    DrawPoint = regn.Location;
                                }
                                else
                                {
                                    DrawPoint = GraphUtil.RectLeftTop(item.Rect);
                                }
                                // Raises the icon by its own height so it sits above the marked
                                // text, e.g. a quad top at y = 100 with a 16-pixel icon draws the
                                // icon at y = 84.
                                DrawPoint.Y -= AnnotIcon.Height;
                                break;
                            // Text annotations keep the marker, so they never get this extra icon.
                            case AnnotationType.Text:
                                break;
                            default:
                                // Any other annotation type throws, and the exception leaves this
                                // paint call.
                                throw new ArgumentException("AnnotType:" + (int)item.AnnotType);
                        }
                        if (DrawPoint != p)
                        {
                            e.Graphics.DrawImage(this.AnnotIcon, DrawPoint.X, DrawPoint.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Outlines the image element picked at mouse-down with a 2-pixel border grown by one pixel
        /// on each side, but only when that element is locked and is an image. Exceptions are
        /// written to the trace and not rethrown, so the rest of the paint goes on.
        /// </summary>
        private void DrawImageObjBorder(SkinPaintEventArgs e)
        {
            try
            {
                if ((this.CurrMouseDownElementType != PdfPageView.MouseDownElementType.Null) && this.mouseDownElement != null
                    && this.mouseDownElement.Locked && this.mouseDownElement.ElementType == ElementType.Image)
                {
                    ImageElement imgElement = this.mouseDownElement as ImageElement;
                    if (imgElement != null)
                    {
                        Rectangle rect = Rectangle.Ceiling(imgElement.Rect);
                        rect.Inflate(1, 1);
                        using (Pen pen = new Pen(this.ImageObjBorderColor, 2) { })
                        {
                            e.Graphics.DrawRectangle(pen, rect);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Multi-select is driven by a held Ctrl key alone; Alt is not counted here.
        /// </summary>
        private bool GetMutilSelect()
        {
            return IsCtrlKeyDown();
        }

        /// <summary>
        /// Asks the library for the content element under the point, with Ctrl meaning
        /// multi-select, and maps its type to CurrMouseDownElementType. Unknown element types map
        /// to Null; when no element is found, CurrMouseDownElementType keeps its previous value.
        /// </summary>
        private Element MouseDownFetchContentAtPoint(PointF fetchPosition)
        {
            Element element = this.LibPdfPage.FetchContentAtPoint(fetchPosition, this.GetMutilSelect());
            if (element != null)
            {
                switch (element.ElementType)
                {
                    case ElementType.Text:
                        CurrMouseDownElementType = PdfPageView.MouseDownElementType.Text;
                        break;
                    case ElementType.Image:
                        CurrMouseDownElementType = PdfPageView.MouseDownElementType.Image;
                        break;
                    case ElementType.Path:
                        CurrMouseDownElementType = PdfPageView.MouseDownElementType.Path;
                        break;
                    case ElementType.Shading:
                        CurrMouseDownElementType = PdfPageView.MouseDownElementType.Shading;
                        break;
                    default:
                        CurrMouseDownElementType = PdfPageView.MouseDownElementType.Null;
                        break;
                }
            }
            return element;
        }

        /// <summary>
        /// Hit tests annotations at the point. A non-link hit is wrapped in a PdfAnnot control and
        /// added with true as the second AddAnnotCtrl argument unless Ctrl is held; the caret is
        /// hidden and CurrentSelectObj is rebuilt from every annotation tagged in AnnotsCollection,
        /// so it covers all selected controls. A link hit only sets the Link state and creates no
        /// control. A null result changes no state.
        /// </summary>
        private Annotation MouseDownFetchAnnotAtPoint(PointF fetchPosition)
        {
            Annotation result = this.LibPdfPage.FetchAnnotationAtPoint(fetchPosition, GetMutilSelect());
            if (result != null && result.AnnotType != AnnotationType.Link)
            {
                PdfAnnot pdfAnnot = PdfAnnot.FromAnnotation(result);
                AddAnnotCtrl(pdfAnnot, !GetMutilSelect());
                HideCaret();
                CurrMouseDownElementType = PdfPageView.MouseDownElementType.Annot;
                CurrentSelectObj = new SelectObject(AnnotsCollection.GetTags<Annotation>().ToArray());
            }
            else if (result != null && result.AnnotType == AnnotationType.Link)
            {
                CurrMouseDownElementType = PdfPageView.MouseDownElementType.Link;                
            }
            return result;
        }

        /// <summary>
        /// The last control in AnnotsCollection counts as current; returns null when the collection
        /// is empty or that control is not a PdfAnnot.
        /// </summary>
        private Controls.AnnotationCtrls.PdfAnnot GetCurrentAnnotCtrl()
        {
            if (this.AnnotsCollection.Count > 0)
            {
                return this.AnnotsCollection[this.AnnotsCollection.Count - 1] as Controls.AnnotationCtrls.PdfAnnot;
            }
            return null;
        }

        #region 鼠标、键盘相关方法
        
        /// <summary>
        /// Does nothing when the list is null or already empty.
        /// </summary>
        private void ClearCurrentObjEditRects()
        {
            if (this.currentObjEditRects!=null && this.currentObjEditRects.Count > 0)
            {
                this.currentObjEditRects.Clear();
            }
        }

        /// <summary>
        /// True when either Control key or either Alt key (LMenu/RMenu) is held.
        /// </summary>
        private bool IsCtrlOrAltKeyDown()
        {
            return Common.Utils.CommonTools.IsControlKeyDown(Keys.LControlKey)
                            || Common.Utils.CommonTools.IsControlKeyDown(Keys.RControlKey)
                            || Common.Utils.CommonTools.IsControlKeyDown(Keys.LMenu)
                            || Common.Utils.CommonTools.IsControlKeyDown(Keys.RMenu);
        }

        /// <summary>
        /// True only for the left or right Control key.
        /// </summary>
        private bool IsCtrlKeyDown()
        {
            return Common.Utils.CommonTools.IsControlKeyDown(Keys.LControlKey)
                            || Common.Utils.CommonTools.IsControlKeyDown(Keys.RControlKey);
            
        }

        #endregion

        /// <summary>
        /// 清除查询结果
        /// </summary>
        private void ClearSearchResults()
        {
            // The highlight list belongs to the parent PdfListView and is locked while cleared, so
            // code that locks the same list sees it either whole or empty. Nothing happens, not
            // even a repaint, when the parent is not a PdfListView or has no list.
            PdfListView parent = this.Parent as PdfListView;
            if ((parent != null) && (parent.SearchResultHighlightRects != null))
            {
                lock (parent.SearchResultHighlightRects)
                {
                    if ((parent.SearchResultHighlightRects != null) && (parent.SearchResultHighlightRects.Count > 0))
                    {
                        parent.SearchResultHighlightRects.Clear();
                    }
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 清除PdfListView中的其他PdfPageView控件的选定状态
        /// </summary>
        private void ClearListViewSelection()
        {
            // Does nothing when the control is not hosted directly in a PdfListView.
            PdfListView listview = Parent as PdfListView;
            if (listview != null)
            {
                listview.ClearSelection(this);
            }
        }

        #region 批注相关
        
        /// <summary>
        /// 检查Pop是否过期了
        /// </summary>
        private void CheckPopExists()
        {         
            // Drops popup controls, annotation controls and the note binding whose annotation is
            // no longer in AnnotsInPage.
            var annots = this.AnnotsInPage;
            if (annots != null && annots.Count > 0)
            {
                // After each Remove the index is stepped back so the item that shifts into slot i
                // is checked, e.g. removing at i = 2 moves the old third item into slot 2, and i--
                // followed by i++ visits slot 2 again.
                for (int i = 0; i < this.GControls.Count; i++)
                {
                    PdfPopupAnnotCtrl p = this.GControls[i] as PdfPopupAnnotCtrl;
                    if (p != null && !annots.Contains(p.Annotation))
                    {
                        this.GControls.Remove(p);
                        i--;
                    }
                }

                for (int i = 0; i < this.AnnotsCollection.Count; i++)
                {
                    if (AnnotsCollection[i] != null && AnnotsCollection[i] != null)
                    {
                        PdfAnnot p = AnnotsCollection[i] as PdfAnnot;
                        if (p != null && p.Annotation != null && !annots.Contains(p.Annotation))
                        {
                            this.AnnotsCollection.Remove(p);
                            i--;
                        }
                    }
                }
                
                // The note control is kept but detached from its annotation.
                if ((annotationNote != null) && (annotationNote.Annotation != null) && !annots.Contains(annotationNote.Annotation))
                {
                    annotationNote.Annotation = null;
                }
            }
            else
            {
                // With no annotations on the page, every child in GControls is removed, including
                // controls that are not popups, along with every annotation control.
                this.GControls.Clear();
                this.AnnotsCollection.Clear();
            }
        }
        
        #endregion

        private void PdfDocument_DocumentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Library notifications can arrive off the UI thread; the handler re-posts itself with the
        /// same arguments via BeginInvoke and returns, and on the UI thread refreshes the page
        /// bitmap.
        /// </summary>
        private void libPdfPageNotify_OnNotifyEvent(object sender, PdfEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PDFNotifyEventHandler(this.libPdfPageNotify_OnNotifyEvent), new object[]
				{
					sender,
					e
				});
                return;
            }
            ReGetImage();
        }

        /// <summary>
        /// CanSave is set before the thread check, so when the call is marshalled it is set on both
        /// passes, each time to true.
        /// </summary>
        private void libPdfPageNotify_EditContentEvented(object sender, ContentChangedEventArgs e)
        {
            this.libPdfPage.ParentDocument.CanSave = true;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PDFNotifyEventHandler<ContentChangedEventArgs>(this.libPdfPageNotify_EditContentEvented), new object[]
				{
					sender,
					e
				});
                return;
            }
            ReGetImage();
        }

        /// <summary>
        /// When the status is one of the begin-select text-markup states and text is already
        /// selected, the matching OnEnd method is called with null, applying that markup to the
        /// existing selection.
        /// </summary>
        private void pageStatus_PageStatusChanged(object sender, PageStatus.PageStatusChangedArgs e)
        {
            if (this.PageStatus.ToolType == BLL.ToolType.AnnotationEdit)
            {
                if (this.PageStatus.AnnotationStatus == AnnotationEditStatus.BeginSelectStrikeoutText)
                {
                    if (isSelectedText && selectedTextRegns != null && selectedTextRegns.Count != 0)
                    {
                        OnEndStrikeoutText(null);
                    }
                }
                else if (this.PageStatus.AnnotationStatus == AnnotationEditStatus.BeginSelectUnderlineText)
                {
                    if (isSelectedText && selectedTextRegns != null && selectedTextRegns.Count != 0)
                    {
                        OnEndUnderlineText(null);
                    }
                }
                else if (this.PageStatus.AnnotationStatus == AnnotationEditStatus.BeginSelectHighlightText)
                {
                    if (isSelectedText && selectedTextRegns != null && selectedTextRegns.Count != 0)
                    {
                        OnEndHighlightText(null);
                    }
                }

                // Entering Erasing removes every child control of the view.
                if (PageStatus.ToolType == ToolType.AnnotationEdit && PageStatus.AnnotationStatus == AnnotationEditStatus.Erasing)
                {
                    base.Controls.Clear();
                }
            }

            // Leaving ObjEdit clears the element selection rectangles; this check reads
            // e.OrgToolType while those below read PageStatus.OldToolType for the prior tool.
            if (e.OrgToolType == ToolType.ObjEdit && this.PageStatus.ToolType != ToolType.ObjEdit)
            {
                if (currentObjEditRects.Count > 0)
                {
                    this.currentObjEditRects.Clear();
                }
            }
            if (this.PageStatus.ToolType != ToolType.ObjEdit && this.PageStatus.ToolType != ToolType.TemporaryTextEdit
                && this.PageStatus.OldToolType == ToolType.ObjEdit)
            {
                ClearObjRects();                
                this.mouseDownElement = null;                
            }
            // Leaving TextEdit drops the text layout, and the mouse-down state and selection are
            // also reset unless the new tool is TemporaryObjEdit.
            if (this.PageStatus.ToolType != ToolType.TextEdit && this.PageStatus.OldToolType == ToolType.TextEdit)
            {
                this.CurrentTextlayout = null;
                //判断是不是“临时改成“对象编辑”，是的话就不用重置
                    if (this.PageStatus.ToolType != ToolType.TemporaryObjEdit)
                    {
                        //当前点下状态为空
                        this.CurrMouseDownElementType = PdfPageView.MouseDownElementType.Null;
                        //点击类型全部为null
                        this.CurrentSelectObj = SelectObject.Empty;
                    }                
            }

            // Leaving LinkEdit clears the link rectangles and resets the mouse-down state and
            // selection.
            if (this.PageStatus.ToolType != ToolType.LinkEdit && e.OrgToolType == ToolType.LinkEdit)
            {
                ClearLinkRects();
                //当前点下状态为空
                this.CurrMouseDownElementType = PdfPageView.MouseDownElementType.Null;
                //点击类型全部为null
                this.CurrentSelectObj = SelectObject.Empty;
            }

            // The caret stays visible only in Read, TextEdit and TemporaryTextEdit.
            if (this.PageStatus.ToolType != ToolType.Read && this.PageStatus.ToolType != BLL.ToolType.TextEdit
                && this.PageStatus.ToolType != BLL.ToolType.TemporaryTextEdit)
            {
                this.HideCaret();
            }
        }

        /// <summary>
        /// Applies a handle-driven scale to the library elements tagged on the selection
        /// rectangles, then re-reads each element's Rect, rounded up, so the handles follow the
        /// library's result. One element goes through ScaleElement, several through one
        /// ScaleElements call, and an empty selection does nothing.
        /// </summary>
        private void currentObjEditRects_ScaledEditRect4s(object sender, EditRect4sScaleArgs e)
        {
            if (currentObjEditRects.Count == 1)
            {
                this.LibPdfPage.ScaleElement(currentObjEditRects[0].Tag as Element, e.ScaleX, e.ScaleY, e.ScalePt);
                currentObjEditRects[0].Rect = Rectangle.Ceiling((currentObjEditRects[0].Tag as Element).Rect);
            }
            else if (currentObjEditRects.Count > 1)
            {
                this.LibPdfPage.ScaleElements(currentObjEditRects.GetTags<Element>(),
                    e.ScaleX, e.ScaleY, e.ScalePt);
                foreach (var item in currentObjEditRects)
                {
                    item.Rect = Rectangle.Ceiling((item.Tag as Element).Rect);
                }
            }
        }

        /// <summary>
        /// Same flow as scaling: the move deltas go to MoveElement or MoveElements, then each
        /// rectangle is re-read from its element's Rect.
        /// </summary>
        private void currentObjEditRects_MovedEditRect4s(object sender, EditRect4sMoveArgs e)
        {
            if (currentObjEditRects.Count == 1)
            {
                this.LibPdfPage.MoveElement(currentObjEditRects[0].Tag as Element, e.DeltaX, e.DeltaY);
                currentObjEditRects[0].Rect = Rectangle.Ceiling((currentObjEditRects[0].Tag as Element).Rect);
            }
            else if (currentObjEditRects.Count > 1)
            {
                this.LibPdfPage.MoveElements(currentObjEditRects.GetTags<Element>(), e.DeltaX, e.DeltaY);
                foreach (var item in currentObjEditRects)
                {
                    item.Rect = Rectangle.Ceiling((item.Tag as Element).Rect);
                }
            }
        }


        private void AnnotsCollection_GraphicsStartMove(object sender, GraphicsMoveArgs e)
        {
        }

        private void AnnotsCollection_GraphicsMoving(object sender, GraphicsMoveArgs e)
        {
        }

        /// <summary>
        /// After a drag, writes the moved annotation or annotations back to the library in one
        /// call, then refreshes the page bitmap so the rendered page shows the new positions.
        /// </summary>
        private void AnnotsCollection_GraphicsMoved(object sender, GraphicsMoveArgs e)
        {
            if (AnnotsCollection.Count == 1)
            {
                PdfAnnot ann = this.AnnotsCollection[0] as PdfAnnot;
                this.LibPdfPage.ModifyAnnotation(ann.Annotation);
            }
            else if (AnnotsCollection.Count > 1)
            {
                List<Annotation> alist = this.AnnotsCollection.GetTags<Annotation>();
                this.LibPdfPage.ModifyAnnotations(alist);
            }                        
            ReGetImage();
        }

        /// <summary>
        /// Deletes the annotation from the library and then removes every annotation control, not
        /// only the deleted one, before repainting.
        /// </summary>
        private void annot_DeleteButtonClicked(object sender, AnnotEventArgs e)
        {
            libPdfPage.DeleteAnnotation(e.Annotation);
            AnnotsCollection.Clear();
            Invalidate();
        }

        /// <summary>
        /// Forwards an edited annotation to the library; a null annotation is ignored.
        /// </summary>
        private void annot_AnnotationChanged(object sender, AnnotEventArgs e)
        {
            if (e.Annotation != null)
            {
                LibPdfPage.ModifyAnnotation(e.Annotation);                
            }
        }

        /// <summary>
        /// Ignores notifications for other pages, for a disposed view, or when no page is attached
        /// (page number 0). For any other notification AnnotsInPage is re-read on the calling
        /// thread; for delete, add and modify, pruning and repaint are posted to the UI thread, but
        /// only when the data is present and the view is not disposed and has a parent.
        /// </summary>
        private void LibAnnotationMgr_AnnotationEvented(object sender, PdfEventArgs e)
        {
            int pagenumber = this.libPdfPage == null ? 0 : this.libPdfPage.PageNumber;
            if (this.IsDisposed || pagenumber == 0 || (e.Data as nsPDFEditor_CLR.ClrAnnotNotifyData).PageNumber != pagenumber)
            {
                return;
            }
            this.AnnotsInPage = LibPdfPage.GetAnnotationList();
            switch (e.NotifyId)
            {
                case nsPDFEditor_CLR.ClrNotification.Type.EDNotify_AnnotDeleted:
                case nsPDFEditor_CLR.ClrNotification.Type.EDNotify_AnnotAdded:
                case nsPDFEditor_CLR.ClrNotification.Type.EDNotify_AnnotModified:
                    {
                        nsPDFEditor_CLR.ClrAnnotNotifyData clrAnnotNotifyData = e.Data as nsPDFEditor_CLR.ClrAnnotNotifyData;
                        if (clrAnnotNotifyData != null && !base.IsDisposed && base.Parent != null)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                this.CheckPopExists();
                                this.Invalidate();
                            }));
                            break;
                        }
                        break;
                    }
            }            
        }
    }
}
