/*
 * Holds font settings for two kinds of inserted text, the Txtbox group and the Txt group, plus an
 * AutoMatchFont flag. Each group stores a font name, a size, an integer style and separate red,
 * green and blue values. Read-only properties turn these into a FontType, a FontStyle and a Color.
 * ConvertConfig collects the conversion options for Excel, EPUB, HTML and image extraction. Its
 * EPUB cover path, cover mode and initial cover folder are left out of XML serialization.
 */
using System.Drawing;
using PdfEditor.Forms;

namespace PdfEditor.BLL
{
    public class FontConfig
    {
        public string TxtboxFont { get; set; }
        public float TxtboxFontSize { get; set; }
        public int TxtboxStyle { get; set; }

        /// <summary>
        /// A plain cast with no range check; an integer that matches no FontType still casts and is
        /// handled by the default branch below.
        /// </summary>
        public FontType TxtboxStyleType
        {
            get
            {
                return (FontType)this.TxtboxStyle;
            }
        }
        /// <summary>
        /// Maps the stored style to a GDI+ FontStyle. BoldItalic combines two flags; any other
        /// value, including out-of-range integers, gives Regular. For example, a FontType.Bold
        /// style yields FontStyle.Bold.
        /// </summary>
        public FontStyle TxtBoxFontStyle
        {
            get
            {
                FontStyle fontstyle = FontStyle.Regular;
                switch (TxtboxStyleType)
                {
                    case FontType.Bold:
                        fontstyle = FontStyle.Bold;
                        break;
                    case FontType.Italic:
                        fontstyle = FontStyle.Italic;
                        break;
                    case FontType.BoldItalic:
                        fontstyle = FontStyle.Bold | FontStyle.Italic;
                        break;
                    default:
                        fontstyle = FontStyle.Regular;
                        break;
                }
                return fontstyle;
            }
        }
        /// <summary>
        /// Built as an opaque colour from the three stored components; Color.FromArgb throws
        /// ArgumentException if any of them lies outside 0 to 255.
        /// </summary>
        public Color TextboxFontColor
        {
            get
            {
                return Color.FromArgb(this.TxtboxColorR, this.TxtboxColorG, this.TxtboxColorB);
            }
        }
        public int TxtboxColorR { get; set; }
        public int TxtboxColorG { get; set; }
        public int TxtboxColorB { get; set; }

        public string TxtFont { get; set; }
        public float TxtFontSize { get; set; }
        public int TxtStyle { get; set; }
        /// <summary>
        /// Same cast as TxtboxStyleType; the Txt group has no FontStyle property of its own.
        /// </summary>
        public FontType TxtStyleType
        {
            get
            {
                return (FontType)this.TxtStyle;
            }
        }
        /// <summary>
        /// Same construction and 0 to 255 range rule as TextboxFontColor, using the Txt components.
        /// </summary>
        public Color TxtFontColor
        {
            get
            {
                return Color.FromArgb(this.TxtColorR, this.TxtColorG, this.TxtColorB);
            }
        }
        public int TxtColorR { get; set; }
        public int TxtColorG { get; set; }
        public int TxtColorB { get; set; }
        


        public bool AutoMatchFont { get; set; }
    }

    /// <summary>
    /// 转换模块的一些配置项
    /// </summary>
    public class ConvertConfig
    {
        /// <summary>
        /// 转为EXCEL方式
        /// </summary>
        public ConvertExcelMode ExcelConvertMethod { get; set; }

        /// <summary>
        /// 转EXCEL数字格式
        /// </summary>
        public RetainExcelValueFormatMode ExcelValueFormat { get; set; }

        /// <summary>
        /// 仅保留表格
        /// </summary>
        public bool ExcelOnlyRetainTableContent { get; set; }

        /// <summary>
        /// EPUB TEXT／IMAGE方式
        /// </summary>
        public EPUBTextImageMode EPUBTextImage { get; set; }

        /// <summary>
        /// EPUB 忽略图片
        /// </summary>
        public bool EPUBIgnoreImages { get; set; }


        /// <summary>
        /// EPUB：忽略超链接
        /// </summary>
        public bool EPUBIgnoreHyperlinks { get; set; }


        /// <summary>
        /// 封面背景图片路径
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string EPUBCoverImagePath { get; set; }


        /// <summary>
        /// 提取图片方式
        /// </summary>
        public ExtractImagesMode ImageExtract { get; set; }


        /// <summary>
        /// HTML：忽略超链接
        /// </summary>
        public bool HTMLIgnoreHyperlinks { get; set; }


        /// <summary>
        /// HTML：忽略图片
        /// </summary>
        public bool HTMLIgnoreImages { get; set; }


        /// <summary>
        /// 书的封面方式
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public EPUBBookCoverMode EPUBBookCover { get; set; }

        /// <summary>
        /// 书的封面图片初始目录
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string EPUBBookConverInitialFolder { get; set; }
        
    }
}
