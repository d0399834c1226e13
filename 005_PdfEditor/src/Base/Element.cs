/*
 * Wraps native page elements from nsPDFEditor_CLR and carries the data used to copy them and to
 * describe fonts. Element holds one ClrElement and reads the element's type and bounds from it;
 * reading the bounds needs ClrConvertTools. CopyElements keeps a byte snapshot of elements that a
 * LibPdfPage produces and can later paste back, keyed by the parent document's SSID. FontInfo is a
 * serializable font description that converts to and from TextAttr, for single values and for
 * lists.
 */
using System;
using System.Collections.Generic;

using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    /// <summary>
    /// 页面中元素
    /// </summary>
    public class Element
    {
        /// <summary>
        /// 内部元素
        /// </summary>
        private ClrElement innerElement;

        /// <summary>
        /// 实例化元素
        /// </summary>
        /// <param name="clrElement"></param>
        public Element(nsPDFEditor_CLR.ClrElement clrElement)
        {
            // Sets the value through the virtual ClrElement property, so a subclass override such
            // as ImageElement's runs here. ClrConvertTools is left unset until a caller assigns
            // it.
            ClrElement = clrElement;
        }

        /// <summary>
        /// Clr转换工具
        /// </summary>
        public ClrConvertTools ClrConvertTools
        {
            get;
            set;
        }

        /// <summary>
        /// 修改时或操作时，渲染锁定对象
        /// </summary>
        public object ModifyRenderLockObject
        {
            get
            {
                // The converter instance doubles as the lock object, so every holder of the same
                // ClrConvertTools shares one lock for modify and render work.
                return ClrConvertTools;
            }
        }

        /// <summary>
        /// 元素
        /// </summary>
        public virtual ClrElement ClrElement
        {
            get
            {
                return innerElement;
            }
            set
            {
                if (value != innerElement)
                {
                    innerElement = value;
                }
            }
        }

        /// <summary>
        /// 元素的类型
        /// </summary>
        public ElementType ElementType
        {
            get
            {
                // The native element's own type code is cast straight to ElementType, so the two
                // enumerations have to share numeric values.
                return (ElementType)innerElement.GetType();
            }
        }

        /// <summary>
        /// 矩阵边框
        /// </summary>
        public System.Drawing.RectangleF Rect
        {
            get
            {
                // ClrConvertTools must be assigned before this is read. It converts the native
                // rectangle into a System.Drawing.RectangleF.
                return ClrConvertTools.ClrRect2Rect(innerElement.Rect);
            }
        }

        /// <summary>
        /// 锁定改元素
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// 重载等于操作
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Exact runtime types must match, so an ImageElement never equals a plain Element even
            // when both wrap the same native element.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            // Two wrappers are equal when their ClrElement values compare equal with ==. Locked
            // and ClrConvertTools play no part.
            return ClrElement == ((Element)obj).ClrElement;
        }

        /// <summary>
        /// 重载哈希处理
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes the wrapped native element, the same value Equals compares, so equal wrappers
            // give equal hashes.
            return ClrElement.GetHashCode();
        }
    }


    /// <summary>
    /// 复制的元素
    /// </summary>
    [Serializable]
    public class CopyElements
    {
        /// <summary>
        /// 复制的数据
        /// </summary>
        public byte[] ElementsData { get; set; }

        /// <summary>
        /// 转成复制元素
        /// </summary>
        /// <param name="page"></param>
        /// <param name="elements"></param>
        /// <returns></returns>
        public static CopyElements FromElements(LibPdfPage page, List<Element> elements)
        {
            CopyElements ret = new CopyElements();
            // The page turns the given elements into bytes tied to its document's SSID. Because
            // only bytes are held, the class can be marked Serializable.
            ret.ElementsData = page.CopyElementData(page.ParentDocument.SSID, elements);
            return ret;
        }

        /// <summary>
        /// 将复制数据转化为相对于基准位置的元素
        /// </summary>
        /// <param name="page"></param>
        /// <param name="bNewPos"></param>
        /// <param name="newPos"></param>
        /// <returns></returns>
        public List<Element> ToElements(LibPdfPage page, bool bNewPos, System.Drawing.PointF newPos)
        {
            // Hands the stored bytes back to the page, which rebuilds the elements. bNewPos and
            // newPos are passed through unchanged to choose where they are placed.
            return page.PasteElementData(page.ParentDocument.SSID, ElementsData, bNewPos, newPos);
        }

    }

    [Serializable]
    public class FontInfo
    {
        /// <summary>
        /// A parameterless constructor lets serializers such as XmlSerializer create the object and
        /// then fill in its properties.
        /// </summary>
        public FontInfo()
        {

        }

        public FontInfo(string fontName, System.Drawing.FontStyle fontStyle, float fontSize, System.Drawing.Color fontColor)
        {
            this.FontName = fontName;
            this.FontStyle = fontStyle;
            this.FontSize = fontSize;
            this.FontColor = fontColor;
        }

        public string FontName { get; set; }

        public float FontSize { get; set; }

        public System.Drawing.Color FontColor { get; set; }

        public System.Drawing.FontStyle FontStyle { get; set; }

        public static FontInfo TextAttr2FontInfo(TextAttr textAttr)
        {
            // Null in gives null out, so callers can convert an optional TextAttr without a
            // separate check.
            if (textAttr == null)
            {
                return null;
            }

            return new FontInfo(textAttr.FontName, textAttr.FontStyle, textAttr.FontSize, textAttr.FontColor);
        }

        public static TextAttr FontInfo2TextAttr(FontInfo fontInfo)
        {
            if (fontInfo == null)
            {
                return null;
            }
            return new TextAttr(fontInfo.FontName, fontInfo.FontStyle, fontInfo.FontSize, fontInfo.FontColor);
        }

        public static List<FontInfo> TextAttrs2FontInfos(List<TextAttr> textAttrs)
        {
            // A null list returns null, while an empty list returns a new empty list. Null entries
            // are dropped, so the result can be shorter than the input.
            if (textAttrs == null)
            {
                return null;
            }

            List<FontInfo> retList = new List<FontInfo>();

            foreach (TextAttr textAttr in textAttrs)
            {
                if (textAttr != null)
                {
                    retList.Add(FontInfo.TextAttr2FontInfo(textAttr));
                }
            }

            return retList;
        }

        public static List<TextAttr> FontInfos2TextAttrs(List<FontInfo> fontInfos)
        {
            // Follows the same rules as TextAttrs2FontInfos: a null list gives null, and null
            // items are skipped.
            if (fontInfos == null)
            {
                return null;
            }

            List<TextAttr> retList = new List<TextAttr>();

            foreach (FontInfo fontInfo in fontInfos)
            {
                if (fontInfo != null)
                {
                    retList.Add(FontInfo2TextAttr(fontInfo));
                }
            }
            return retList;
        }

        /// <summary>
        /// Bold, Italic and Underline are views over FontStyle and are kept out of XML, so only
        /// FontStyle is stored.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool Bold
        {
            get
            {
                return (FontStyle & System.Drawing.FontStyle.Bold) != 0;
            }
            set
            {
                // XOR flips the flag, and it is correct only because it runs when the current
                // state differs. For example, Italic (2) with Bold set to true becomes Bold|Italic
                // (3); setting Bold to true again changes nothing.
                if (value != Bold)
                {
                    FontStyle = FontStyle ^ System.Drawing.FontStyle.Bold;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Italic
        {
            get
            {
                return (FontStyle & System.Drawing.FontStyle.Italic) != 0;
            }
            set
            {
                if (value != Italic)
                {
                    FontStyle = FontStyle ^ System.Drawing.FontStyle.Italic;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        protected bool Underline
        {
            get
            {
                return (FontStyle & System.Drawing.FontStyle.Underline) != 0;
            }
            set
            {
                if (value != Underline)
                {
                    FontStyle = FontStyle ^ System.Drawing.FontStyle.Underline;
                }
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this.GetType() != obj.GetType())
            {
                return false;
            }
            FontInfo info = (FontInfo)obj;

            // All four values must match. FontSize is a float compared exactly, so 12f and
            // 12.0001f count as different fonts.
            return (FontName == info.FontName
                && FontSize == info.FontSize
                && FontColor == info.FontColor
                && FontStyle == info.FontStyle);
        }

        public override int GetHashCode()
        {
            // The hash is built from the same values Equals compares, so equal FontInfo objects
            // hash alike and match reliably as dictionary or set keys.
            unchecked
            {
                int hash = FontName == null ? 0 : FontName.GetHashCode();
                hash = hash * 31 + FontSize.GetHashCode();
                hash = hash * 31 + FontColor.GetHashCode();
                hash = hash * 31 + FontStyle.GetHashCode();
                return hash;
            }
        }
    }
}
