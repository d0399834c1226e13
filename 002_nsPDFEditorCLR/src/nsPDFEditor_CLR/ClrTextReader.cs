using System;
using System.Collections.Generic;

using renviTra;

namespace nsPDFEditor_CLR
{
    /// <summary>
    /// Reads and selects a page's text; points and regions are in page points.
    /// </summary>
    public partial class ClrTextReader
    {
        /// <summary>
        /// Selects the word at the point.
        /// </summary>
        unsafe public bool Select(ClrPoint point)
        {
            return NativeMethods.SelectWord(handle, point.X, point.Y);
        }

        /// <summary>
        /// Selects the text from the first point to the second.
        /// </summary>
        unsafe public bool Select(ClrPoint from, ClrPoint to)
        {
            return NativeMethods.SelectRange(handle, from.X, from.Y, to.X, to.Y);
        }

        unsafe public bool SelectAll()
        {
            return NativeMethods.SelectAllText(handle);
        }

        unsafe public string GetSelectedString()
        {
            return NativeMethods.GetSelectedText(handle);
        }

        /// <summary>
        /// The regions of the selected text, one per line.
        /// </summary>
        unsafe public bool GetRefRegn(ref List<ClrRegn> regions)
        {
            regions = new List<ClrRegn>();
            foreach (Rect r in NativeMethods.GetSelectedRegions(handle))
            {
                regions.Add(new ClrRegn(r.mX1, r.mY1, r.mX2, r.mY1, r.mX2, r.mY2, r.mX1, r.mY2));
            }
            return regions.Count > 0;
        }

        /// <summary>
        /// The caret as a line from top to bottom.
        /// </summary>
        unsafe public bool GetCaretPoint(ref ClrPoint top, ref ClrPoint bottom)
        {
            renviTra.Point p1, p2;
            if (!NativeMethods.GetCaret(handle, out p1, out p2))
            {
                return false;
            }
            top = new ClrPoint(&p1);
            bottom = new ClrPoint(&p2);
            return true;
        }

        /// <summary>
        /// The fonts of the selected text.
        /// </summary>
        unsafe public void GetTextAttr(ref List<ClrTextAttr> attributes)
        {
            attributes = new List<ClrTextAttr>();
            foreach (TextStyle style in NativeMethods.GetSelectedStyles(handle))
            {
                ClrFontStyle fontStyle = (ClrFontStyle)((style.Bold ? (int)ClrFontStyle.Bold : 0) | (style.Italic ? (int)ClrFontStyle.Italic : 0));
                attributes.Add(new ClrTextAttr(style.FontName, fontStyle, style.FontSize, new ClrColor(ClrColor.ClrPatternType.PatternNone, style.R, style.G, style.B, 1)));
            }
        }

        /// <summary>
        /// Moves the caret: 0 left, 1 right, 2 up, 3 down, 4 line start, 5 line end; shift extends
        /// the selection, ctrl moves by words.
        /// </summary>
        unsafe public void MoveCaret(int direction, bool shift, bool ctrl)
        {
            NativeMethods.MoveCaret(handle, direction, shift, ctrl);
        }
    }

    public partial class ClrTextAttr
    {
        /// <summary>
        /// Text attributes of its own: font, style, size and colour.
        /// </summary>
        unsafe public ClrTextAttr(string fontName, ClrFontStyle style, float fontSize, ClrColor color)
        {
            mTextAttr = Native.Alloc<renviTra.TextAttr>();
            mNeedRelease = true;
            NativeMethods.SetString(&mTextAttr->mFontName, fontName);
            mTextAttr->mFontStyle = (int)style;
            mTextAttr->mFontSize = fontSize;
            mTextAttr->mBackColor = color;
        }

        /// <summary>
        /// Black 12-point text in the default font.
        /// </summary>
        public ClrTextAttr()
            : this("Arial", ClrFontStyle.Regular, 12, new ClrColor())
        {
        }
    }
}
