/*
 * Shared base for rectangle and ellipse annotation controls: movable, with the eight default
 * resize handles, and writing the on-screen ContentRect back into the model's Rect after a move or
 * a resize.
 */
using System.Drawing;
using PdfEditor.Controls.GraphicCtrls;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfSquareCircleAnnot:PdfAnnot
    {
        public PdfSquareCircleAnnot():base(true,true)
        { 
        }
        #region===========重写方法========================
        protected override void InitVertex()
        {
            base.InitVertex();
        }
        protected override void ResetVertex()
        {
            base.ResetVertex();
        }

        protected override bool IsPointCanDrag(PointF pt)
        {
            return base.IsPointCanDrag(pt);
        }

        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);
        }


        /// <summary>
        /// In a multi-selection move the rectangle is still saved, but AnnotationChanged is raised
        /// only when one graphic moved.
        /// </summary>
        protected override void OnGraphicMoved(GraphicsMoveArgs e)
        {
            base.OnGraphicMoved(e);
            if (this.Annotation != null)
            {
                this.Annotation.Rect = this.ContentRect;
                if (e.GraphicsCount == 1)
                {
                    OnAnnotationChanged(new AnnotEventArgs(this.Annotation));
                }
            }
        }
        /// <summary>
        /// Unlike a move, each resize raises AnnotationChanged, and Annotation must be non-null
        /// here.
        /// </summary>
        protected override void vertexs_EndDrag(object sender, PdfVertex2Args e)
        {
            base.vertexs_EndDrag(sender, e);
            this.Annotation.Rect = this.ContentRect;
            OnAnnotationChanged(new AnnotEventArgs(this.Annotation));
        }
        #endregion
    }
}
