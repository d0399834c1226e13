/*
 * Wraps a native text annotation, exposing its icon name and open flag as editor types. Writes
 * take ModifyRenderLockObject, and drawing adds nothing to the base class drawing.
 */
using System.Drawing;
using PdfEditor.Utils;
using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    /// <summary>
    /// Text类型批注
    /// </summary>
    public class TextAnnotation : MarkupAnnotWithPopup
    {
        public TextAnnotation(ClrTextAnnot annot)
            : base(AnnotationType.Text, annot)
        {
        }

        public TextAnnotation()
            : base(AnnotationType.Text, null)
        {
        }

        public ClrTextAnnot ClrTextAnnot
        {
            // Reads base.ClrAnnotation directly because the ClrAnnotation override below reads
            // this property.
            get { return (ClrTextAnnot)base.ClrAnnotation; }
            set { base.ClrAnnotation = value; }
        }

        public override ClrAnnotation ClrAnnotation
        {
            get { return ClrTextAnnot; }
            set { ClrTextAnnot = (ClrTextAnnot)value; }
        }

        public TextName TextName
        {
            get { return (TextName)ClrTextAnnot.TextName; }
            // The editor TextName is cast straight to the native enum, so the two enums must keep
            // matching values.
            set { lock (ModifyRenderLockObject) ClrTextAnnot.TextName = (ClrTextNameEnum)value; }
        }

        /// <summary>
        /// PDF中的text批注有个IsOpen属性，如果属性为True，则默认情况下的外观是一个含内容的文本框。所以上面所说的呈现是适用于popup存在且/IsOpen属性为false的状态。这时就会出现和WMF外观是一样的一个图标。
        /// </summary>
        public bool IsOpen
        {
            get { return ClrTextAnnot.IsOpen; }
            set { lock (ModifyRenderLockObject) ClrTextAnnot.IsOpen = value; }
        }

        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
        }

    }

}
