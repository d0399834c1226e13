/*
 * Wraps a list of font descriptions as event data, set once in the constructor.
 */
using System.Collections.Generic;

namespace PdfEditor.Controls
{
    public class FontInfoArgs : System.EventArgs
    {
        public FontInfoArgs(List<PdfEditor.Base.FontInfo> fontInfo)
        {
            // Stores the caller's list reference, so later changes to that list are visible to
            // handlers.
            FontInfo = fontInfo;
        }

        public List<PdfEditor.Base.FontInfo> FontInfo { get; private set; }
    }
}
