/*
 * Control for line annotations that keeps a start and end point, derives Bounds from them, and
 * uses two handles instead of the eight default ones. Changing either point recalculates Bounds.
 * Dragging a handle updates the matching point through the handle's Tag, and moving the whole line
 * reads both points back from the handles. The points are written to the LineAnnotation model only
 * when a drag or move ends, which is also when AnnotationChanged may be raised.
 */
using System;
using System.Linq;
using PdfEditor.Controls.GraphicCtrls;
using PdfEditor.Utils;
using System.Drawing;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfLineAnnot:PdfAnnot
    {
        private PointF startPoint = PointF.Empty;
        private PointF endPoint = PointF.Empty;
        /// <summary>
        /// Movable, but without the default eight handles.
        /// </summary>
        public PdfLineAnnot()
            : base(true, false)
        {

        }
        /// <summary>
        /// Assigning through the properties recalculates Bounds for each point.
        /// </summary>
        public PdfLineAnnot(PointF startPt, PointF endPt)
            : base(true, false)
        {
            this.StartPoint = startPt;
            this.EndPoint = endPt;
        }

        /// <summary>
        /// A point hits the line when it is on either handle or close enough to the segment.
        /// </summary>
        public override bool IsPointInGraphics(PointF pt)
        {
            if (this.Vertexs.IsPointOnVertexs(pt))
            {
                return true;
            }

            return IsPointCanDrag(pt);
        }
        /// <summary>
        /// Point.Ceiling rounds each model coordinate up, e.g. (10.2, 4.0) becomes (11, 4).
        /// </summary>
        public override void ReLoadAnnotData()
        {
            base.ReLoadAnnotData();
            StartPoint = Point.Ceiling(LineAnnotation.StartPoint);
            EndPoint = Point.Ceiling(LineAnnotation.EndPoint);
        }

        #region===========属性========================

        public override PdfEditor.Base.Annotation Annotation
        {
            get
            {
                return this.LineAnnotation;
            }
            set
            {
                this.LineAnnotation = (PdfEditor.Base.LineAnnotation)value;
            }
        }
        public virtual PdfEditor.Base.LineAnnotation LineAnnotation
        {
            get
            {
                return (PdfEditor.Base.LineAnnotation)base.Annotation;
            }
            set
            {
                base.Annotation = value;
            }
        }
        /// <summary>
        /// Setting an equal point does nothing; a new point recalculates Bounds but does not move
        /// the handles.
        /// </summary>
        public PointF StartPoint
        {
            get 
            {
                return this.startPoint; 
            }
            set 
            {
                if (value != this.startPoint)
                {
                    this.startPoint = value;
                    ReCalcBounds();                
                }
            }
        }
        public PointF EndPoint
        {
            get
            {
                return this.endPoint;
            }
            set
            {
                if (value != this.endPoint)
                {
                    this.endPoint = value;
                    ReCalcBounds();                
                }
            }
        }
        #endregion

        #region===========重写方法========================
        /// <summary>
        /// Tag 0 marks the start handle and Tag 1 the end handle; vertexs_Draging relies on these
        /// tags and ResetVertex on this index order.
        /// </summary>
        protected override void InitVertex()
        {
            this.Vertexs.Clear();
            this.Vertexs.Add(new PdfVertex2(this.StartPoint) { Tag = 0 });
            this.Vertexs.Add(new PdfVertex2(this.EndPoint) { Tag = 1 });
        }
        protected override void ResetVertex()
        {
            if (this.Vertexs != null && this.Vertexs.Count > 0)
            {
                this.Vertexs[0].Point = this.StartPoint;
                this.Vertexs[1].Point = this.EndPoint;
            }
        }

        protected override void ReCalcBounds()
        {
            this.Bounds = GraphUtil.DoublePoint2Rect(this.StartPoint,
                this.EndPoint);
        }

        /// <summary>
        /// First requires the point to lie within the box spanned by the two end points, then
        /// requires its distance to the line to be under DistanceCanMove; e.g. for (0,0) to (100,0)
        /// only points with Y exactly 0 pass the box test.
        /// </summary>
        protected override bool IsPointCanDrag(PointF pt)
        {
            if (pt.X >= Math.Min(StartPoint.X, EndPoint.X))
            {
                if (pt.X <= Math.Max(StartPoint.X, EndPoint.X))
                {
                    if (pt.Y >= Math.Min(StartPoint.Y, EndPoint.Y))
                    {
                        if (pt.Y <= Math.Max(StartPoint.Y, EndPoint.Y))
                        {
                            return GraphUtil.Dot2LineDistance(pt,
                                StartPoint, EndPoint) < DistanceCanMove;
                        }
                    }
                }
            }
            return false;
        }

        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);
            using (Pen p = new Pen(this.BorderColor))
            {
                g.DrawLine(p, this.StartPoint, this.EndPoint);
            }
        }

        #region===============vertexs方法================================ 

        protected override void vertexs_StartDrag(object sender, PdfVertex2Args e)
        {
            base.vertexs_StartDrag(sender, e);
        }
        /// <summary>
        /// Any handle whose Tag is not 0 is treated as the end point; the cast expects an int in
        /// Tag.
        /// </summary>
        protected override void vertexs_Draging(object sender, PdfVertex2Args e)
        {
            base.vertexs_Draging(sender, e);
            int idx = (int)e.Vertex.Tag;
            if (idx == 0)
            {
                this.StartPoint = e.Vertex.Point;
            }
            else
            {
                this.EndPoint = e.Vertex.Point;
            }
            ReCalcBounds();
            this.ParentCtrl.Invalidate();
        }
        /// <summary>
        /// Writes the final points to the model, but raises AnnotationChanged only when
        /// ParentCollection holds exactly one item.
        /// </summary>
        protected override void vertexs_EndDrag(object sender, PdfVertex2Args e)
        {
            base.vertexs_EndDrag(sender, e);
            if (this.LineAnnotation != null)
            {
                this.LineAnnotation.StartPoint = StartPoint;
                this.LineAnnotation.EndPoint = EndPoint;
                if (this.ParentCollection.Count == 1)
                {
                    OnAnnotationChanged(new AnnotEventArgs(this.Annotation));
                }
            }
        }
        #endregion

        #region================移动方法=================
        protected override void OnGraphicStartMove(EventArgs e)
        {
            base.OnGraphicStartMove(e);
        }
        /// <summary>
        /// Reads the handle positions after the base move step so both end points travel with the
        /// handles.
        /// </summary>
        protected override void OnGraphicMoving(GraphicsMoveArgs e)
        {
            base.OnGraphicMoving(e);
            this.StartPoint = Vertexs[0].Point;
            this.EndPoint = Vertexs[1].Point;
            this.ParentCtrl.Invalidate();
        }
        /// <summary>
        /// Saves the moved points and raises AnnotationChanged only when a single graphic was
        /// moved.
        /// </summary>
        protected override void OnGraphicMoved(GraphicsMoveArgs e)
        {
            base.OnGraphicMoved(e);
            if (this.LineAnnotation != null)
            {
                this.LineAnnotation.StartPoint = StartPoint;
                this.LineAnnotation.EndPoint = EndPoint;
                if (e.GraphicsCount == 1)
                {
                    OnAnnotationChanged(new AnnotEventArgs(this.Annotation));
                }
            }
        }
        #endregion

        #endregion
    }
}
