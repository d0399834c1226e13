/*
 * Event data that carries the annotation model the raising control belongs to; the property can be
 * set only through the constructor.
 */
using System;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class AnnotEventArgs: EventArgs
    {
        public AnnotEventArgs(PdfEditor.Base.Annotation annot)
        {
            this.Annotation = annot;
        }
        public PdfEditor.Base.Annotation Annotation
        {
            get;
            private set;
        }
    }
}
