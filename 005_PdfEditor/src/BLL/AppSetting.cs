/*
 * Holds the editor's persisted user preferences in one shared AppSetting object: window size and
 * state, default folders, drawing metrics for annotation tools, recent link URLs and default
 * styles for each annotation type. Insance creates it on first access. It reads AppSetting.dat
 * from the per-user application data folder when that file exists, and otherwise uses the built-in
 * defaults. The finalizer of that same shared object writes it back as XML, so property changes
 * reach disk only when the object is collected. The four structs carry annotation styles and
 * expose their colors as ARGB integers for serialization, and ConfigLoad prints what three
 * different loaders read from the settings file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using PdfEditor.Controls;
using PdfEditor.Base;

namespace PdfEditor.BLL
{
    [Obfuscation(Exclude = true, ApplyToMembers=true)]
    [Serializable]
    public class AppSetting
    {
        /// <summary>
        /// Shared object behind Insance. It is null until the first access, and the finalizer
        /// compares itself against it to decide whether to save.
        /// </summary>
        static AppSetting instance = null;
        /// <summary>
        /// 应用程序数据目录下的"公司名\PDF Editor"目录
        /// </summary>
        public static readonly string AppDataFolerPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            string.Format("{0}\\PDF Editor", "dormeTia"));
        
        /// <summary>
        /// These rely on AppDataFolerPath already being set, which holds because static field
        /// initializers run in textual order and it is declared above them; the file names are
        /// consts, so their later position does not matter.
        /// </summary>
        public static string AppSettingFile = System.IO.Path.Combine(AppDataFolerPath, AppSettingFileName);
        public static string UserConfigFile = System.IO.Path.Combine(AppDataFolerPath, UserConfigFileName);
        public static string HistoryDataFile = System.IO.Path.Combine(AppDataFolerPath, HistoryDataFileName);
        /// <summary>
        /// Unlike the other data files, the watermark file sits next to the executable in
        /// Application.StartupPath, not in the application data folder.
        /// </summary>
        public static string CustomWatermarkDataFile = System.IO.Path.Combine((Application.StartupPath), CustomWatermarkDataFileName);
        
        /// <summary>
        /// Bound used by the LastLinkUrl setter. Trimming runs before the new URL is appended, so
        /// the list can reach one more than this, six entries.
        /// </summary>
        const int MAX_SAVE_LINK_COUT = 5;
        const string AppSettingFileName = "AppSetting.dat";
        const string UserConfigFileName = "PEConfig.dat";
        const string HistoryDataFileName = "HistoryDatas.dat";
        const string CustomWatermarkDataFileName = "CustomWatermark.dat";
        const int productId = 1042;
        static public bool FirstForm = true;

        /// <summary>
        /// Leaves every setting at its field initializer below; Insance uses such an object when no
        /// settings file exists or loading throws.
        /// </summary>
        public AppSetting()
        {          
        }

        private PageSizeMode pageSizeMode = PageSizeMode.ZoomSize;
        PageViewMode viewMode = PageViewMode.SinglePageContinue;
        string defaultImageFolder = null;
        string defaultPdfFolder = null;
        float autoCloseDistance = 10f;
        float editRectDotWidth = 5f;
        float distanceCanMove = 5f;
        int arrowCorner = 30;
        int arrowHeadLength = 15;
        int cloudRadius = 20;
        int insertCaretWidth = 2;
        float eraserRadius = 15;
        float vertexRadius = 3.5f;
        Size bubbleDefSize = new Size(22, 22);
        Size textBoxDefSize = new Size(300, 50);
        Size defAnnotPopSize = new Size(275, 121);
        Size annotationPopupWndDefSize = new Size(250, 120);
        Keys drawAdditionalKey = Keys.ShiftKey;
        Color defaultAnnotLineColor = Color.Red;
        List<string> lastLinkUrlList = new List<string>();
        float cloudAngle = 30;
        bool showVictimInfo = true;

        /// <summary>
        /// Starts at the shared default path; the CreatorOutPutPath setter only replaces it with a
        /// directory that exists.
        /// </summary>
        string creatorOutPutPaht = ShareDefine.DefaultCreatorOutPutPath;
        int lastWindowWidth = 1000;
        int lastWindowHeight = 700;

        /// <summary>
        /// 获取当前应用程序启动前一次所保存的状态
        /// </summary>
        [System.ComponentModel.DefaultValue(FormWindowState.Normal)]
        public FormWindowState LastWindowState
        { get; set; }
        /// <summary>
        /// 保存上一次的窗口划大小，default:1000
        /// </summary>
        public int LastWindowWidth
        {
            get
            {
                // A width under 700 counts as invalid and is replaced by 1000 on read. The field
                // itself is overwritten, so the corrected value is what gets saved; a stored 640
                // reads, and later saves, as 1000.
                if (lastWindowWidth < 700)
                {
                    lastWindowWidth = 1000;
                }
                return lastWindowWidth;
            }
            set { lastWindowWidth = value; }
        }
        /// <summary>
        /// 保存上一次的窗口划大小，default:700
        /// </summary>
        public int LastWindowHeight
        {
            get
            {
                // Same guard as the width, but a height under 700 is raised to exactly 700, so 700
                // is both the minimum and the default; a stored 500 reads as 700.
                if (lastWindowHeight < 700)
                {
                    lastWindowHeight = 700;
                }
                return lastWindowHeight;
            }
            set { lastWindowHeight = value; }
        }
        /// <summary>
        /// 转换工具上一次保存目录
        /// </summary>
        public string LastConverterFolder
        { get; set; }
        /// <summary>
        /// 默认图片文件路径
        /// </summary>
        public string DefaultImageFolder
        {
            get
            {
                // An unset or empty folder falls back to the user's My Pictures folder on every
                // read. The fallback is not stored, so the field stays empty.
                if (string.IsNullOrEmpty(defaultImageFolder))
                    return Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                return defaultImageFolder;
            }
            set
            {
                defaultImageFolder = value;
            }
        }
        /// <summary>
        /// 默认PDF文件路径
        /// </summary>
        public string DefaultPdfFolder
        {
            get
            {
                // An empty value falls back to the user's Personal (Documents) folder without
                // storing it.
                if (string.IsNullOrEmpty(defaultPdfFolder))
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return defaultPdfFolder;
            }
            set
            {
                defaultPdfFolder = value;
            }
        }
        string defaultSplitPdfFolder = "";
        public string DefaultSplitPdfFolder
        {
            get
            {
                // Uses the same Documents fallback as DefaultPdfFolder but keeps its own field, so
                // changing one does not affect the other.
                if (string.IsNullOrEmpty(defaultSplitPdfFolder))
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return defaultSplitPdfFolder;
            }
            set
            {
                defaultSplitPdfFolder = value;
            }
        }
        /// <summary>
        /// 是否保存个人信息
        /// </summary>
        public bool ShowVictimInfo
        {
            get { return showVictimInfo; }
            set { if (value != showVictimInfo) showVictimInfo = value; }
        }
        /// <summary>
        /// 动态创建PDF产物输出路径
        /// </summary>
        public string CreatorOutPutPath
        {
            get { return creatorOutPutPaht; }
            set
            {
                // Only a path that names an existing directory is accepted. A missing directory
                // leaves the old path, and any exception from DirectoryInfo, such as for a null or
                // malformed path, is swallowed with the same result.
                if (creatorOutPutPaht != value)
                {
                    try
                    {
                        if ((new System.IO.DirectoryInfo(value).Exists))
                            creatorOutPutPaht = value;
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// 页面视图模式
        /// </summary>
        public PageViewMode ViewMode
        {
            get { return viewMode; }
            set { if (value != viewMode) viewMode = value; }
        }
        /// <summary>
        /// 页面大小样式，锁定大小，百分比缩放
        /// </summary>
        public PageSizeMode PageSizeMode
        {
            get { return pageSizeMode; }
            set { if (value != pageSizeMode) pageSizeMode = value; }
        }
        /// <summary>
        /// 自动闭合画线距离
        /// </summary>
        public float AutoCloseDistance
        {
            get { return autoCloseDistance; }
            set { if (value != autoCloseDistance) autoCloseDistance = value; }
        }
        /// <summary>
        /// 编辑时候图像编辑框顶点大小
        /// </summary>
        public float EditRectDotWidth
        {
            get { return editRectDotWidth; }
            set { editRectDotWidth = value; }
        }
        /// <summary>
        /// 注释可移动距离
        /// </summary>
        public float DistanceCanMove
        {
            get { return distanceCanMove; }
            set { distanceCanMove = value; }
        }
        /// <summary>
        /// 顶点
        /// </summary>
        public float VertexRadius
        {
            get { return vertexRadius; }
            set { if (value != vertexRadius) vertexRadius = value; }
        }
        /// <summary>
        /// 云线半径
        /// </summary>
        public int CloudRadius
        {
            get { return cloudRadius; }
            set { if (value != cloudRadius) cloudRadius = value; }
        }
        /// <summary>
        /// 云线角度
        /// </summary>
        public float CloudAngle
        {
            get { return cloudAngle; }
            set { if (value != cloudAngle) cloudAngle = value; }
        }

        /// <summary>
        /// 插入符宽度
        /// </summary>
        public int InsertCaretWidth
        {
            get { return insertCaretWidth; }
            set { insertCaretWidth = value; }
        }
        /// <summary>
        /// 方向
        /// </summary>
        public Keys DrawAdditionalKey
        {
            get { return drawAdditionalKey; }
            set { if (value != drawAdditionalKey) drawAdditionalKey = value; }
        }

        /// <summary>
        /// 橡皮半径
        /// </summary>
        public float EraserRadius
        {
            get { return eraserRadius; }
            set { if (value != eraserRadius) eraserRadius = value; }
        }
        /// <summary>
        /// WPageViexControl需要绘制的图元大小
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Size BubbleDefSize
        {
            // The private setter and XmlIgnore keep this at the 22 by 22 initializer value: it is
            // neither saved nor changeable from outside.
            get { return bubbleDefSize; }
            private set { bubbleDefSize = value; }
        }
        /// <summary>
        /// 文本框注释的默认大小
        /// </summary>
        public Size TextBoxDefSize
        {
            get { return textBoxDefSize; }
            set { if (value != textBoxDefSize) textBoxDefSize = value; }
        }
        /// <summary>
        /// 注解注释的弹出窗口默认大小
        /// </summary>
        public Size DefAnnotPopSize
        {
            get { return defAnnotPopSize; }
            set { defAnnotPopSize = value; }
        }
        /// <summary>
        /// 默认箭头长度
        /// </summary>
        public int ArrowHeadLength
        {
            get { return arrowHeadLength; }
            set { if (value != arrowHeadLength) arrowHeadLength = value; }
        }
        /// <summary>
        /// 默认箭头角度
        /// </summary>
        public int ArrowCorner
        {
            get { return arrowCorner; }
            set { if (value != arrowCorner) arrowCorner = value; }
        }



        /// <summary>
        /// 最近编辑过的URL
        /// </summary>
        public List<string> LastLinkUrlList
        {
            get { return lastLinkUrlList; }
            set
            {
                // Assigning a list merges it into the current one through the LastLinkUrl setter
                // instead of replacing it. Duplicates and empty strings are skipped, and the size
                // trimming runs once for each item.
                foreach (var item in value)
                {
                    this.LastLinkUrl = item;
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string LastLinkUrl
        {
            get
            {
                // The most recent URL is the last element; with no recorded URLs the result is
                // null.
                if (lastLinkUrlList.Count == 0)
                    return null;
                else
                    return lastLinkUrlList[lastLinkUrlList.Count - 1];
            }
            set
            {
                // The oldest entries are trimmed first. With 6 entries the loop removes one,
                // leaving 5, and a new URL makes 6 again; with 5 entries nothing is removed and
                // the list grows to 6.
                while (lastLinkUrlList.Count > MAX_SAVE_LINK_COUT)
                {
                    lastLinkUrlList.RemoveAt(0);
                }
                // A URL already in the list is not moved to the end, so entering an older URL
                // again does not make it LastLinkUrl.
                if (!string.IsNullOrEmpty(value) && !lastLinkUrlList.Contains(value))
                {
                    lastLinkUrlList.Add(value);
                }
            }
        }
        /// <summary>
        /// 保存注解弹出窗口上一次的大小
        /// </summary>
        public Size AnnotationPopupDefSize
        {
            get { return annotationPopupWndDefSize; }
            set { if (value != annotationPopupWndDefSize) annotationPopupWndDefSize = value; }
        }
        //图元注释的属性
        GeneralAnnotProperty circleDefProperty = new GeneralAnnotProperty()
        {
            BorderStyleType = BorderStyleType.Solid,
            BorderStyleDashArray = null,
            BorderEffect = BorderEffect.NoEffect,
            BorderEffectIntensity = 0,
            BorderStyleWidth = 1,
            Color = Color.Red,
            InnerColor = Color.Transparent,
            Alpha = 1
        };
        GeneralAnnotProperty squareDefProperty = new GeneralAnnotProperty()
        {
            BorderStyleType = BorderStyleType.Solid,
            BorderStyleDashArray = null,
            BorderEffect = BorderEffect.NoEffect,
            BorderEffectIntensity = 0,
            BorderStyleWidth = 1,
            Color = Color.Red,
            InnerColor = Color.Transparent,
            Alpha = 1
        };
        GeneralAnnotProperty polygonDefProperty = new GeneralAnnotProperty()
        {
            BorderStyleType = BorderStyleType.Solid,
            BorderStyleDashArray = null,
            BorderEffect = BorderEffect.NoEffect,
            BorderEffectIntensity = 0,
            BorderStyleWidth = 1,
            Color = Color.Red,
            InnerColor = Color.Transparent,
            Alpha = 1
        };
        /// <summary>
        /// Cloud defaults differ from the plain shape defaults only in the Cloudy border effect
        /// with intensity 1.
        /// </summary>
        public GeneralAnnotProperty cloudDefProperty = new GeneralAnnotProperty()
        {
            BorderStyleType = BorderStyleType.Solid,
            BorderStyleDashArray = null,
            BorderEffect = BorderEffect.Cloudy,
            BorderEffectIntensity = 1,
            BorderStyleWidth = 1,
            Color = Color.Red,
            InnerColor = Color.Transparent,
            Alpha = 1
        };
        GeneralAnnotProperty freeTextDefProperty = new GeneralAnnotProperty()
        {
            BorderStyleType = BorderStyleType.Solid,
            BorderStyleDashArray = null,
            BorderEffect = BorderEffect.NoEffect,
            BorderEffectIntensity = 0,
            BorderStyleWidth = 1,
            Color = Color.Red,
            InnerColor = Color.Transparent,
            Alpha = 1
        };
        LineAnnotProperty lineDefProperty = new LineAnnotProperty()
        {
            BorderStyleType = BorderStyleType.Solid,
            BorderStyleDashArray = null,
            BorderStyleWidth = 1,
            Color = Color.Red,
            InnerColor = Color.Transparent,
            Alpha = 1,
            StartPointEndingStyle = LineEndingStyle.None,
            EndPointEndingStyle = LineEndingStyle.None
        };
        /// <summary>
        /// The arrow default differs from the line default only by an open arrow at the end point.
        /// </summary>
        LineAnnotProperty arrowDefProperty = new LineAnnotProperty()
        {
            BorderStyleType = BorderStyleType.Solid,
            BorderStyleDashArray = null,
            BorderStyleWidth = 1,
            Color = Color.Red,
            InnerColor = Color.Transparent,
            Alpha = 1,
            StartPointEndingStyle = LineEndingStyle.None,
            EndPointEndingStyle = LineEndingStyle.OpenArrow
        };
        LineAnnotProperty polylineDefProperty = new LineAnnotProperty()
        {
            BorderStyleType = BorderStyleType.Solid,
            BorderStyleDashArray = null,
            BorderStyleWidth = 1,
            Color = Color.Red,
            InnerColor = Color.Transparent,
            Alpha = 1,
            StartPointEndingStyle = LineEndingStyle.None,
            EndPointEndingStyle = LineEndingStyle.None
        };
        InkAnnotProperty inkDefProperty = new InkAnnotProperty()
        {
            BorderStyleWidth = 1,
            Color = Color.Red,
            Alpha = 1
        };
        TextAnnotProperty highlightDefProperty = new TextAnnotProperty()
        {
            Color = Color.Yellow,
            Alpha = 1.0f
        };
        TextAnnotProperty textAnnotDefProperty = new TextAnnotProperty()
        {
            Color = Color.Yellow,
            Alpha = 1.0f
        };
        TextAnnotProperty strikeOutDefProperty = new TextAnnotProperty()
        {
            Color = Color.Red,
            Alpha = 1.0f
        };
        /// <summary>
        /// The underline default is opaque pure green, with alpha 255 and full green channel.
        /// </summary>
        TextAnnotProperty underlineDefProperty = new TextAnnotProperty()
        {
            Color = Color.FromArgb(255, 0, 255, 0),
            Alpha = 1f
        };
        /// <summary>
        /// 椭圆注解默认属性
        /// </summary>
        public GeneralAnnotProperty CircleDefProperty
        {
            // GeneralAnnotProperty is a struct, so this getter hands out a copy. Changing a member
            // of the returned value leaves the stored default untouched; the whole struct has to
            // be assigned back through the setter, and the same holds for every style property
            // below.
            get { return circleDefProperty; }
            set { circleDefProperty = value; }
        }
        /// <summary>
        /// 正方形注解默认属性
        /// </summary>
        public GeneralAnnotProperty SquareDefProperty
        {
            get { return squareDefProperty; }
            set { squareDefProperty = value; }
        }
        /// <summary>
        /// 多边形注解默认属性
        /// </summary>
        public GeneralAnnotProperty PolygonDefProperty
        {
            get { return polygonDefProperty; }
            set { polygonDefProperty = value; }
        }
        /// <summary>
        /// 云线默认属性
        /// </summary>
        public GeneralAnnotProperty CloudDefProperty
        {
            get { return cloudDefProperty; }
            set { cloudDefProperty = value; }
        }
        /// <summary>
        /// 自由文本默认属性
        /// </summary>
        public GeneralAnnotProperty FreeTextDefProperty
        {
            get { return freeTextDefProperty; }
            set { freeTextDefProperty = value; }
        }
        /// <summary>
        /// 线默认属性
        /// </summary>
        public LineAnnotProperty LineDefProperty
        {
            get { return lineDefProperty; }
            set { lineDefProperty = value; }
        }
        /// <summary>
        /// 箭头默认属性
        /// </summary>
        public LineAnnotProperty ArrowDefProperty
        {
            get { return arrowDefProperty; }
            set { arrowDefProperty = value; }
        }
        /// <summary>
        /// 多线段默认属性
        /// </summary>
        public LineAnnotProperty PolylineDefProperty
        {
            get { return polylineDefProperty; }
            set { polylineDefProperty = value; }
        }
        /// <summary>
        /// 墨水画笔默认属性
        /// </summary>
        public InkAnnotProperty InkDefProperty
        {
            get { return inkDefProperty; }
            set { inkDefProperty = value; }
        }
        /// <summary>
        /// 注解默认属性
        /// </summary>
        public TextAnnotProperty TextAnnotDefProperty
        {
            get { return textAnnotDefProperty; }
            set { textAnnotDefProperty = value; }
        }
        /// <summary>
        /// 高亮默认属性
        /// </summary>
        public TextAnnotProperty HighlightDefProperty
        {
            get { return highlightDefProperty; }
            set { highlightDefProperty = value; }
        }
        /// <summary>
        /// 删除线默认属性
        /// </summary>
        public TextAnnotProperty StrikeOutDefProperty
        {
            get { return strikeOutDefProperty; }
            set { strikeOutDefProperty = value; }
        }
        /// <summary>
        /// 下划线默认属性
        /// </summary>
        public TextAnnotProperty UnderlineDefProperty
        {
            get { return underlineDefProperty; }
            set { underlineDefProperty = value; }
        }
        /// <summary>
        /// Settings are saved from the finalizer, so the time of saving depends on the garbage
        /// collector. The XML file is rewritten only when the shared instance itself is finalized.
        /// </summary>
        ~AppSetting()
        {
            if (!ReferenceEquals(this, instance))
                return;
            try
            {
                Common.Utils.XmlHelper.Save<AppSetting>(AppSettingFile, this);
            }
            catch (Exception ex)
            {
                // Errors are only traced. An exception escaping a finalizer would end the process.
                Trace.WriteLine(ex.StackTrace + "\r\n" + ex.Message);
            }
        }
        public static AppSetting Insance
        {
            get
            {
                // Created once on first use. Later reads return the same object, including a
                // defaults object created after a failed load.
                if (instance == null)
                {
                    // The snapshots before and after loading time the settings load in the startup
                    // trace.
                    global::BLL.TraceProfiles.TraceTimer.Snap("AppSetting.Insance:LoadStart", Program.StartupTimerTrace);
                    if (System.IO.File.Exists(AppSettingFile))
                    {
                        try
                        {
                            // 加载改为从原始文件加载的方式
                            instance = new BLL.Configs.RawLoadAppSetting(
                                AppSettingFile).Load();
                        }
                        catch (Exception ex)
                        {
                            // A corrupt or unreadable settings file is traced and replaced by
                            // defaults. The bad file stays on disk until the shared object's
                            // finalizer overwrites it.
                            Trace.WriteLine(ex.StackTrace + "\r\n" + ex.Message);
                            instance = new AppSetting();
                        }
                    }
                    else
                        instance = new AppSetting();
                    global::BLL.TraceProfiles.TraceTimer.Snap("AppSetting.Insance:LoadEnd", Program.StartupTimerTrace);
                }
                return instance;
            }
        }

        public static string TempFilePath
        {
            get
            {
                // Computed on every read, and the Temp folder is created when missing, so callers
                // can write into it directly.
                string tempFilePath = System.IO.Path.Combine(AppDataFolerPath, "Temp");
                if (!System.IO.Directory.Exists(tempFilePath))
                    System.IO.Directory.CreateDirectory(tempFilePath);
                return tempFilePath;
            }
        }

        /// <summary>
        /// 崩溃生成日志
        /// </summary>
        public static string DumpLogFile
        {
            get
            {
                // Only builds the path; the Log subfolder is not created here.
                return System.IO.Path.Combine(AppDataFolerPath, @"Log\pdfeditor.dmp");
            }
        }

        public string Email
        {
            get;set;
        }
        /// <summary>
        /// 产品ID
        /// </summary>
        public static string ProductId
        {
            get
            {
                // The agent PID overrides the built-in productId unless it is empty or "0". A PID
                // of "" or "0" gives "1042"; a PID of "2001" gives "2001".
                string result = global::BLL.Configs.AgentMgr.PID;
                return string.IsNullOrEmpty(result) || result == "0"
                                             ? productId.ToString()
                                             : result;
            }
        }

        public static int ProductIdInt
        {
            get {
                int pid;
                // Parses the same PID but falls back only when parsing fails, which includes a
                // null or empty PID. A PID of "0" therefore yields 0 here, while ProductId yields
                // the built-in value.
                if(false==int.TryParse(global::BLL.Configs.AgentMgr.PID, out pid))
                return productId;
                return pid;
            }
        }
        public static int DefaultProductId
        {
            get
            {
                return productId;
            }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        public static string ProductName
        {
            get
            {
                return global::BLL.CommonLanguages.AppName;
            }
        }
        public string UpdateUrlFormat { get; set; }
    }
    [System.SerializableAttribute()]
    public struct GeneralAnnotProperty
    {
        public BorderStyleType BorderStyleType { get; set; }
        /// <summary>
        /// Null means no dash pattern, which every default style above uses.
        /// </summary>
        public int[] BorderStyleDashArray { get; set; }
        public BorderEffect BorderEffect { get; set; }
        public int BorderStyleWidth { get; set; }
        public int BorderEffectIntensity { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public Color Color { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public Color InnerColor { get; set; }
        public float Alpha { get; set; }

        /// <summary>
        /// Color is excluded from XML, so it is stored as this ARGB integer instead. Color.Red
        /// reads as -65536 (0xFFFF0000), and setting that value restores red with its alpha.
        /// </summary>
        public int ColorRgb
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }
        public int InnerColorRgb
        {
            get { return InnerColor.ToArgb(); }
            set { InnerColor = Color.FromArgb(value); }
        }
    }
    [System.SerializableAttribute()]
    public struct LineAnnotProperty
    {
        public BorderStyleType BorderStyleType { get; set; }
        public int[] BorderStyleDashArray { get; set; }
        public int BorderStyleWidth { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public Color Color { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public Color InnerColor { get; set; }
        public float Alpha { get; set; }

        public LineEndingStyle StartPointEndingStyle { get; set; }
        public LineEndingStyle EndPointEndingStyle { get; set; }

        public int ColorRgb
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }
        public int InnerColorRgb
        {
            get { return InnerColor.ToArgb(); }
            set { InnerColor = Color.FromArgb(value); }
        }
    }
    [System.SerializableAttribute()]
    public struct TextAnnotProperty
    {
        [System.Xml.Serialization.XmlIgnore]
        public Color Color { get; set; }
        public float Alpha { get; set; }

        public int ColorRgb
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }
    }
    [System.SerializableAttribute()]
    public struct InkAnnotProperty
    {
        public int BorderStyleWidth { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public Color Color { get; set; }
        public float Alpha { get; set; }

        public int ColorRgb
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }
    }

    /// <summary>
    /// Console diagnostics that read the settings file three ways: through XmlHelper, through an
    /// XPath lookup of one element, and through RawLoadAppSetting. Each prints whether it read
    /// anything and what it read.
    /// </summary>
    class ConfigLoad
    {
        /// <summary>
        /// Copied from AppSetting when this type initializes, so it keeps the path as it stood then
        /// even if AppSetting.AppSettingFile is later reassigned.
        /// </summary>
        static public string AppSettingFile = AppSetting.AppSettingFile;

        static public void TestLoading()
        {
            var appSetting = Common.Utils.XmlHelper.Load<AppSetting>(AppSettingFile);
            Console.WriteLine(appSetting != null);
            if (appSetting != null)
                Console.WriteLine(appSetting.LastConverterFolder);
        }

        static public void RawLoading()
        {
            System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
            // XmlDocument.Load throws when the file is missing, so this method expects the
            // settings file to exist.
            xd.Load(AppSettingFile);
            // The absolute path finds the element only when the document root is named AppSetting.
            var node = xd.SelectSingleNode("/AppSetting/LastConverterFolder");
            Console.WriteLine(node != null);
            if(node != null )
            Console.WriteLine(node.InnerText);
        }

        static public void FullRawLoading()
        {
            var appSetting = new BLL.Configs.RawLoadAppSetting(
                AppSettingFile).Load();

            Console.WriteLine(appSetting.LastConverterFolder);
            Console.WriteLine(appSetting.HighlightDefProperty.Alpha);
        }
    }
}
