/*
 * Keeps the user's options (general viewing, font, update, conversion and OCR) in one shared
 * Config object. Instance reads it from PEConfig.dat in the application data folder on first
 * access, or fills it with constructor defaults when that file is absent. Save writes the current
 * object back as XML through XmlHelper, so changes reach disk only when Save is called.
 * GeneralConfig stores the layout and zoom choices as integers and exposes them as enums.
 */
using PdfEditor.Utils;
using Common.Utils;
using PdfEditor.Forms;
using System.IO;
using PdfEditor.BLL.Configs;

namespace PdfEditor.BLL
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class Config
    {
        static Config instance;
        /// <summary>
        /// Shared by Instance and Save, so the object is saved back to the same file it was loaded
        /// from.
        /// </summary>
        static private string filePath = AppSetting.UserConfigFile;
        OcrConfig ocrConfig;

        public GeneralConfig general = new GeneralConfig();
        public FontConfig font = new FontConfig();
        public UpdateConfig update = new UpdateConfig();
        public ConvertConfig convert = new ConvertConfig();

        /// <summary>
        /// ctor
        /// </summary>
        public Config()
        {
            general.ShowStartPage = true;
            general.RecentListCount = 20;
            general.DefaultPageLayout = 0;
            general.DefaultZoom = 0;
            general.MatchCase = false;

            // Font
            font.TxtboxFont = OptionsDefaultValue.DefaultTxtFont;
            font.TxtboxFontSize = 10.0f;
            font.TxtboxStyle = 0;
            // Each channel is a byte turned into text and parsed back, which gives the same 0 to
            // 255 value as a direct cast.
            font.TxtboxColorR = int.Parse(OptionsDefaultValue.defaultTxtColor.R.ToString());
            font.TxtboxColorG = int.Parse(OptionsDefaultValue.defaultTxtColor.G.ToString());
            font.TxtboxColorB = int.Parse(OptionsDefaultValue.defaultTxtColor.B.ToString());
            font.TxtFont = OptionsDefaultValue.DefaultCtFont;
            font.TxtFontSize = 10.0f;
            font.TxtStyle = 0;
            font.TxtColorR = int.Parse(OptionsDefaultValue.defaultCtColor.R.ToString());
            font.TxtColorG = int.Parse(OptionsDefaultValue.defaultCtColor.G.ToString());
            font.TxtColorB = int.Parse(OptionsDefaultValue.defaultCtColor.B.ToString());
            font.AutoMatchFont = true;
            // Runs after the font names and styles above are set, because it checks each style
            // against its font; the stored style can end up different from the 0 assigned earlier.
            font.TxtboxStyle = PdfEditorUtil.CheckFontStyleCorrect(font.TxtboxFont, font.TxtboxStyle);
            font.TxtStyle = PdfEditorUtil.CheckFontStyleCorrect(font.TxtFont, font.TxtStyle);

            // Update
            update.UpdatePeriod = 1;

            // convert      
            convert.EPUBCoverImagePath = "";
            convert.EPUBIgnoreHyperlinks = false;
            convert.EPUBIgnoreImages = false;
            convert.EPUBTextImage = EPUBTextImageMode.TextAndImages;

            convert.ExcelConvertMethod = ConvertExcelMode.EachPageIntoSingleExcelSheet;
            convert.ExcelValueFormat = RetainExcelValueFormatMode.WithoutFormat;
            convert.ExcelOnlyRetainTableContent = false;

            convert.HTMLIgnoreHyperlinks = false;
            convert.HTMLIgnoreImages = false;

            convert.ImageExtract = ExtractImagesMode.EachPagePDFAsAnImage;

            convert.EPUBBookCover = EPUBBookCoverMode.NoCover;
            convert.EPUBBookConverInitialFolder = OptionsDefaultValue.defaultInitialEPUBBookConverFolder;
           
        }

        public OcrConfig OcrConfig
        {
            get
            {
                // Created lazily, so a loaded Config that has no OCR settings still returns a
                // usable object.
                if (ocrConfig == null)
                {
                    ocrConfig = new OcrConfig();
                }
                return ocrConfig;
            }
            set { ocrConfig = value; }
        }

        public static Config Instance
        {
            get
            {
                if (instance == null)
                {
                    // Decided once. If the file is missing, the cached defaults stay in use, and a
                    // file created later is not read while this instance lives.
                    if (File.Exists(filePath))
                        instance = Load(filePath);
                    else
                        instance = new Config();
                }
                return instance;
            }
        }

        // 从文件中读取 Config 的设置
        private static Config Load(string filePath)
        {
            // Checks for the file again, so calling it with a missing path returns defaults
            // instead of reaching the loader.
            if (File.Exists(filePath))
                return new RawLoadUserConfig(filePath).Load();
            return new Config();
        }

        // 把 Config 序列化成 Xml 保存到文件中去
        public void Save()
        {
                XmlHelper.Save<Config>(filePath, this);
        }
    }

    /// <summary>
    /// 平时浏览设置
    /// </summary>
    public class GeneralConfig
    {
        public bool ShowStartPage { get; set; }
        public int RecentListCount { get; set; }
        public int DefaultPageLayout { get; set; }
        public int DefaultZoom { get; set; }
        public bool MatchCase { get; set; }

        public PageLayoutType DefaultPageLayoutType
        {
            // A plain cast: an integer that matches no enum member still converts without error,
            // and the default 0 maps to the member whose value is 0.
            get { return (PageLayoutType)DefaultPageLayout; }
        }

        public ZoomType DefaultZoomType
        {
            get { return (ZoomType)DefaultZoom; }
        }
    }
}
