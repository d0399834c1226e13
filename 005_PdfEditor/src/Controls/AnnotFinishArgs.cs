/*
 * Event data that hands a finished Annotation to its handlers; the value is set once in the
 * constructor, and handlers can only read it.
 */
using System;
using PdfEditor.Base;

namespace PdfEditor.Controls
{
    /// <summary>
    /// 注释完成时触发的事件类
    /// </summary>
    public class AnnotFinishArgs:EventArgs
    {
        public AnnotFinishArgs(Annotation annot)
        {
            this.Annotation = annot;
        }
        
        /// <summary>
        /// 完成的注释
        /// </summary>
        public Annotation Annotation
        {
            get;
            private set;
        }
    }
}
