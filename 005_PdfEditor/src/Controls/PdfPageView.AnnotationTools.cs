/*
 * Turns mouse and keyboard input into PDF annotations while an annotation tool is active, steered
 * by the AnnotationStatus state machine. Mouse moves track the live second point of a shape, the
 * pending vertex of a polygon or cloud, the ink stroke, the markup text selection or the hover
 * cursor, and call Invalidate so the page repaints. Holding the additional key snaps lines to
 * 45-degree steps or turns rectangles and ellipses into squares and circles. Double-click, the
 * right-click menu and cancel end or discard a multi-point shape. The OnEnd methods build the
 * annotation from the collected points and the tool's default properties, add it to the page, wrap
 * it in a control, then return to InitStatus and the previous tool type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using Common.Utils;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Forms;
using PdfEditor.Utils;
using System.Drawing.Imaging;
using PdfEditor.Forms.GARNOVO;
using PdfEditor.Controls.AnnotationCtrls;
using BLL;

namespace PdfEditor.Controls
{
    /// <summary>
    /// Pdf单页显示组件
    /// </summary>
    public partial class PdfPageView : DORLAVIO.Ctrls.GUserControl
    {
        #region AnnotationEditFunction

        /// <summary>
        /// Dispatches on the current status. For two-point tools, the first move after the first
        /// point was pressed switches the state from SelectingXPoint1 to SelectingXPoint2, and
        /// every later move only updates the second point. Every listed state repaints, even the
        /// ones that do nothing.
        /// </summary>
        private void OnMouseMoveAnnotationEdit(MouseEventArgs e)
        {
            // Stays true for every state listed in the switch, including the do-nothing cases.
            // Only the default case skips the repaint at the end.
            bool changed = true;
            switch (AnnotationStatus)
            {
                // On the first move the second point is seeded and the state advances, so the next
                // move is handled by the case below.
                case AnnotationEditStatus.SelectingLinePoint1:
                    linePoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingLinePoint2;
                    break;
                case AnnotationEditStatus.SelectedLinePoint1:
                case AnnotationEditStatus.SelectingLinePoint2:
                    linePoint2 = e.Location;
                    // With the additional key held, linePoint2 snaps to the nearest 45-degree
                    // direction from linePoint1. AdjustLinePoint changes it through the ref.
                    if (IsAdditionalKeyDown)
                        AdjustLinePoint(linePoint1, ref linePoint2);
                    break;
                case AnnotationEditStatus.SelectingRectPoint1:
                    rectPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingRectPoint2;
                    break;
                case AnnotationEditStatus.SelectedRectPoint1:
                case AnnotationEditStatus.SelectingRectPoint2:
                    rectPoint2 = e.Location;
                    // Makes the rectangle square by shrinking its longer side to the shorter one,
                    // measured from rectPoint1.
                    if (IsAdditionalKeyDown)
                        AdjustSquarePoint(rectPoint1, ref rectPoint2);
                    break;
                case AnnotationEditStatus.SelectingEllipesPoint1:
                    ellipesPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingEllipesPoint2;
                    break;
                case AnnotationEditStatus.SelectedEllipesPoint1:
                case AnnotationEditStatus.SelectingEllipesPoint2:
                    ellipesPoint2 = e.Location;
                    // The same square constraint makes the ellipse a circle.
                    if (IsAdditionalKeyDown)
                        AdjustSquarePoint(ellipesPoint1, ref ellipesPoint2);
                    break;
                case AnnotationEditStatus.SelectingPolygonPoint:
                case AnnotationEditStatus.SelectedPolygonPoint:
                    // Snapping is measured from the last vertex already placed, so it is skipped
                    // while the list is empty. The vertices are PointF, and Point.Ceiling rounds
                    // the base up to the Point that AdjustLinePoint takes.
                    Point p = e.Location;
                    if (IsAdditionalKeyDown && polygonPoints.Count > 0)
                    {
                        AdjustLinePoint(Point.Ceiling(polygonPoints[polygonPoints.Count - 1]), ref p);
                    }
                    // The result of GetSmartPoint over the placed vertices becomes
                    // polygonTempPoint, the pending vertex. OnEndPolygon clears it to
                    // PointF.Empty.
                    polygonTempPoint = GetSmartPoint(polygonPoints, p);
                    break;
                case AnnotationEditStatus.SelectingPolygonLinePoint:
                case AnnotationEditStatus.SelectedPolygonLinePoint:
                    // Polylines share the polygonPoints list and polygonTempPoint with polygons,
                    // so only one of the two can be in progress at a time.
                    Point p1 = e.Location;
                    if (IsAdditionalKeyDown && polygonPoints.Count > 0)
                    {
                        AdjustLinePoint(Point.Ceiling(polygonPoints[polygonPoints.Count - 1]), ref p1);
                    }
                    polygonTempPoint = GetSmartPoint(polygonPoints, p1);
                    break;
                case AnnotationEditStatus.SelectingArrowPoint1:
                    arrowPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingArrowPoint2;
                    break;
                case AnnotationEditStatus.SelectedArrowPoint1:
                case AnnotationEditStatus.SelectingArrowPoint2:
                    arrowPoint2 = e.Location;
                    if (IsAdditionalKeyDown)
                        AdjustLinePoint(arrowPoint1, ref arrowPoint2);
                    break;
                case AnnotationEditStatus.SelectingCloudPoint:
                case AnnotationEditStatus.SelectedCloudPoint:
                    // Clouds keep their own cloudPoints list and cloudTempPoint but follow the
                    // same snapping and GetSmartPoint steps as polygons.
                    Point p2 = e.Location;
                    if (IsAdditionalKeyDown && cloudPoints.Count > 0)
                    {
                        AdjustLinePoint(Point.Ceiling(cloudPoints[cloudPoints.Count - 1]), ref p2);
                    }
                    cloudTempPoint = GetSmartPoint(cloudPoints, p2);
                    break;

                #region 自由画笔
                // 用自由画笔加弧线
                case AnnotationEditStatus.DrawingArc:
                    // Every move event appends the raw location to the current ink stroke without
                    // filtering, so a stroke grows with each event received.
                    inkArcPoints.Add(e.Location);//自由画笔添加路劲
                    break;
                #endregion
                #region 文本框
                // Free text follows the two-point pattern but has no square constraint.
                // OnEndFreeText uses the two points as the box corners.
                case AnnotationEditStatus.SelectingFreeTextPoint1:
                    freeTextPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingFreeTextPoint2;
                    break;
                case AnnotationEditStatus.SelectedFreeTextPoint1:
                case AnnotationEditStatus.SelectingFreeTextPoint2:
                    freeTextPoint2 = e.Location;
                    break;
                #endregion

                #region 高亮
                // Hover feedback only: the arrow cursor appears when the annotation under the
                // mouse is a highlight. Otherwise the cursor falls back to the parent control's
                // cursor.
                case AnnotationEditStatus.BeginSelectHighlightText:
                    {
                        Annotation annotation = LibPdfPage.FetchAnnotationAtPoint(e.Location);
                        if (annotation != null && annotation.AnnotType == AnnotationType.Highlight)
                        {
                            Cursor = CursorTools.BlackArrow;
                        }
                        else
                        {
                            Cursor = Parent.Cursor;
                        }
                        break;
                    }
                #endregion
                #region 删除线
                case AnnotationEditStatus.BeginSelectStrikeoutText:
                    {
                        Annotation annotation = LibPdfPage.FetchAnnotationAtPoint(e.Location);
                        if (annotation != null && annotation.AnnotType == AnnotationType.StrikeOut)
                        {
                            Cursor = CursorTools.BlackArrow;
                        }
                        else
                        {
                            Cursor = Parent.Cursor;
                        }
                        break;
                    }
                #endregion
                #region 下划线
                case AnnotationEditStatus.BeginSelectUnderlineText:
                    {
                        Annotation annotation = LibPdfPage.FetchAnnotationAtPoint(e.Location);
                        if (annotation != null && annotation.AnnotType == AnnotationType.Underline)
                        {
                            Cursor = CursorTools.BlackArrow;
                        }
                        else
                        {
                            Cursor = Parent.Cursor;
                        }
                        break;
                    }
                #endregion
                #region 下划线， 删除线， 高亮 选择
                case AnnotationEditStatus.SelectingUnderlineText:
                case AnnotationEditStatus.SelectingStrikeoutText:
                case AnnotationEditStatus.SelectingHighlightText:
                    {
                        // markupTextPoint1 is the anchor set when the drag started, and this point
                        // is the moving end of the selection.
                        markupTextPoint2 = e.Location;

                        // Old highlight regions are cleared first, so an abandoned selection does
                        // not stay drawn when the new one is shorter.
                        ClearHighlightRegns();
                        List<Regn> regnList = new List<Regn>();

                        TextReader textReader = TextReader;
                        // Without a TextReader the case ends early. The regions are already
                        // cleared and changed is still true, so the page still repaints empty.
                        if (textReader == null)
                            break;

                        textReader.Select(markupTextPoint1, markupTextPoint2);
                        selectedText = textReader.GetSelectedString();
                        // selectedTextRegns is replaced only when GetRefRegn succeeds. On failure
                        // it keeps the regions from the previous move.
                        if (textReader.GetRefRegn(ref regnList))
                            selectedTextRegns = regnList;
                        // Counts as a selection only when the selected text is neither null nor
                        // empty.
                        isSelectedText = !string.IsNullOrEmpty(selectedText);

                        Invalidate();
                        break;
                    }
                #endregion

                #region 橡皮擦
                // Erasing is applied on each move event through OnErase.
                case AnnotationEditStatus.Erasing:
                    OnErase(e);
                    break;
                #endregion

                #region 结束气泡定位
                // Nothing is tracked in this state, but changed remains true, so the page still
                // repaints.
                case AnnotationEditStatus.SelectingBubblePosition:
                    // not to do
                    break;
                #endregion


                #region 自由画笔绘制完成
                case AnnotationEditStatus.DrawedArc:
                    // do nothing
                    break;
                #endregion

                // Any status not listed here leaves the page as it is and skips the repaint.
                default:
                    changed = false;
                    break;
            }
            if (changed)
                Invalidate();
        }

        /// <summary>
        /// A double-click completes a polyline, polygon or cloud. For ink it drops the strokes in
        /// progress and returns to the pencil's start state.
        /// </summary>
        private void OnDoubleClickAnnotationEdit(EventArgs e)
        {
            switch (this.PageStatus.AnnotationStatus)
            {
                case AnnotationEditStatus.SelectingPolygonLinePoint:
                case AnnotationEditStatus.SelectedPolygonLinePoint:
                    OnEndPolygonLine(e);
                    // isMouseDown is cleared after the shape is finished, so the control leaves
                    // the pressed-button state.
                    this.isMouseDown = false;
                    break;
                case AnnotationEditStatus.DrawedArc:
                case AnnotationEditStatus.DrawingArc:
                    // The ink state is replaced with new empty lists, not cleared in place. Code
                    // that still holds the old lists keeps their points.
                    this.currDrawingInkAnnot = null;
                    this.inkArcs = new List<List<PointF>>();
                    this.inkArcPoints = new List<PointF>();
                    // Back to BeginDrawWithPencil, so the pencil tool stays active for a new
                    // drawing.
                    this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginDrawWithPencil;
                    break;
                case AnnotationEditStatus.SelectingPolygonPoint:
                case AnnotationEditStatus.SelectedPolygonPoint:
                    OnEndPolygon(e);
                    this.isMouseDown = false;
                    break;
                case AnnotationEditStatus.SelectingCloudPoint:
                case AnnotationEditStatus.SelectedCloudPoint:
                    OnEndCloud(e);
                    this.isMouseDown = false;
                    break;
            }
        }

        /// <summary>
        /// Cancels the active tool. Ink states and polygon or polyline states go through the draft
        /// menu's cancel handler. Every other state, cloud states included, ends through
        /// OnAnnotFinished with a null annotation. In all cases the tool type then goes back to
        /// OldReadType and a usage event tagged "Esc" is recorded.
        /// </summary>
        private void OnCancelAnnotationEdit()
        {
            if (AnnotationStatus == AnnotationEditStatus.DrawingArc
                || AnnotationStatus == AnnotationEditStatus.DrawedArc
                || AnnotationStatus == AnnotationEditStatus.DrawedWithPencil)
            {
                // The menu handler is called with a null sender and null event args, so that
                // handler must not read its arguments.
                tsmiCancel_Click(null, null);
            }
            else if (AnnotationStatus == AnnotationEditStatus.SelectingPolygonPoint
                     || AnnotationStatus == AnnotationEditStatus.SelectedPolygonPoint
                     || AnnotationStatus == AnnotationEditStatus.SelectingPolygonLinePoint
                     || AnnotationStatus == AnnotationEditStatus.SelectedPolygonLinePoint)
            {
                tsmiCancel_Click(null, null);
            }
            else
            {
                // A null annotation in AnnotFinishArgs reports that the tool ended without
                // creating anything.
                OnAnnotFinished(new AnnotFinishArgs(null));
            }
            // Runs after every branch, so the previous tool type is restored however the cancel
            // was routed.
            PageStatus.ToolType = PageStatus.OldReadType;
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "Esc");
        }

        private void OnKeyUpAnnotationEdit(KeyEventArgs e)
        {
        }

        /// <summary>
        /// For multi-point tools, a right-click opens the cmsDraf menu at the cursor, with Finish
        /// enabled only once enough points exist. In the markup-text states it selects an existing
        /// annotation of the matching type under the cursor, or clears the selection.
        /// </summary>
        private void OnRightClickAnnotationEdit(MouseEventArgs e)
        {
            switch (AnnotationStatus)
            {
                case AnnotationEditStatus.SelectingPolygonPoint:
                case AnnotationEditStatus.SelectedPolygonPoint:
                case AnnotationEditStatus.SelectingPolygonLinePoint:
                case AnnotationEditStatus.SelectedPolygonLinePoint:
                    // Finish is enabled at two points for both polygon and polyline. OnEndPolygon
                    // itself returns without creating anything below three.
                    tsmiFinish.Enabled = (polygonPoints.Count >= 2);
                    cmsDraf.Show(PointToScreen(e.Location));
                    break;
                case AnnotationEditStatus.SelectingCloudPoint:
                case AnnotationEditStatus.SelectedCloudPoint:
                    tsmiFinish.Enabled = (cloudPoints.Count >= 2);
                    cmsDraf.Show(PointToScreen(e.Location));
                    break;
                case AnnotationEditStatus.DrawingArc:
                case AnnotationEditStatus.DrawedArc:
                    // The Count check runs first, so inkArcs[0] is never indexed on an empty list.
                    // Finish needs a first stroke with at least two points.
                    tsmiFinish.Enabled = inkArcs.Count > 0 && inkArcs[0].Count > 1;
                    cmsDraf.Show(this.PointToScreen(e.Location));
                    break;
                #region 高亮
                case AnnotationEditStatus.BeginSelectHighlightText:
                case AnnotationEditStatus.SelectingHighlightText:
                case AnnotationEditStatus.EndSelectedHighlightText:
                    {
                        // Only a highlight under the cursor becomes the selected control through
                        // AddAnnotCtrl. Any other annotation, or none, resets CurrentSelectObj to
                        // SelectObject.Empty.
                        Annotation annotation = LibPdfPage.FetchAnnotationAtPoint(e.Location, GetMutilSelect());
                        if (annotation != null && annotation.AnnotType == AnnotationType.Highlight)
                        {
                            AddAnnotCtrl(PdfAnnot.FromAnnotation(annotation), true);
                        }
                        else
                        {
                            CurrentSelectObj = SelectObject.Empty;
                        }
                    }
                    break;
                #endregion

                #region 删除线
                // Same selection rule as the highlight case, but it matches strikeout annotations
                // only.
                case AnnotationEditStatus.BeginSelectStrikeoutText:
                case AnnotationEditStatus.SelectingStrikeoutText:
                case AnnotationEditStatus.EndSelectedStrikeoutText:
                    {
                        Annotation annotation = LibPdfPage.FetchAnnotationAtPoint(e.Location, GetMutilSelect());
                        if (annotation != null && annotation.AnnotType == AnnotationType.StrikeOut)
                        {
                            AddAnnotCtrl(PdfAnnot.FromAnnotation(annotation), true);
                        }
                        else
                        {
                            CurrentSelectObj = SelectObject.Empty;
                        }
                    }
                    break;
                #endregion
                #region 下划线

                // Same selection rule as the highlight case, but it matches underline annotations
                // only.
                case AnnotationEditStatus.BeginSelectUnderlineText:
                case AnnotationEditStatus.SelectingUnderlineText:
                case AnnotationEditStatus.EndSelectedUnderlineText:
                    {
                        Annotation annotation = LibPdfPage.FetchAnnotationAtPoint(e.Location, GetMutilSelect());
                        if (annotation != null && annotation.AnnotType == AnnotationType.Underline)
                        {
                            AddAnnotCtrl(PdfAnnot.FromAnnotation(annotation), true);
                        }
                        else
                        {
                            CurrentSelectObj = SelectObject.Empty;
                        }
                    }
                    break;
                #endregion
                default:
                    break;
            }
        }
        #endregion

        #region callBack createAnnotation

        /// <summary>
        /// 调整方正
        /// </summary>
        /// <param name="basePoint">第一点</param>
        /// <param name="modifyPoint">调整后Point</param>
        private void AdjustSquarePoint(Point basePoint, ref Point modifyPoint)
        {
            // Cuts the longer side of the drag down to the shorter one and keeps the drag
            // direction. Example: base (10,10) and modify (50,30) give absX 40 and absY 20, so X
            // becomes 10+20 and the point becomes (30,30). Equal sides leave the point unchanged.
            int absX = Math.Abs(modifyPoint.X - basePoint.X);
            int absY = Math.Abs(modifyPoint.Y - basePoint.Y);
            if (absX > absY)
            {
                modifyPoint.X = modifyPoint.X > basePoint.X ? basePoint.X + absY : basePoint.X - absY;
            }
            else if (absX < absY)
            {
                modifyPoint.Y = modifyPoint.Y > basePoint.Y ? basePoint.Y + absX : basePoint.Y - absX;
            }
        }

        /// <summary>
        /// 调整线
        /// </summary>
        /// <param name="basePoint">第一点</param>
        /// <param name="modifyPoint">调整后Point</param>
        private void AdjustLinePoint(Point basePoint, ref Point modifyPoint)
        {
            // With both points equal there is no direction to snap to, so the point is left as it
            // is.
            if (basePoint == modifyPoint)
                return;
            // The angle is measured from modifyPoint toward basePoint. That is opposite to the
            // drawn direction, but each case pairs opposite angles, so the result is the same.
            double angle = Math.Atan2(basePoint.Y - modifyPoint.Y, basePoint.X - modifyPoint.X);
            // The angle is converted to degrees through GraphUtil.Radian2Angle and truncated to an
            // int before rounding.
            int angInDgree = (int)GraphUtil.Radian2Angle(angle);
            // Rounds to the nearest multiple of 45. An integer angle can never sit exactly halfway
            // between two multiples, so tie rounding never applies.
            angInDgree = (int)Math.Round(angInDgree / 45.0) * 45;
            // Atan2 gives -180 to 180 degrees. The modulo plus the fix for negative values map the
            // result onto 0, 45, …, 315, which the eight cases below cover.
            angInDgree %= 360;
            if (angInDgree < 0) angInDgree += 360;
            // Example: base (0,0) and modify (10,-9) give Atan2(9,-10), about 138 degrees, which
            // rounds to 135. That case sets X to 9 - 0 + 0... more precisely X = -(-9) + 0 + 0 =
            // 9, so the point becomes (9,-9), an exact diagonal.
            switch (angInDgree)
            {
                case 0:
                case 180:
                    modifyPoint.Y = basePoint.Y; break;
                case 45:
                case 225:
                    // Keeps X and moves Y onto the diagonal through the base where dy equals dx.
                    // For example, modify (10,9) from (0,0) gives 225 and becomes (10,10).
                    modifyPoint.Y = modifyPoint.X - basePoint.X + basePoint.Y; break;
                case 90:
                case 270:
                    modifyPoint.X = basePoint.X; break;
                case 135:
                case 315:
                    // Keeps Y and moves X onto the anti-diagonal through the base where dx equals
                    // -dy.
                    modifyPoint.X = -modifyPoint.Y + basePoint.Y + basePoint.X; break;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// 完成创建云形
        /// </summary>
        private void OnEndCloud(EventArgs e)
        {
            // A cloud needs at least three distinct clicks. With fewer, the tool stays active and
            // nothing is created.
            if (cloudPoints.Count < 3)
                return;
            // The ring is closed by appending the first vertex when the last one differs. This
            // changes cloudPoints itself, and the same list object is then given to Vertices.
            if (cloudPoints[0] != cloudPoints[cloudPoints.Count - 1])
            {
                cloudPoints.Add(cloudPoints[0]);
            }
            // A cloud is stored as a polygon annotation whose PolyIntent marks it as a cloud.
            PolygonAnnotation annotation = new PolygonAnnotation(AnnotationType.Polygon)
            {
                ParentPage = LibPdfPage.ClrPage,
                ClrConvertTools = LibPdfPage.ClrConvertTools,
                PolyIntent = PolyIntent.PolygonCloud,
            };
            annotation.Vertices = cloudPoints;
            annotation.Author = CommonTools.GetCurrentSysUserName();
            annotation.Subject = CommonLanguages.AnnotName_Cloud;
            GeneralAnnotProperty property = this.CloudDefProperty;
            annotation.BorderStyleType = property.BorderStyleType;
            annotation.BorderStyleWidth = property.BorderStyleWidth;
            annotation.BorderStyleDash = property.BorderStyleDashArray;
            annotation.BorderEffect = property.BorderEffect;
            annotation.BorderEffectIntensity = property.BorderEffectIntensity;
            annotation.Color = property.Color;
            annotation.InnerColor = property.InnerColor;
            annotation.Alpha = property.Alpha;


            // For a cloudy border the bounds come from the generated cloud outline, widened by the
            // pen width. The pen's color does not affect GetBounds, and the pen is disposed in the
            // finally block. For any other border effect the box around the vertices is used.
            if (annotation.BorderEffect == BorderEffect.Cloudy)
            {
                PdfCloud2 cloud = new PdfCloud2(cloudPoints, true);
                GraphicsPath path = cloud.GenerateCloudPath();
                annotation.Path = path;
                Pen pen = new Pen(Color.Red, (float)annotation.BorderStyleWidth);
                try
                {
                    annotation.Rect = path.GetBounds(new Matrix(), pen);
                }
                finally
                {
                    if (pen != null) ((IDisposable)pen).Dispose();
                }
            }
            else
            {
                annotation.Rect = GraphUtil.Points2Rect(cloudPoints.ToArray());
            }
            // The popup's default rectangle is placed from the annotation's top-left corner
            // rounded up, so Rect has to be set before this line.
            annotation.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
            annotation.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annotation.Rect.Location));
            // The annotation is added to the page before the control that wraps it is created and
            // selected.
            LibPdfPage.AddAnnotation(annotation);
            PdfPolyAnnot polyAnnot = new PdfPolyAnnot { PolygonAnnotation = annotation };
            polyAnnot.IsNewObj = true;
            AddAnnotCtrl(polyAnnot, true);
            AnnotationStatus = AnnotationEditStatus.InitStatus;
            PageStatus.ToolType = PageStatus.OldReadType;
            // Only the pending point is reset here. cloudPoints keeps its vertices, including the
            // closing one.
            cloudTempPoint = PointF.Empty;
            OnAnnotFinished(new AnnotFinishArgs(annotation));
        }

        /// <summary>
        /// 完成创建多边形
        /// </summary>
        private void OnEndPolygon(EventArgs e)
        {
            // Same minimum of three and the same ring closing as the cloud, but with polygon
            // defaults. BorderEffectIntensity is not copied here.
            if (polygonPoints.Count < 3)
                return;
            if (polygonPoints[0] != polygonPoints[polygonPoints.Count - 1])
            {
                polygonPoints.Add(polygonPoints[0]);
            }
            // Rect is not assigned in this method. The popup position uses whatever
            // annotation.Rect reports after Vertices is set.
            PolygonAnnotation annotation = new PolygonAnnotation(AnnotationType.Polygon)
            {
                ParentPage = LibPdfPage.ClrPage,
                ClrConvertTools = LibPdfPage.ClrConvertTools,
                PolyIntent = PolyIntent.PolygonDimension,
            };
            annotation.Vertices = polygonPoints;
            annotation.Author = CommonTools.GetCurrentSysUserName();
            annotation.Subject = CommonLanguages.AnnotName_Polygon;


            GeneralAnnotProperty property = this.PolygonDefProperty;
            annotation.BorderStyleType = property.BorderStyleType;
            annotation.BorderStyleWidth = property.BorderStyleWidth;
            annotation.BorderStyleDash = property.BorderStyleDashArray;
            annotation.BorderEffect = property.BorderEffect;
            annotation.Color = property.Color;
            annotation.InnerColor = property.InnerColor;
            annotation.Alpha = property.Alpha;
            annotation.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
            annotation.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annotation.Rect.Location));
            LibPdfPage.AddAnnotation(annotation);

            PdfPolyAnnot polyAnnot = new PdfPolyAnnot { PolygonAnnotation = annotation };
            polyAnnot.IsNewObj = true;
            AddAnnotCtrl(polyAnnot, true);
            AnnotationStatus = AnnotationEditStatus.InitStatus;
            CurrMouseDownElementType = MouseDownElementType.Annot;
            PageStatus.ToolType = PageStatus.OldReadType;
            polygonTempPoint = PointF.Empty;
            OnAnnotFinished(new AnnotFinishArgs(annotation));
        }

        /// <summary>
        /// 完成创建多边线
        /// </summary>
        private void OnEndPolygonLine(EventArgs e)
        {
            // There is no minimum vertex count and the vertex list is not closed, because a
            // polyline stays open. The status is set to EndSelectedPolygonLinePoint first and then
            // to InitStatus further down.
            PageStatus.AnnotationStatus = AnnotationEditStatus.EndSelectedPolygonLinePoint;

            PolygonAnnotation annotation = new PolygonAnnotation(AnnotationType.PolyLine)
            {
                ParentPage = LibPdfPage.ClrPage,
                ClrConvertTools = LibPdfPage.ClrConvertTools,
                PolyIntent = PolyIntent.PolyLineDimension,
            };
            annotation.Vertices = polygonPoints;
            annotation.Author = CommonTools.GetCurrentSysUserName();
            annotation.Subject = CommonLanguages.AnnotName_PolyLine;

            // Polyline defaults come from a line property set, so unlike polygons they carry start
            // and end ending styles.
            LineAnnotProperty property = this.PolylineDefProperty;
            annotation.StartEndingStyle = property.StartPointEndingStyle;
            annotation.EndEndingStyle = property.EndPointEndingStyle;
            annotation.BorderStyleType = property.BorderStyleType;
            annotation.BorderStyleWidth = property.BorderStyleWidth;
            annotation.BorderStyleDash = property.BorderStyleDashArray;
            annotation.Color = property.Color;
            annotation.InnerColor = property.InnerColor;
            annotation.Alpha = property.Alpha;
            annotation.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
            annotation.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annotation.Rect.Location));
            LibPdfPage.AddAnnotation(annotation);

            PdfPolyAnnot polyAnnot = new PdfPolyAnnot { PolygonAnnotation = annotation };
            polyAnnot.IsNewObj = true;
            AddAnnotCtrl(polyAnnot, true);
            AnnotationStatus = AnnotationEditStatus.InitStatus;
            CurrMouseDownElementType = MouseDownElementType.Annot;
            PageStatus.ToolType = PageStatus.OldReadType;
            polygonTempPoint = PointF.Empty;
            OnAnnotFinished(new AnnotFinishArgs(annotation));
        }

        /// <summary>
        /// 完成创建文本框
        /// </summary>
        private void OnEndFreeText(MouseEventArgs e)
        {
            FreeTextAnnotation annotation = new FreeTextAnnotation()
            {
                ParentPage = LibPdfPage.ClrPage,
                ClrConvertTools = LibPdfPage.ClrConvertTools,
                FreeTextIntent = FreeTextIntent.FreeText
            };
            FontConfig config = Config.Instance.font;
            // A click without a drag, where both points are equal, creates a box of TextBoxDefSize
            // at the click point. Otherwise the two corners define the box.
            annotation.Rect = freeTextPoint1 == freeTextPoint2
                                  ? new RectangleF(freeTextPoint1, TextBoxDefSize)
                                  : GraphUtil.DoublePoint2Rect(freeTextPoint1, freeTextPoint2);

            annotation.Author = CommonTools.GetCurrentSysUserName();
            annotation.Subject = CommonLanguages.AnnotName_FreeText;
            GeneralAnnotProperty property = this.FreeTextDefProperty;
            annotation.BorderStyleType = property.BorderStyleType;
            annotation.BorderStyleWidth = property.BorderStyleWidth;
            annotation.BorderStyleDash = property.BorderStyleDashArray;
            annotation.BorderEffect = property.BorderEffect;
            annotation.Color = property.Color;
            annotation.InnerColor = property.InnerColor;
            annotation.Alpha = property.Alpha;

            // The text style comes from the global font config rather than from
            // FreeTextDefProperty. The placeholder content is added through AddFreetextAnnot
            // together with its text attributes.
            annotation.DefaultStyle = config.TxtboxFont;
            annotation.TextAttr = new TextAttr(config.TxtboxFont, config.TxtBoxFontStyle, config.TxtboxFontSize, config.TextboxFontColor);
            annotation.Content = CommonLanguages.Info_FreeText_Default;
            LibPdfPage.AddFreetextAnnot(annotation, annotation.TextAttr);

            PdfFreeTextAnnot freeTextAnnot = new PdfFreeTextAnnot { FreeTextAnnotation = annotation };
            freeTextAnnot.IsNewObj = true;
            AddAnnotCtrl(freeTextAnnot, true);

            // The new box opens in text-edit mode with its placeholder fully selected, so the
            // first keystrokes replace it.
            freeTextAnnot.EditMode = FreeTextEditMode.TextEdit;//使tb在默认情况下获得焦点
            freeTextAnnot.SelectAllText();

            AnnotationStatus = AnnotationEditStatus.InitStatus;
            CurrMouseDownElementType = MouseDownElementType.Annot;
            PageStatus.ToolType = PageStatus.OldReadType;
            OnAnnotFinished(new AnnotFinishArgs(annotation));
        }

        /// <summary>
        /// 完成创建气泡
        /// </summary>
        private void OnEndBubble(MouseEventArgs e)
        {
            // A note bubble has a fixed size, BubbleDefSize, at the click point. Only color and
            // alpha come from its default properties.
            TextAnnotation annot = new TextAnnotation
            {
                ParentPage = LibPdfPage.ClrPage,
                ClrConvertTools = LibPdfPage.ClrConvertTools,
                TextName = TextName.Comment
            };
            annot.Rect = new RectangleF(e.Location, BubbleDefSize);
            annot.Author = CommonTools.GetCurrentSysUserName();
            annot.Subject = CommonLanguages.AnnotName_Text;
            TextAnnotProperty property = TextAnnotDefProperty;
            annot.Color = property.Color;
            annot.Alpha = property.Alpha;
            annot.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
            annot.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annot.Rect.Location));

            LibPdfPage.AddAnnotation(annot);
            PdfTextAnnot pdfTextAnnot = new PdfTextAnnot { TextAnnotation = annot };
            pdfTextAnnot.IsNewObj = true;
            AddAnnotCtrl(pdfTextAnnot, true);

            // Focus moves to the popup's text box right after the control is created, so the user
            // can type the comment straight away.
            pdfTextAnnot.PopupAnnotCtrl.FocusTxtbox();

            AnnotationStatus = AnnotationEditStatus.InitStatus;
            CurrMouseDownElementType = MouseDownElementType.Annot;
            PageStatus.ToolType = PageStatus.OldReadType;
            OnAnnotFinished(new AnnotFinishArgs(annot));
        }

        /// <summary>
        /// 完成创建箭头
        /// </summary>
        private void OnEndArrow(MouseEventArgs e)
        {
            // The arrow runs from arrowPoint1 to arrowPoint2 as set during the drag, snapped or
            // not. Rect is not assigned here before the popup reads it.
            LineAnnotation annotation = new LineAnnotation()
            {
                ParentPage = LibPdfPage.ClrPage,
                ClrConvertTools = LibPdfPage.ClrConvertTools,
                LineIntent = LineIntent.LineArrow
            };
            annotation.StartPoint = arrowPoint1;
            annotation.EndPoint = arrowPoint2;
            annotation.Author = CommonTools.GetCurrentSysUserName();
            annotation.Subject = CommonLanguages.AnnotName_Arrow;

            LineAnnotProperty property = this.ArrowDefProperty;
            annotation.StartEndingStyle = property.StartPointEndingStyle;
            annotation.EndEndingStyle = property.EndPointEndingStyle;
            annotation.BorderStyleType = property.BorderStyleType;
            annotation.BorderStyleWidth = property.BorderStyleWidth;
            annotation.BorderStyleDash = property.BorderStyleDashArray;
            annotation.Color = property.Color;
            annotation.InnerColor = property.InnerColor;
            annotation.Alpha = property.Alpha;
            annotation.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
            annotation.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annotation.Rect.Location));
            LibPdfPage.AddAnnotation(annotation);
            PdfLineAnnot lineAnnot = new PdfLineAnnot { LineAnnotation = annotation };
            lineAnnot.IsNewObj = true;
            AddAnnotCtrl(lineAnnot, true);
            AnnotationStatus = AnnotationEditStatus.InitStatus;
            CurrMouseDownElementType = MouseDownElementType.Annot;
            PageStatus.ToolType = PageStatus.OldReadType;
            // Both arrow points are reset so the next arrow starts clean.
            arrowPoint1 = arrowPoint2 = Point.Empty;
            OnAnnotFinished(new AnnotFinishArgs(annotation));
        }

        /// <summary>
        /// 完成创建椭圆
        /// </summary>
        private void OnEndEllipes(MouseEventArgs e)
        {
            // The ellipse's bounding box comes from the two dragged corners. With the additional
            // key held during the drag, these already form a square.
            RectangleF rect = GraphUtil.DoublePoint2Rect(ellipesPoint1, ellipesPoint2);
            EllipesAnnotation annotation = new EllipesAnnotation
            {
                ParentPage = LibPdfPage.ClrPage,
                ClrConvertTools = LibPdfPage.ClrConvertTools,
            };
            annotation.Rect = rect;
            annotation.Author = CommonTools.GetCurrentSysUserName();
            annotation.Subject = CommonLanguages.AnnotName_Circle;
            GeneralAnnotProperty property = this.EllipesDefProperty;
            annotation.BorderStyleType = property.BorderStyleType;
            annotation.BorderStyleWidth = property.BorderStyleWidth;
            annotation.BorderStyleDash = property.BorderStyleDashArray;
            annotation.BorderEffect = property.BorderEffect;
            annotation.Color = property.Color;
            annotation.InnerColor = property.InnerColor;
            annotation.Alpha = property.Alpha;
            annotation.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
            annotation.PopupAnnot.Rect = GetAnnotDefPopRect(Point.Ceiling(annotation.Rect.Location));
            LibPdfPage.AddAnnotation(annotation);

            PdfEllipseAnnot ellipseAnnot = new PdfEllipseAnnot { EllipesAnnotation = annotation };
            ellipseAnnot.IsNewObj = true;
            AddAnnotCtrl(ellipseAnnot, true);
            AnnotationStatus = AnnotationEditStatus.InitStatus;
            CurrMouseDownElementType = MouseDownElementType.Annot;
            PageStatus.ToolType = PageStatus.OldReadType;
            // Both corner points are reset to Point.Empty after the annotation is created, before
            // the finish event is raised.
            ellipesPoint1 = ellipesPoint2 = Point.Empty;
            OnAnnotFinished(new AnnotFinishArgs(annotation));
        }
        #endregion
    }
}
