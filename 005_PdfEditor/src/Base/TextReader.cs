/*
 * Wraps a native text reader and uses ClrConvertTools to convert between view and native
 * coordinates for selection, caret and region queries. ModifyRenderLockObject returns the
 * converter object itself. Every wrapper sharing one converter therefore shares one lock, and the
 * converter must be set before any locking, since locking on null throws.
 */
using nsPDFEditor_CLR;
using System.Collections.Generic;
using System.Drawing;

namespace PdfEditor.Base
{
    /// <summary>
    /// 可读取文本信息的对象。
    /// </summary>
    public class TextReader
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="clrReader"></param>
        public TextReader(ClrTextReader clrReader)
        {
            ClrTextReader = clrReader;
        }

        ClrTextReader innnerTextReader;
        public virtual ClrTextReader ClrTextReader
        {
            get
            {
                return innnerTextReader;
            }
            set
            {
                if (value != innnerTextReader)
                {
                    innnerTextReader = value;
                }
            }
        }
        public ClrConvertTools ClrConvertTools { get; set; }
        public object ModifyRenderLockObject { get { return ClrConvertTools; } }


        public string GetSelectedString()
        {
            return innnerTextReader.GetSelectedString();
        }
        public List<TextAttr> GetTextAttr()
        {
            var _clrTextAttrs = new List<ClrTextAttr>();
            ClrTextReader.GetTextAttr(ref _clrTextAttrs);
            // Fills a list through the native call and then converts it; GetFontInfo builds on
            // this result.
            return ClrConvertTools.ClrTextAttrs2TextAttrs(_clrTextAttrs);
        }
        public List<FontInfo> GetFontInfo()
        {
            return FontInfo.TextAttrs2FontInfos(GetTextAttr());
        }
        public bool GetRefRegn(ref List<Regn> regns)
        {
            // regns is replaced with an empty list before the native call, so on a false result
            // the caller gets an empty list rather than its old value.
            regns = new List<Regn>();
            var clrRegns = new List<ClrRegn>();
            bool r = ClrTextReader.GetRefRegn(ref clrRegns);
            if (r)
            {
                regns = ClrConvertTools.ClrRegns2Regns(clrRegns);
            }
            return r;
        }
        public bool GetCaretPoint(ref PointF pt1, ref PointF pt2)
        {
            // Both points are PointF.Empty when the native call fails.
            pt1 = pt2 = PointF.Empty;
            ClrPoint p1 = new ClrPoint();
            ClrPoint p2 = new ClrPoint();
            bool r = ClrTextReader.GetCaretPoint(ref p1, ref p2);
            if (r)
            {
                pt1 = ClrConvertTools.ClrPoint2Point(p1);
                pt2 = ClrConvertTools.ClrPoint2Point(p2);
            }
            return r;
        }
        /// <summary>
        /// The selection calls are not made under ModifyRenderLockObject, unlike MoveCaret.
        /// </summary>
        public bool Select(PointF pt)
        {
            ClrPoint _pt = ClrConvertTools.Point2ClrPoint(pt);
            return ClrTextReader.Select(_pt);
        }
        public bool Select(PointF pt1, PointF pt2)
        {
            ClrPoint _pt1 = ClrConvertTools.Point2ClrPoint(pt1);
            ClrPoint _pt2 = ClrConvertTools.Point2ClrPoint(pt2);
            return ClrTextReader.Select(_pt1, _pt2);
        }
        public bool SelectAll()
        {
            return ClrTextReader.SelectAll();
        }
        public bool MoveCaret(MoveCaretType moveCaretType, bool shift, bool ctrl)
        {
            lock (ModifyRenderLockObject)
            {
                // The caret type is passed as its int value. The method returns true whatever the
                // native call does.
                ClrTextReader.MoveCaret((int)moveCaretType, shift, ctrl);
            }
            return true;
        }
    }
}
