/*
 * Wraps a native polygon or polyline annotation. It exposes the intent, the two line-ending styles
 * and the vertex list, shifts every vertex on Offset, and draws the shape with InnerColor
 * according to PolyIntent. Vertices are converted from native points on every read, so each access
 * builds a new list. Writes replace the whole native vertex array under ModifyRenderLockObject. A
 * helper computes a bounding Rect from the vertices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using nsPDFEditor_CLR;
using System.Drawing.Drawing2D;
using PdfEditor.BLL;

namespace PdfEditor.Base
{
    /// <summary>
    /// Polygon、PolyLine类型批注
    /// </summary>
    public class PolygonAnnotation : MarkupAnnotWithPopup
    {
        /// <summary>
        /// The annotation type comes from the native object's own Type, so one class serves both
        /// Polygon and PolyLine annotations.
        /// </summary>
        public PolygonAnnotation(ClrPolyAnnot annot)
            : base((AnnotationType)((ClrAnnotation)annot).Type, annot)
        {
        }

        public PolygonAnnotation(AnnotationType type) : base(type, null)
        {
        }

        public virtual ClrPolyAnnot ClrPolyAnnot
        {
            // Reads base.ClrAnnotation directly because the ClrAnnotation override below reads
            // this property.
            get { return (ClrPolyAnnot)base.ClrAnnotation; }
            set { base.ClrAnnotation = value; }
        }

        public override ClrAnnotation ClrAnnotation
        {
            get { return ClrPolyAnnot; }
            set { ClrPolyAnnot = (ClrPolyAnnot)value; }
        }

        public PolyIntent PolyIntent
        {
            get { return (PolyIntent)ClrPolyAnnot.Intent; }
            set { lock (ModifyRenderLockObject) ClrPolyAnnot.Intent = (ClrPolyIntentEnum)value; }
        }

        public LineEndingStyle[] LineEndingStyles
        {
            // Built from the two single-style getters, index 0 start and index 1 end; the setter
            // reads only value[0] and value[1].
            get { return new LineEndingStyle[] { this.StartEndingStyle, this.EndEndingStyle }; }
            set { lock (ModifyRenderLockObject) ClrPolyAnnot.LineEndingStyle = new ClrLineEndingStylesEnum[] { (ClrLineEndingStylesEnum)value[0], (ClrLineEndingStylesEnum)value[1] }; }
        }

        public LineEndingStyle StartEndingStyle
        {
            get { return (LineEndingStyle)ClrPolyAnnot.LineEndingStyle[0]; }
            set
            {
                // The end style is copied from the current array so only the start style changes.
                var endStyel = new ClrLineEndingStylesEnum[] { (ClrLineEndingStylesEnum)value, ClrPolyAnnot.LineEndingStyle[1] };
                lock (ModifyRenderLockObject) { ClrPolyAnnot.LineEndingStyle = endStyel; }
            }
        }

        public LineEndingStyle EndEndingStyle
        {
            get { return (LineEndingStyle)ClrPolyAnnot.LineEndingStyle[1]; }
            set
            {
                var endStyel = new ClrLineEndingStylesEnum[] { ClrPolyAnnot.LineEndingStyle[0], (ClrLineEndingStylesEnum)value };
                lock (ModifyRenderLockObject) { ClrPolyAnnot.LineEndingStyle = endStyel; }
            }
        }

        public List<PointF> Vertices
        {
            get
            {
                // A new list is built on each read and is empty when conversion gives null or no
                // points, so adding to the returned list changes nothing until it is assigned
                // back.
                var list = new List<PointF>();
                var points = ClrConvertTools.ClrPoints2Points(ClrPolyAnnot.Vertices);
                if (points != null && points.Length > 0) list.AddRange(points);
                return list;
            }
            // Like the other setters, this write takes the render lock.
            set { var clrPoints = ClrConvertTools.Points2ClrPoints(value).ToArray(); lock (ModifyRenderLockObject) ClrPolyAnnot.Vertices = clrPoints; }
        }

        public override void Offset(float x, float y)
        {
            // Each vertex is shifted by (x, y) into a new list, which is assigned once so the
            // native vertices are replaced in a single write.
            base.Offset(x, y);
            var list = new List<PointF>();
            var p = PointF.Empty;
            for (int i = 0; i < Vertices.Count; i++)
            {
                p = Vertices[i];
                p.X += x;
                p.Y += y;
                list.Add(p);
            }
            Vertices = list;
        }

        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
            DrawPolygon(g);
        }

        protected virtual void DrawPolygon(Graphics g)
        {
            using (var pen = new Pen(this.InnerColor))
            {
                // Both dimension intents draw an open polyline; the cloud intent builds a path and
                // disposes it after drawing; any other intent draws the vertices as connected lines.
                switch (PolyIntent)
                {
                    case PolyIntent.PolygonDimension:
                    case PolyIntent.PolyLineDimension:
                        var points = Vertices.ToArray();
                        g.DrawLines(pen, points);
                        break;
                    case PolyIntent.PolygonCloud:
                        // The cloud outline is built from the current vertex list with the second
                        // argument set to true.
                        var cloud = new PdfCloud2(Vertices, true);
                        var path = cloud.GenerateCloudPath();
                        using (path)
                        {
                            g.DrawPath(pen, path);
                        }
                        break;
                    default:
                        var plainPoints = Vertices.ToArray();
                        // With fewer than two vertices nothing is drawn, since Graphics.DrawLines
                        // needs at least two points.
                        if (plainPoints.Length > 1) g.DrawLines(pen, plainPoints);
                        break;
                }
            }
        }

        void ReCalcRect()
        {
            // No vertices gives an empty Rect.
            if (Vertices == null || Vertices.Count == 0)
            {
                Rect = RectangleF.Empty;
                return;
            }
            float left, right, top, bottom;
            left = Vertices[0].X;
            right = Vertices[0].X;
            top = Vertices[0].Y;
            bottom = Vertices[0].Y;
            // The else-if is enough because left never exceeds right, so no point can be both left
            // of left and right of right. Example: vertices (1,5), (4,2), (3,7) give left 1, top
            // 2, right 4, bottom 7.
            foreach (var item in Vertices)
            {
                if (item.X < left) left = item.X;
                else if (item.X > right) right = item.X;

                if (item.Y < top) top = item.Y;
                else if (item.Y > bottom) bottom = item.Y;
            }

            Rect = RectangleF.FromLTRB(left, top, right, bottom);
        }
    }
}
