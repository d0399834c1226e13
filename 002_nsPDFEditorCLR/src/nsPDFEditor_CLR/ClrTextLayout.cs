using System.Collections.Generic;

using renviTra;

namespace nsPDFEditor_CLR
{
    /// <summary>
    /// Edits the text of a text element: typing and deleting at the caret, and its font. It reads and
    /// selects like a text reader; each change is drawn at once and reported to the notification.
    /// </summary>
    public partial class ClrTextLayout
    {
        private readonly ClrPage mPage;
        private readonly ClrNotification mNotify;

        protected ClrTextLayout()
        {
        }

        unsafe internal ClrTextLayout(renviTra.TextLayout* layout, ClrPage page, ClrNotification notify)
        {
            handle = (renviTra.TextReader*)layout;
            mPage = page;
            mNotify = notify;
        }

        unsafe private renviTra.TextLayout* mLayout { get { return (renviTra.TextLayout*)handle; } }

        /// <summary>
        /// Every font name is drawn: the engine maps it to the machine's faces.
        /// </summary>
        public bool CheckFont(string fontName)
        {
            return !string.IsNullOrEmpty(fontName);
        }

        /// <summary>
        /// Whether the engine's faces have the characters: they have no CJK characters and no
        /// characters outside the basic plane.
        /// </summary>
        public bool CheckWString(string text)
        {
            foreach (char c in text)
            {
                if (char.IsSurrogate(c) || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7AF) || (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFF00 && c <= 0xFFEF)) return false;
            }
            return true;
        }

        unsafe public bool InsertChars(string text) { return Changed(NativeMethods.LayoutInsert(mLayout, text)); }

        unsafe public bool InsertAChar(char c) { return Changed(NativeMethods.LayoutInsert(mLayout, c.ToString())); }

        /// <summary>
        /// Deletes the selection, or the character after (Del) or before (BackSpace) the caret.
        /// </summary>
        unsafe public bool DeleteAChar(ClrDeleteCharType type) { return Changed(NativeMethods.LayoutDelete(mLayout, type == ClrDeleteCharType.Del)); }

        unsafe public bool SetFont(string fontName, ClrFontStyle style)
        {
            return Changed(NativeMethods.LayoutStyle(mLayout, data => { data.FontName = fontName; SetStyle(data, style); }));
        }

        unsafe public bool SetFontName(string fontName) { return Changed(NativeMethods.LayoutStyle(mLayout, data => data.FontName = fontName)); }

        unsafe public bool SetFontStyle(ClrFontStyle style) { return Changed(NativeMethods.LayoutStyle(mLayout, data => SetStyle(data, style))); }

        unsafe public bool SetFontSize(float size) { return Changed(NativeMethods.LayoutStyle(mLayout, data => data.FontSize = size)); }

        unsafe public bool SetFontColor(ClrColor color)
        {
            return Changed(NativeMethods.LayoutStyle(mLayout, data => { data.R = color.R; data.G = color.G; data.B = color.B; }));
        }

        private static void SetStyle(ElementData data, ClrFontStyle style)
        {
            data.Bold = (style & ClrFontStyle.Bold) != 0;
            data.Italic = (style & ClrFontStyle.Italic) != 0;
        }

        /// <summary>
        /// The box of the text being edited.
        /// </summary>
        unsafe public bool GetRect(ref ClrRect rect)
        {
            Element* element = NativeMethods.GetLayoutElement(mLayout);
            if (element == null) return false;
            rect = new ClrRect(element->Rect.mX1, element->Rect.mY1, element->Rect.mX2, element->Rect.mY2);
            return true;
        }

        unsafe private bool Changed(bool done)
        {
            // A free text's layout belongs to no page's content: its annotation has changed instead.
            if (done && mPage != null)
            {
                Element* element = NativeMethods.GetLayoutElement(mLayout);
                List<System.IntPtr> changed = new List<System.IntPtr> { (System.IntPtr)element };
                mPage.ReportContent(mNotify, ClrNotification.Type.ElementsChanged, changed, changed);
            }
            return done;
        }
    }
}
