/*
 * Wraps native markup annotations that carry a popup and translates between the editor's view
 * coordinates and the PDF coordinates kept natively. MarkupAnnotWithPopup builds the popup wrapper
 * from the native object, hands every new ClrConvertTools to it, and exposes Path by mapping each
 * point through that converter. InkAnnotation keeps its strokes in the native ink list. Writing
 * InkPoints stores the list under the render lock, rebuilds Path as smooth curves, and then
 * recomputes Rect from the path bounds widened by the border width. Offset and Scale read the
 * strokes, transform them in a PdfInk, and write them back through the same setter.
 */
using nsPDFEditor_CLR;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PdfEditor.Base
{
    /// <summary>
    /// 标记注释类。
    /// </summary>
    public class MarkupAnnotWithPopup : MarkupAnnotation
    {
        /// <summary>
        /// Popup wrapper built in the constructor; it receives the same ClrConvertTools as this
        /// annotation.
        /// </summary>
        PopupAnnotation popupAnnot;
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        protected MarkupAnnotWithPopup(AnnotationType type, ClrMarkupAnnotWithPopup annot)
            : base(type, annot)
        {
            // Reads the native popup through ClrMarkupAnnotWithPopup, which casts whatever
            // ClrAnnotation holds once the base constructor has run.
            PopupAnnot = new PopupAnnotation(ClrMarkupAnnotWithPopup.Popup);
        }

        public virtual ClrMarkupAnnotWithPopup ClrMarkupAnnotWithPopup
        {
            get
            {
                return (ClrMarkupAnnotWithPopup)base.ClrAnnotation;
            }
            set
            {
                base.ClrAnnotation = value;
            }
        }
        /// <summary>
        /// 获的当前对象的底层封闭对象。
        /// </summary>
        public override ClrAnnotation ClrAnnotation
        {
            get
            {
                return ClrMarkupAnnotWithPopup;
            }
            set
            {
                // A native annotation that is not a ClrMarkupAnnotWithPopup throws
                // InvalidCastException here; null passes the cast.
                ClrMarkupAnnotWithPopup = (ClrMarkupAnnotWithPopup)value;
            }
        }
        /// <summary>
        /// 设置并绑定坐标转换工具对象。
        /// </summary>
        public override ClrConvertTools ClrConvertTools
        {
            get
            {
                return base.ClrConvertTools;
            }
            set
            {
                // The popup must use its owner's converter so both map points between the same
                // view and PDF spaces. A null popup is skipped.
                base.ClrConvertTools = value;
                //属于否有弹出型注释
                if (PopupAnnot != null)
                {
                    PopupAnnot.ClrConvertTools = value;
                }
            }
        }
        /// <summary>
        /// 弹出注释。
        /// </summary>
        public PopupAnnotation PopupAnnot
        {
            get { return popupAnnot; }
            set { popupAnnot = value; }
        }

        /// <summary>
        /// 坐标转换（将界面坐标转换到PDF坐标）。
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        protected PointF TransformPointToPdf(PointF pt)
        {
            // View to PDF: the converter returns a ClrPoint, and its PointF is the PDF-space
            // value.
            return ClrConvertTools.Point2ClrPoint(pt).PointF;
        }
        /// <summary>
        /// 坐标转换（将PDF坐标转换到界面坐标）。
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        protected PointF TransformPointToView(PointF pt)
        {
            return ClrConvertTools.ClrPoint2Point(new ClrPoint(pt));
        }

        /// <summary>
        /// 获取在界面上输出的路径。
        /// </summary>
        public GraphicsPath Path
        {
            //路径转换
            get
            {
                // Each call builds a new GraphicsPath in view coordinates, so changing the
                // returned path does not change the native one; to apply a change, assign the path
                // back through the setter.
                GraphicsPath clrPath = ClrMarkupAnnotWithPopup.Path;
                // A missing path, or one with fewer than two points, yields null rather than an
                // empty path; ReCalcRect turns that null into RectangleF.Empty.
                if (clrPath != null && clrPath.PointCount > 1)
                {
                    List<PointF> pointList = new List<PointF>(clrPath.PathPoints);
                    for (int i = 0; i < pointList.Count; i++)
                    {
                        //路径点转换
                        pointList[i] = TransformPointToView(pointList[i]);
                    }
                    // PathTypes are reused unchanged, so figure starts and curve segments keep
                    // their meaning and only the point positions are mapped.
                    return new GraphicsPath(pointList.ToArray(), clrPath.PathTypes);
                }
                return null;
            }
            set
            {
                //路径装换
                if (value != null && value.PointCount > 1)
                {
                    List<PointF> pointList = new List<PointF>(value.PathPoints);
                    for (int i = 0; i < pointList.Count; i++)
                    {
                        pointList[i] = TransformPointToPdf(pointList[i]);
                    }
                    ClrMarkupAnnotWithPopup.Path = new GraphicsPath(pointList.ToArray(), value.PathTypes);
                }
                else
                {
                    ClrMarkupAnnotWithPopup.Path = value;
                }
            }
        }
    }

    /// <summary>
    /// 墨水型注释。
    /// </summary>
    public class InkAnnotation : MarkupAnnotWithPopup
    {
        PdfInk inkPath = new PdfInk();
        /// <summary>
        /// 构造函数。
        /// </summary>
        public InkAnnotation(ClrInkAnnot annot)
            : base(AnnotationType.Ink, annot)
        {

        }
        /// <summary>
        ///  构造函数。
        /// </summary>
        public InkAnnotation()
            : base(AnnotationType.Ink, null)
        {

        }
        /// <summary>
        /// 获取对象的底层包含对象。
        /// </summary>
        public ClrInkAnnot ClrInkAnnot
        {
            get
            {
                return (ClrInkAnnot)base.ClrAnnotation;
            }
            set
            {
                base.ClrAnnotation = value;
            }
        }
        public override ClrAnnotation ClrAnnotation
        {
            get
            {
                return ClrInkAnnot;
            }
            set
            {
                ClrInkAnnot = (ClrInkAnnot)value;
            }
        }
        /// <summary>
        /// Each inner list is one stroke. The getter converts the native ink list through
        /// ClrConvertTools on every read.
        /// </summary>
        public List<List<PointF>> InkPoints
        {
            get
            {
                return ClrConvertTools.ClrPoints2Points(ClrInkAnnot.InkList);
            }
            set
            {
                // Only the native write is locked. UpdatePath must run after it because it reads
                // the new strokes back, and ReCalcRect must run last because it measures the path
                // UpdatePath has just produced.
                lock (ModifyRenderLockObject)
                {
                    ClrInkAnnot.InkList = ClrConvertTools.Points2ClrPoints(value);
                }
                UpdatePath();
                ReCalcRect();
            }
        }

        /// <summary>
        /// Moves the strokes by round-tripping them through PdfInk and the InkPoints setter, so
        /// Path and Rect are rebuilt without this method touching Rect directly.
        /// </summary>
        public override void Offset(float dx, float dy)
        {
            PdfInk pdfInk = new PdfInk(InkPoints);
            pdfInk.Offset(dx, dy);
            InkPoints = pdfInk.Arcs;
        }
        /// <summary>
        /// Same round trip as Offset, with PdfInk.Scale doing the transform, so Path and Rect
        /// follow the new strokes.
        /// </summary>
        public void Scale(float scaleX, float scaleY, PointF fixPoint)
        {
            PdfInk pdfInk = new PdfInk(InkPoints);
            pdfInk.Scale(scaleX, scaleY, fixPoint);
            InkPoints = pdfInk.Arcs;
        }
        public GraphicsPath GetPtsPath(List<List<PointF>> pts)
        {
            GraphicsPath path = new GraphicsPath();
            foreach (List<PointF> arc in pts)
            {
                // connect is false, so each stroke starts its own figure and separate strokes are
                // not joined by a line. An empty outer list gives an empty path.
                path.AddPath(GetPtsPath(arc.ToArray()), false);
            }
            return path;
        }
        public GraphicsPath GetPtsPath(PointF[] pts)
        {
            return GetPtsPath(pts, PathTension);
        }

        /// <summary>
        /// 设置贝塞尔曲线的值。
        /// </summary>
        public const float PathTension = 1;
        /// <summary>
        /// Adds a cardinal spline through every point with the given tension. Null or empty input
        /// returns an empty path, not null.
        /// </summary>
        public static GraphicsPath GetPtsPath(PointF[] pts, float tension)
        {
            GraphicsPath path = new GraphicsPath();
            if (pts != null && pts.Length > 0)
            {
                path.AddCurve(pts, tension);
            }
            return path;
        }
        /// <summary>
        /// Passing a pen of borderWidth makes GetBounds include the stroke width, so the rectangle
        /// covers the drawn line and not only its centre points. The pen colour has no effect on
        /// the result.
        /// </summary>
        public static RectangleF GetPathRect(GraphicsPath path, float borderWidth)
        {
            using (Pen pen = new Pen(Color.Red, borderWidth))
            {
                return path.GetBounds(new Matrix(), pen);
            }
        }
        /// <summary>
        /// Draws the ink in the annotation Color, then outlines Rect in light green.
        /// Rectangle.Ceiling rounds each field up, so Rect (1.2, 3.5, 10.1, 4) is drawn as (2, 4,
        /// 11, 4).
        /// </summary>
        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
            using (Pen pen = new Pen(Color))
            {
                GraphicsPath path = Path;
                if (path != null)
                {
                    g.DrawPath(pen, path);
                }
                using (Pen rectPen = new Pen(Color.LightGreen))
                {
                    g.DrawRectangle(rectPen, Rectangle.Ceiling(Rect));
                }
            }
        }
        /// <summary>
        /// The bounds depend on the pen width, so a change of border width must recompute Rect even
        /// though the strokes are unchanged.
        /// </summary>
        protected override void OnBrderStyleWidthChanged(System.EventArgs e)
        {
            base.OnBrderStyleWidthChanged(e);
            ReCalcRect();
        }
        void UpdatePath()
        {
            // The built path goes through the Path setter, which treats it as view coordinates and
            // stores it in PDF space.
            Path = GetPtsPath(InkPoints);
        }
        void ReCalcRect()
        {
            GraphicsPath path = Path;
            // With no usable path (null, or fewer than two points) the rectangle becomes
            // RectangleF.Empty.
            Rect = path != null ? GetPathRect(path, BorderStyleWidth) : RectangleF.Empty;
        }
    }
}
