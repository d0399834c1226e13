/*
 * Event data carrying one TextLayout, set in the constructor and read-only for handlers.
 */
using System;

namespace PdfEditor.Controls
{
    public class TextLayoutArgs:EventArgs
    {
        public TextLayoutArgs(PdfEditor.Base.TextLayout layout)
        {
            this.TextLayout = layout;
        }

        public PdfEditor.Base.TextLayout TextLayout
        {
            get;
            private set;
        }
    }
}
