/*
 * Control for Circle annotations that casts its model to EllipesAnnotation, so assigning another
 * annotation type throws InvalidCastException; resizing, moving and saving the rectangle come from
 * PdfSquareCircleAnnot.
 */
using System.Drawing;
using PdfEditor.Utils;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfEllipseAnnot:PdfSquareCircleAnnot
    {
        public PdfEllipseAnnot()
        { 
        }
        public override  PdfEditor.Base.Annotation Annotation
        {
            get
            {
                return this.EllipesAnnotation;
            }
            set
            {
                this.EllipesAnnotation = (PdfEditor.Base.EllipesAnnotation)value;
            }
        }
        /// <summary>
        /// Reads and writes the same Tag-backed model as the base, so setting it reloads the
        /// rectangle and handles.
        /// </summary>
        public virtual  PdfEditor.Base.EllipesAnnotation EllipesAnnotation
        {
            get
            {
                return (PdfEditor.Base.EllipesAnnotation)base.Annotation;
            }
            set
            {
                base.Annotation = value;
            }
        }
        #region===========重写方法========================

        /// <summary>
        /// Draws the base graphic, then outlines Bounds with the stock LightSkyBlue pen.
        /// </summary>
        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);
            using (Pen p = new Pen(this.BorderColor))
            {
                GraphUtil.DrawRectangle(g, Pens.LightSkyBlue, this.Bounds);
            }
        }
        #endregion
        
    }
}
