/*
 * Serves as the base for text markup annotations whose type is supplied by subclasses, exposing
 * the native quad regions as a list of Regn. The list is converted on each read and each write.
 */
using System.Collections.Generic;
using PdfEditor.Utils;
using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    /// <summary>
    /// Highlight、Squiggly、StrikeOut、Underline类型批注
    /// </summary>
    public class TextMarkupAnnotation : MarkupAnnotWithPopup
    {
        /// <summary>
        /// Protected, so only a subclass supplies the annotation type.
        /// </summary>
        protected TextMarkupAnnotation(AnnotationType type, ClrTextMarkupAnnot annot)
            : base(type, annot)
        {
        }

        public ClrTextMarkupAnnot ClrTextMarkupAnnot
        {
            get { return (ClrTextMarkupAnnot)base.ClrAnnotation; }
            set { base.ClrAnnotation = value; }
        }

        public override ClrAnnotation ClrAnnotation
        {
            get { return ClrTextMarkupAnnot; }
            set { ClrTextMarkupAnnot = (ClrTextMarkupAnnot)value; }
        }

        public List<Regn> QuardRectList
        {
            get { return ClrConvertTools.ClrRegns2Regns(ClrTextMarkupAnnot.QuardPoints); }
            // The setter converts the whole list and replaces the native quad points in one
            // assignment under the lock.
            set { lock (ModifyRenderLockObject) ClrTextMarkupAnnot.QuardPoints = ClrConvertTools.Regns2ClrRegns(value); }
        }
    }
}
