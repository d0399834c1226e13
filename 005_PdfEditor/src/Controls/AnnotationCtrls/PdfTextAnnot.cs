/*
 * Control for Text annotations, drawn as a BorderColor outline around Bounds, with a note icon
 * taken from the project resources. It can be moved but has no resize handles, since InitVertex
 * and ResetVertex are empty. The page is repainted on each move step, and the new rectangle is
 * written to the model when the move ends.
 */
using System;
using PdfEditor.Controls.GraphicCtrls;
using System.Drawing;
using PdfEditor.Base;
using PdfEditor.Utils;
using PdfEditor.Properties;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfTextAnnot:PdfAnnot
    {
        /// <summary>
        /// Movable, without the default handles.
        /// </summary>
        public PdfTextAnnot()
            : base(true, false)
        {

        }
        /// <summary>
        /// Note icon read from the project resources.
        /// </summary>
        public Image TextAnnotImage
        {
            get
            {
                return Resources.AnnotNote;
            }
        }
        public override PdfEditor.Base.Annotation Annotation
        {
            get
            {
                return this.TextAnnotation;
            }
            set
            {
                this.TextAnnotation = (PdfEditor.Base.TextAnnotation)value;
            }
        }
        /// <summary>
        /// Casts the Tag-backed model, so a non-TextAnnotation value throws InvalidCastException.
        /// </summary>
        public virtual PdfEditor.Base.TextAnnotation TextAnnotation
        {
            get
            {
                return (PdfEditor.Base.TextAnnotation)base.Annotation;
            }
            set
            {
                base.Annotation = value;
            }
        }
        #region===========重写方法========================
        /// <summary>
        /// Empty, so no handles are created or repositioned and the note cannot be resized by
        /// dragging.
        /// </summary>
        protected override void InitVertex()
        {
           
        }
        protected override void ResetVertex()
        {
            
        }

        protected override bool IsPointCanDrag(PointF pt)
        {
            return base.IsPointCanDrag(pt);
        }

        /// <summary>
        /// Draws the base graphic, then outlines Bounds in BorderColor; the pen is disposed after
        /// each paint.
        /// </summary>
        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);
            using (Pen p = new Pen(this.BorderColor))
            {
                GraphUtil.DrawRectangle(g, p, this.Bounds);
            }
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
        /// <summary>
        /// Repaints the whole parent on every move step so the outline is redrawn at each new
        /// position.
        /// </summary>
        protected override void OnGraphicMoving(GraphicsMoveArgs e)
        {
            base.OnGraphicMoving(e);
            this.ParentCtrl.Invalidate();
        }
        /// <summary>
        /// Saves ContentRect as the model rectangle; AnnotationChanged is raised only when this was
        /// the only graphic moved.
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
        #endregion
        #region======鼠标事件========
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);

        }
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }
        #endregion

        #endregion
    }
}
