/*
 * Base for text markup controls such as PdfHighlightAnnot. These controls cannot be moved or
 * dragged and have no handles, and the only behavior added here is switching the page cursor while
 * the mouse is over the shape.
 */
using System;
using System.Linq;
using System.Drawing;
using PdfEditor.Controls.GraphicCtrls;
using System.Windows.Forms;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfTextMarkupAnnot : PdfAnnot
    {
        /// <summary>
        /// Passes canMove false and turns the default handles off.
        /// </summary>
        public PdfTextMarkupAnnot():base(false,false)
        {

        }

        #region===========重写方法========================
        /// <summary>
        /// Empty, so markup controls never get handles.
        /// </summary>
        protected override void InitVertex()
        {
            
        }
        protected override void ResetVertex()
        {
           
        }

        /// <summary>
        /// Always false, so a press never starts a drag.
        /// </summary>
        protected override bool IsPointCanDrag(PointF pt)
        {
            return false;
        }

        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);

        }

        #region===============vertexs方法================================ 

        protected override void vertexs_StartDrag(object sender, PdfVertex2Args e)
        {
            base.vertexs_StartDrag(sender, e);
            
        }
        protected override void vertexs_Draging(object sender, PdfVertex2Args e)
        {
            base.vertexs_Draging(sender, e);
           
        }
        protected override void vertexs_EndDrag(object sender, PdfVertex2Args e)
        {
            base.vertexs_EndDrag(sender, e);
        }
        #endregion

        #region================移动方法=================
        protected override void OnGraphicStartMove(EventArgs e)
        {
            base.OnGraphicStartMove(e);
        }
        protected override void OnGraphicMoving(GraphicsMoveArgs e)
        {
            base.OnGraphicMoving(e);
        }
        protected override void OnGraphicMoved(GraphicsMoveArgs e)
        {
            base.OnGraphicMoved(e);
        }
        /// <summary>
        /// Sets the parent's cursor to CursorTools.BlackArrow while the mouse is inside Bounds;
        /// leaving Bounds does not restore it here.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (this.Bounds.Contains( e.Location ))
            {
                this.ParentCtrl.Cursor = CursorTools.BlackArrow;
            }
            
        }
        #endregion

        #endregion
    }
}
