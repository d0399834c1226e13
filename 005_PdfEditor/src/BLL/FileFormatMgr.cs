/*
 * Keeps a registry of file-format descriptors keyed by FileFormat and answers per-format questions
 * through it. The static constructor fills the registry once, by reflection over the entry
 * assembly, before any member is used. Afterwards every public method is a dictionary lookup that
 * falls back to an empty string, null or the unchanged input for unregistered formats.
 * IgnoreFileFormatAttribute keeps a subclass out of the registry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using renviTra.nsPdfConverter.Interop;

namespace PdfEditor.BLL
{
    /// <summary>
    /// 使某一FileFormatDetail实现子类忽略注册
    /// </summary>
    /// <example>
    /// <code>
    /// [IgnoreFileFormat]
    /// class U3D : BaseFileFormatDetail
    /// </code>
    /// </example>
    public class IgnoreFileFormatAttribute : Attribute
    {
    }

    /// <summary>
    /// 文件格式管理类
    /// </summary>
    public static class FileFormatMgr
    {
        /// <summary>
        /// Filled only during static construction; no member here removes entries.
        /// </summary>
        private static Dictionary<FileFormat, BaseFileFormatDetail> registerFileFormats;

        static FileFormatMgr()
        {
            registerFileFormats = new Dictionary<FileFormat, BaseFileFormatDetail>();
            RegisterAssembly(Assembly.GetEntryAssembly());
        }

        /// <summary>
        /// 注册指定程序集中所有实现子类至用类
        /// </summary>
        /// <param name="assembly"></param>
        private static void RegisterAssembly(Assembly assembly)
        {
            // Each non-abstract subclass, including indirect ones such as
            // Excel2003FileFormatDetail, is created with Activator.CreateInstance. A subclass
            // without a public parameterless constructor makes creation throw, which fails the
            // type initializer.
            foreach (Type type in assembly.GetTypes())
            {
                //非抽象类
                if (type.IsSubclassOf(typeof(BaseFileFormatDetail)) && !type.IsAbstract)
                {
                    Attribute attr = Attribute.GetCustomAttribute(type, typeof(IgnoreFileFormatAttribute));
                    //非忽略注册类
                    if (attr == null)
                    {
                        Register((BaseFileFormatDetail)Activator.CreateInstance(type));
                    }
                }
            }
        }

        private static void Register(BaseFileFormatDetail fileFormat)
        {
            if (fileFormat != null)
            {
                // Indexer assignment, not Add, so a second descriptor with the same Format
                // silently replaces the first. Which one wins follows the order GetTypes returns.
                registerFileFormats[fileFormat.Format] = fileFormat;
            }
        }

        /// <summary>
        /// Collects the Filter of each registered format in input order, skips unknown ones and
        /// repeats duplicates, then joins them with '|'. Example: Pdf then Word gives PdfFileFilter
        /// + "|" + WordFileFilter; null or all-unknown input gives "".
        /// </summary>
        public static string CombineFilter(IEnumerable<FileFormat> fileFormats)
        {
            string filters = "";
            if (fileFormats == null)
                return filters;


            List<string> list = new List<string>();
            BaseFileFormatDetail bff = null;
            foreach (FileFormat format in fileFormats)
            {
                bff = null;
                if (registerFileFormats.TryGetValue(format, out bff))
                {
                    list.Add(bff.Filter);
                }
            }

            filters = string.Join("|", list.ToArray());

            return filters;
        }

        /// <summary>
        /// 获取转换器提供商的描述
        /// </summary>
        /// <param name="fileFormat"></param>
        /// <returns></returns>
        public static string GetConvertInfo(FileFormat fileFormat)
        {
            BaseFileFormatDetail bfd = null;
            if (registerFileFormats.TryGetValue(fileFormat, out bfd))
            {
                return bfd.ConverterPluginInfo;
            }

            return null;
        }

        /// <summary>
        /// 修正扩展名
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileFormat"></param>
        /// <returns></returns>
        public static string CorrectExtension(string fileName, FileFormat fileFormat)
        {
            string correctFileName = fileName;

            BaseFileFormatDetail bfd = null;
            if (registerFileFormats.TryGetValue(fileFormat, out bfd))
            {
                string directoryName = Path.GetDirectoryName(fileName);
                string onlyFileName = Path.GetFileNameWithoutExtension(fileName);
                string onlyExt = Path.GetExtension(fileName);

                // The existing extension is kept and the standard one appended. Example: for Pdf,
                // "C:\out\report" becomes "C:\out\report.pdf" and "notes.PDF" matches
                // case-insensitively and stays; for Word, "report.txt" becomes "report.txt.docx".
                // An unregistered format returns fileName unchanged.
                if (string.IsNullOrEmpty(onlyExt) || string.Compare(onlyExt, bfd.StandardExtension, true) != 0)
                {
                    //获取扩展名失败 或者 与标准扩展名不匹配
                    correctFileName = fileName + bfd.StandardExtension;
                }

                correctFileName = Path.Combine(directoryName, correctFileName);
            }

            return correctFileName;
        }

        /// <summary>
        /// 进行特殊使用配置
        /// </summary>
        /// <param name="config"></param>
        /// <param name="indocObjectClass"></param>
        /// <param name="docObjectClass"></param>
        public static void SetConvertConfig(ConvertConfig config, FileFormat fileFormat, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            BaseFileFormatDetail bfd = null;
            if (registerFileFormats.TryGetValue(fileFormat, out bfd))
            {
                // Unregistered formats are skipped silently, so no options reach the converter
                // objects for them.
                bfd.SetConvertConfig(config, indocObjectClass, docObjectClass, converterCore);
            }
        }

        /// <summary>
        /// 获取按钮文字
        /// </summary>
        /// <param name="fileFormat"></param>
        /// <returns></returns>
        public static string GetButtonText(FileFormat fileFormat)
        {
            BaseFileFormatDetail bfd = null;
            if (registerFileFormats.TryGetValue(fileFormat, out bfd))
            {
                return bfd.ButtonText;
            }
            // Unregistered formats give "" here and from GetStandardExtension, but null from
            // GetConvertInfo and GetIcon.
            return "";
        }

        /// <summary>
        /// 获取图标
        /// </summary>
        /// <param name="fileFormat"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetIcon(FileFormat fileFormat)
        {
            BaseFileFormatDetail bfd = null;
            if (registerFileFormats.TryGetValue(fileFormat, out bfd))
            {
                return bfd.Icon;
            }
            return null;
        }

        /// <summary>
        /// 获取标准扩展名格式
        /// </summary>
        /// <param name="fileFormat"></param>
        /// <returns></returns>
        public static string GetStandardExtension(FileFormat fileFormat)
        {
            BaseFileFormatDetail bfd = null;
            if (registerFileFormats.TryGetValue(fileFormat, out bfd))
            {
                return bfd.StandardExtension;
            }
            return "";
        }
    }
}
