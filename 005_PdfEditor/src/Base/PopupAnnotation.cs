/*
 * Wraps a native popup annotation, exposing its open and valid flags, and raises IsOpenChanged
 * when the open state really changes. Writes take ModifyRenderLockObject.
 */
using System;
using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    /// <summary>
    /// Popup类型批注
    /// </summary>
    public class PopupAnnotation : Annotation
    {
        public PopupAnnotation(ClrPopupAnnot annot)
            : base(AnnotationType.Popup, annot)
        {
        }

        public PopupAnnotation()
            : base(AnnotationType.Popup, null)
        {
        }

        public virtual ClrPopupAnnot ClrPopupAnnot
        {
            get { return (ClrPopupAnnot)base.ClrAnnotation; }
            set { base.ClrAnnotation = value; }
        }

        public override ClrAnnotation ClrAnnotation
        {
            get { return ClrPopupAnnot; }
            set { ClrPopupAnnot = (ClrPopupAnnot)value; }
        }

        public bool IsOpen
        {
            get { return ClrPopupAnnot.IsOpen; }
            set
            {
                // Assigning the current value again changes nothing and raises no event. Otherwise
                // the flag is written before handlers run, so they see the new state.
                if (value != ClrPopupAnnot.IsOpen)
                {
                    lock (ModifyRenderLockObject) ClrPopupAnnot.IsOpen = value;
                    OnIsOpenChanged(EventArgs.Empty);
                }
            }
        }

        public bool Valid
        {
            get { return ClrPopupAnnot.Valid; }
            set { lock (ModifyRenderLockObject) ClrPopupAnnot.Valid = value; }
        }

        /// <summary>
        /// 当<see cref="IsOpen"/>属性值变化
        /// </summary>
        public event EventHandler IsOpenChanged;
        protected virtual void OnIsOpenChanged(EventArgs e)
        {
            // The handler is copied to a local so a handler removed between the null check and the
            // call cannot cause a null reference.
            var eh = IsOpenChanged;
            if (eh != null) eh.Invoke(this, e);
        }
    }

}
