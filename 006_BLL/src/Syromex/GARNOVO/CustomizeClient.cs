/*
 * Reads product customization settings from an XML file through the native WSUtilities library and
 * caches them in static fields. Init loads the file, records the language and, on success, fills
 * each cached page address, ID, flag and type for that language; the public properties only return
 * those cached values. Assigning a different LanguageCode reloads all of them. StringInfo and
 * BoolInfo query the library directly with the current language, and SupportLanguage asks it for
 * the language names each time it is read. Unless Init succeeds or the language is changed, the
 * fields keep their initializer values.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Syromex.GARNOVO
{
    class CustomizeClient
    {
        #region API Import Declare

        /// <summary>
        /// Its return value is what Init returns, and it decides whether the cached settings get
        /// loaded.
        /// </summary>
        [DllImport("WSUtilities.dll", CharSet = CharSet.Unicode)]
        private static extern bool LoadCustomizeXMLFileW([MarshalAs(UnmanagedType.LPTStr)]string fileName);

        /// <summary>
        /// StringInfo passes a null-filled string as the value buffer, along with its length, and
        /// reads the result back out of that same string.
        /// </summary>
        [DllImport("WSUtilities.dll", CharSet = CharSet.Unicode)]
        private static extern bool ReadCustomizeInfoW([MarshalAs(UnmanagedType.LPTStr)]string name, [MarshalAs(UnmanagedType.LPTStr)]string language, [MarshalAs(UnmanagedType.LPTStr)]string value, Int64 valueSize, [MarshalAs(UnmanagedType.LPTStr)]string type, Int64 typeSize);

        [DllImport("WSUtilities.dll", CharSet = CharSet.Unicode)]
        private static extern bool ReadCustomizeBoolInfoW([MarshalAs(UnmanagedType.LPTStr)]string name, [MarshalAs(UnmanagedType.LPTStr)]string language);

        /// <summary>
        /// The returned handle is what EnumerateCustomizeNameW walks, and GetSupportLang passes it
        /// to ReleaseCustomizeNameEnumerator once the walk ends.
        /// </summary>
        [DllImport("WSUtilities.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CustomizeNameEnumeratorW(Int32 entorType, [MarshalAs(UnmanagedType.LPTStr)]string valueType, [MarshalAs(UnmanagedType.LPTStr)]string language);

        [DllImport("WSUtilities.dll", CharSet = CharSet.Unicode)]
        private static extern bool EnumerateCustomizeNameW(IntPtr enumerator, [MarshalAs(UnmanagedType.LPTStr)]string value, Int64 valueSize);

        [DllImport("WSUtilities.dll", CharSet = CharSet.Unicode)]
        private static extern void ReleaseCustomizeNameEnumerator(IntPtr enumerator);
        #endregion


        #region private enum

        /// <summary>
        /// Passed as an Int32 to CustomizeNameEnumeratorW; only LanguageName is used in this class.
        /// </summary>
        private enum NameEnumertorType
        {
            LanguageName = 0,
            SettingName = 1,
            URLName = 2,
        }
        #endregion

        #region Member Var

        /// <summary>
        /// Length in characters of the buffer StringInfo hands to the library, so longer values
        /// cannot come back whole.
        /// </summary>
        private const Int32 MAX_URL_LEN = 1024;
        /// <summary>
        /// Length in characters of the name buffer used while enumerating languages.
        /// </summary>
        private const Int32 MAX_SETTING_LEN = 128;

        /// <summary>
        /// Language passed, as its enum name, to every native read.
        /// </summary>
        private static LanguageCode m_currentLang = LanguageCode.ENG;

        private static string m_OrderPage = string.Empty;
        private static string m_InstallJumpPage = string.Empty;
        private static string m_UninstallJumpPage = string.Empty;
        private static string m_RegisterJumpPage = string.Empty;
        private static string m_UpdateJumpPage = string.Empty;
        private static string m_HomePage = string.Empty;
        private static string m_ProductPage = string.Empty;
        private static string m_SupportPage = string.Empty;
        private static string m_ContactPage = string.Empty;
        private static string m_HelpOnlinePage = string.Empty;
        private static string m_AID = string.Empty;
        private static string m_PID = string.Empty;

        /// <summary>
        /// These defaults stay in place until settings are loaded, so before that every feature
        /// reads as enabled.
        /// </summary>
        private static bool m_EnabelAD = true;
        private static bool m_EnableUpdate = true;
        private static bool m_TipsEnable = true;
        private static bool m_EnableProductSuit = true;

        private static CustomizeType m_CustomizeType = CustomizeType.None;
        private static GARNOVOJumpType m_GARNOVOJumpType = GARNOVOJumpType.Jump;

        #endregion

        #region API Exported
        /// <summary>
        /// m_currentLang is assigned even when loading fails, but the cached values are refreshed
        /// only on success and otherwise keep what they held.
        /// </summary>
        public static bool Init(string customizeConfigFile, LanguageCode defLanguageCode)
        {
            bool ret = LoadCustomizeXMLFileW(customizeConfigFile);
            m_currentLang = defLanguageCode;
            if (ret)
            {
                LoadDefaultInfosInno(m_currentLang);
            }

            return ret;
        }

        #endregion

        #region API Private
        /// <summary>
        /// Every read goes through StringInfo and BoolInfo, which take the language from
        /// m_currentLang, so both callers assign that field before calling.
        /// </summary>
        private static void LoadDefaultInfosInno(LanguageCode languageCode)
        {
            m_OrderPage = StringInfo("OrderPage");
            m_InstallJumpPage = StringInfo("InstallJumpPage");
            m_UninstallJumpPage = StringInfo("UninstallJumpPage");
            m_RegisterJumpPage = StringInfo("RegisterJumpPage");
            m_UpdateJumpPage = StringInfo("UpdateJumpPage");
            m_HomePage = StringInfo("HomePage");
            m_ProductPage = StringInfo("ProductPage");
            m_SupportPage = StringInfo("SupportPage");
            m_ContactPage = StringInfo("ContactPage");
            m_HelpOnlinePage = StringInfo("HelpOnlinePage");
            m_AID = StringInfo("AID");
            m_PID = StringInfo("PID");

            m_EnabelAD = BoolInfo("EnableAD");
            m_EnableUpdate = BoolInfo("EnableUpdate");
            m_TipsEnable = BoolInfo("TipsEnable");
            m_EnableProductSuit = BoolInfo("EnableProductSuit");
            // An empty string, which StringInfo returns when a read fails, maps to Hide here and
            // to None on the next line.
            m_GARNOVOJumpType = StringToGARNOVOJumpType(StringInfo("GARNOVOJumpType"));
            m_CustomizeType = StringToCustomizeType(StringInfo("CustomizeType"));
        }

        /// <summary>
        /// The list is rebuilt by native enumeration on each read, so callers that need it
        /// repeatedly should keep a copy.
        /// </summary>
        public static List<string> SupportLanguage
        {
            get {return GetSupportLang();}
        }

        /// <summary>
        /// Setting the language it already holds makes no native calls and keeps the cached values
        /// as they are.
        /// </summary>
        private static void SetLanguage(LanguageCode languageCode)
        {
            if (languageCode != m_currentLang)
            {
                m_currentLang = languageCode;
                LoadDefaultInfosInno(m_currentLang);
            }
        }

        public static LanguageCode LanguageCode
        {
            get { return m_currentLang; }
            set { SetLanguage(value); }
        }

        public static string PID { get { return m_PID; } }

        public static string OrderPage { get { return m_OrderPage; } }

        public static string InstallJumpPage { get { return m_InstallJumpPage; } }

        public static string UninstallJumpPage { get { return m_UninstallJumpPage; } }

        public static string RegisterJumpPage { get { return m_RegisterJumpPage; } }

        public static string UpdateJumpPage { get { return m_UpdateJumpPage; } }

        public static string HomePage { get { return m_HomePage; } }

        public static string ProductPage { get { return m_ProductPage; } }

        public static string SupportPage { get { return m_SupportPage; } }

        public static string ContactPage { get { return m_ContactPage; } }

        public static string HelpOnlinePage { get { return m_HelpOnlinePage; } }

        public static CustomizeType CustomizeType { get { return m_CustomizeType; } }

        public static GARNOVOJumpType GARNOVOJumpType { get { return m_GARNOVOJumpType; } }

        public static string AID { get { return m_AID; } }

        public static bool EnabelAD { get { return m_EnabelAD; } }

        public static bool EnableUpdate { get { return m_EnableUpdate; } }

        public static bool TipsEnable { get { return m_TipsEnable; } }

        public static bool EnableProductSuit { get { return m_EnableProductSuit; } }

        /// <summary>
        /// If the library writes "abc" followed by nulls, end is 3 and "abc" is returned; if no
        /// null remains, the whole 1024-character buffer is returned. A failed read and an empty
        /// value both give string.Empty. The type buffer is passed empty with size 0.
        /// </summary>
        public static string StringInfo(string itemName)
        {
            string value = new string('\0', MAX_URL_LEN);
            string lang = m_currentLang.ToString();
            bool ret = ReadCustomizeInfoW(itemName, lang, value, MAX_URL_LEN, string.Empty,0);
            
            if (ret)
            {
                int end = value.IndexOf('\0');
                return end < 0 ? value : value.Substring(0, end);
            }

            return string.Empty;
        }

        /// <summary>
        /// The native result is the setting itself, so unlike StringInfo there is no separate
        /// success flag to check.
        /// </summary>
        public static bool BoolInfo(string itemName)
        {
            string lang = m_currentLang.ToString();
            bool ret = ReadCustomizeBoolInfoW(itemName, lang);

            return ret;
        }

        /// <summary>
        /// One buffer is reused for every name, and each entry is cut at its first null, or copied
        /// whole when no null is found, so later writes into the buffer cannot change names already
        /// in the list.
        /// </summary>
        private static List<string> GetSupportLang()
        {
            List<string> languageList = new List<string>();

            string name = new string('\0', MAX_SETTING_LEN);

            IntPtr enumrator = CustomizeNameEnumeratorW((Int32)NameEnumertorType.LanguageName, string.Empty, m_currentLang.ToString());
            while (EnumerateCustomizeNameW(enumrator, name, MAX_SETTING_LEN))
            {
                int end = name.IndexOf('\0');
                languageList.Add(end < 0 ? string.Copy(name) : name.Substring(0, end));
            }
            
            // The handle is released only after EnumerateCustomizeNameW returns false.
            ReleaseCustomizeNameEnumerator(enumrator);

            return languageList;
        }


        /// <summary>
        /// Matching ignores case under the current culture, so "jump" gives Jump; any other text,
        /// including an empty string, gives Hide.
        /// </summary>
        private static GARNOVOJumpType StringToGARNOVOJumpType(string jumpType)
        {
            if (jumpType.Equals("Jump", StringComparison.CurrentCultureIgnoreCase))
                return GARNOVOJumpType.Jump;
            else if (jumpType.Equals("Disable", StringComparison.CurrentCultureIgnoreCase))
                return GARNOVOJumpType.Disable;
            return GARNOVOJumpType.Hide;
        }

        /// <summary>
        /// Matching ignores case under the current culture, so "dr" gives DR; anything other than
        /// DR or Normal gives None.
        /// </summary>
        private static CustomizeType StringToCustomizeType(string customizeType)
        {
            if (customizeType.Equals("DR", StringComparison.CurrentCultureIgnoreCase))
                return CustomizeType.DR;
            else if (customizeType.Equals("Normal", StringComparison.CurrentCultureIgnoreCase))
                return CustomizeType.Normal;
            return CustomizeType.None;
        }
        #endregion
    }
}
