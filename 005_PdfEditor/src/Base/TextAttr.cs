/*
 * Wraps a native ClrTextAttr and exposes font name, style, size and color as .NET types, reading
 * and writing straight through to the wrapped object, which therefore must be non-null. Custom
 * serialization stores only four values: FontName, FontStyle, FontSize and FontColorRgb. The
 * serialization constructor builds a new ClrTextAttr and restores those values through the same
 * setters. For XML serialization the native object and FontColor are ignored, so color travels as
 * the FontColorRgb integer.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PdfEditor.Base
{
    [Serializable()]
    public class TextAttr : ISerializable
    {
         
        private nsPDFEditor_CLR.ClrTextAttr innertClrTextAttr;

        public TextAttr()
        {
            this.ClrTextAttr = new nsPDFEditor_CLR.ClrTextAttr();
        }

        public TextAttr(nsPDFEditor_CLR.ClrTextAttr clrTextAttr)
        {
            this.ClrTextAttr = clrTextAttr;
        }

        public TextAttr(string fontName, System.Drawing.FontStyle fontStyle, float fontSize, System.Drawing.Color fontColor)
        {
            // The style is cast numerically between System.Drawing.FontStyle and ClrFontStyle, so
            // the flag bits carry over unchanged; e.g. Bold|Italic passes as 3.
            nsPDFEditor_CLR.ClrFontStyle clrFontSyle = (nsPDFEditor_CLR.ClrFontStyle)fontStyle;
            nsPDFEditor_CLR.ClrColor clrFontColor = ClrConvertTools.Color2ClrColor(fontColor);
            this.ClrTextAttr = new nsPDFEditor_CLR.ClrTextAttr(fontName,
                clrFontSyle, fontSize, clrFontColor);
        }

        public TextAttr(SerializationInfo info, StreamingContext context)
        {
            // Must come first, because every property setter below writes into the wrapped
            // ClrTextAttr.
            this.ClrTextAttr = new nsPDFEditor_CLR.ClrTextAttr();
            this.FontName = (string)info.GetValue("FontName", typeof(string));
            this.FontStyle = (System.Drawing.FontStyle)info.GetValue("FontStyle", typeof(System.Drawing.FontStyle));
            this.FontSize = (float)info.GetValue("FontSize", typeof(float));
            this.FontColorRgb = (int)info.GetValue("FontColorRgb", typeof(int));
        }

        public virtual void GetObjectData(SerializationInfo info,
                                      StreamingContext context)
        {
            info.AddValue("FontName", this.FontName);
            info.AddValue("FontStyle", this.FontStyle);
            info.AddValue("FontSize", this.FontSize);
            info.AddValue("FontColorRgb",this.FontColorRgb);
        }

        [XmlIgnoreAttribute()]
        public nsPDFEditor_CLR.ClrTextAttr ClrTextAttr
        {
            get { return this.innertClrTextAttr; }
            set { innertClrTextAttr = value; }
        }

        public String FontName
        {
            get { return this.innertClrTextAttr.FontName; }
            set { this.innertClrTextAttr.FontName = value; }
        }
        public System.Drawing.FontStyle FontStyle
        {
            get
            {
                return (System.Drawing.FontStyle)innertClrTextAttr.Style;
            }
            set
            {
                innertClrTextAttr.Style = (nsPDFEditor_CLR.ClrFontStyle)value;
            }
        }

        public Single FontSize
        {
            get { return this.innertClrTextAttr.FontSize; }
            set { this.innertClrTextAttr.FontSize = value; }
        }

        [XmlIgnoreAttribute()]
        public System.Drawing.Color FontColor
        {
            get { return ClrConvertTools.ClrColor2Color(innertClrTextAttr.Color); }
            set { this.innertClrTextAttr.Color = ClrConvertTools.Color2ClrColor(value); }
        }

        /// <summary>
        /// Uses ToArgb, so the alpha byte is included; opaque red becomes -65536, and
        /// FromArgb(-65536) restores it.
        /// </summary>
        public int FontColorRgb
        {
            get
            {
                return this.FontColor.ToArgb();
            }
            set
            {
                this.FontColor = System.Drawing.Color.FromArgb(value);
            }
        }
    }

}
