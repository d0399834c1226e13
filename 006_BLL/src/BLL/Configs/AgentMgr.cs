/*
 * Exposes customization values as read-only static properties, each filled once by reflection when
 * the class is first touched. The static constructor initializes CustomizeClient with
 * Customization.xml from the startup folder and the language read through InstallInfo.
 * AutoSetValue then walks every public static property that carries AgentMgrMapperAttribute. When
 * initialization succeeds, each value comes from CustomizeClient, either from a property of the
 * same name or through BoolInfo/StringInfo, and blank strings are replaced by the attribute
 * default. When it fails, every mapped property takes its default. Jump and PurchasePage are
 * computed from the mapped values.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Common.Utils;
using Syromex.GARNOVO;

using Common;

namespace BLL.Configs
{
/// <summary>
/// 会自动根据AgentMgrMapper设置,设置属性的合适值,如果没有设置属性,则使用默认值.
/// PDF Converter的自定义配置类
/// </summary>
public static class AgentMgr
{
    /// <summary>
    /// Static field initializers such as debugAgentCategory and StaticPropertyBindingFlags run
    /// before this body, even though they appear later in the class, so LogWrite and AutoSetValue
    /// can use them here.
    /// </summary>
    static AgentMgr()
    {
        configFile = Path.Combine(Application.StartupPath, "Customization.xml");
        bool init = CustomizeClient.Init(configFile, GetAppCurrentLanguage());
        LogWrite("init=" + init);
        if (!init)
        {
            // configFile is assigned above, so InitialFailedAction can report a missing file. It
            // only logs, and AutoSetValue(false) then applies every default.
            InitialFailedAction();
        }

        AutoSetValue(init);
    }

    private static string configFile;

    /// <summary>
    /// Logs each mapped property as Name=value, sorted by name, giving one readable dump of the
    /// effective customization.
    /// </summary>
    public static void Test()
    {
        Type type = typeof(AgentMgr);
        PropertyInfo[] ps = type.GetProperties(StaticPropertyBindingFlags);
        Array.Sort(ps, delegate(PropertyInfo _p1, PropertyInfo _p2)
        {
            return _p1.Name.CompareTo(_p2.Name);
        });

        foreach (PropertyInfo p in ps)
        {
            if (Attribute.GetCustomAttribute(p, typeof(AgentMgrMapperAttribute)) != null)
            {
                LogWrite(p.Name + "=" + p.GetValue(null, null));
            }
        }
    }

    private static LanguageCode GetAppCurrentLanguage()
    {
        LogWrite("InstallInfo.Language=" + Config.InstallInfo.Language);
        LanguageCode code = LanguageCode.ENG;
        try
        {
            try
            {
                // Parsing ignores case and also accepts numeric strings, so "chs" gives CHS and
                // "3" gives ZHH. An unknown code such as "XX" throws, and the catch falls back to
                // ENG.
                code = (LanguageCode)Enum.Parse(typeof(LanguageCode), Config.InstallInfo.Language, true);
            }
            catch (Exception e)
            {
                LogWrite("GetAppCurrentLanguage_error:" + e.StackTrace);
                code = LanguageCode.ENG;
            }
        }
        finally
        {
            // The finally block logs the resulting code whether parsing succeeded or fell back.
            LogWrite("GetAppCurrentLanguage=" + code);
        }

        return code;
    }

    private static void InitialFailedAction()
    {
        LogWrite("init fail");
        if (!File.Exists(configFile))
        {
            LogWrite("configFile not existed:" + configFile);
        }
    }

    /// <summary>
    /// 自动设置属性的合适值,如果没有设置属性,则使用默认值
    /// </summary>
    /// <param name="init"></param>
    private static void AutoSetValue(bool init)
    {
        Type type = typeof(AgentMgr);
        Type tClientType = typeof(CustomizeClient);

        foreach (PropertyInfo p in type.GetProperties(StaticPropertyBindingFlags))
        {
            // Properties without the attribute, such as Jump and PurchasePage, are skipped and
            // keep their computed getters.
            AgentMgrMapperAttribute attr = Attribute.GetCustomAttribute(p, typeof(AgentMgrMapperAttribute)) as AgentMgrMapperAttribute;

            if (attr != null)
            {
                string name = attr.MapperName;
                object def = attr.DefaultValue;

                if (init)
                {
                    object val = null;
                    // MapperName first picks the source. If CustomizeClient has a public static
                    // property of that name, its value is read directly; otherwise the name is
                    // used as a key for BoolInfo or StringInfo.
                    PropertyInfo pInfo = tClientType.GetProperty(name, StaticPropertyBindingFlags);
                    if (pInfo != null)
                    {
                        //是属性
                        val = GetRealString(pInfo.GetValue(null, null));
                        // On this path only string properties get the blank-to-default rule. A
                        // value of any other type is stored exactly as returned.
                        if (pInfo.PropertyType == typeof(string))
                        {
                            //字符串
                            if (val == null || val.ToString().Trim() == "")
                            {
                                //使用默认值
                                val = def;
                            }
                        }
                    }
                    else
                    {
                        //是方法
                        Type valType = def.GetType();
                        // With no matching property, the runtime type of the default picks the
                        // lookup: a bool default asks BoolInfo and anything else asks StringInfo.
                        // For example, EnableUpdate has default true, so AutoUpdate comes from
                        // BoolInfo("EnableUpdate"). The default must therefore be non-null for
                        // such mappings.
                        if (valType == typeof(bool))
                        {
                            val = CustomizeClient.BoolInfo(name);
                        }
                        else
                        {
                            val = GetRealString(CustomizeClient.StringInfo(name));

                            //修正枚举
                            if (valType.IsEnum)
                            {
                                // Enum values arrive as text. For JumpType, a stored "hide\0" is
                                // trimmed to "hide" and parsed case-insensitively to Hide, while
                                // an empty result keeps the Jump default.
                                val = (val == null || val.ToString().Trim() == "") ? def : Enum.Parse(valType, val.ToString(), true);
                            }
                            else if (valType == typeof(string))
                            {
                                //字符串
                                if (val == null || val.ToString().Trim() == "")
                                {
                                    //使用默认值
                                    val = def;
                                }
                            }
                        }
                    }

                    // This reflection call is the only place the mapped properties are written;
                    // their setters are private.
                    p.SetValue(null, val, null);
                }
                else
                {
                    //使用默认值
                    p.SetValue(null, def, null);
                }
            }
        }
    }

    /// <summary>
    /// 可能的值为:null,去掉末尾'\0'之后的string,或者本身的值
    /// 如果值是string,返回去掉末尾'\0'之后的字符串
    /// 否则返回本身的值
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    private static object GetRealString(object obj)
    {
        // The check is an exact type match on string. String.Trim does not remove NUL, so without
        // TrimEnd a value made only of NULs would pass the blank check and skip the default. For
        // example, "1042\0\0" becomes "1042".
        if (obj != null && obj.GetType() == typeof(string))
        {
            string str = obj.ToString();
            return str.TrimEnd('\0');
        }

        return obj;
    }

    /// <summary>
    /// 日志
    /// </summary>
    /// <param name="info"></param>
    private static void LogWrite(string info)
    {
        // Every AgentMgr message goes to ReleaseMoreLog under the "AgentMgr" category.
        CommonTools.ReleaseMoreLog(debugAgentCategory, info);
    }
    private static string debugAgentCategory = "AgentMgr";

    #region 属性设置

    //使用自定义配置和以后的默认值

    //PID
    [AgentMgrMapper("PID", "1042")]
    public static string PID
    {
        get;
        private set;
    }

    //下载安装包的链接
    [AgentMgrMapper("UpdateJumpPage", "http://garnovo.syromex.example/go.php?pid=1042&m=o")]
    public static string UpdateJumpPage
    {
        get;
        private set;
    }

    //卸载跳转页面链接
    [AgentMgrMapper("UninstallJumpPage", "http://garnovo.syromex.example/go.php?pid=1042&m=u")]
    public static string UninstallJumpPage
    {
        get;
        private set;
    }

    //默认打开页面
    [AgentMgrMapper("HomePage", "http://garnovo.syromex.example/go.php?pid=1042&m=dh")]
    public static string HomePage
    {
        get;
        private set;
    }

    //联系页面链接
    [AgentMgrMapper("ContactPage", "http://garnovo.syromex.example/go.php?pid=1042&m=dc")]
    public static string ContactPage
    {
        get;
        private set;
    }

    //支持页面链接
    [AgentMgrMapper("SupportPage", "http://garnovo.syromex.example/go.php?pid=1042&m=ds")]
    public static string SupportPage
    {
        get;
        private set;
    }

    //跳转设定
    [AgentMgrMapper("GARNOVOJumpType", GARNOVOJumpType.Jump)]
    public static GARNOVOJumpType JumpType
    {
        get;
        private set;
    }

    //注册页面链接
    [AgentMgrMapper("RegisterJumpPage", "http://garnovo.syromex.example/go.php?pid=1042&m=r")]
    public static string RegJumpPage
    {
        get;
        private set;
    }

    //购买页面链接
    [AgentMgrMapper("OrderPage", "http://garnovo.syromex.example/go.php?pid=1042&m=db")]
    public static string OrderPage
    {
        get;
        private set;
    }

    //自动升级开关
    [AgentMgrMapper("EnableUpdate", true)]
    public static bool AutoUpdate
    {
        get;
        private set;
    }

    //帮助链接
    [AgentMgrMapper("HelpOnlinePage", "http://garnovo.syromex.example/go.php?pid=1042&m=do")]
    public static string HelpPage
    {
        get;
        private set;
    }

    [AgentMgrMapper("ProductPage", "http://garnovo.syromex.example/go.php?pid=1042&m=dp")]
    public static string ProductPage
    {
        get;
        private set;
    }

    //反馈链接
    [AgentMgrMapper("Feedback", "http://garnovo.syromex.example/go.php?pid=1042&m=c1")]
    public static string FeedbackPage
    {
        get;
        private set;
    }

    //Facebook链接
    [AgentMgrMapper("Facebook", "http://garnovo.syromex.example/go.php?pid=1042&m=c3")]
    public static string FacebookPage
    {
        get;
        private set;
    }

    //Beta版测试反馈链接
    [AgentMgrMapper("BetaUpdatePageUrl", "http://garnovo.syromex.example/go.php?pid=1042&m=c2")]
    public static string BetaUpdatePage
    {
        get;
        private set;
    }

    //ocr购买页面链接
    [AgentMgrMapper("OcrPage", "http://garnovo.syromex.example/go.php?pid=1148&m=db")]
    public static string OcrPage
    {
        get;
        private set;
    }

    //TutorialFAQ
    [AgentMgrMapper("TutorialFAQPage", "http://garnovo.syromex.example/go.php?pid=1042&m=do")]
    public static string TutorialFAQPage
    {
        get;
        private set;
    }

    [AgentMgrMapper("WriteReviewPage", "http://garnovo.syromex.example/go.php?pid=1042&m=wr")]
    public static string WriteReviewPage
    {
        get;
        private set;
    }

    //suiteBuyPage
    [AgentMgrMapper("SuitePage", "http://garnovo.syromex.example/go.php?pid=1042&m=bf")]
    public static string SuitePage
    {
        get;
        private set;
    }

    //suiteBuyPage
    [AgentMgrMapper("SuitePageTrial", "http://garnovo.syromex.example/go.php?pid=1042&m=bt")]
    public static string SuitePageTrial
    {
        get;
        private set;
    }

    /// <summary>
    /// The two Trail pages are mapped the same way as UpdateJumpPage and UninstallJumpPage, but
    /// they read their own keys and defaults.
    /// </summary>
    [AgentMgrMapper("TrailUpdateJumpPage", "http://garnovo.syromex.example/go.php?pid=1042&m=ot")]
    public static string TrailUpdateJumpPage
    {
        get;
        private set;
    }

    [AgentMgrMapper("TrailUninstallJumpPage", "http://garnovo.syromex.example/go.php?pid=1042&m=ut")]
    public static string TrailUninstallJumpPage
    {
        get;
        private set;
    }

    /// <summary>
    /// True for both Jump and Hide. Only Disable, whether stored as "Disable" or "0", turns it off.
    /// </summary>
    public static bool Jump
    {
        get { return JumpType != GARNOVOJumpType.Disable; }
    }

    #endregion

    #region 部分属性兼容

    /// <summary>
    /// Returns OrderPage under a second name, so the two always hold the same value.
    /// </summary>
    public static string PurchasePage
    {
        get
        {
            return OrderPage;
        }
    }


    #endregion

    #region static

    /// <summary>
    /// Public | Static limits reflection to public static properties. It is used both to enumerate
    /// AgentMgr and to look up matching CustomizeClient properties.
    /// </summary>
    private static BindingFlags StaticPropertyBindingFlags = BindingFlags.Public | BindingFlags.Static | BindingFlags.GetProperty;

    #endregion
}

/// <summary>
/// MapperName is either a CustomizeClient property name or a BoolInfo/StringInfo key. DefaultValue
/// is used when initialization fails or a string result is blank, and its runtime type also selects
/// the lookup.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
class AgentMgrMapperAttribute : Attribute
{
    public AgentMgrMapperAttribute(string mapperName, object defaultValue)
    {
        MapperName = mapperName;
        DefaultValue = defaultValue;
    }

    public string MapperName
    { get; private set; }

    public object DefaultValue
    { get; private set; }
}
}
