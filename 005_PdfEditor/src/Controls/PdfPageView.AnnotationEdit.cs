/*
 * Drives annotation creation on the page view through a state machine kept in AnnotationStatus.
 * The mouse-down and mouse-up handlers move each tool (text markup, bubble, free text, line,
 * rectangle, ellipse, polygon, polyline, arrow, cloud, ink) from a Begin state through Selecting
 * and Selected states to an EndSelected state. Along the way they store points in per-tool fields
 * and call the tool's OnEnd handler when the shape is complete. During painting, the Draw methods
 * read the same fields and status to preview the shape under construction. Two-point shapes take
 * two clicks, polygon, polyline and cloud grow a point list one click at a time, and ink gathers
 * every stroke of a session into one annotation.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Controls.AnnotationCtrls;
using PdfEditor.Utils;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace PdfEditor.Controls
{
    /// <summary>
    ///     about Annotation
    /// </summary>
    public partial class PdfPageView : GUserControl
    {
        /// <summary>
        /// Paints the polygon or polyline in progress from polygonPoints, the vertex list both
        /// tools share, plus polygonTempPoint, the pending vertex. While selecting, it joins the
        /// committed vertices and draws a rubber segment to the pending point; for polygons it also
        /// marks the first vertex once there are three. In the End states only committed lines are
        /// drawn. Begin and Cancel states paint nothing, and any other status throws
        /// ArgumentOutOfRangeException, so this must run only while a polygon or polyline tool is
        /// active.
        /// </summary>
        void DrawPolygon(SkinPaintEventArgs e)
        {
            switch (AnnotationStatus)
            {
                case AnnotationEditStatus.SelectingPolygonPoint:
                case AnnotationEditStatus.SelectedPolygonPoint:
                    // Pen colour and width come from PolygonDefProperty, and the using block
                    // disposes the GDI+ pen after each paint.
                    GeneralAnnotProperty prop = PolygonDefProperty;
                    using (var p = new Pen(prop.Color, PolygonDefProperty.BorderStyleWidth))
                    {
                        // DrawLines needs at least two points, so a lone starting vertex gets no
                        // committed line here, only the rubber segment below.
                        if (polygonPoints != null && polygonPoints.Count > 1)
                        {
                            e.Graphics.DrawLines(p, polygonPoints.ToArray());
                            // The marker appears from the third vertex on. This matches the
                            // mouse-up rule that ends the polygon only when more than two points
                            // exist and the newest equals the first, so it shows where the closing
                            // click belongs.
                            if (polygonPoints.Count > 2)
                            {
                                using (var p2 = new Pen(Color.Black))
                                {
                                    // Rectangle.Ceiling rounds X, Y, width and height up to whole
                                    // pixels; for example (4.2, 7.5, 6.1, 6.0) becomes (5, 8, 7,
                                    // 6).
                                    e.Graphics.DrawRectangle(p2, Rectangle.Ceiling(Dot2Rect(polygonPoints[0], SmartDistance)));
                                }
                            }
                        }
                        // The rubber segment is skipped while the pending point lies closer than
                        // SmartDistance to the last vertex, as measured by
                        // GraphUtil.DistancePointToPoint.
                        if (polygonPoints != null && polygonPoints.Count > 0 &&
                            GraphUtil.DistancePointToPoint(polygonPoints[polygonPoints.Count - 1], polygonTempPoint)
                            >= SmartDistance)
                        {
                            e.Graphics.DrawLine(p, polygonPoints[polygonPoints.Count - 1], polygonTempPoint);
                        }
                    }
                    break;
                // The polyline preview uses PolylineDefProperty with the same polygonPoints list
                // but draws no first-vertex marker, since the mouse-up path never ends a polyline
                // by returning to its start.
                case AnnotationEditStatus.SelectingPolygonLinePoint:
                case AnnotationEditStatus.SelectedPolygonLinePoint:
                    LineAnnotProperty prop2 = PolylineDefProperty;
                    using (var p = new Pen(prop2.Color, PolylineDefProperty.BorderStyleWidth))
                    {
                        if (polygonPoints != null && polygonPoints.Count > 1)
                        {
                            e.Graphics.DrawLines(p, polygonPoints.ToArray());
                        }
                        if (polygonPoints != null && polygonPoints.Count > 0 &&
                            GraphUtil.DistancePointToPoint(polygonPoints[polygonPoints.Count - 1], polygonTempPoint)
                            >= SmartDistance)
                        {
                            e.Graphics.DrawLine(p, polygonPoints[polygonPoints.Count - 1], polygonTempPoint);
                        }
                    }
                    break;
                // After the polygon ends, only committed vertices are redrawn, with no rubber
                // segment or marker. The early break keeps DrawLines from getting fewer than two
                // points.
                case AnnotationEditStatus.EndSelectedPolygonPoint:
                    if (polygonPoints == null || polygonPoints.Count <= 1)
                    {
                        break;
                    }
                    GeneralAnnotProperty prop3 = PolygonDefProperty;
                    using (var p = new Pen(prop3.Color, PolygonDefProperty.BorderStyleWidth))
                    {
                        e.Graphics.DrawLines(p, polygonPoints.ToArray());
                    }
                    break;
                // Same as the polygon End state, styled from PolylineDefProperty.
                case AnnotationEditStatus.EndSelectedPolygonLinePoint:
                    if (polygonPoints == null || polygonPoints.Count <= 1)
                    {
                        break;
                    }
                    LineAnnotProperty prop4 = PolylineDefProperty;
                    using (var p = new Pen(prop4.Color, PolylineDefProperty.BorderStyleWidth))
                    {
                        e.Graphics.DrawLines(p, polygonPoints.ToArray());
                    }
                    break;
                // These states paint nothing.
                case AnnotationEditStatus.BeginSelectPolygonPoint:
                case AnnotationEditStatus.CancelSelectPolygonPoint:
                case AnnotationEditStatus.BeginSelectPolygonLinePoint:
                case AnnotationEditStatus.CancelSelectPolygonLinePoint:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("AnnotationStatus");
            }
        }

        /// <summary>
        /// Paints the cloud being built from cloudPoints plus the pending cloudTempPoint, styled
        /// from AppSetting.Insance.CloudDefProperty. When BorderEffect is Cloudy, PdfCloud2
        /// generates the outline as a path; otherwise the points are joined with straight lines.
        /// Unlike DrawPolygon, the End state is drawn like the selecting states, pending point
        /// included. Begin and Cancel paint nothing, and other statuses throw.
        /// </summary>
        void DrawCloud(SkinPaintEventArgs e)
        {
            switch (AnnotationStatus)
            {
                case AnnotationEditStatus.SelectingCloudPoint:
                case AnnotationEditStatus.SelectedCloudPoint:
                case AnnotationEditStatus.EndSelectedCloudPoint:
                    if (AppSetting.Insance.CloudDefProperty.BorderEffect == BorderEffect.Cloudy)
                    {
                        var temppointslst = cloudPoints;
                        // Nothing is drawn for an empty list, or when the only point is the start
                        // click and the pending point still sits on it, as right after the first
                        // mouse-down.
                        if (temppointslst == null || temppointslst.Count <= 0 ||
                            (temppointslst.Count == 1 && temppointslst[0] == cloudTempPoint))
                        {
                            break;
                        }
                        var cloud = new PdfCloud2(cloudPoints, false);
                        // The pending point is added through cloud.PolygonPoints so that the
                        // generated path reaches the next click position.
                        cloud.PolygonPoints.Add(cloudTempPoint);
                        using (GraphicsPath path = cloud.GenerateCloudPath())
                        {
                            // Pen width is divided by (Zoom - 0.05). With BorderStyleWidth 2, Zoom
                            // 1.05 gives 2 / 1.0 = 2 pixels and Zoom 2.05 gives 2 / 2.0 = 1.
                            using (
                                var p =
                                    new Pen(AppSetting.Insance.CloudDefProperty.Color,
                                        AppSetting.Insance.CloudDefProperty.BorderStyleWidth/(EditorProj.Zoom - 0.05f)))
                            {
                                e.Graphics.DrawPath(p, path);
                            }
                        }
                        // The count here is taken on cloud.PolygonPoints, which now also holds the
                        // pending point.
                        if (cloud.PolygonPoints != null && cloud.PolygonPoints.Count > 2)
                        {
                            using (var p2 = new Pen(Color.Black))
                            {
                                e.Graphics.DrawRectangle(p2,
                                    Rectangle.Ceiling(Dot2Rect(cloud.PolygonPoints[0], SmartDistance)));
                            }
                        }
                    }
                    else
                    {
                        // The straight-edge fallback joins committed points and always draws a
                        // segment from the last one to the pending point, with no SmartDistance
                        // threshold as in DrawPolygon.
                        var temppointslst = cloudPoints;
                        using (var p = new Pen(AppSetting.Insance.CloudDefProperty.Color,
                            AppSetting.Insance.CloudDefProperty.BorderStyleWidth/(EditorProj.Zoom - 0.05f)))
                        {
                            // This skips DrawLines while only one point is committed. A
                            // single-point DrawLines call would fail.
                            if (temppointslst.Count > 1)
                            {
                                e.Graphics.DrawLines(p, temppointslst.ToArray());
                            }
                            e.Graphics.DrawLine(p, temppointslst[temppointslst.Count - 1],
                                cloudTempPoint);
                        }
                        // Here the first-point marker follows the committed count only, so it
                        // appears from the third committed point.
                        if (cloudPoints.Count > 2)
                        {
                            using (var p2 = new Pen(Color.Black))
                            {
                                e.Graphics.DrawRectangle(p2, Rectangle.Ceiling(Dot2Rect(cloudPoints[0], SmartDistance)));
                            }
                        }
                    }
                    break;
                case AnnotationEditStatus.BeginSelectCloudPoint:
                case AnnotationEditStatus.CancelSelectCloudPoint:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("AnnotationStatus");
            }
        }


        /// <summary>
        /// Paints the arrow preview once the first point is fixed, passing arrowPoint2 as the first
        /// point and arrowPoint1 as the second to LineAnnotation.DrawArrow, styled from
        /// ArrowDefProperty. Before the first release (BeginSelectArrowPoint, SelectingArrowPoint1)
        /// nothing is drawn; other statuses throw ArgumentOutOfRangeException.
        /// </summary>
        void DrawArrow(SkinPaintEventArgs e)
        {
            Point tempPoint1 = arrowPoint2,
                  tempPoint2 = arrowPoint1;
            switch (AnnotationStatus)
            {
                case AnnotationEditStatus.SelectedArrowPoint1:
                case AnnotationEditStatus.SelectingArrowPoint2:
                case AnnotationEditStatus.EndSelectedArrowPoint:
                    LineAnnotProperty prop = ArrowDefProperty;
                    using (var p = new Pen(prop.Color, ArrowDefProperty.BorderStyleWidth))
                    {
                        LineAnnotation.DrawArrow(e.Graphics, p, tempPoint1, tempPoint2);
                    }
                    break;
                case AnnotationEditStatus.BeginSelectArrowPoint:
                case AnnotationEditStatus.SelectingArrowPoint1:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("AnnotationStatus");
            }
        }


        /// <summary>
        /// Paints only the stroke being drawn, inkArcPoints, while the status is DrawingArc, using
        /// InkDefProperty's colour and width; earlier strokes are not painted here. The curve
        /// appears only once the stroke has more than two points, as a cardinal spline with tension
        /// 1 through every point. Other statuses paint nothing, and with no default case no status
        /// throws.
        /// </summary>
        void DrawPencilArcs(SkinPaintEventArgs e)
        {
            switch (AnnotationStatus)
            {
                case AnnotationEditStatus.DrawingArc:
                    InkAnnotProperty prop = InkDefProperty;
                    using (var p = new Pen(prop.Color, InkDefProperty.BorderStyleWidth))
                    {
                        if (inkArcPoints != null)
                        {
                            for (int i = 0; i < inkArcPoints.Count; i++)
                            {
                                if (inkArcPoints.Count > 2)
                                {
                                    e.Graphics.DrawCurve(p, inkArcPoints.ToArray(), 1f);
                                }
                            }
                        }
                    }
                    break;
                case AnnotationEditStatus.DrawedArc:
                case AnnotationEditStatus.DrawedWithPencil:
                    break;
            }
        }

        /// <summary>
        /// Handles the press half of each tool's gesture. Only the left button counts; for most
        /// tools it records a starting point and advances AnnotationStatus from a Begin or Selected
        /// state to the matching Selecting state, which the mouse-up handler then completes.
        /// Statuses not listed fall through the switch, and this handler never calls Invalidate.
        /// </summary>
        void OnMouseDownAnnotationEdit(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            switch (AnnotationStatus)
            {
                case AnnotationEditStatus.BeginSelectUnderlineText:
                    {
                        // Both markup points start at the press location, so they begin equal
                        // until the release moves the second one.
                        markupTextPoint1 = markupTextPoint2 = e.Location;

                        // If the press lands on an existing underline, that annotation opens in
                        // its control and becomes the selection instead of a new text selection
                        // starting. AnnotationStatus stays BeginSelectUnderlineText, so the
                        // following release still takes the Begin case and calls
                        // OnEndUnderlineText.
                        var tempAnnot = LibPdfPage.FetchAnnotationAtPoint(e.Location, GetMutilSelect());
                        if (tempAnnot != null && tempAnnot.AnnotType == AnnotationType.Underline)
                        {
                            AddAnnotCtrl(PdfAnnot.FromAnnotation(tempAnnot), true);
                            CurrMouseDownElementType = MouseDownElementType.Annot;
                            CurrentSelectObj = new SelectObject(tempAnnot);
                        }
                        else
                        {
                            AnnotationStatus = AnnotationEditStatus.SelectingUnderlineText;
                        }
                    }
                    break;
                case AnnotationEditStatus.SelectingUnderlineText:
                    markupTextPoint1 = markupTextPoint2 = e.Location;
                    break;
                case AnnotationEditStatus.EndSelectedUnderlineText:
                    break;
                case AnnotationEditStatus.BeginSelectStrikeoutText:
                    {
                        markupTextPoint1 = markupTextPoint2 = e.Location;

                        // Same rule as underline, matched against StrikeOut; any other annotation,
                        // or empty space, starts a new strikeout selection.
                        var tempAnnot = LibPdfPage.FetchAnnotationAtPoint(e.Location, GetMutilSelect());
                        if (tempAnnot != null && tempAnnot.AnnotType == AnnotationType.StrikeOut)
                        {
                            AddAnnotCtrl(PdfAnnot.FromAnnotation(tempAnnot), true);
                            CurrMouseDownElementType = MouseDownElementType.Annot;
                            CurrentSelectObj = new SelectObject(tempAnnot);
                        }
                        else
                        {
                            AnnotationStatus = AnnotationEditStatus.SelectingStrikeoutText;
                        }
                    }
                    break;
                case AnnotationEditStatus.SelectingStrikeoutText:
                    markupTextPoint1 = markupTextPoint2 = e.Location;
                    break;
                case AnnotationEditStatus.EndSelectedStrikeoutText:
                    break;
                case AnnotationEditStatus.BeginSelectHighlightText:
                    {
                        markupTextPoint1 = markupTextPoint2 = e.Location;

                        // Same rule again for Highlight annotations.
                        var tempAnnot = LibPdfPage.FetchAnnotationAtPoint(e.Location, GetMutilSelect());
                        if (tempAnnot != null && tempAnnot.AnnotType == AnnotationType.Highlight)
                        {
                            AddAnnotCtrl(PdfAnnot.FromAnnotation(tempAnnot), true);
                            CurrMouseDownElementType = MouseDownElementType.Annot;
                            CurrentSelectObj = new SelectObject(tempAnnot);
                        }
                        else
                        {
                            AnnotationStatus = AnnotationEditStatus.SelectingHighlightText;
                        }
                    }
                    break;
                case AnnotationEditStatus.SelectingHighlightText:
                    markupTextPoint1 = markupTextPoint2 = e.Location;
                    break;
                case AnnotationEditStatus.EndSelectedHighlightText:
                    break;
                // The bubble is placed on press. The status moves to EndSelectedBubbelPosition
                // before OnEndBubble runs, so the release lands in the empty
                // EndSelectedBubbelPosition case of the mouse-up handler and places nothing more.
                case AnnotationEditStatus.BeginSelectBubblePosition:
                    {
                        AnnotationStatus = AnnotationEditStatus.EndSelectedBubbelPosition;
                        OnEndBubble(e);
                        isMouseDown = false;
                    }
                    break;
                case AnnotationEditStatus.SelectingBubblePosition:
                case AnnotationEditStatus.EndSelectedBubbelPosition:
                    break;
                // Free text needs one drag: the press stores both corners at the same spot, and
                // the release ends it through OnEndFreeText without recording a point.
                case AnnotationEditStatus.BeginSelectFreeTextPoint:
                    freeTextPoint1 = freeTextPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingFreeTextPoint1;
                    break;
                case AnnotationEditStatus.SelectingFreeTextPoint1:
                case AnnotationEditStatus.EndSelectedFreeTextPoint:
                    break;
                // A line takes two clicks. The first press stores both points and moves to
                // SelectingLinePoint1, and the first release overwrites linePoint1 and moves to
                // SelectedLinePoint1. The second press only moves to SelectingLinePoint2, and the
                // second release sets linePoint2 and calls OnEndLine. Rectangle, ellipse and arrow
                // follow the same sequence with their own fields.
                case AnnotationEditStatus.BeginSelectLinePoint:
                    linePoint1 = linePoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingLinePoint1;
                    break;
                case AnnotationEditStatus.SelectingLinePoint1:
                    break;
                case AnnotationEditStatus.SelectedLinePoint1:
                    // The second press records no point; the end point comes from the second
                    // release.
                    AnnotationStatus = AnnotationEditStatus.SelectingLinePoint2;
                    break;
                case AnnotationEditStatus.EndSelectedLinePoint:
                    break;
                // Same two-click sequence as the line, using rectPoint1 and rectPoint2.
                case AnnotationEditStatus.BeginSelectRectPoint:
                    rectPoint1 = rectPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingRectPoint1;
                    break;
                case AnnotationEditStatus.SelectingRectPoint1:
                    break;
                case AnnotationEditStatus.SelectedRectPoint1:
                    AnnotationStatus = AnnotationEditStatus.SelectingRectPoint2;
                    break;
                case AnnotationEditStatus.EndSelectedRectPoint:
                    break;
                // Same two-click sequence, using ellipesPoint1 and ellipesPoint2.
                case AnnotationEditStatus.BeginSelectEllipesPoint:
                    ellipesPoint1 = ellipesPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingEllipesPoint1;
                    break;
                case AnnotationEditStatus.SelectingEllipesPoint1:
                    break;
                case AnnotationEditStatus.SelectedEllipesPoint1:
                    AnnotationStatus = AnnotationEditStatus.SelectingEllipesPoint2;
                    break;
                case AnnotationEditStatus.EndSelectedEllipesPoint:
                    break;
                case AnnotationEditStatus.BeginSelectPolygonPoint:
                    // A polygon starts with a fresh list holding the press point, which is also
                    // the pending point; the first release then adds nothing while the pending
                    // point still equals that single vertex.
                    polygonPoints = new List2<PointF>();
                    polygonTempPoint = (PointF)e.Location;
                    polygonPoints.Add(polygonTempPoint);
                    AnnotationStatus = AnnotationEditStatus.SelectingPolygonPoint;
                    break;
                case AnnotationEditStatus.SelectingPolygonPoint:
                    break;
                case AnnotationEditStatus.SelectedPolygonPoint:
                    // For each later vertex, the press point goes to GetSmartPoint together with
                    // the vertex list, and the result becomes the pending point the release
                    // commits. While IsAdditionalKeyDown holds, AdjustLinePoint first constrains
                    // it against the last vertex, rounded up by Point.Ceiling, e.g. (10.2, 5.7)
                    // becomes (11, 6).
                    Point tempPoint = e.Location;
                    if (IsAdditionalKeyDown && polygonPoints.Count > 0)
                    {
                        AdjustLinePoint(Point.Ceiling(polygonPoints[polygonPoints.Count - 1]), ref tempPoint);
                    }
                    polygonTempPoint = GetSmartPoint(polygonPoints, tempPoint);
                    AnnotationStatus = AnnotationEditStatus.SelectingPolygonPoint;
                    break;
                case AnnotationEditStatus.BeginSelectPolygonLinePoint:
                    // The polyline reuses polygonPoints and polygonTempPoint, so starting either
                    // tool replaces the other's vertices.
                    polygonPoints = new List2<PointF>();
                    polygonTempPoint = (PointF)e.Location;
                    polygonPoints.Add(polygonTempPoint);
                    AnnotationStatus = AnnotationEditStatus.SelectingPolygonLinePoint;
                    break;
                case AnnotationEditStatus.SelectingPolygonLinePoint:
                    break;
                case AnnotationEditStatus.SelectedPolygonLinePoint:
                    // Same vertex selection as the polygon case, returning to
                    // SelectingPolygonLinePoint.
                    Point tempPoint2 = e.Location;
                    if (IsAdditionalKeyDown && polygonPoints.Count > 0)
                    {
                        AdjustLinePoint(Point.Ceiling(polygonPoints[polygonPoints.Count - 1]), ref tempPoint2);
                    }
                    polygonTempPoint = GetSmartPoint(polygonPoints, tempPoint2);
                    AnnotationStatus = AnnotationEditStatus.SelectingPolygonLinePoint;
                    break;
                case AnnotationEditStatus.EndSelectedPolygonPoint:
                    break;
                case AnnotationEditStatus.EndSelectedPolygonLinePoint:
                    break;
                case AnnotationEditStatus.BeginSelectArrowPoint:
                    // The arrow follows the line sequence; its second press below only changes
                    // state.
                    arrowPoint1 = arrowPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectingArrowPoint1;
                    break;
                case AnnotationEditStatus.SelectedArrowPoint1:
                    AnnotationStatus = AnnotationEditStatus.SelectingArrowPoint2;
                    break;
                case AnnotationEditStatus.BeginSelectCloudPoint:
                    // Cloud points are gathered like polygon vertices, but in their own
                    // cloudPoints and cloudTempPoint fields.
                    cloudPoints = new List2<PointF>();
                    cloudTempPoint = (PointF)e.Location;
                    cloudPoints.Add(cloudTempPoint);
                    AnnotationStatus = AnnotationEditStatus.SelectingCloudPoint;
                    break;
                case AnnotationEditStatus.SelectedCloudPoint:
                    // Same modifier-key constraint and GetSmartPoint step as the polygon, applied
                    // against the last cloud point.
                    Point tempPoint3 = e.Location;
                    if (IsAdditionalKeyDown && cloudPoints.Count > 0)
                    {
                        AdjustLinePoint(Point.Ceiling(cloudPoints[cloudPoints.Count - 1]), ref tempPoint3);
                    }
                    cloudTempPoint = GetSmartPoint(cloudPoints, tempPoint3);
                    AnnotationStatus = AnnotationEditStatus.SelectingCloudPoint;
                    break;
                case AnnotationEditStatus.SelectingArrowPoint1:
                case AnnotationEditStatus.SelectingCloudPoint:
                    break;
                case AnnotationEditStatus.BeginDrawWithPencil:
                    // A pencil session starts with an empty stroke collection and no ink
                    // annotation, so the first kept stroke creates a new annotation. The first
                    // stroke's list is added to inkArcs and held in inkArcPoints as the current
                    // stroke.
                    inkArcs = new List<List<PointF>>();
                    currDrawingInkAnnot = null;
                    inkArcPoints = new List2<PointF>();
                    inkArcPoints.Add(e.Location);
                    inkArcs.Add(inkArcPoints);
                    AnnotationStatus = AnnotationEditStatus.DrawingArc;
                    break;
                case AnnotationEditStatus.DrawedArc:
                    // Each later press in the same session starts another stroke in the same
                    // inkArcs collection, so all strokes of a session belong to one ink
                    // annotation.
                    inkArcPoints = new List2<PointF>();
                    inkArcPoints.Add(e.Location);
                    inkArcs.Add(inkArcPoints);
                    AnnotationStatus = AnnotationEditStatus.DrawingArc;
                    break;
                case AnnotationEditStatus.Erasing:
                    // The eraser acts once per left press through OnErase, and the status stays
                    // Erasing.
                    OnErase(e);
                    break;
                case AnnotationEditStatus.DrawingArc:
                case AnnotationEditStatus.DrawedWithPencil:
                    break;
            }
        }

        /// <summary>
        /// Handles the release half of each gesture: it commits points, moves AnnotationStatus
        /// toward the End state and calls the tool's OnEnd handler once the shape is complete.
        /// Unlike the press handler, it does not check which button was released.
        /// </summary>
        void OnMouseUpAnnotationEdit(MouseEventArgs e)
        {
            // invalidatePnl stays true for every listed status, empty cases included, so any
            // release during an annotation tool repaints. Statuses that reach the default case,
            // such as Erasing, skip the repaint.
            bool invalidatePnl = true;
            switch (AnnotationStatus)
            {
                case AnnotationEditStatus.BeginSelectUnderlineText:
                case AnnotationEditStatus.SelectingUnderlineText:
                    // Both the Begin and Selecting states end the markup here, with
                    // markupTextPoint2 taken from the release location.
                    markupTextPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.EndSelectedUnderlineText;
                    OnEndUnderlineText(e);
                    break;
                case AnnotationEditStatus.SelectedUnderlineText:
                    break;
                case AnnotationEditStatus.EndSelectedUnderlineText:
                    break;
                case AnnotationEditStatus.BeginSelectStrikeoutText:
                case AnnotationEditStatus.SelectingStrikeoutText:
                    markupTextPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.EndSelectedStrikeoutText;
                    OnEndStrikeoutText(e);
                    break;
                case AnnotationEditStatus.SelectedStrikeoutText:
                    break;
                case AnnotationEditStatus.EndSelectedStrikeoutText:
                    break;
                case AnnotationEditStatus.BeginSelectHighlightText:
                case AnnotationEditStatus.SelectingHighlightText:
                    markupTextPoint2 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.EndSelectedHighlightText;
                    OnEndHighlightText(e);
                    break;
                case AnnotationEditStatus.SelectedHighlightText:
                    break;
                case AnnotationEditStatus.EndSelectedHighlightText:
                    break;
                case AnnotationEditStatus.BeginSelectBubblePosition:
                case AnnotationEditStatus.SelectingBubblePosition:
                    // A release in these states ends the bubble. After a normal press the status
                    // is already EndSelectedBubbelPosition, so that press never leads here.
                    AnnotationStatus = AnnotationEditStatus.EndSelectedBubbelPosition;
                    OnEndBubble(e);
                    break;
                case AnnotationEditStatus.EndSelectedBubbelPosition:
                    break;
                case AnnotationEditStatus.BeginSelectFreeTextPoint:
                case AnnotationEditStatus.SelectingFreeTextPoint1:
                case AnnotationEditStatus.SelectingFreeTextPoint2:
                    AnnotationStatus = AnnotationEditStatus.EndSelectedFreeTextPoint;
                    OnEndFreeText(e);
                    break;
                case AnnotationEditStatus.BeginSelectLinePoint:
                case AnnotationEditStatus.SelectingLinePoint1:
                    // The first release overwrites linePoint1, so the line starts where the button
                    // came up, not where it went down.
                    linePoint1 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectedLinePoint1;
                    break;
                case AnnotationEditStatus.SelectedLinePoint1:
                    break;
                case AnnotationEditStatus.SelectingLinePoint2:
                    linePoint2 = e.Location;
                    // With IsAdditionalKeyDown, AdjustLinePoint adjusts the end point relative to
                    // linePoint1 before OnEndLine runs.
                    if (IsAdditionalKeyDown)
                    {
                        AdjustLinePoint(linePoint1, ref linePoint2);
                    }
                    AnnotationStatus = AnnotationEditStatus.EndSelectedLinePoint;
                    OnEndLine(e);
                    break;
                case AnnotationEditStatus.EndSelectedFreeTextPoint:
                    break;
                case AnnotationEditStatus.BeginSelectRectPoint:
                case AnnotationEditStatus.SelectingRectPoint1:
                    rectPoint1 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectedRectPoint1;
                    break;
                case AnnotationEditStatus.SelectedRectPoint1:
                    break;
                case AnnotationEditStatus.SelectingRectPoint2:
                    rectPoint2 = e.Location;
                    // Rectangle and ellipse use AdjustSquarePoint rather than AdjustLinePoint for
                    // the modifier-key case.
                    if (IsAdditionalKeyDown)
                    {
                        AdjustSquarePoint(rectPoint1, ref rectPoint2);
                    }
                    AnnotationStatus = AnnotationEditStatus.EndSelectedRectPoint;
                    OnEndRectangel(e);
                    break;
                case AnnotationEditStatus.EndSelectedRectPoint:
                    break;
                case AnnotationEditStatus.BeginSelectEllipesPoint:
                case AnnotationEditStatus.SelectingEllipesPoint1:
                    ellipesPoint1 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectedEllipesPoint1;
                    break;
                case AnnotationEditStatus.SelectedEllipesPoint1:
                    break;
                case AnnotationEditStatus.SelectingEllipesPoint2:
                    ellipesPoint2 = e.Location;
                    if (IsAdditionalKeyDown)
                    {
                        AdjustSquarePoint(ellipesPoint1, ref ellipesPoint2);
                    }
                    AnnotationStatus = AnnotationEditStatus.EndSelectedEllipesPoint;
                    OnEndEllipes(e);
                    break;
                case AnnotationEditStatus.EndSelectedEllipesPoint:
                    break;
                case AnnotationEditStatus.BeginSelectPolygonPoint:
                case AnnotationEditStatus.SelectingPolygonPoint:
                    // A release that would add a vertex equal to the single start point is
                    // ignored, so the opening click commits only one vertex and the status stays
                    // SelectingPolygonPoint.
                    if (polygonPoints.Count == 1 && polygonTempPoint == polygonPoints[0])
                    {
                        break;
                    }
                    polygonPoints.Add(polygonTempPoint);
                    AnnotationStatus = AnnotationEditStatus.SelectedPolygonPoint;
                    // The polygon ends through OnEndPolygon once more than two points exist and
                    // the newest equals the first exactly. Vertices A, B, A already end it, since
                    // the count is 3. The status is set to SelectedPolygonPoint before that call.
                    if (polygonPoints.Count > 2 && polygonPoints[0] == polygonPoints[polygonPoints.Count - 1])
                    {
                        OnEndPolygon(EventArgs.Empty);
                    }
                    break;
                case AnnotationEditStatus.SelectedPolygonPoint:
                    break;
                case AnnotationEditStatus.BeginSelectPolygonLinePoint:
                case AnnotationEditStatus.SelectingPolygonLinePoint:
                    // Same first-click rule as the polygon, but a polyline is never ended here,
                    // whatever its vertices.
                    if (polygonPoints.Count == 1 && polygonTempPoint == polygonPoints[0])
                    {
                        break;
                    }
                    polygonPoints.Add(polygonTempPoint);
                    AnnotationStatus = AnnotationEditStatus.SelectedPolygonLinePoint;
                    break;
                case AnnotationEditStatus.SelectedPolygonLinePoint:
                    break;
                case AnnotationEditStatus.EndSelectedPolygonPoint:
                    break;
                case AnnotationEditStatus.EndSelectedPolygonLinePoint:
                    break;
                case AnnotationEditStatus.BeginSelectArrowPoint:
                case AnnotationEditStatus.SelectingArrowPoint1:
                    // As with the line, the first release overwrites arrowPoint1 with the release
                    // location.
                    arrowPoint1 = e.Location;
                    AnnotationStatus = AnnotationEditStatus.SelectedArrowPoint1;
                    break;
                case AnnotationEditStatus.SelectedArrowPoint1:
                    break;
                case AnnotationEditStatus.SelectingArrowPoint2:
                    arrowPoint2 = e.Location;
                    // The modifier key constrains the arrow like a line before OnEndArrow runs.
                    if (IsAdditionalKeyDown)
                    {
                        AdjustLinePoint(arrowPoint1, ref arrowPoint2);
                    }
                    AnnotationStatus = AnnotationEditStatus.EndSelectedArrowPoint;
                    OnEndArrow(e);
                    break;
                case AnnotationEditStatus.BeginSelectCloudPoint:
                case AnnotationEditStatus.SelectingCloudPoint:
                    // Same first-click rule. Returning to the first point with more than two
                    // points calls OnEndCloud, and only an unclosed cloud moves to
                    // SelectedCloudPoint.
                    if (cloudPoints.Count == 1 && cloudPoints[0] == cloudTempPoint)
                    {
                        break;
                    }
                    cloudPoints.Add(cloudTempPoint);
                    if (cloudPoints.Count > 2 && cloudPoints[0] == cloudPoints[cloudPoints.Count - 1])
                    {
                        OnEndCloud(EventArgs.Empty);
                    }
                    else
                    {
                        AnnotationStatus = AnnotationEditStatus.SelectedCloudPoint;
                    }
                    break;
                case AnnotationEditStatus.SelectedCloudPoint:
                    break;
                case AnnotationEditStatus.DrawingArc:
                case AnnotationEditStatus.DrawedWithPencil:
                    // A stroke with two or more points is kept. The first kept stroke creates the
                    // ink annotation from InkDefProperty and the current user's name and adds it
                    // to the page. Later strokes assign the whole inkArcs collection to its
                    // InkPoints, modify it on the page and refresh the page image with ReGetImage.
                    if (inkArcPoints.Count > 1)
                    {
                        if (currDrawingInkAnnot == null)
                        {
                            currDrawingInkAnnot = new InkAnnotation
                            {
                                ParentPage = LibPdfPage.ClrPage,
                                ClrConvertTools = LibPdfPage.ClrConvertTools
                            };
                            currDrawingInkAnnot.InkPoints = inkArcs;
                            currDrawingInkAnnot.Author = Common.Utils.CommonTools.GetCurrentSysUserName();
                            currDrawingInkAnnot.Subject = global::BLL.CommonLanguages.AnnotName_Ink;
                            InkAnnotProperty prop = InkDefProperty;
                            currDrawingInkAnnot.BorderStyleWidth = prop.BorderStyleWidth;
                            currDrawingInkAnnot.Color = prop.Color;
                            currDrawingInkAnnot.Alpha = prop.Alpha;
                            currDrawingInkAnnot.PopupAnnot.ParentPage = LibPdfPage.ClrPage;
                            // The popup rectangle comes from GetAnnotDefPopRect at the annotation
                            // rectangle's location rounded up with Point.Ceiling, and it is set
                            // before AddAnnotation is called.
                            currDrawingInkAnnot.PopupAnnot.Rect =
                                GetAnnotDefPopRect(Point.Ceiling(currDrawingInkAnnot.Rect.Location));
                            LibPdfPage.AddAnnotation(currDrawingInkAnnot);
                        }
                        else
                        {
                            currDrawingInkAnnot.InkPoints = inkArcs;
                            LibPdfPage.ModifyAnnotation(currDrawingInkAnnot);
                            ReGetImage();
                        }
                    }
                    else
                    {
                        // A single-point stroke, a click without movement, is dropped. Each press
                        // appends its stroke last, so the last entry of inkArcs is that stroke; it
                        // is removed and its point list cleared, and the count check guards an
                        // empty collection.
                        if (inkArcs.Count != 0)
                        {
                            inkArcs.RemoveAt(inkArcs.Count - 1);
                        }
                        inkArcPoints.Clear();
                    }
                    // Every pencil release ends in DrawedArc, so the next press starts another
                    // stroke in the same session.
                    AnnotationStatus = AnnotationEditStatus.DrawedArc;
                    break;
                default:
                    invalidatePnl = false;
                    break;
            }
            // Invalidate repaints the control so the Draw methods show the new points and status.
            if (invalidatePnl)
            {
                Invalidate();
            }
        }
    }
}
