/*
 * Static helpers for a WinForms application. They cover file and folder name checks, registry and
 * disk probes, parsing and formatting page lists, size and unit conversions, list copying and
 * command-line switch lookup. Most methods stand alone. A few chain: GetImageCenterRect uses
 * GetAdaptSizeF, PixelToMm uses PixelToInch, IsControlKeyDown(Keys) forwards to the int overload,
 * and ReleaseMoreLog goes through FindSwitch to FindCmdLineSwitch. The shared state is
 * ReserveCmdLines together with reservePrefixs; IsReserverCmd and IsReserveCmdArg read them.
 * SelectFiles forwards to OpenFolderAndSelectedItems.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Permissions;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace Common.Utils
{
    public static class CommonTools
    {
        /// <summary>
        /// Prefixes that IsReserveCmdArg accepts in front of a reserved name; FindSwitch passes its
        /// own array holding the same two characters.
        /// </summary>
        private static char[] reservePrefixs = new char[] { '-', '/' };
        /// <summary>
        /// Reserved switch names. IsReserverCmd compares them case-insensitively without a prefix,
        /// and IsReserveCmdArg compares them with a '-' or '/' prefix. The array is public and
        /// writable, so a change by any caller affects both checks.
        /// </summary>
        public static string[] ReserveCmdLines = new string[] { "morelog", "dottrace", "tracetimer", "print" };

        /// <summary>
        /// Win32 import: passing false blocks mouse and keyboard input to the window handle and
        /// true restores it. The return value reports whether the window was disabled before the
        /// call.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        /// <summary>
        /// 获取操作系统本地化的小数点分隔符.
        /// </summary>
        /// <returns>小数点分隔符.</returns>
        public static string GetLocalNumberDecimalSeparator()
        {
            // Fallback kept when the culture lookup throws, for example when the separator string
            // is empty and index 0 fails.
            String separator = ".";
            try
            {
                // Only the first character of the culture's separator is kept, so a
                // multi-character separator is shortened to one character.
                separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0].ToString();
            }
            catch
            {
                //ignore exception
            }
            return separator;
        }

        /// <summary>
        /// 判断特定文件是否有打印功能
        /// </summary>
        /// <param name="filename"> include DotExt</param>
        public static bool IsFileCanPrint(string filename)
        {
            // Path.GetExtension includes the leading dot ("a.pdf" gives ".pdf"), which matches the
            // subkey names under SOFTWARE\Classes. A name without an extension returns false at
            // once.
            string DotExt = Path.GetExtension(filename);
            bool isCanPrint = false;
            if (!string.IsNullOrEmpty(DotExt))
            {
                string filetype = string.Empty;
                string printCmdKey = string.Empty;
                // Only HKEY_LOCAL_MACHINE is searched. The extension key's default value names the
                // file type key. The file counts as printable when that key has a print verb with
                // a command subkey, or failing that a printto verb with one.
                RegistryKey retKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes");
                if (retKey != null)
                {
                    retKey = retKey.OpenSubKey(DotExt);
                    if (retKey != null)
                    {
                        filetype = (string)retKey.GetValue("");
                        printCmdKey = "SOFTWARE\\Classes\\" + filetype + "\\shell\\print\\command";
                        if (Registry.LocalMachine.OpenSubKey(printCmdKey) != null)
                        {
                            isCanPrint = true;
                        }
                        else
                        {
                            printCmdKey = "SOFTWARE\\Classes\\" + filetype + "\\shell\\printto\\command";
                            if (Registry.LocalMachine.OpenSubKey(printCmdKey) != null)
                            {
                                isCanPrint = true;
                            }
                        }
                    }
                }
            }
            return isCanPrint;
        }


        /// <summary>
        /// 判断特定目录是否具有可写权限
        /// </summary>
        public static bool IsPathCanWrite(string directory)
        {
            string preTempFilename = "temp";
            string extTempFilename = ".txt";
            string tempFileName = string.Empty;
            int tryCount = 1;
            bool isCanWrite = false;
            // Probes temp1.txt, temp2.txt and so on inside the directory until a name that does
            // not exist is found, so existing files are skipped by the probe.
            do
            {
                tempFileName = Path.Combine(directory, string.Format(preTempFilename + "{0}" + extTempFilename, tryCount));
                tryCount++;
            } while (File.Exists(tempFileName));
            try
            {
                // Any failure to create the file, such as access denied or a missing directory,
                // lands in the empty catch and returns false. isCanWrite is set before closing and
                // deleting, so an exception from File.Delete still reports true.
                FileStream fs = File.Create(tempFileName);
                isCanWrite = true;
                if (fs != null)
                {
                    fs.Close();
                    File.Delete(tempFileName);
                }
            }
            catch { }
            return isCanWrite;
        }

        /// <summary>
        /// 验证并且返回合法的文件或文件夹名称。
        /// </summary>
        public static string ValidFileOrFolderName(string name, bool isFolder)
        {
            String retName = string.Empty;
            // A whitespace-only name yields an empty string, as do the reserved device names
            // below, so an empty result means the name was rejected.
            if (String.IsNullOrEmpty(name.Trim()))
            {
                return retName;
            }

            name = name.Trim();
            if (isFolder)
            { 
                // For folders all leading dots are removed. TrimStart strips them in one pass, so
                // the loop body runs once; for example "..cfg" becomes "cfg".
                while (name.StartsWith("."))
                {
                    name = name.TrimStart(new char[] { '.' });
                }
            }

            string _name = name.ToLower();
            // Only these five device names are rejected. They are checked after trimming but
            // before invalid characters are removed.
            if (_name == "nul" || _name == "aux" || _name == "con" || _name == "com1" || _name == "lpt1")
            {
                return retName;
            }

            // 判断文件或者文件夹的标准
            string _string = @"\/?*""><:|";
            // Here the verbatim string is a plain list of characters (backslash, slash, ?, *,
            // quote, >, <, colon, pipe), and each one is removed rather than rejected. Example:
            // the folder name " ..my?data " is trimmed to "..my?data", loses its dots to become
            // "my?data", then loses the ? to become "mydata".
            char[] cString = _string.ToCharArray();
            retName = name;
            foreach (char c in cString)
            {
                retName = retName.Replace(c.ToString(), string.Empty);
            }
            return retName;
        }

        /// <summary>
        /// 判断名称是否只有数字、字母、中文组合
        /// </summary>
        public static bool IsValidName(string folderName, bool isFolder)
        {
            // Unlike ValidFileOrFolderName, this method only reports validity and does not alter
            // the name. The name is lower-cased after trimming, so the device-name checks ignore
            // case.
            if (String.IsNullOrEmpty(folderName))
            {
                return false;
            }
            folderName = folderName.Trim().ToLower();
            if (isFolder && folderName.StartsWith("."))
            {
                return false;
            }
            if (folderName == "nul"
                || folderName == "aux"
                || folderName == "con"
                || folderName == "com1"
                || folderName == "lpt1")
            {
                return false;
            }

            // The backslash needs its own test because in the pattern below \/ is a regex escape
            // for a slash, so the character class does not exclude backslash.
            if (folderName.Contains("\\"))
            {
                return false;
            }

            // 判断文件或者文件夹的标准
            String _string = @"^[^\/?*""><:|]*$";
            // The pattern accepts a string only if none of / ? * " > < : | occurs anywhere. A name
            // that is only blanks becomes empty after trimming, matches, and so returns true.
            Regex r = new Regex(_string, RegexOptions.IgnoreCase);
            return r.IsMatch(folderName);
        }

        /// <summary>
        /// 获取产品名称，函数返回Win应用程序名称.
        /// </summary>
        public static string GetProductName()
        {
            return Application.ProductName;
        }

        /// <summary>
        /// 获取获取源字符串的子字符串的最大长度，该子字符串长度为指定长度最大值
        /// I.e.:   GetLengthString ("abcd", 4);   //return "abcd"
        ///         GetLengthString ("abcd", 1);   //return "a"
        ///         GetLengthString ("test", 0);   //return ""
        /// </summary>
        public static string GetLengthString(string source, int bytesLength)
        {
            string result = string.Empty;
            int length = 0;
            int readLength = 0;
            // Takes characters from the start while their total byte count under Encoding.Default
            // stays within bytesLength, and stops at the first character that would exceed it.
            // Example with an encoding where a CJK character takes two bytes: ("a中b", 2) gives
            // "a", because 1 + 2 > 2 stops before the second character.
            for (int index = 0; index < source.Length; index++)
            {
                readLength = Encoding.Default.GetByteCount(source.Substring(index, 1));

                if (length + readLength > bytesLength)
                {
                    break;
                }
                else
                {
                    length += readLength;
                    result += source.Substring(index, 1);
                }

            }
            return result;
        }

        /// <summary>
        /// 将text转换为Float，转换失败返回默认值.
        /// </summary>
        public static float StringToFloat(string txt, float defaultValue)
        {
            float value = 0f;
            // Trim removes surrounding blanks, and parsing uses the current culture's number
            // format. Any parse failure returns defaultValue instead of throwing.
            if (float.TryParse(txt.Trim(), out value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// 测量字符串在控件中占用大小，包括字符串末尾的空格。
        /// 使用StringFormat.GenericTypographic并设置StringFormatFlags.MeasureTrailingSpaces，
        /// 使空格符也被计入测量结果。
        /// </summary>
        public static SizeF MeasuerText(Graphics G, Font font, string S)
        {
            // GenericTypographic drops the extra padding GDI+ adds by default, and
            // MeasureTrailingSpaces makes trailing blanks count. Measuring from the origin point
            // with no layout width means the text is not wrapped.
            StringFormat TypoGraphic_StringFormat = StringFormat.GenericTypographic;
            TypoGraphic_StringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            SizeF textSizeF = G.MeasureString(S, font, new PointF(0, 0), TypoGraphic_StringFormat);
            return textSizeF;
        }

        /// <summary>
        /// 计算图片居中需要刷新的rect，图片按比例缩放以适应绘制区域
        /// </summary>
        /// <param name="drawSize">绘制区域的大小</param>
        /// <param name="imageSize">原图片大小</param>
        /// <returns>进行缩小或者扩大后的改变了的位置和大小，并且居中</returns>
        public static RectangleF GetImageCenterRect(SizeF drawSize, Size imageSize)
        {
            // Centering splits the leftover space evenly. Example: a 200x100 draw area with a
            // 400x400 image scales to 100x100, giving the rect (50, 0, 100, 100).
            SizeF size = GetAdaptSizeF(drawSize, imageSize);
            float width = size.Width;
            float height = size.Height;

            RectangleF rect = new RectangleF((drawSize.Width - width) / 2, (drawSize.Height - height) / 2, width, height);
            return rect;
        }

        /// <summary>
        /// 原图根据绘制区域变为合适大小
        /// </summary>
        /// <param name="dstSize">绘制区域的大小</param>
        /// <param name="srcSize">原图大小</param>
        /// <returns>进行缩小或者扩大后的大小</returns>
        public static SizeF GetAdaptSizeF(SizeF dstSize, Size srcSize)
        {
            float width = srcSize.Width;
            float height = srcSize.Height;
            // The smaller of the two ratios keeps the aspect ratio and makes the image fit both
            // dimensions, and images smaller than the area are enlarged. Example: area 200x100
            // with image 400x400 gives ratios 0.5 and 0.25, so 0.25 yields 100x100.
            float radioX = dstSize.Width / width;
            float radioY = dstSize.Height / height;
            float minRadio = Math.Min(radioX, radioY);

            SizeF size = new SizeF();
            size.Width = width * minRadio;
            size.Height = height * minRadio;
            return size;
        }

        /// <summary>
        /// 判断多选页码是否有效,有效页码添加到输出list
        /// </summary>
        /// <param name="somePages">页码,从1开始</param>
        /// <param name="allPageCount">多页文档的总页数</param>
        /// <param name="pages">输出的页码,从0开始</param>
        public static bool IsSomePagesValid(string somePages, int allPageCount, List<int> pages)
        {
            // Segments are comma-separated, and each is a single page or a range "a-b" in
            // one-based numbering. Results are appended to the caller's list as zero-based
            // indexes, and the list is not cleared first.
            if (string.IsNullOrEmpty(somePages.Trim()))
            {
                return false;
            }
            string[] segments = somePages.Split(',');
            int tmp1;
            int tmp2;

            string[] stringPages;

            // Example with allPageCount 10: "1-3, 5,8-6" adds 0,1,2, then 4, then 7,6,5, because a
            // descending range is added in descending order. Duplicate pages are kept.
            foreach (string page in segments)
            {
                if (page.Contains("-"))
                {
                    stringPages = page.Split('-');
                    // A segment with more than one dash such as "1-2-3" returns false immediately.
                    // So does a bound that is not a number, is zero, or is above allPageCount.
                    // Pages already added by earlier segments stay in the list.
                    if (stringPages.Length == 2)
                    {
                        if (int.TryParse(stringPages[0].Trim(), out tmp1) && int.TryParse(stringPages[1].Trim(), out tmp2))
                        {
                            if (tmp1 > 0 && tmp2 > 0 && tmp1 <= allPageCount && tmp2 <= allPageCount)
                            {
                                if (tmp1 <= tmp2)
                                {
                                    for (int i = tmp1; i <= tmp2; i++)
                                    {
                                        pages.Add(i - 1);
                                    }
                                }
                                else
                                {
                                    for (int i = tmp1; i >= tmp2; i--)
                                    {
                                        pages.Add(i - 1);
                                    }
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Blank segments, as in "1,,2" or after a trailing comma, are skipped rather
                    // than rejected.
                    if (!string.IsNullOrEmpty(page.Trim()))
                    {
                        if (int.TryParse(page.Trim(), out tmp1))
                        {
                            if (tmp1 > 0 && tmp1 <= allPageCount)
                            {
                                pages.Add(tmp1 - 1);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            // The count includes entries the list held before the call. If every segment is blank,
            // the result depends only on those earlier entries.
            return pages.Count > 0;
        }

        /// <summary>
        /// 取得指定版本格式的版本号,不会执行四舍五入
        /// </summary>
        /// <param name="strVersion">ex:V1.2.0.23</param>
        /// <param name="Length">版本长度1--4</param>
        /// <returns>返回版本号具体格式如下：
        /// 1. 版本号长度为1-4，其他长度都返回源串：I.e: 1 == GetVersion (1.2.3.34, 1)；
        /// 2. 1.2.3.34 == GetVersion (1.2.3.34, 4)
        /// 3. 1.2.3.34 == GetVersion (1.2.3.34, 5)  // 长度错误，返回源串1.2.3.34
        /// 4. 1.2.0.23 == GetVersion (1.2.0.23, 0)  // 长度错误，返回源串1.2.0.23
        /// 5. note：小数点之间没有空白或者其他字符。
        /// </returns>
        public static string GetVersion(string strVersion, int Length)
        {
            if (Length > 4 || Length < 1)
            {
                return strVersion;
            }

            String retVersion = string.Empty;

            string[] _Version = strVersion.Split('.');
            for (int i = 0; i < Length; i++)
            {
                retVersion += _Version[i];

                if (i < Length - 1)
                {
                    retVersion += ".";
                }
            }
            return retVersion;
        }

        /// <summary>
        /// 获取多语言版本，返回字符串格式如：en_us
        /// </summary>
        public static string GetMultilanguageName()
        {
            string languageName = "English";
            string multilanguageName = string.Empty;

            try
            {
                // Any exception while reading the active language is traced, and the default
                // "English" is kept.
                if (DORLAVIO.Localization.ML.ActiveLanguage != null)
                {
                    languageName = DORLAVIO.Localization.ML.ActiveLanguage.Name;
                }
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Register: Read LanguageName Fail.");
            }

            // Names not listed fall to the default and map to en_us, the same as English.
            switch (languageName)
            {
                case "Portuguese":
                    multilanguageName = "pt";
                    break;
                case "Japanese":
                    multilanguageName = "jp";
                    break;
                case "Italian":
                    multilanguageName = "it";
                    break;
                case "Franch":
                    multilanguageName = "fr";
                    break;
                case "English":
                    multilanguageName = "en_us";
                    break;
                case "German":
                    multilanguageName = "de";
                    break;
                case "Spanish":
                    multilanguageName = "es";
                    break;
                case "Chinese":
                    multilanguageName = "hk";
                    break;
                default:
                    multilanguageName = "en_us";
                    break;
            }
            return multilanguageName;
        }

        /// <summary>
        /// 获取安装目录下应用程序版本
        /// </summary>
        public static string GetAppVersion()
        {
            return Application.ProductVersion;
        }

        /// <summary>
        /// 检查邮箱格式是否正确
        /// </summary>
        public static bool CheckEmail(string email)
        {
            // Requires word characters, an @, and a dot-separated domain ending in word
            // characters; the input is trimmed before matching.
            String pattern = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            string checkEmail = email.Trim();
            bool isRight = Regex.IsMatch(checkEmail, pattern);
            return isRight;
        }

        /// <summary>
        /// 将像素值转换为英寸值（实际英寸）
        /// </summary>
        /// <param name="px">像素值</param>
        /// <param name="dpi">分辨率</param>
        public static double PixelToInch(double px, double dpi)
        {
            // Example: 300 px at 300 dpi is 1 inch. A dpi of zero gives infinity or NaN through
            // double division.
            return px / dpi;
        }

        /// <summary>
        /// 将像素值转换为毫米值（实际尺寸）
        /// </summary>
        /// <param name="px">像素值</param>
        /// <param name="dpi">分辨率</param>
        public static double PixelToMm(double px, double dpi)
        {
            // Uses 25.4 mm per inch, so 300 px at 300 dpi gives 25.4 mm.
            return PixelToInch(px, dpi) * 25.4;
        }

        /// <summary>
        /// 毫米值转像素值（取整）
        /// </summary>
        public static int MmToPixel(double mm, double dpi)
        {
            // Math.Round with no mode rounds halves to the nearest even value. Example: 25.4 mm at
            // 96 dpi is exactly 96 pixels.
            return (int)Math.Round(mm / 25.4 * dpi);
        }

        /// <summary>
        /// 将文件长度,以合适的单位(TB,GB,MB,KB,B)转化成以字符串表示的格式
        /// </summary>
        public static string FileLengthToString(double len)
        {

            // A unit is used only when the length is strictly above its base (2^40, 2^30, 2^20,
            // 2^10), so exactly 1024 prints as "1024B". Decimal places shrink with the unit:
            // 5242880 gives "5.0MB" and 3000 gives "3KB".
            string str;
            if (len < Double.MinValue)
            {
                str = "0";
            }
            else if (len > 1099511627776)
            {
                str = string.Format("{0:f3}TB", len / 1024 / 1024 / 1024 / 1024);
            }
            else if (len > 1073741824)
            {
                str = string.Format("{0:f2}GB", len / 1024 / 1024 / 1024);
            }
            else if (len > 1048576)
            {
                str = string.Format("{0:f1}MB", len / 1024 / 1024);
            }
            else if (len > 1024)
            {
                str = string.Format("{0:f0}KB", len / 1024);
            }
            else
            {
                str = string.Format("{0:f0}B", len);
            }
            return str;
        }

        /// <summary>
        /// 获取本地化时间
        /// </summary>
        public static string DateToLocalString(DateTime time)
        {
            // In a custom format the '/' and ':' characters are replaced by the current culture's
            // date and time separators, so the output varies by culture.
            return time.ToString("yyyy/MM/dd HH:mm:sss", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// 打开文件或者文件夹[注:这个方法和Process.Start打开文件有区别的是,这个方法的话,如果是打开文件夹就不能带文件名,
        /// 但是单独的Process.Start方法,打开文件夹还可以带文件名的信息,结果用默认程序打开指定文件(如果文件夹下面存在该文件)]
        /// </summary>
        /// <param name="path">文件夹名或者文件名</param>
        public static void OpenFileorFolder(string path)
        {
            // The path is wrapped in quotes so that a path containing spaces reaches Explorer (under
            // Mono, the desktop's file manager through xdg-open) as one argument.
            Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", string.Format("\"{0}\"", path));
        }

        /// <summary>
        /// 打开文件所在的文件夹并选中文件
        /// </summary>
        /// <param name="files">文件列表</param>
        public static void SelectFiles(String[] files)
        {
            // The shell selects files within a single folder; OpenFolderAndSelectFiles decides
            // which folder is opened.
            OpenFolderAndSelectedItems.OpenFolderAndSelectFiles(files);
        }

        /// <summary>
        /// 用默认浏览器打开url.
        /// </summary>
        /// <returns>如果打开成功返回true，否则为false.</returns>
        public static bool OpenUrl(string url, bool openInNewWindow)
        {
            bool success = true;
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            try
            {
                // UseShellExecute lets the default browser handle the URL; Mono's shell can't, so there
                // xdg-open hands it to the desktop's browser. The openInNewWindow argument is not used.
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix
                    ? new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false }
                    : new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception)
            {
                try
                {
                    // This fallback runs only when the first start throws. success stays true, so
                    // a start that completes without an exception on either path returns true.
                    Process.Start(url);
                    return success;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            
            return success;
        }

        /// <summary>
        /// 获取单个文件，文件夹下是否存在特定名称的文件(忽略扩展名)
        /// </summary>
        /// <param name="fullpath">初始文件或者文件夹全路径</param>
        /// <param name="name">新的文件名</param>
        /// <returns>是否存在</returns>
        public static bool IsExistFile(string fullpath, string name)
        {
            // The new name reuses the original file's extension: ("C:\docs\a.txt", "b") checks
            // "C:\docs\b.txt". A directory with that name does not count, because File.Exists is
            // used.
            string file = Path.Combine(Path.GetDirectoryName(fullpath), (name + Path.GetExtension(fullpath)));
            return File.Exists(file);
        }

        /// <summary>
        /// 判断特定的文件夹名称是否合法
        /// </summary>
        public static bool IsValidFolderName(string folderName)
        {
            // Applies the same rules as IsValidName with isFolder set to true. It rejects a
            // leading dot, the five device names, any backslash and the characters / ? * " > < :
            // |.
            if (String.IsNullOrEmpty(folderName))
            {
                return false;
            }

            folderName = folderName.Trim().ToLower();

            if (folderName.StartsWith("."))
            {
                return false;
            }

            if (folderName == "nul"
                || folderName == "aux"
                || folderName == "con"
                || folderName == "com1"
                || folderName == "lpt1")
            {
                return false;
            }

            if (folderName.Contains("\\"))
            {
                return false;
            }

            // 判断文件或者文件夹的标准
            String _string = @"^[^\/?*""><:|]*$";
            Regex r = new Regex(_string, RegexOptions.IgnoreCase);
            return r.IsMatch(folderName);
        }

        /// <summary>
        /// 获取当前系统用户名.
        /// </summary>
        public static string GetCurrentSysUserName()
        {
            return Environment.UserName;
        }

        /// <summary>将数字列表排序后，以区间形式表示为字符串。
        /// 例如：1.{1,2,3,5,7} -- > "1-3,5,7"
        ///       2.{1,3,5,7} -- > "1,3,5,7"
        ///       3.{1,2,3,4,5} --> "1-5"  
        /// </summary>
        public static string SortToString(this List<int> numbers)
        {
            string result = string.Empty;
            // Sorts the caller's list in place before grouping, so the list order changes as a
            // side effect. A null list gives an empty string.
            if (numbers == null)
            {
                return result;
            }
            numbers.Sort();

            // begin and end hold the current run; an end of 0 means the run so far holds a single
            // number.
            int begin = 0;
            int end = 0;
            int count = numbers.Count;
            for (int i = 0; i < count; i++)
            {
                // Trace for {1,2,3,5,7}: 1 opens a run and 2 and 3 extend it. 5 closes the run as
                // "1-3", and 7 is not 5+1, so "5" is appended. The last element writes "7", giving
                // "1-3,5,7". Duplicates are kept, so {2,2} gives "2,2".
                if (begin == 0)
                {
                    begin = numbers[i];
                }
                else
                {
                    int num = numbers[i];
                    if (end == 0)
                    {
                        if (num == begin + 1)
                        {
                            end = num;
                        }
                        else
                        {
                            result = (string.IsNullOrEmpty(result) ? string.Empty : String.Format("{0},", result)) + begin;
                            begin = num;
                        }
                    }
                    else
                    {
                        if (num == end + 1)
                        {
                            end = num;
                        }
                        else
                        {
                            result = (string.IsNullOrEmpty(result) ? string.Empty : String.Format("{0},", result)) + begin + "-" + end;
                            begin = num;
                            end = 0;
                        }
                    }
                }
                // The final element flushes whatever run is still open, since no later number will
                // close it.
                if (i + 1 == count)
                {
                    if (end == 0)
                    {
                        result = (string.IsNullOrEmpty(result) ? string.Empty : String.Format("{0},", result)) + begin;
                    }
                    else
                    {
                        result = (string.IsNullOrEmpty(result) ? string.Empty : String.Format("{0},", result)) + begin + "-" + end;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 判断某控制键是否按下
        ///   引自MSDN中关于KEY STATE 的 Message：
        ///  Net windows form KEY STATE with Win32-API
        ///  The least significant bit of the high-order word of the 32-bit return value is set if the key
        ///  is currently down. Unless the key is NUM LOCK, CAPITAL, or SCROLL LOCK, then the function
        ///  returns -32768(BThis bit is set if the key is down. 1000 0000 0000 0000)
        /// </summary>
        public static bool IsControlKeyDown(int ctrlKeycode)
        {
            // Tests the high-order bit (0x8000) of the returned short, the key-down flag described
            // above; the low bit is not examined.
            short keyState = DORLAVIO.Forms.Win32NativeMethods.GetKeyState(ctrlKeycode);
            return (keyState & 0x8000) != 0;
        }

        /// <summary>
        /// 判断某控制键是否按下
        ///   引自MSDN中关于KEY STATE 的 Message：
        /// The least significant bit of the high-order word of the 32-bit return value is set if the key
        /// is currently down. Unless the key is NUM LOCK, CAPITAL, or SCROLL LOCK, then the function
        /// returns -32768(BThis bit is set if the key is down. 1000 0000 0000 0000)
        /// </summary>
        public static bool IsControlKeyDown(Keys key)
        {
            return IsControlKeyDown((int)key);
        }

        /// <summary>
        /// 拷贝列表，拷贝后列表相等，修改其中一个列表不会影响另外一个，跳过空元素
        /// </summary>
        public static void CopyList<T>(List<T> listTo, List<T> listFrom)
        {
            // listTo is cleared first, so passing the same list as both arguments leaves it empty.
            // Elements are added as they are, so reference-type items are shared with listFrom,
            // and null items are skipped.
            listTo.Clear();
            if (listFrom != null && listFrom.Count > 0)
            {
                foreach (T t in listFrom)
                {
                    if (t != null)
                    {
                        listTo.Add(t);
                    }
                }
            }
        }

        /// <summary>
        /// 拷贝列表，拷贝后列表的元素相等，修改其中一个列表不会影响另外一个，跳过空列表
        /// </summary>
        public static void CopyList<T>(List<List<T>> listTo, List<List<T>> listFrom)
        {
            // Each non-empty inner list is copied into a new list, so the inner lists are not
            // shared but their items are. Null and empty inner lists are dropped, and null items
            // inside them are skipped.
            listTo.Clear();
            if (listFrom != null && listFrom.Count > 0)
            {
                foreach (List<T> list in listFrom)
                {
                    if (list != null && list.Count > 0)
                    {
                        List<T> temp = new List<T>();
                        CopyList(temp, list);
                        listTo.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Converts one element of the source type to the destination type for the translating
        /// CopyList overloads.
        /// </summary>
        public delegate T2 TranslateDelegate<T1, T2>(T1 t);
        /// <summary>
        /// 拷贝列表，拷贝后列表的元素相等，修改其中一个不会影响另外一个
        /// </summary>
        public static void CopyList<T1, T2>(List<T1> listTo, List<T2> listFrom, TranslateDelegate<T2, T1>
                                                                                    translateDelegate)
        {
            // Every source element, including nulls, goes through translateDelegate, and its
            // result is added even when it is null.
            listTo.Clear();

            if (listFrom != null && listFrom.Count > 0)
            {
                T1 t1;
                foreach (T2 t2 in listFrom)
                {
                    t1 = translateDelegate(t2);
                    listTo.Add(t1);
                }
            }
        }

        /// <summary>
        /// 拷贝列表，拷贝后列表的元素相等，修改其中一个不会影响另外一个
        /// </summary>
        public static void CopyList<T1, T2>(List<List<T1>> listTo, List<List<T2>> listFrom, TranslateDelegate
                                                                                   <T2, T1> translateDelegate)
        {
            // Unlike the untranslated nested overload, no inner list is dropped. A null or empty
            // inner list becomes an empty list, because the inner call clears the new list and
            // adds nothing.
            listTo.Clear();

            if (listFrom != null && listFrom.Count > 0)
            {
                List<T1> list;
                foreach (List<T2> list2 in listFrom)
                {
                    list = new List<T1>();
                    CommonTools.CopyList(list, list2, translateDelegate);
                    listTo.Add(list);
                }
            }
        }

        /// <summary>
        /// 取得操作系统环境变量的"Temp"值,如 "C:\Documents and Settings\username\Local Settings\Temp\"
        /// </summary>
        public static string GetOSTEMPPath()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// 获取OS当前字体目录
        /// </summary>
        /// <returns>字体目录</returns>
        public static string GetOSFontPath()
        {
            // Builds the folder from the windir environment variable rather than from
            // Environment.SpecialFolder.
            return Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts");
        }

        /// <summary>
        /// 获取特定OS目录
        /// </summary>
        public static string GetOSPath(Environment.SpecialFolder specialFolder)
        {
            return Environment.GetFolderPath(specialFolder);
        }

        /// <summary>
        /// Classification returned by GetFileType.
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// 无效的路径
            /// </summary>
            Invalid = 0x0,

            /// <summary>
            /// 正常文件,有后缀名
            /// </summary>
            File = 0x1,

            /// <summary>
            /// 文件夹
            /// </summary>
            Directory = 0x2,

            /// <summary>
            /// 根目录,I.e."c:\" --> return Root.
            /// </summary>
            Root = 0x3,
        }

        /// <summary>
        /// 根据字符串的格式信息来判断该字符串表示的是一个文件还是文件夹，或者是非法路径
        /// I.E.:     GetFileType( "dir\file.txt" );  //return File
        ///           GetFileType( "dir\file" );      //return Directory
        ///           GetFileType( "c:\dir\&lt;&gt;|\file.txt" );     //return Invalid
        ///           GetFileType( "c:\" );      //return Root
        ///           GetFileType( "D" );       //return Directory
        /// </summary>
        /// <param name="path">路径</param>
        public static FileType GetFileType(string path)
        {
            // Classification is textual apart from one File.Exists call. Path.GetFullPath resolves
            // relative paths against the current directory, so the result for "D" depends on
            // whether a file named D exists there.
            FileType fileType = FileType.Invalid;

            bool isHasInValidChar = false;

            List<char> invalidChars = new List<char>();

            //Get invalid path characters
            invalidChars.AddRange(Path.GetInvalidPathChars());
            foreach (char c in path)
            {
                if (invalidChars.IndexOf(c) >= 0)
                {
                    isHasInValidChar = true;
                    break;
                }
            }

            // check the last part of the path for invalid file name characters
            if (!isHasInValidChar)
            {
                // Only the part after the last backslash is checked against file-name characters,
                // so the colon in "c:\dir\a.txt" is not rejected. A trailing backslash leaves
                // nothing to check.
                string lastPath = path.EndsWith("\\") ? "" : path.Substring(path.LastIndexOf("\\") + 1);
                if (!string.IsNullOrEmpty(lastPath))
                {
                    invalidChars.Clear();
                    //Get invalid file name characters,Defined for Windows as: "<>:"/\|?*" and delimiter characters(0-31)
                    invalidChars.AddRange(Path.GetInvalidFileNameChars());
                    foreach (char c in lastPath)
                    {
                        if (invalidChars.IndexOf(c) >= 0)
                        {
                            isHasInValidChar = true;
                            break;
                        }
                    }
                }
            }

            if (!isHasInValidChar)
            {
                string fullPath = Path.GetFullPath(path);
                // A path equal to its own root, ignoring case, is a root: "c:\" resolves to "c:\",
                // and GetPathRoot returns the same.
                if (Path.IsPathRooted(fullPath) &&
                    string.Compare(Path.GetPathRoot(fullPath), fullPath, true) == 0)
                {
                    fileType = FileType.Root;
                }
                else
                {
                    if (fullPath.EndsWith("\\"))
                    {
                        fileType = FileType.Directory;
                    }
                    else
                    {
                        // Without a trailing backslash, an existing file or any extension means
                        // File. "dir\file" has neither and is classed as Directory even if no such
                        // folder exists.
                        if (File.Exists(fullPath) || Path.HasExtension(fullPath))
                        {
                            fileType = FileType.File;
                        }
                        else
                        {
                            fileType = FileType.Directory;
                        }
                    }
                }
            }


            return fileType;
        }

        /// <summary>
        /// 如果目录已存在，返回带序号的新目录名，如：
        /// c:\winnt  -->存在目录“c:\winnt”，返回 c:\winnt(1)
        /// </summary>
        public static string StepDirName(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return folder;
            }
            int order = 0;

            // An existing numeric suffix is stripped and counted on from: if "c:\data(3)" exists,
            // order becomes 3 and the search starts at "c:\data(4)".
            string name = new DirectoryInfo(folder).Name;
            Regex r = new Regex(@"\(\d+\)$");
            Match m = r.Match(name);
            string addName = name;

            if (m != null && m.Success)
            {
                // If the number does not fit in an int, TryParse sets order to 0 and the suffix
                // stays part of the base name. So "x(99999999999)" leads to "x(99999999999)(1)".
                string dirOrder = m.Value;
                //转化失败，返回0
                if (int.TryParse(dirOrder.Substring(1, dirOrder.Length - 2), out order))
                {
                    addName = addName.Substring(0, addName.Length - dirOrder.Length);
                }
            }

            order++;
            string DirName = "";
            // Counts upward until no directory with that name exists in the parent. Only the name
            // is returned; no directory is created.
            do
            {
                DirName = Path.Combine(Path.GetDirectoryName(folder), addName + "(" + order.ToString() + ")");
                order++;
            }
            while (Directory.Exists(DirName));

            return DirName;
        }

        /// <summary>
        /// 判断命令行参数中是否包含指定的开关(前缀为'-'或'/',不区分大小写).
        /// </summary>
        /// <returns>如果包含该开关,返回真,否则返回false</returns>
        public static bool FindSwitch(string Switch)
        {
            // Example: with the arguments "app.exe /MoreLog", FindSwitch("morelog") returns true.
            // A bare "morelog" without a prefix does not match.
            return FindCmdLineSwitch(Switch, new char[] { '-', '/' }, true);
        }

        /// <summary>
        /// 在命令行参数中查找指定的开关.
        /// </summary>
        /// <param name="Switch">开关名称.</param>
        /// <param name="chars">参数前缀符.</param>
        /// <param name="ignoreCase">是否不区分大小写.</param>
        private static bool FindCmdLineSwitch(string Switch, char[] chars, bool ignoreCase)
        {
            string[] S = Environment.GetCommandLineArgs();
            // Index 0 is skipped because GetCommandLineArgs puts the program name first. A match
            // needs a prefix character followed by exactly the switch text, so "-morelog2" does
            // not match "morelog".
            for (int Index = 1; Index < S.Length; Index++)
            {
                String param = S[Index];
                if (Array.Exists(chars, delegate(char _chr)
                {
                    return _chr == param[0];
                }) &&
                    String.Compare(param.Substring(1), Switch, ignoreCase) == 0)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// 释出日志信息
        /// </summary>
        public static void ReleaseMoreLog(string category, string message)
        {
            // The command line is scanned again on every call. Messages are traced only when the
            // morelog switch is present, with the category tagged "[morelog]".
            if (CommonTools.FindSwitch("morelog"))
            {
                System.Diagnostics.Trace.WriteLine(message, "[morelog]" + category);
            }
        }

        /// <summary>
        /// 判断该参数是否为保留的命令
        /// </summary>
        public static bool IsReserverCmd(string cmd)
        {
            bool retBool = false;
            foreach (string _cmd in ReserveCmdLines)
            {
                // Matches the bare name only; a prefixed argument such as "-print" is matched by
                // IsReserveCmdArg instead.
                if (string.Compare(cmd, _cmd, true) == 0)
                {
                    retBool = true;
                    break;
                }
            }
            return retBool;
        }

        /// <summary>
        /// 检测程序参数是否为保留参数
        /// </summary>
        public static bool IsReserveCmdArg(string arg)
        {
            bool isReserve = false;
            if (!string.IsNullOrEmpty(arg))
            {
                string fullArg;
                // Tries each prefix with each reserved name, so "/DotTrace" and "-dottrace" both
                // match. The break leaves only the inner loop; the outer loop keeps running, which
                // does not change a true result.
                foreach (string c in ReserveCmdLines)
                {
                    foreach (char x in reservePrefixs)
                    {
                        fullArg = x + c;
                        if (string.Compare(arg, fullArg, true) == 0)
                        {
                            isReserve = true;
                            break;
                        }
                    }
                }
            }
            return isReserve;
        }
    }
}
