/*
 * Reads and writes the SYSTEM section of Config.ini in the application's startup folder through
 * one shared IniConfig, which is built when the class is first used. Language and SkinDir fall
 * back to built-in defaults when the file lacks their keys, and ViewLanguage turns the stored
 * language code into the code used for display. SetRegState records the registration flag in two
 * places: first in the ini file, then under a CLSID key in the registry's classes root.
 */
using System;
using DORLAVIO.Configuration;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BLL.Config
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class InstallInfo
    {
        public static string Language
        {
            get
            {
                string language = iniConfig.ReadValue(SysSection, LanguageKey, DefLanguage);
                return language;
            }
        }

        public static string ViewLanguage
        {
            get
            {
                string code = Language;
                // Only two codes are remapped: ESM shows as ESP and ZHH shows as CHT. Every other
                // code, including the ENG default, passes through unchanged.
                if (code == "ESM")
                {
                    code = "ESP";
                }
                else if (code == "ZHH")
                {
                    code = "CHT";
                }
                return code;
            }
        }

        /// <summary>
        /// 读取皮肤文件夹名称
        /// </summary>
        public static string SkinDir
        {
            get
            {
                return iniConfig.ReadValue(SysSection, SkinDirKey, DefSkinDir);
            }
        }

        public static void SetRegState(bool registered)
        {
            // The ini write happens before the registry write, so a registry failure still leaves
            // the ini flag set.
            iniConfig.WriteValue(SysSection, RegisterStateKey, registered ? "1" : "0");
            SetRegeditRegState(registered);
        }

        private static void SetRegeditRegState(bool registered)
        {
            // Writing under the classes root can fail without enough rights. The exception is only
            // traced, so callers never see it and get no result telling them the registry write
            // failed.
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("CLSID\\" + EditorRegGuid);
                if (key != null)
                {
                    key.SetValue(RegisterStateKey, registered ? "1" : "0", RegistryValueKind.String);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("SetRegeditRegState:error=" + e.Message);
            }
        }

        /// <summary>A value of the SYSTEM section of Config.ini, or the given default when it has none.</summary>
        public static string ReadSetting(string key, string defaultValue)
        {
            return iniConfig.ReadValue(SysSection, key, defaultValue);
        }

        #region 变量
        /// <summary>
        /// Static field initializers run in text order, so this path must stay above iniConfig,
        /// which reads it. The const file name is fixed at compile time, so it is usable here.
        /// </summary>
        private static string iniConfigDir = Path.Combine(Application.StartupPath, IniFileName);
        private static IniConfig iniConfig = new IniConfig(iniConfigDir);

        private const string IniFileName = "Config.ini";

        #region Ini文件

        private const string SysSection = "SYSTEM";

        private const string LanguageKey = "DefLanguage";
        private const string DefLanguage = "ENG";

        private const string SkinDirKey = "DefSkinDir";
        private const string DefSkinDir = "PDFDefault";

        private const string RegisterStateKey = "RegisterState";

        #endregion

        #region 常数

        public const string EditorRegGuid = "{1A44944A-896E-4202-B17A-1945FDE41806}";

        #endregion

        #endregion
    }
}
