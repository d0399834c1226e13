using nsPDFEditor_CLR;
using System.Xml.Serialization;
using System.Drawing;

namespace PdfEditor.Base
{
    /// <summary>
    /// Watermark settings, persisted with XmlSerializer. Members marked XmlIgnore do not survive
    /// serialization.
    /// </summary>
    public class WatermarkInfo
    {
        public WatermarkInfo()
        {
            // The defaults describe a centred, black, 24-point text watermark rotated 45 degrees
            // at full opacity.
            this.FontFamilyName = BLL.OptionsDefaultValue.DefaultTxtFont;
            this.FontSize = 24f;
            this.TextColor = Color.Black;
            this.ImageScale = 50;
            this.Rotation = 45;
            this.Opacity = 100;

            this.RelativeValid = true;
            this.RelativeScale = 50;

            this.VerticalAlign = 1; //MIDDLE
            this.VerticalDistance = 0;
            this.HorizontalAlign = 1; //CENTER
            // EndPage is left at 0, so callers must set it before applying the watermark.
            this.HorizontalDistance = 0;

            this.PageRangeKind = ClrAddKind.All;
            this.BeginPage = 1;
            this.AppearBehind = false;
        }

        /// <summary>
        /// 对象名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 水印元素类型：图片、文本、文件
        /// </summary>
        public ClrWaterElementType ElementType { get; set; }

        /// <summary>
        /// 文本内容
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 文本字体名称
        /// </summary>
        public string FontFamilyName { get; set; }
        /// <summary>
        /// 文本字体样式
        /// </summary>
        public ClrFontStyle FontStyle { get; set; }
        /// <summary>
        /// 文本字体大小
        /// </summary>
        public float FontSize { get; set; }
        /// <summary>
        /// 文本是否需要追加下划线
        /// </summary>
        public bool Underline { get; set; }
        /// <summary>
        /// 文本颜色，不能被序列化
        /// </summary>
        [XmlIgnore]
        public Color TextColor { get; set; }
        /// <summary>
        /// 文本颜色，能被序列化
        /// </summary>
        public int TextColorArgb { get { return TextColor.ToArgb(); } set { TextColor = Color.FromArgb(value); } }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 图片对象，不能序列化
        /// </summary>
        [XmlIgnore]
        public Image Image { get; set; }

        /// <summary>
        /// 图片字节数组，不能被序列化
        /// </summary>
        [XmlIgnore]
        public byte[] FileBytes { get; set; }

        /// <summary>
        /// 图片缩放比例
        /// </summary>
        public int ImageScale { get; set; }

        /// <summary>
        /// 旋转角度
        /// </summary>
        public int Rotation { get; set; }

        /// <summary>
        /// 透明度
        /// </summary>
        public int Opacity { get; set; }

        /// <summary>
        /// 相对大小是否有效
        /// </summary>
        public bool RelativeValid { get; set; }

        /// <summary>
        /// 相对文档大小百分比
        /// </summary>
        public int RelativeScale { get; set; }

        /// <summary>
        /// 文档下方
        /// </summary>
        public bool AppearBehind { get; set; }

        /// <summary>
        /// Offset from the VerticalAlign edge; it goes into the location unchanged.
        /// </summary>
        public int VerticalDistance { get; set; }
        /// <summary>
        /// 纵向：上、中、下
        /// </summary>
        public int VerticalAlign { get; set; }
        /// <summary>
        /// Offset from the HorizontalAlign edge; it goes into the location unchanged.
        /// </summary>
        public int HorizontalDistance { get; set; }

        /// <summary>
        /// 横向：左、中、右
        /// </summary>
        public int HorizontalAlign { get; set; }

        /// <summary>
        /// 应用范围类型
        /// </summary>
        [XmlIgnore]
        public ClrAddKind PageRangeKind { get; set; }

        /// <summary>
        /// 起始页
        /// </summary>
        [XmlIgnore]
        public int BeginPage { get; set; }

        /// <summary>
        /// 结束页
        /// </summary>
        [XmlIgnore]
        public int EndPage { get; set; }
    }
}
