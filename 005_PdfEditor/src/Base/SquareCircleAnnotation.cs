/*
 * Wraps native square and circle annotations. A shared base exposes the rectangle-difference
 * values. Two subclasses fix the annotation type to Square or Circle and draw with InnerColor,
 * after the base drawing, either a rectangle outline or an ellipse inside the annotation's Rect.
 */
using System.Drawing;
using nsPDFEditor_CLR;
using PdfEditor.BLL;
using PdfEditor.Utils;

namespace PdfEditor.Base
{
    /// <summary>
    /// Square、Circle类型批注
    /// </summary>
    public class SquareCircleAnnotation : MarkupAnnotWithPopup
    {
        /// <summary>
        /// Protected, so the type is chosen only by the subclasses, which pass either Square or
        /// Circle.
        /// </summary>
        protected SquareCircleAnnotation(AnnotationType type, ClrSquareCircleAnnot annot)
            : base(type, annot)
        {
        }

        public virtual ClrSquareCircleAnnot ClrSquareCircleAnnot
        {
            // Reads base.ClrAnnotation directly because the ClrAnnotation override below reads
            // this property.
            get { return (ClrSquareCircleAnnot)base.ClrAnnotation; }
            set { base.ClrAnnotation = value; }
        }

        public override ClrAnnotation ClrAnnotation
        {
            get { return ClrSquareCircleAnnot; }
            set { ClrSquareCircleAnnot = (ClrSquareCircleAnnot)value; }
        }

        /// <summary>
        /// PDF 批注:
        /// REctangle differences.(可选的)一个由4个数字组成的数组,由4个数字组成，
        /// 这4个数字分别代表内边框4边的,外边框4边的凸出量,这有助于在Border样式中有呈现NoBorder的Square或Circle批注的/C条目在打印的时候会导致外边框打印出来,这4个值的顺序绘制按逆时针方向从左下角开始绘制的这个凸出量可以表达的式出任何度量单位
        /// </summary>
        public float[] RectDiff
        {
            get { return ClrSquareCircleAnnot.RectDifferences; }
            // No conversion or length check is done here; the array is handed to the native
            // property under the lock.
            set { lock (ModifyRenderLockObject) ClrSquareCircleAnnot.RectDifferences = value; }
        }

    }

    /// <summary>
    /// Square类型批注
    /// </summary>
    public class RectangleAnnotation : SquareCircleAnnotation
    {
        public RectangleAnnotation(ClrSquareCircleAnnot annot)
            : base(AnnotationType.Square, annot)
        {
        }

        public RectangleAnnotation()
            : base(AnnotationType.Square, null)
        {
        }

        public override ClrAnnotation ClrAnnotation
        {
            // Same routing as the base override: any value that is not a ClrSquareCircleAnnot
            // fails on the cast.
            get { return ClrSquareCircleAnnot; }
            set { ClrSquareCircleAnnot = (ClrSquareCircleAnnot)value; }
        }

        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
            DrawRectangle(g);
        }

        private void DrawRectangle(Graphics g)
        {
            using (var pen = new Pen(InnerColor))
            {
                var r = Rect;
                // The outline uses Rect's position and size directly, so it moves and resizes with
                // Rect.
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
        }
    }

    /// <summary>
    /// Circle类型批注
    /// </summary>
    public class EllipesAnnotation : SquareCircleAnnotation
    {
        public EllipesAnnotation(ClrSquareCircleAnnot annot)
            : base(AnnotationType.Circle, annot)
        {
        }

        public EllipesAnnotation()
            : base(AnnotationType.Circle, null)
        {
        }

        public override ClrAnnotation ClrAnnotation
        {
            get { return ClrSquareCircleAnnot; }
            set { ClrSquareCircleAnnot = (ClrSquareCircleAnnot)value; }
        }

        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
            DrawEllipes(g);
        }

        private void DrawEllipes(Graphics g)
        {
            using (var pen = new Pen(InnerColor))
            {
                var r = Rect;
                // The ellipse is inscribed in Rect, so a Rect with equal width and height draws a
                // circle.
                g.DrawEllipse(pen, r);
            }
        }
    }
}
