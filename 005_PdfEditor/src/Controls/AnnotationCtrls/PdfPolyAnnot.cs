/*
 * Shows a polygon or polyline annotation as a shape whose vertices are held in Points, with one
 * drag handle per point tagged with its index. Dragging a handle or moving the whole shape updates
 * Points and Bounds as the mouse moves. When either gesture ends, SetPointsToPolygon writes Points
 * back to the PolygonAnnotation, closing the list unless the intent is PolyLineDimension, and
 * builds the cloud path and its bounds for cloud polygons. ReLoadAnnotData does the reverse and
 * drops the closing vertex.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Common.Utils;
using PdfEditor.Base;
using PdfEditor.Controls.GraphicCtrls;
using PdfEditor.Utils;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfPolyAnnot : PdfAnnot
    {
        /// <summary>
        /// Open vertex list: for intents other than PolyLineDimension, the repeated closing vertex
        /// is kept only in the annotation.
        /// </summary>
        List<PointF> points = new List<PointF>();

        public PdfPolyAnnot()
            : base(true, false)
        {
        }

        public PdfPolyAnnot(List<PointF> pts)
            : base(true, false)
        {
            Points = pts;
        }

        #region Property

        public List<PointF> Points
        {
            get { return points; }
            set
            {
                // Lists compare by reference, so passing the same list again, even after changing
                // it, skips ReCalcBounds.
                if (!Equals(points, value))
                {
                    points = value;
                    ReCalcBounds();
                }
            }
        }

        /// <summary>
        /// Annotation内容
        /// </summary>
        public override Annotation Annotation
        {
            get { return PolygonAnnotation; }
            set { PolygonAnnotation = (PolygonAnnotation) value; }
        }

        /// <summary>
        /// PolygonAnnotation
        /// </summary>
        public virtual PolygonAnnotation PolygonAnnotation
        {
            get { return (PolygonAnnotation) base.Annotation; }
            set { base.Annotation = value; }
        }
        #endregion 

        /// <summary>
        /// 初始化边框
        /// </summary>
        protected override void InitVertex()
        {
            if (Points != null && Points.Count > 0)
            {
                for (var i = 0; i < Points.Count; i++)
                {
                    // The Tag holds the point's index, which vertexs_Draging uses to write the
                    // dragged position back into Points.
                    Vertexs.Add(new PdfVertex2(Points[i]) { Tag = i });
                }
            }
        }

        protected override void ResetVertex()
        {
            // Handles are moved only when their count equals nCount, which is every point for
            // PolyLineDimension and one less otherwise, e.g. 4 points give 3.
            int nCount = PolygonAnnotation.PolyIntent == PolyIntent.PolyLineDimension ? Points.Count : Points.Count - 1;
            if (Vertexs != null && Vertexs.Count > 0 && Vertexs.Count == nCount)
            {
                for (var i = 0; i < nCount; i++)
                {
                    Vertexs[i].Point = Points[i];
                }
            }
        }

        /// <summary>
        /// 重新计算范围
        /// </summary>
        protected override void ReCalcBounds()
        {
            Bounds = GraphUtil.Points2Rect(Points.ToArray());
        }

        #region Method
        public override bool IsPointInGraphics(PointF pt)
        {
            if (Vertexs.IsPointOnVertexs(pt))
            {
                return true;
            }
            var pts = new List<PointF>();
            // Works on a copy so that adding the closing point leaves Points unchanged; the closed
            // figure's filled interior decides the hit, e.g. a triangle is hit anywhere inside it,
            // not only on its edges.
            CommonTools.CopyList(pts, Points, pt0 => new PointF(pt0.X, pt0.Y));
            if (pts.Count > 1)
            {
                if (pts[0] != pts[pts.Count - 1])
                {
                    pts.Add(pts[0]);
                }
                var path = new GraphicsPath();
                path.AddLines(pts.ToArray());
                var region = new Region(path);
                return region.IsVisible(pt);
            }
            return false;
        }

        protected override bool IsPointCanDrag(PointF pt)
        {
            return IsPointInGraphics(pt);
        }

        public override void ReLoadAnnotData()
        {
            // Each vertex is rounded up, e.g. (3.2, 4.7) becomes (4,5); for closed kinds the
            // closing vertex is then removed.
            CommonTools.CopyList(Points, PolygonAnnotation.Vertices, ptF => (PointF) Point.Ceiling(ptF));
            base.ReLoadAnnotData();
            if (PolygonAnnotation.PolyIntent != PolyIntent.PolyLineDimension)
            {
                Points.RemoveAt(Points.Count - 1);
            }
            ReCalcBounds();
        }

        #endregion

        #region Event

        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);
            using (var pen = new Pen(BorderColor))
            {
                // DrawLines leaves the figure open; closed kinds add the segment from the last
                // point back to the first.
                g.DrawLines(pen, Points.ToArray());
                if (PolygonAnnotation.PolyIntent != PolyIntent.PolyLineDimension)
                {
                    g.DrawLine(pen, Points[0], Points[Points.Count - 1]);
                }
            }
        }

        protected override void vertexs_StartDrag(object sender, PdfVertex2Args e)
        {
            base.vertexs_StartDrag(sender, e);
        }

        protected override void vertexs_Draging(object sender, PdfVertex2Args e)
        {
            base.vertexs_Draging(sender, e);
            var index = (int) e.Vertex.Tag;
            Points[index] = e.Vertex.Point;
            ReCalcBounds();
            ParentCtrl.Invalidate();
        }

        protected override void vertexs_EndDrag(object sender, PdfVertex2Args e)
        {
            base.vertexs_EndDrag(sender, e);
            SetPointsToPolygon();
        }


        protected override void OnGraphicStartMove(System.EventArgs e)
        {
            base.OnGraphicStartMove(e);
        }

        protected override void OnGraphicMoving(GraphicsMoveArgs e)
        {
            base.OnGraphicMoving(e);
            for (var i = 0; i < Vertexs.Count; i++)
            {
                // After the base moves the handles, their positions are copied into Points by
                // index, which needs as many points as handles in the same order.
                Points[i] = Vertexs[i].Point;
            }
        }

        protected override void OnGraphicMoved(GraphicsMoveArgs e)
        {
            base.OnGraphicMoved(e);
            SetPointsToPolygon();
        }

        private void SetPointsToPolygon()
        {
            var pts = PolygonAnnotation.Vertices;
            // Points are copied into the annotation's vertex list and, for closed kinds, the first
            // point is added again, e.g. A,B,C become A,B,C,A.
            CommonTools.CopyList(pts, Points);
            if (PolygonAnnotation.PolyIntent != PolyIntent.PolyLineDimension)
            {
                pts.Add(pts[0]);
            }
            PolygonAnnotation.Vertices = pts;
            if (PolygonAnnotation.PolyIntent == PolyIntent.PolygonCloud)
            {
                // For clouds, Rect is the bounds of the cloud path widened by a pen of the border
                // width; the pen colour does not change these bounds.
                var cloud = new PdfCloud2(pts, true);
                GraphicsPath path = cloud.GenerateCloudPath();
                using (var pen = new Pen(Color.Red, (float) PolygonAnnotation.BorderStyleWidth))
                {
                    PolygonAnnotation.Rect = path.GetBounds(new Matrix(), pen);
                }
                PolygonAnnotation.Path = path;
            }
            else
            {
                PolygonAnnotation.Rect = ContentRect;
            }

            OnAnnotationChanged(new AnnotEventArgs(Annotation));
        }

        #endregion
    }
}
