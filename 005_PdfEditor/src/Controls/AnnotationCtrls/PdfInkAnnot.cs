using PdfEditor.Base;
using PdfEditor.Controls.GraphicCtrls;

namespace PdfEditor.Controls.AnnotationCtrls
{
    /// <summary>
    /// Freehand ink markup. The strokes are drawn with the page; the control moves them as a whole
    /// and has no handles to reshape them.
    /// </summary>
    public class PdfInkAnnot : PdfAnnot
    {
        public PdfInkAnnot()
            : base(true, false)
        {
        }

        /// <summary>
        /// Annotation内容
        /// </summary>
        public override Annotation Annotation
        {
            get { return InkAnnotation; }
            set { InkAnnotation = (InkAnnotation)value; }
        }

        public virtual InkAnnotation InkAnnotation
        {
            get { return (InkAnnotation)base.Annotation; }
            set { base.Annotation = value; }
        }

        /// <summary>
        /// The strokes follow the box by the whole distance it was moved.
        /// </summary>
        protected override void OnGraphicMoved(GraphicsMoveArgs e)
        {
            base.OnGraphicMoved(e);
            if (this.InkAnnotation != null)
            {
                this.InkAnnotation.Offset(e.DeltaX, e.DeltaY);
                if (e.GraphicsCount == 1)
                {
                    OnAnnotationChanged(new AnnotEventArgs(this.Annotation));
                }
            }
        }
    }
}
