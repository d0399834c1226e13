/*
 * Part of the PdfPageView page control, covering zoom changes, disposal and two small repaint
 * helpers. When the zoom changes, PdfPageView_ZoomChanged brings view-space state to the new
 * scale. Annotations reload their data, the edit frames of the active tool are rebuilt from their
 * elements' or links' rectangles, and the points of a shape still being drawn are rescaled by the
 * zoom ratio. Which state is touched depends on PageStatus.ToolType and, while editing
 * annotations, on PageStatus.AnnotationStatus. The caret is then repositioned for reading or text
 * editing, and the control repaints once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using PdfEditor.BLL;
using PdfEditor.Base;
using PdfEditor.Utils;
using PdfEditor.Controls.GraphicCtrls;
using PdfEditor.Controls.AnnotationCtrls;
using PdfEditor.Properties;
using BLL;
using DORLAVIO.Ctrls;
using Common.Utils;

namespace PdfEditor.Controls
{
    /// <summary>
    /// 显示PDF页面信息控件
    /// </summary>
    public partial class PdfPageView : GUserControl
    {
        //鼠标样式
        public static readonly Cursor CrossCursor = new Cursor(new System.IO.MemoryStream(Resources.Cross, false));

        /// <summary>
        /// Static, so it is read from CommonLanguages once when the class initializes and is shared
        /// by every instance.
        /// </summary>
        private static String InsertTextInitValue = CommonLanguages.Info_NewText_Default;

        /// <summary>
        /// Kinds of page element a mouse press can land on, with Null for none.
        /// </summary>
        public enum MouseDownElementType
        {
            Null,
            Text,
            Image,
            Annot,
            Link,
            Path,
            Shading
        }

        /// <summary>
        /// Static, so the count is shared by every PdfPageView instance.
        /// </summary>
        private static int pasteTimes = 0;

        /// <summary>
        /// The ratio is the new zoom over the old one: 100 to 150 gives 1.5, and 150 to 100 gives
        /// about 0.667. The float cast keeps the division fractional if the zoom values are
        /// integers. Only points captured in view coordinates before the change are rescaled by it.
        /// </summary>
        private void PdfPageView_ZoomChanged(object sender, ZoomChangeArgs e)
        {
            //get the zoom ratio
            float ratio = (float)e.ZoomNow / e.ZoomOrg;

            // Each PdfAnnot reloads its data for the new zoom; other PdfGraphics entries are
            // skipped.
            if (AnnotsCollection != null && AnnotsCollection.Count > 0)
            {
                foreach (PdfGraphics annot in AnnotsCollection)
                {
                    var pdfAnnot = annot as PdfAnnot;
                    if (pdfAnnot != null)
                    {
                        pdfAnnot.ReLoadAnnotData();
                    }
                }
            }
            //edit objEdit
            if (this.PageStatus.ToolType == ToolType.ObjEdit ||
                this.PageStatus.ToolType == ToolType.TemporaryObjEdit)
            {
                // Object edit frames are not scaled but reset from each element's current Rect,
                // rounded outward with Rectangle.Ceiling. ReGetRect runs only after all frames are
                // updated.
                if (currentObjEditRects != null && currentObjEditRects.Count > 0)
                {
                    foreach (EditRect4 r in currentObjEditRects)
                    {
                        Element ele = r.Tag as Element;
                        if (ele != null)
                        {
                            r.Rect = Rectangle.Ceiling(ele.Rect);
                        }
                    }
                    currentObjEditRects.ReGetRect();
                }
            }
            //edit link
            else if (this.PageStatus.ToolType == ToolType.LinkEdit)
            {
                // Both the selected-link frames and the hover frames are reset from their links'
                // rectangles; a frame whose Tag is not a LinkAnnotation keeps its old rectangle.
                if (linkEditRects != null && linkEditRects.Count > 0)
                {
                    foreach (EditRect8 r in linkEditRects)
                    {
                        LinkAnnotation link = r.Tag as LinkAnnotation;
                        if (link != null)
                        {
                            r.Rect = Rectangle.Ceiling(link.Rect);
                        }
                    }
                }

                if (mouseOverLinkEditRects != null && mouseOverLinkEditRects.Count > 0)
                {
                    foreach (EditRect8 r in mouseOverLinkEditRects)
                    {
                        LinkAnnotation link = r.Tag as LinkAnnotation;
                        if (link != null)
                        {
                            r.Rect = Rectangle.Ceiling(link.Rect);
                        }
                    }
                }

                // The two corner points of a link still being dragged out are rescaled to stay
                // under the mouse at the new zoom.
                this.linkPoint1 = GraphUtil.ZoomPoint(this.linkPoint1, ratio);
                this.linkPoint2 = GraphUtil.ZoomPoint(this.linkPoint2, ratio);

            }
            //edit annotation
            else if (this.PageStatus.ToolType == ToolType.AnnotationEdit)
            {
                // Only the point set that belongs to the current drawing status is rescaled; any
                // status not listed leaves every point unchanged.
                switch (this.PageStatus.AnnotationStatus)
                {
                    case AnnotationEditStatus.BeginSelectUnderlineText:
                    case AnnotationEditStatus.SelectingUnderlineText:
                    case AnnotationEditStatus.EndSelectedUnderlineText:
                    case AnnotationEditStatus.BeginSelectStrikeoutText:
                    case AnnotationEditStatus.SelectingStrikeoutText:
                    case AnnotationEditStatus.EndSelectedStrikeoutText:
                    case AnnotationEditStatus.BeginSelectHighlightText:
                    case AnnotationEditStatus.SelectingHighlightText:
                    case AnnotationEditStatus.EndSelectedHighlightText:
                        this.markupTextPoint1 = GraphUtil.ZoomPoint(this.markupTextPoint1, ratio);
                        this.markupTextPoint2 = GraphUtil.ZoomPoint(this.markupTextPoint2, ratio);
                        break;
                    case AnnotationEditStatus.BeginSelectBubblePosition:
                    case AnnotationEditStatus.SelectingBubblePosition:
                    case AnnotationEditStatus.EndSelectedBubbelPosition:
                    case AnnotationEditStatus.BeginSelectFreeTextPoint:
                    case AnnotationEditStatus.SelectingFreeTextPoint1:
                    case AnnotationEditStatus.SelectedFreeTextPoint1:
                    case AnnotationEditStatus.SelectingFreeTextPoint2:
                    case AnnotationEditStatus.EndSelectedFreeTextPoint:
                        this.freeTextPoint1 = GraphUtil.ZoomPoint(this.freeTextPoint1, ratio);
                        this.freeTextPoint2 = GraphUtil.ZoomPoint(this.freeTextPoint2, ratio);
                        break;
                    //line
                    case AnnotationEditStatus.BeginSelectLinePoint:
                    case AnnotationEditStatus.SelectingLinePoint1:
                    case AnnotationEditStatus.SelectedLinePoint1:
                    case AnnotationEditStatus.SelectingLinePoint2:
                    case AnnotationEditStatus.EndSelectedLinePoint:
                        this.linePoint1 = GraphUtil.ZoomPoint(this.linePoint1, ratio);
                        this.linePoint2 = GraphUtil.ZoomPoint(this.linePoint2, ratio);
                        break;
                    //rect
                    case AnnotationEditStatus.BeginSelectRectPoint:
                    case AnnotationEditStatus.SelectingRectPoint1:
                    case AnnotationEditStatus.SelectedRectPoint1:
                    case AnnotationEditStatus.SelectingRectPoint2:
                    case AnnotationEditStatus.EndSelectedRectPoint:
                        this.rectPoint1 = GraphUtil.ZoomPoint(this.rectPoint1, ratio);
                        this.rectPoint2 = GraphUtil.ZoomPoint(this.rectPoint2, ratio);
                        break;
                    //Ellipes
                    case AnnotationEditStatus.BeginSelectEllipesPoint:
                    case AnnotationEditStatus.SelectingEllipesPoint1:
                    case AnnotationEditStatus.SelectedEllipesPoint1:
                    case AnnotationEditStatus.SelectingEllipesPoint2:
                    case AnnotationEditStatus.EndSelectedEllipesPoint:
                        this.ellipesPoint1 = GraphUtil.ZoomPoint(this.ellipesPoint1, ratio);
                        this.ellipesPoint2 = GraphUtil.ZoomPoint(this.ellipesPoint2, ratio);
                        break;
                    //Polygon
                    case AnnotationEditStatus.BeginSelectPolygonPoint:
                    case AnnotationEditStatus.SelectingPolygonPoint:
                    case AnnotationEditStatus.SelectedPolygonPoint:
                    case AnnotationEditStatus.EndSelectedPolygonPoint:
                    case AnnotationEditStatus.CancelSelectPolygonPoint:
                    case AnnotationEditStatus.BeginSelectPolygonLinePoint:
                    case AnnotationEditStatus.SelectingPolygonLinePoint:
                    case AnnotationEditStatus.SelectedPolygonLinePoint:
                    case AnnotationEditStatus.EndSelectedPolygonLinePoint:
                    case AnnotationEditStatus.CancelSelectPolygonLinePoint:
                        // For polygons and polylines, every placed point and the pending temporary
                        // point are rescaled.
                        this.polygonPoints = GraphUtil.ZoomPoints(this.polygonPoints, ratio);
                        this.polygonTempPoint = GraphUtil.ZoomPoint(this.polygonTempPoint, ratio);
                        break;
                    //Ink
                    case AnnotationEditStatus.BeginDrawWithPencil:
                    case AnnotationEditStatus.DrawingArc:
                    case AnnotationEditStatus.DrawedArc:
                    case AnnotationEditStatus.DrawedWithPencil:
                        // Ink strokes are always rescaled, while the points of the arc in progress
                        // are rescaled only when there are some.
                        this.inkArcs = GraphUtil.ZoomPoints(this.inkArcs, ratio);
                        if (this.inkArcPoints != null && this.inkArcPoints.Count > 0)
                        {
                            this.inkArcPoints = GraphUtil.ZoomPoints(this.inkArcPoints, ratio);
                        }
                        break;
                    //Arrow
                    case AnnotationEditStatus.BeginSelectArrowPoint:
                    case AnnotationEditStatus.SelectingArrowPoint1:
                    case AnnotationEditStatus.SelectedArrowPoint1:
                    case AnnotationEditStatus.SelectingArrowPoint2:
                    case AnnotationEditStatus.EndSelectedArrowPoint:
                        this.arrowPoint1 = GraphUtil.ZoomPoint(this.arrowPoint1, ratio);
                        this.arrowPoint2 = GraphUtil.ZoomPoint(this.arrowPoint2, ratio);
                        break;
                    //Cloud
                    case AnnotationEditStatus.BeginSelectCloudPoint:
                    case AnnotationEditStatus.SelectingCloudPoint:
                    case AnnotationEditStatus.SelectedCloudPoint:
                    case AnnotationEditStatus.EndSelectedCloudPoint:
                    case AnnotationEditStatus.CancelSelectCloudPoint:
                        // Clouds rescale both the pending point and the placed points.
                        this.cloudTempPoint = GraphUtil.ZoomPoint(this.cloudTempPoint, ratio);
                        this.cloudPoints = GraphUtil.ZoomPoints(this.cloudPoints, ratio);
                        break;
                }
            }
            // The caret moves only while visible. Read mode positions it from TextReader, text
            // editing from CurrentTextlayout, and other tools leave it in place.
            if (this.CaretControl != null && this.CaretControl.Visible)
            {
                if (this.PageStatus.ToolType == ToolType.Read)
                {
                    ResetCaretPos(this.TextReader);
                }
                else if (this.PageStatus.ToolType == ToolType.TextEdit ||
                         this.PageStatus.ToolType == ToolType.TemporaryTextEdit)
                {
                    ResetCaretPos(this.CurrentTextlayout);
                }
            }
            // A single repaint after all state has been brought to the new scale.
            this.Invalidate(); //重绘
        }
        /// <summary>
        /// The cleanup runs only when disposing and components exists. It unlocks element fetching
        /// on LibPdfPage before disposing components, then disposes the caret bitmap and nulls it,
        /// and calls the base last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (this.LibPdfPage != null)
                {
                    this.LibPdfPage.UnLockFetchElement();
                }

                components.Dispose();

                if (this.caretBitmap != null)
                {
                    this.caretBitmap.Dispose();
                    this.caretBitmap = null;
                }
            }

            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsDraf = new ContextMenuStrip(this.components);
            this.tsmiFinish = new ToolStripMenuItem();
            this.tsmiCancel = new ToolStripMenuItem();
            this.cmsDraf.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsDraf
            // 
            this.cmsDraf.Items.AddRange(new ToolStripItem[] {
            this.tsmiFinish,
            this.tsmiCancel});
            this.cmsDraf.Name = "cmsDraf";
            this.cmsDraf.Size = new Size(107, 48);
            // 
            // tsmiFinish
            // 
            this.tsmiFinish.Name = "tsmiFinish";
            this.tsmiFinish.Size = new Size(106, 22);
            this.tsmiFinish.Text = "Finish";
            this.tsmiFinish.Click += new EventHandler(this.tsmiFinish_Click);
            //
            //tsmiCancel
            //
            this.tsmiCancel.Name = "tsmiCancel";
            this.tsmiCancel.Size = new Size(106, 22);
            this.tsmiCancel.Text = "Cancel";
            this.tsmiCancel.Click += new EventHandler(this.tsmiCancel_Click);
            //
            //System control
            //
            this.BackgroundSkin = "PdfPageViewBKG";
            this.Name = "PdfPageView";
            this.Padding = new Padding(14);
            this.Size = new Size(475, 514);
            this.cmsDraf.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 重绘
        /// </summary>
        private void fl()
        {
            // fl only requests a repaint.
            this.Invalidate();
        }


        /// <summary>
        /// fq runs CheckPopExists before requesting the repaint, so the redraw follows whatever
        /// that check changes.
        /// </summary>
        private void fq()
        {
            this.CheckPopExists();
            this.Invalidate();
        }
    }
}
