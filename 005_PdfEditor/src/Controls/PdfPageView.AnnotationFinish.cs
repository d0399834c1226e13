/*
 * Finishes annotation gestures on a PDF page view and manages link selection. When a drag, pencil
 * stroke or text selection ends, an annotation model is built, given the current user name and the
 * matching default style, added to the page through LibPdfPage, wrapped in an on-screen control
 * through AddAnnotCtrl and reported through OnAnnotFinished. The point buffers (rectPoint1/2,
 * linePoint1/2, inkArcs, inkArcPoints, selectedTextRegns) are shared with the rest of the partial
 * class, and they are reset here once an annotation is made. Context-menu handlers finish or
 * cancel multi-point drawing according to AnnotationStatus, and the eraser rewrites or deletes ink
 * annotations through PdfInk. Link editing uses two EditRect8 lists: linkEditRects for selected
 * links and mouseOverLinkEditRects for the one under the cursor. Mouse down, move and up move
 * links between these lists and update CurrentSelectObj.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using BLL;
using Common.Utils;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Controls.AnnotationCtrls;
using PdfEditor.Forms;
using PdfEditor.Properties;
using PdfEditor.Utils;
using DORLAVIO.Ctrls;

namespace PdfEditor.Controls
{
    public partial class PdfPageView : GUserControl
    {
        /// <summary>
        ///   画矩形终点
        /// </summary>
        private void OnEndRectangel(MouseEventArgs e)
        {
            // The model is filled completely (page, converter, bounds, author, style and popup)
            // before LibPdfPage.AddAnnotation, so the page is given a finished annotation.
            RectangleAnnotation annot = new RectangleAnnotation();
            annot.ParentPage = LibPdfPage.ClrPage;
            annot.ClrConvertTools = LibPdfPage.ClrConvertTools;
            // The two corners recorded during the drag become the annotation bounds through
            // GraphUtil.DoublePoint2Rect.
            annot.Rect = GraphUtil.DoublePoint2Rect(rectPoint1, rectPoint2);
            annot.Author = CommonTools.GetCurrentSysUserName();
            annot.Subject = CommonLanguages.AnnotName_Square;
            // Style comes from RectAnnotDefProperty, the default for new rectangles, assigned one
            // field at a time onto this annotation.
            GeneralAnnotProperty prop = RectAnnotDefProperty;
            annot.BorderStyleType = prop.BorderStyleType;
            annot.BorderStyleWidth = prop.BorderStyleWidth;
            annot.BorderStyleDash = prop.BorderStyleDashArray;
            annot.BorderEffect = prop.BorderEffect;
            annot.Color = prop.Color;
            annot.InnerColor = prop.InnerColor;
            annot.Alpha = prop.Alpha;

            annot.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
            // The popup is anchored at the annotation's location rounded up by Point.Ceiling. For
            // example, a location of (10.2, 5.7) becomes (11, 6), and GetAnnotDefPopRect builds
            // the default popup rectangle from that point.
            annot.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annot.Rect.Location));

            // The annotation is on the page before its control is created, so the control wraps an
            // annotation the page already holds.
            LibPdfPage.AddAnnotation(annot);

            PdfEditor.Controls.AnnotationCtrls.PdfRetangleAnnot annotCtrl = new PdfEditor.Controls.AnnotationCtrls.PdfRetangleAnnot();
            annotCtrl.RectangleAnnotation = annot;
            // IsNewObj marks the control as wrapping an annotation created by this gesture rather
            // than one loaded from the page.
            annotCtrl.IsNewObj = true;
            AddAnnotCtrl(annotCtrl, true);

            // After one rectangle is placed, the edit status returns to its initial state and the
            // tool goes back to the read mode saved in PageStatus.OldReadType. Each rectangle drag
            // therefore ends the rectangle tool.
            AnnotationStatus = AnnotationEditStatus.InitStatus;
            CurrMouseDownElementType = PdfPageView.MouseDownElementType.Annot;
            PageStatus.ToolType = PageStatus.OldReadType;
            // Both corners are cleared to Point.Empty so the next gesture starts without leftover
            // corners.
            rectPoint1 = rectPoint2 = Point.Empty;

            // The finish event is raised last, after the page, the control and the tool state have
            // all been updated.
            OnAnnotFinished(new AnnotFinishArgs(annot));
        }

        /// <summary>
        ///   画线终点
        /// </summary>
        private void OnEndLine(MouseEventArgs e)
        {
            var annot = new LineAnnotation();
            annot.ParentPage = LibPdfPage.ClrPage;
            annot.ClrConvertTools = LibPdfPage.ClrConvertTools;
            // Every line drawn here gets the LineDimension intent, whatever the default property
            // holds.
            annot.LineIntent = LineIntent.LineDimension;
            annot.StartPoint = linePoint1;
            annot.EndPoint = linePoint2;
            annot.Author = CommonTools.GetCurrentSysUserName();
            annot.Subject = CommonLanguages.AnnotName_Line;

            // Same default-property pattern as the rectangle, plus the ending styles for the start
            // and end points.
            LineAnnotProperty prop = LineDefProperty;
            annot.StartEndingStyle = prop.StartPointEndingStyle;
            annot.EndEndingStyle = prop.EndPointEndingStyle;
            annot.BorderStyleType = prop.BorderStyleType;
            annot.BorderStyleWidth = prop.BorderStyleWidth;
            annot.BorderStyleDash = prop.BorderStyleDashArray;
            annot.Color = prop.Color;
            annot.InnerColor = prop.InnerColor;
            annot.Alpha = prop.Alpha;

            annot.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
            // Rect is never assigned in this method, so the popup anchor reads whatever annot.Rect
            // holds after only StartPoint and EndPoint were set.
            annot.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annot.Rect.Location));

            LibPdfPage.AddAnnotation(annot);

            var annotCtrl = new PdfLineAnnot();
            annotCtrl.LineAnnotation = annot;
            annotCtrl.IsNewObj = true;
            AddAnnotCtrl(annotCtrl, true);

            AnnotationStatus = AnnotationEditStatus.InitStatus;
            CurrMouseDownElementType = PdfPageView.MouseDownElementType.Annot;
            // As with the rectangle, the tool returns to the saved read mode and the endpoints are
            // cleared for the next line.
            PageStatus.ToolType = PageStatus.OldReadType;
            linePoint1 = linePoint2 = Point.Empty;

            OnAnnotFinished(new AnnotFinishArgs(annot));
        }

        /// <summary>
        ///   画铅笔终点
        /// </summary>
        private void OnEndPencil(EventArgs e)
        {
            // Nothing was drawn when there are no arcs or only one empty arc, and the method
            // returns without creating anything or touching the buffers. For example, inkArcs =
            // [[]] returns here, while [[p]] (one arc with one point) goes on to create an
            // annotation.
            if (inkArcs.Count == 0 || (inkArcs.Count == 1 && inkArcs[0].Count == 0))
            {
                return;
            }

            InkAnnotation annot = new InkAnnotation();
            annot.ParentPage = LibPdfPage.ClrPage;
            annot.ClrConvertTools = LibPdfPage.ClrConvertTools;
            // The collected strokes, one list of points per arc, become the ink points of the
            // annotation.
            annot.InkPoints = inkArcs;
            annot.Author = CommonTools.GetCurrentSysUserName();
            annot.Subject = CommonLanguages.AnnotName_Ink;
            // Ink takes only width, color and alpha from InkDefProperty; no border type, dash or
            // fill color is set.
            InkAnnotProperty prop = InkDefProperty;
            annot.BorderStyleWidth = prop.BorderStyleWidth;
            annot.Color = prop.Color;
            annot.Alpha = prop.Alpha;

            annot.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
            // Rect is not assigned here, so the popup anchor uses whatever annot.Rect holds after
            // InkPoints was set.
            annot.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annot.Rect.Location));

            LibPdfPage.AddAnnotation(annot);

            PdfEditor.Controls.AnnotationCtrls.PdfInkAnnot annotCtrl = new PdfEditor.Controls.AnnotationCtrls.PdfInkAnnot();
            annotCtrl.InkAnnotation = annot;
            annotCtrl.IsNewObj = true;
            AddAnnotCtrl(annotCtrl, true);

            // Both buffers are replaced with new lists after the annotation takes inkArcs as its
            // points. The next stroke must start from empty buffers so its arcs do not mix with this one.
            inkArcPoints = new List<PointF>();//必须清空
            inkArcs = new List<List<PointF>>();

            // Unlike the rectangle and line handlers, this one leaves AnnotationStatus and
            // PageStatus.ToolType unchanged.
            OnAnnotFinished(new AnnotFinishArgs(annot));
        }

        /// <summary>
        ///   高亮选择文本结束
        /// </summary>
        private PdfHighlightAnnot OnEndHighlightText(MouseEventArgs e)
        {
            // The status stays at EndSelectedHighlightText while the annotation is built, and is
            // moved to BeginSelectHighlightText at the end whether or not an annotation was
            // created.
            AnnotationStatus = AnnotationEditStatus.EndSelectedHighlightText;

            HighlightAnnotation annot = null;
            PdfHighlightAnnot annotCtrl = null;
            // An annotation is made only when a selection is active and has at least one region.
            // Otherwise the method changes only the status and returns null.
            if (isSelectedText && selectedTextRegns != null && selectedTextRegns.Count > 0)
            {
                annot = new HighlightAnnotation();
                annot.ParentPage = LibPdfPage.ClrPage;
                annot.ClrConvertTools = LibPdfPage.ClrConvertTools;
                // The selected text regions become the quad list, and Rect is derived from all of
                // them by Regn.GetRegnsRect.
                annot.QuardRectList = selectedTextRegns;
                annot.Rect = Regn.GetRegnsRect(annot.QuardRectList.ToArray());
                annot.Author = CommonTools.GetCurrentSysUserName();
                annot.Subject = CommonLanguages.AnnotName_Hightlight;
                TextAnnotProperty prop = HighlightDefProperty;
                // The highlight uses one color for both stroke and fill, taken from
                // HighlightDefProperty.
                annot.InnerColor = annot.Color = prop.Color;
                annot.Alpha = prop.Alpha;

                annot.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
                annot.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annot.Rect.Location));

                LibPdfPage.AddAnnotation(annot);

                annotCtrl = new PdfEditor.Controls.AnnotationCtrls.PdfHighlightAnnot();
                annotCtrl.HighlightAnnotation = annot;
                annotCtrl.IsNewObj = true;

                AddAnnotCtrl(annotCtrl, true);

                // Clearing isSelectedText makes the guard above fail on the next mouse-up, so the
                // same selection cannot produce a second highlight.
                isSelectedText = false;

                ClearHighlightRegns();

                OnAnnotFinished(new AnnotFinishArgs(annot));
            }

            AnnotationStatus = AnnotationEditStatus.BeginSelectHighlightText;
            CurrMouseDownElementType = PdfPageView.MouseDownElementType.Annot;
            // Returns the new control, or null when there was no usable selection; callers must
            // handle null.
            return annotCtrl;
        }

        /// <summary>
        ///   划删选择文本结束
        /// </summary>
        private void OnEndStrikeoutText(MouseEventArgs e)
        {
            // Follows the same flow as the highlight: the status passes through
            // EndSelectedStrikeoutText and returns to BeginSelectStrikeoutText at the end.
            AnnotationStatus = AnnotationEditStatus.EndSelectedStrikeoutText;

            StrikeOutAnnotation annot = null;

            // Without an active, non-empty selection no strikeout is created and only the status
            // changes.
            if (isSelectedText && selectedTextRegns != null && selectedTextRegns.Count > 0)
            {
                annot = new StrikeOutAnnotation();
                annot.ParentPage = LibPdfPage.ClrPage;
                annot.ClrConvertTools = LibPdfPage.ClrConvertTools;
                annot.QuardRectList = selectedTextRegns;
                annot.Rect = Regn.GetRegnsRect(annot.QuardRectList.ToArray());
                annot.Author = CommonTools.GetCurrentSysUserName();
                annot.Subject = CommonLanguages.AnnotName_StrikeOut;
                // Strikeout copies only Color and Alpha from StrikeOutDefProperty; InnerColor is
                // left unset, unlike the highlight.
                TextAnnotProperty prop = StrikeOutDefProperty;
                annot.Color = prop.Color;
                annot.Alpha = prop.Alpha;

                annot.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
                annot.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annot.Rect.Location));

                LibPdfPage.AddAnnotation(annot);

                PdfStrikeOutAnnot annotCtrl = new PdfStrikeOutAnnot();
                annotCtrl.StrikeOutAnnotation = annot;
                annotCtrl.IsNewObj = true;

                AddAnnotCtrl(annotCtrl, true);

                // Clearing the flag and the regions stops a later mouse-up from reusing this
                // selection.
                isSelectedText = false;

                ClearHighlightRegns();

                OnAnnotFinished(new AnnotFinishArgs(annot));
            }

            // The strikeout tool is returned to its begin state in every case, so another
            // selection can start at once.
            AnnotationStatus = AnnotationEditStatus.BeginSelectStrikeoutText;
            CurrMouseDownElementType = PdfPageView.MouseDownElementType.Annot;
        }

        /// <summary>
        ///   下划线选择文本结束
        /// </summary>
        private void OnEndUnderlineText(MouseEventArgs e)
        {
            // Same flow as the highlight and strikeout, using the underline status values.
            AnnotationStatus = AnnotationEditStatus.EndSelectedUnderlineText;
            UnderLineAnnotation annot = null;
            // The underline is built only from an active selection that has at least one region.
            if (isSelectedText && selectedTextRegns != null && selectedTextRegns.Count > 0)
            {
                annot = new UnderLineAnnotation();
                annot.ParentPage = LibPdfPage.ClrPage;
                annot.ClrConvertTools = LibPdfPage.ClrConvertTools;
                annot.QuardRectList = selectedTextRegns;
                annot.Rect = Regn.GetRegnsRect(annot.QuardRectList.ToArray());
                annot.Author = CommonTools.GetCurrentSysUserName();
                annot.Subject = CommonLanguages.AnnotName_Underline;
                // Only Color and Alpha come from UnderlineDefProperty.
                TextAnnotProperty prop = UnderlineDefProperty;

                annot.Color = prop.Color;
                annot.Alpha = prop.Alpha;

                annot.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
                annot.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annot.Rect.Location));

                LibPdfPage.AddAnnotation(annot);

                PdfUnderlineAnnot annotCtrl = new PdfUnderlineAnnot();
                annotCtrl.UnderLineAnnotation = annot;
                annotCtrl.IsNewObj = true;

                AddAnnotCtrl(annotCtrl, true);

                // The selection flag and regions are cleared so the same text is not underlined
                // twice.
                isSelectedText = false;

                ClearHighlightRegns();

                OnAnnotFinished(new AnnotFinishArgs(annot));
            }

            // The underline tool returns to its begin state whether or not an annotation was made.
            AnnotationStatus = AnnotationEditStatus.BeginSelectUnderlineText;
            CurrMouseDownElementType = PdfPageView.MouseDownElementType.Annot;
        }

        /// <summary>
        ///   橡皮擦
        /// </summary>
        private void OnErase(MouseEventArgs e)
        {
            var pt = e.Location;
            // The eraser acts only while the mouse button is held; a plain move with no button
            // pressed does nothing.
            if (isMouseDown)
            {
                var annotations = AnnotsInPage;
                if (annotations != null && annotations.Count > 0)
                {
                    foreach (var annot in annotations)
                    {
                        // Only ink annotations whose Rect contains the cursor are tested. A point
                        // outside an annotation's Rect is ignored, even when it lies within
                        // EraseRadius of a stroke.
                        if (annot != null && annot.AnnotType == AnnotationType.Ink)
                        {
                            if (annot.Rect.Contains(pt))
                            {
                                var inkAnnot = (InkAnnotation)annot;

                                // A new PdfInk is created from the annotation's points on every
                                // eraser event, and its changes are reported through
                                // VectorChanged.
                                PdfInk ink0 = new PdfInk(inkAnnot.InkPoints);
                                ink0.VectorChanged += (object sender, EventArgs e2) =>
                                    {
                                        // The annotation is deleted when erasing leaves no arcs,
                                        // or a single arc with fewer than two points. For example,
                                        // one arc [p] is deleted, but two arcs with one point each
                                        // (Count == 2) take the else branch and are kept.
                                        if (ink0.Arcs.Count == 0 || (ink0.Arcs.Count == 1 && ink0.Arcs[0].Count < 2))
                                        {
                                            // Deletion goes through LibAnnotationMgr, while the
                                            // update path below goes through LibPdfPage.
                                            LibAnnotationMgr.DeleteAnnot(inkAnnot);
                                        }
                                        else
                                        {
                                            // The arcs left after erasing are written back as the
                                            // ink points, and the page is told the annotation
                                            // changed.
                                            inkAnnot.InkPoints = ink0.Arcs;
                                            LibPdfPage.ModifyAnnotation(inkAnnot);
                                        }
                                    };
                                // The handler is attached before Erase is called, so any change
                                // Erase raises reaches it.
                                ink0.Erase(pt, EraseRadius);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   获取关联点
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private PointF GetSmartPoint(IList<PointF> points, PointF point)
        {
            // Returns the first point in list order whose distance is within SmartDistance, not
            // the nearest one. For example, with SmartDistance 5, A at distance 3 and B at
            // distance 1, A is returned. A null or empty list, or no point in range, returns the
            // input point unchanged.
            if (points != null && points.Count > 0)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    if (GraphUtil.DistancePointToPoint(point, points[i]) <= SmartDistance)
                    {
                        return points[i];
                    }
                }
            }
            return point;
        }

        private void SelectAllAnnotations()
        {
            // Existing controls are removed first. Then every non-link annotation on the page gets
            // a control; links are handled separately by SelectAllLinks.
            ClearAnnotControls();
            List<Annotation> annots = AnnotsInPage;
            if (annots != null && annots.Count > 0)
            {
                foreach (Annotation annot in annots)
                {
                    if (annot != null && annot.AnnotType != AnnotationType.Link)
                    {
                        AddAnnotCtrl(PdfAnnot.FromAnnotation(annot), true);
                    }
                }
            }
            else
            {
                // The selection is reset only when the page has no annotations at all.
                CurrentSelectObj = SelectObject.Empty;
            }
        }

        /// <summary>
        ///   批注状态改变通知
        /// </summary>
        /// <param name="orgStatus"></param>
        /// <param name="newStatus"></param>
        private void OnAnnotationStatusChanging(AnnotationEditStatus orgStatus, AnnotationEditStatus newStatus)
        {
            // The caret is hidden only when the status leaves the two free-text point states for
            // some other status; moving between those two states keeps it visible.
            if (orgStatus == AnnotationEditStatus.EndSelectedFreeTextPoint || orgStatus == AnnotationEditStatus.BeginSelectFreeTextPoint)
            {
                if (newStatus != AnnotationEditStatus.EndSelectedFreeTextPoint && newStatus != AnnotationEditStatus.BeginSelectFreeTextPoint)
                {
                    if (CaretControl != null)
                    {
                        CaretControl.Hide();
                    }
                }
            }
        }

        private void tsmiCancel_Click(object sender, EventArgs e)
        {
            #region 鼠标画多点线操作

            // Cancel discards the in-progress vertices and returns the mode to its Begin state, so
            // the same tool starts over.
            switch (AnnotationStatus)
            {
                case AnnotationEditStatus.SelectingPolygonPoint:
                case AnnotationEditStatus.SelectedPolygonPoint:
                    polygonPoints.Clear();
                    AnnotationStatus = AnnotationEditStatus.BeginSelectPolygonPoint;
                    break;
                case AnnotationEditStatus.SelectingPolygonLinePoint:
                case AnnotationEditStatus.SelectedPolygonLinePoint:
                    polygonPoints.Clear();
                    AnnotationStatus = AnnotationEditStatus.BeginSelectPolygonLinePoint;
                    break;
                case AnnotationEditStatus.SelectingCloudPoint:
                case AnnotationEditStatus.SelectedCloudPoint:
                    cloudPoints.Clear();
                    AnnotationStatus = AnnotationEditStatus.BeginSelectCloudPoint;
                    break;
                case AnnotationEditStatus.BeginDrawWithPencil:
                case AnnotationEditStatus.DrawingArc:
                case AnnotationEditStatus.DrawedArc:
                    // For the pencil, the in-progress ink annotation already on the page is
                    // deleted and the buffers are replaced, and ReGetImage refreshes the view.
                    // When no annotation is in progress, nothing changes, including the status.
                    if (currDrawingInkAnnot != null)
                    {
                        LibPdfPage.DeleteAnnotation(currDrawingInkAnnot);
                        currDrawingInkAnnot = null;
                        inkArcs = new List<List<PointF>>();
                        inkArcPoints = new List<PointF>();
                        ReGetImage();
                        AnnotationStatus = AnnotationEditStatus.BeginDrawWithPencil;
                    }
                    break;
                // These states, and any others, fall through to default and are left as they are.
                case AnnotationEditStatus.EndSelectedPolygonPoint:
                case AnnotationEditStatus.CancelSelectPolygonPoint:
                case AnnotationEditStatus.BeginSelectPolygonLinePoint:
                case AnnotationEditStatus.EndSelectedCloudPoint:
                case AnnotationEditStatus.CancelSelectCloudPoint:
                default:
                    break;
            }

            #endregion

            // The view is repainted in every case, including the no-op ones.
            Invalidate();
        }

        private void tsmiFinish_Click(object sender, EventArgs e)
        {
            #region 鼠标画多点线操作

            // Finish appends the right-click point rightClickPt as the last vertex, sets the
            // EndSelected status, then runs the matching end handler. For example, three clicked
            // polygon points plus the right-click give four vertices.
            switch (AnnotationStatus)
            {
                case AnnotationEditStatus.SelectingPolygonPoint:
                case AnnotationEditStatus.SelectedPolygonPoint:
                    polygonPoints.Add(rightClickPt);
                    AnnotationStatus = AnnotationEditStatus.EndSelectedPolygonPoint;
                    OnEndPolygon(EventArgs.Empty);
                    break;
                case AnnotationEditStatus.SelectingPolygonLinePoint:
                case AnnotationEditStatus.SelectedPolygonLinePoint:
                    polygonPoints.Add(rightClickPt);
                    AnnotationStatus = AnnotationEditStatus.EndSelectedPolygonLinePoint;
                    OnEndPolygonLine(EventArgs.Empty);
                    break;
                case AnnotationEditStatus.SelectingCloudPoint:
                case AnnotationEditStatus.SelectedCloudPoint:
                    cloudPoints.Add(rightClickPt);
                    AnnotationStatus = AnnotationEditStatus.EndSelectedCloudPoint;
                    OnEndCloud(EventArgs.Empty);
                    break;
                case AnnotationEditStatus.BeginDrawWithPencil:
                case AnnotationEditStatus.DrawingArc:
                case AnnotationEditStatus.DrawedArc:
                    // The in-progress ink annotation is already on the page, so finishing only
                    // wraps it in a control marked as new.
                    if (currDrawingInkAnnot != null)
                    {
                        var annotCtrl = PdfAnnot.FromAnnotation(currDrawingInkAnnot);
                        annotCtrl.IsNewObj = true;
                        AddAnnotCtrl(annotCtrl, true);
                    }
                    // The pencil state and buffers are reset and the tool returns to the saved
                    // read mode, even when no annotation was in progress.
                    currDrawingInkAnnot = null;
                    inkArcs = new List<List<PointF>>();
                    inkArcPoints = new List<PointF>();
                    PageStatus.ToolType = PageStatus.OldReadType;
                    break;
                case AnnotationEditStatus.EndSelectedPolygonPoint:
                case AnnotationEditStatus.CancelSelectPolygonPoint:
                case AnnotationEditStatus.BeginSelectPolygonLinePoint:
                case AnnotationEditStatus.EndSelectedCloudPoint:
                case AnnotationEditStatus.CancelSelectCloudPoint:
                default:
                    break;
            }

            #endregion

            Invalidate();
        }

        #region link事件

        private void SelectAllLinks()
        {
            // Both link lists are cleared, then linkEditRects is rebuilt with one EditRect8 per
            // link annotation on the page.
            mouseOverLinkEditRects.Clear();
            linkEditRects.Clear();
            var annotations = AnnotsInPage;
            if (annotations != null && annotations.Count > 0)
            {
                foreach (var annot in annotations)
                {
                    if (annot != null && annot.AnnotType == AnnotationType.Link)
                    {
                        EditRect8 editRect8 = new EditRect8();
                        editRect8.Tag = annot;
                        // Rectangle.Ceiling rounds each of X, Y, Width and Height up. For example,
                        // (1.2, 3.5, 10.1, 4.0) becomes (2, 4, 11, 4).
                        editRect8.Rect = Rectangle.Ceiling(annot.Rect);
                        linkEditRects.Add(editRect8);
                    }
                }
                // When the page has annotations, the selection is set to the link tags gathered
                // above, and the element type becomes Link.
                CurrMouseDownElementType = MouseDownElementType.Link;
                CurrentSelectObj = new SelectObject(linkEditRects.GetTags<LinkAnnotation>().ToArray());
            }
            else
            {
                // With no annotations on the page, both the element type and the selection are
                // cleared.
                CurrMouseDownElementType = MouseDownElementType.Null;
                CurrentSelectObj = SelectObject.Empty;
            }
        }

        //调节8节点后发生的事件
        private void linkEditRects_RectsChanged2(object sender, EventArgs e)
        {
            // Called after the eight handles are dragged. The i-th tag is paired with the i-th
            // edit rect, so the tag list and linkEditRects must match in order and length.
            List<Annotation> links = linkEditRects.GetTags<Annotation>();
            if (links != null && links.Count > 0)
            {
                for (int i = 0; i < linkEditRects.Count; i++)
                {
                    links[i].Rect = linkEditRects[i].Rect;
                }

                // All changed links are sent to the page in one ModifyAnnotations call, then
                // become the current selection.
                LibPdfPage.ModifyAnnotations(links);
                CurrMouseDownElementType = MouseDownElementType.Link;
                CurrentSelectObj = new SelectObject(links.ToArray());
            }
        }

        //调节8节点后发生的事件
        private void mouseOverLinkEditRects_RectsChanged2(object sender, EventArgs e)
        {
            List<LinkAnnotation> links = mouseOverLinkEditRects.GetTags<LinkAnnotation>();
            // Only a single hovered link is written back. It then replaces the whole selection as
            // the only selected link.
            if (links != null && links.Count == 1 && mouseOverLinkEditRects.Count == 1)
            {
                links[0].Rect = mouseOverLinkEditRects[0].Rect;
                LibPdfPage.ModifyAnnotation(links[0]);
                linkEditRects.Clear();
                linkEditRects.Add(mouseOverLinkEditRects[0]);
                CurrMouseDownElementType = MouseDownElementType.Link;
                CurrentSelectObj = new SelectObject(linkEditRects.GetTags<Annotation>().ToArray());
            }
            // The hover list is cleared in every case, including when it did not hold exactly one
            // link.
            mouseOverLinkEditRects.Clear();
        }

        private void OnDoubleClickLinkEdit(EventArgs e)
        {
            PopLinkProperty();
        }

        public void PopLinkProperty()
        {
            // The dialog opens only when exactly one link is selected, and the page is updated
            // only when it returns OK.
            if (linkEditRects.Count == 1)
            {
                LinkAnnotation linkAnnotation = (LinkAnnotation)linkEditRects[0].Tag;
                using (LinkForm frm = new LinkForm(PdfDocument, linkAnnotation))
                {
                    DialogResult result = DialogResult.No;
                    // The modal dialog is centered on the active editor form when there is one,
                    // otherwise on the screen.
                    if (EditorFormMgr.ActivedForm != null)
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        result = frm.ShowDialog(EditorFormMgr.ActivedForm);
                    }
                    else
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        result = frm.ShowDialog();
                    }

                    if (DialogResult.OK == result)
                    {
                        LibPdfPage.ModifyAnnotation(linkAnnotation);
                    }
                }
            }
        }

        private void OnMouseDownLinkEdit(MouseEventArgs e)
        {
            // Checks are made in priority order: the hovered link first, then the already selected
            // links, otherwise the click is on empty space.
            if (EditRect8s.PointInEditRect8s(e.Location, mouseOverLinkEditRects))
            {
                // Without multi-select the old selection is dropped here. The hovered link itself
                // is added to linkEditRects only on mouse-up.
                if (!GetMutilSelect())
                {
                    linkEditRects.Clear();
                }

                var tags = mouseOverLinkEditRects.GetTags<LinkAnnotation>();
                CurrMouseDownElementType = MouseDownElementType.Link;
                // A single tag becomes a single-object selection; any other count becomes an array
                // selection.
                if (tags.Count == 1)
                {
                    CurrentSelectObj = new SelectObject(tags[0]);
                }
                else
                {
                    CurrentSelectObj = new SelectObject(tags.ToArray());
                }
            }
            else if (EditRect8s.PointInEditRect8s(e.Location, linkEditRects))
            {
                var tags = linkEditRects.GetTags<LinkAnnotation>();
                CurrMouseDownElementType = MouseDownElementType.Link;
                if (tags.Count == 1)
                {
                    CurrentSelectObj = new SelectObject(tags[0]);
                }
                else
                {
                    CurrentSelectObj = new SelectObject(tags.ToArray());
                }
            }
            else
            {
                // A click on empty space clears the link selection. In BeginSelectLinkPoint1 with
                // the left button, it also starts a new link rectangle with both corners at the
                // click.
                linkEditRects.Clear();
                CurrMouseDownElementType = MouseDownElementType.Null;
                if (PageStatus.LinkEditStatus == LinkEditStatus.BeginSelectLinkPoint1 && e.Button == MouseButtons.Left)
                {
                    linkPoint1 = linkPoint2 = e.Location;
                    PageStatus.LinkEditStatus = LinkEditStatus.SelectingLinkPoint2;
                }
                Invalidate();
            }
        }

        private void OnMouseUpLinkEdit(MouseEventArgs e)
        {
            if (mouseOverLinkEditRects.Count > 0)
            {
                // The hovered link joins the selection only if the press point mouseDownPt was
                // inside it, so a press elsewhere followed by a release over a link does not
                // select it.
                if (mouseOverLinkEditRects[0].Rect.Contains(mouseDownPt))
                {
                    if (!GetMutilSelect())
                    {
                        linkEditRects.Clear();
                    }
                    linkEditRects.Add(mouseOverLinkEditRects[0]);
                    mouseOverLinkEditRects.Clear();
                    CurrentSelectObj = new SelectObject(linkEditRects.GetTags<LinkAnnotation>().ToArray());
                    CurrMouseDownElementType = MouseDownElementType.Link;
                }
            }
            if (PageStatus.LinkEditStatus == LinkEditStatus.SelectingLinkPoint2)
            {
                // A release at the exact press point cancels the new link and resets to the
                // first-point state. For example, a press at (10,10) and release at (10,10)
                // resets; any other release point fixes the second corner and runs OnEndLink.
                if (e.Location != linkPoint1)
                {
                    linkPoint2 = e.Location;
                    PageStatus.LinkEditStatus = LinkEditStatus.EndSelectLinkPoint;
                    OnEndLink(e);
                }
                else
                {
                    PageStatus.LinkEditStatus = LinkEditStatus.BeginSelectLinkPoint1;
                    linkPoint1 = linkPoint2 = Point.Empty;
                }
            }
            Invalidate();
        }

        private void OnMouseMoveLinkEdit(MouseEventArgs e)
        {
            try
            {
                // Over an already selected link, the hover highlight is dropped; over the hovered
                // link, nothing changes.
                if (EditRect8s.PointInEditRect8s(e.Location, linkEditRects))
                {
                    mouseOverLinkEditRects.Clear();
                    return;
                }

                if (EditRect8s.PointInEditRect8s(e.Location, mouseOverLinkEditRects))
                {
                    return;
                }

                mouseOverLinkEditRects.Clear();
                // While a new link is being dragged, only its second corner follows the mouse.
                if (PageStatus.LinkEditStatus == LinkEditStatus.SelectingLinkPoint2)
                {
                    linkPoint2 = e.Location;
                }
                else
                {
                    var annotations = AnnotsInPage;
                    if (annotations != null && annotations.Count > 0)
                    {
                        // The first link whose Rect contains the cursor becomes the hovered link.
                        // Its EditRect8 is rebuilt only when a different link is entered.
                        foreach (var annot in annotations)
                        {
                            if (annot != null && annot.AnnotType == AnnotationType.Link)
                            {
                                if (annot.Rect.Contains(e.Location))
                                {
                                    CurrMouseDownElementType = MouseDownElementType.Link;
                                    LinkAnnotation link = (LinkAnnotation)annot;
                                    if (!mouseOverLinkEditRects.ContainsTag(link))
                                    {
                                        mouseOverLinkEditRects.Clear();
                                        EditRect8 editRect8 = new EditRect8();
                                        editRect8.Tag = link;
                                        editRect8.Rect = Rectangle.Ceiling(link.Rect);
                                        mouseOverLinkEditRects.Add(editRect8);
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // The finally block runs on every return path: when the cursor is over neither
                // list, it is reset to the parent's cursor. Invalidate below runs only on paths
                // that did not return early.
                if (!EditRect8s.PointInEditRect8s(e.Location, mouseOverLinkEditRects) &&
                    !EditRect8s.PointInEditRect8s(e.Location, linkEditRects))
                {
                    Cursor = Parent.Cursor;
                }
            }
            Invalidate();
        }

        private void OnEndLink(MouseEventArgs e)
        {
            // The link starts as LinkType.Unknown, and the dialog is given it. If the type is
            // still Unknown after the dialog closes, nothing is added to the page.
            LinkAnnotation annot = new LinkAnnotation(LinkType.Unknown);
            annot.ClrConvertTools = LibPdfPage.ClrConvertTools;
            using (LinkForm frm = new LinkForm(PdfDocument, annot))
            {
                if (EditorFormMgr.ActivedForm != null)
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(EditorFormMgr.ActivedForm);
                }
                else
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                }
            }
            if (annot.LinkType != LinkType.Unknown)
            {
                annot.Color = DefLinkColor;
                annot.ParentPage = LibPdfPage.ClrPage;
                // The bounds come from the two dragged corners only after the dialog, and the new
                // link becomes the sole selected link.
                annot.Rect = GraphUtil.DoublePoint2Rect(linkPoint1, linkPoint2);
                LibPdfPage.AddAnnotation(annot);

                linkEditRects.Clear();
                EditRect8 editRect8 = new EditRect8();
                editRect8.Tag = annot;
                editRect8.Rect = Rectangle.Ceiling(annot.Rect);
                linkEditRects.Add(editRect8);

                CurrentSelectObj = new SelectObject(annot);
                CurrMouseDownElementType = MouseDownElementType.Link;
            }
            // The link tool returns to its first-point state and the corners are cleared whether
            // or not a link was added.
            PageStatus.LinkEditStatus = LinkEditStatus.BeginSelectLinkPoint1;
            linkPoint1 = linkPoint2 = Point.Empty;
        }

        #endregion
    }
}
