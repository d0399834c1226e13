using System;
using System.Drawing;
using PdfEditor.Utils;
using PdfEditor.Base;
using PdfEditor.Forms;

namespace PdfEditor.BLL
{
    /// <summary>
    /// Fallback values used when a setting is absent; consts are baked into callers at compile
    /// time, so changing one needs callers rebuilt.
    /// </summary>
    public class OptionsDefaultValue
    {
         /*--------常规--------*/
        /// <summary>
        /// 显示开始页         
        /// </summary>
        public const bool defaultShowStartPage = true;
        /// <summary>
        /// 近期列表个数
        /// </summary>
        public const int defaultRecentListCount = 20;

         /*--------视图--------*/
        /// <summary>
        /// 布局
        /// </summary>
        public const int defaultLayout = 0;
        /// <summary>
        /// 缩放
        /// </summary>
        public const int defaultZoom = 0;

        /*--------文本编辑--------*/
        /// <summary>
        /// 匹配大小写
        /// </summary>
        public const bool defaultMatchCase = false;
        /// <summary>
        /// 插入文字字体：Arial Unicode MS
        /// </summary>
        public static string DefaultTxtFont
        {
            get
            { 
                // Resolved on every read, so the result can differ per machine depending on what
                // the helper finds for the requested font.
                return  PdfEditorUtil.GetDefaultFont("Arial Unicode MS");
            }
        }
        /// <summary>
        /// 插入文字颜色：红色
        /// </summary>
        public static Color defaultTxtColor = Color.Red;

        /// <summary>
        /// 插入文字字体大小：
        /// </summary>
        public const float defaultTxtFontSize = 10;

        /// <summary>
        /// 插入文字格式：常规
        /// </summary>
        public const int defaultTxtStyle = 0;

        /// <summary>
        /// 插入文本框字体：Arial Unicode MS
        /// </summary>
        public static string DefaultCtFont
        {
            // Same lookup as the text font, repeated on each access.
            get { return PdfEditorUtil.GetDefaultFont("Arial Unicode MS"); }
        }

        /// <summary>
        /// 插入文本框颜色：黑色
        /// </summary>
        public static Color defaultCtColor = Color.Black;

        /// <summary>
        /// 插入文字格式大小：
        /// </summary>
        public const float defaultCtFontSize = 10;

        /// <summary>
        /// 插入文本框格式：
        /// </summary>
        public const int defaultCtStyle = 0;


        /// <summary>
        /// 根据文档自适应字体
        /// </summary>
        public const bool defaultAutoMatchFont = true;
       


        /*-------更新设置-------*/
        /// <summary>
        /// 更新设置
        /// 默认每日更新一次
        /// </summary>
        public const int defaultUpdatePeriod = 1;

        //Excel格式设置
        
        /// <summary>
        /// 默认excel格式的转换方法
        /// </summary>
        public const ConvertExcelMode defaultExcelConvertMethod = ConvertExcelMode.EachPageIntoSingleExcelSheet;

       

        
        /// <summary>
        /// 默认转为excel保留值方式
        /// </summary>
        public const RetainExcelValueFormatMode defaultExcelValueFormat = RetainExcelValueFormatMode.WithoutFormat; 

        /// <summary>
        /// 默认转为Excel仅保留表格
        /// </summary>
        public const bool defaultExcelOnlyRetainTableContent = false;

        /// <summary>
        /// 默认转EPUB文本方式
        /// </summary>
        public const EPUBTextImageMode defaultEPUBTextImageMode = EPUBTextImageMode.TextAndImages;

        /// <summary>
        /// 默认转EPUB忽略图片
        /// </summary>
        public const bool defaultEPUBIgnoreImages = false;

        /// <summary>
        /// 默认转EPUB忽略超链接
        /// </summary>
        public const bool defaultEPUBIgnoreHyperlinks = false;

        /// <summary>
        /// 默认EPUB封面图片路径
        /// </summary>
        public const string defaultEPUBCoverImagePath = "";

        /// <summary>
        /// 默认提取图片方式
        /// </summary>
        public const ExtractImagesMode defaultImageExtra = ExtractImagesMode.EachPagePDFAsAnImage;

        /// <summary>
        /// 默认HTML忽略超链接
        /// </summary>
        public const bool defaultHTMLIgnoreHyperlinks = false;

        /// <summary>
        /// 默认HTML忽略图片
        /// </summary>
        public const bool defaultHTMLIgnoreImages = false;

        /// <summary>
        /// 默认转换时书的初始MyPictures目录
        /// </summary>
        public static readonly string defaultInitialEPUBBookConverFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

        /// <summary>
        /// 转EPUB封面
        /// </summary>
        public const EPUBBookCoverMode defaultEPUBookCover = EPUBBookCoverMode.NoCover;

        
    }
}
