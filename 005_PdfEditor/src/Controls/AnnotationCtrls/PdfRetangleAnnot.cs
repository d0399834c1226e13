/*
 * Shows a rectangle annotation by drawing its Bounds outline in the border colour over what
 * PdfSquareCircleAnnot draws, and exposes the annotation typed as RectangleAnnotation.
 */
using System.Drawing;
using PdfEditor.Base;
using PdfEditor.Utils;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfRetangleAnnot : PdfSquareCircleAnnot
    {
        public PdfRetangleAnnot()
        {
            
        }

        #region Property

        /// <summary>
        /// Annotation内容
        /// </summary>
        public override Annotation Annotation
        {
            get { return RectangleAnnotation; }
            // Assigning an annotation of another type throws InvalidCastException.
            set { RectangleAnnotation = (RectangleAnnotation) value; }
        }

        /// <summary>
        /// RectangleAnnotation
        /// </summary>
        public virtual RectangleAnnotation RectangleAnnotation
        {
            get { return (RectangleAnnotation) base.Annotation; }
            set { base.Annotation = value; }
        }

        #endregion 

        #region Event

        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);
            using (var pen=new Pen(BorderColor))
            {
                GraphUtil.DrawRectangle(g, pen, Bounds);
            }
        }
        #endregion
    }
}
