/*
 * Static helpers for attaching a file to a mail popup, choosing fallback font families and
 * annotation font names, fitting a requested style to what a font supports, and parsing floats
 * across cultures. The font helpers fetch the font list from PdfDocument on every call. A second
 * class writes a trace line naming the method that called it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using nsPDFEditor_CLR;
using System.Globalization;
using System.Drawing.Text;

namespace PdfEditor.Utils
{ 
    /// <summary>
    /// 通用函数工具类
    /// </summary>
    class PdfEditorUtil
    {
        /// <summary>
        /// 发送邮件
        /// </summary>
        internal static void SendEmail(IntPtr handle, string fileName)
        {
            string strResipient = string.Empty;

            string strSubject = string.Empty;

            Common.Utils.MAPI objMAPI = new Common.Utils.MAPI();
            // The file becomes an attachment, and the popup call then gets the owner handle plus
            // empty recipient and subject strings.
            objMAPI.AddAttachment(fileName);
            objMAPI.SendMailPopup(handle, strResipient, strSubject);
        }

        /// <summary>
        /// 如果指定字体不存在，就选择一个系统的字体，最坏情况下选择Tahoma
        /// </summary>
        public static FontFamily GetDefaultFontFamily()
        {
            try
            {
                // A FontFamily for a name that isn't installed throws ArgumentException, which
                // triggers the fallback. The fallback sits outside the try, so if that family is
                // also missing the exception reaches the caller.
                return new FontFamily("Segoe UI");
            }
            catch (Exception)
            {
                return new FontFamily("Tahoma");
            }
        }

        /// <summary>
        /// 获得默认的注释文本的字体
        /// 选择本地字体列表里的第一个作为默认字体，列表为空时选择Tahoma.
        /// </summary>
        /// <param name="currDefaultFont">用户当前选择默认注释文本的字体</param>
        public static string GetDefaultFont(string currDefaultFont)
        {
            List<ClrFontData> fontList = PdfEditor.Base.PdfDocument.GetFontList();
            string defaultFont = string.Empty;
            foreach (ClrFontData fontData in fontList)
            {
                if (fontData.FontName.Trim() == currDefaultFont)
                {
                    defaultFont = currDefaultFont;
                    break;
                }
            }
            defaultFont = "";//不能保证在注释里显示的效果和在文本域显示一样，去掉此功能
            if (string.IsNullOrEmpty(defaultFont))
            {
                // The result is the first listed font name, trimmed. An empty list gives the fixed
                // fallback name plus a trace line.
                if (fontList.Count > 0)
                {
                    defaultFont = fontList[0].FontName.Trim();
                }
                else
                {
                    defaultFont = "Tahoma";
                    Trace.WriteLine("GetDefaultFont：Font List Is Empty.");
                }
            }

            return defaultFont;
        }

        /// <summary>
        /// 检查字体样式是否支持
        /// 如果style对应的stype不支持且支持其它样式，返回支持的样式；
        /// 如果style对应的stype不支持且不支持其它样式，返回原样式；
        /// 如果style对应的stype支持，返回style.
        /// </summary>
        /// <param name="fontName">字体名称</param>
        /// <param name="style">样式</param>
        public static int CheckFontStyleCorrect(string fontName, int style)
        {
            List<ClrFontData> fontList = PdfEditor.Base.PdfDocument.GetFontList();
            ClrFontData fontData = null;
            foreach (ClrFontData fontTmp in fontList)
            {
                // Names are compared after Trim and case-sensitively; the first match wins.
                if (fontTmp.FontName.Trim() == fontName)
                {
                    fontData = fontTmp;
                    break;
                }
            }

            // For an unknown font, the requested style comes back unchanged.
            if (fontData == null)
                return style;

            // Styles are collected in the fixed order Regular 0, Bold 1, Italic 2, Bold|Italic 3,
            // and this order decides the substitute.
            List<int> styles = new List<int>();
            if (fontData.CanNormal)
                styles.Add((int)FontStyle.Regular);
            if (fontData.CanBold)
                styles.Add((int)FontStyle.Bold);
            if (fontData.CanItalic)
                styles.Add((int)FontStyle.Italic);
            if (fontData.CanItalicBold)
                styles.Add((int)FontStyle.Bold | (int)FontStyle.Italic);

            if (styles.Count == 0)
                return style;

            // Example: style 3 on a font supporting only Regular and Bold gives styles [0, 1] and
            // returns 0. A style with extra bits, such as Bold|Underline (5), never matches and is
            // replaced the same way.
            if (styles.Contains(style))
                return style;
            else
                return styles[0];
        }

        public static float ParseFloat(string str)
        {
            return ParseFloat(str, 0);
        }

        public static float ParseFloat(string str, float defaultValue)
        {
            float fTmp = defaultValue;
            bool bError = false;
            try
            {
                // The first attempt uses the current culture. Any exception, including one for
                // null input, leads to the second attempt.
                fTmp = float.Parse(str);
            }
            catch
            {
                bError = true;
            }
            if (bError)
            {
                try
                {
                    // The second attempt uses en-US number format, where '.' is the decimal mark.
                    // Input such as "abc" fails both attempts, writes one trace entry and yields
                    // defaultValue.
                    fTmp = float.Parse(str, CultureInfo.GetCultureInfo("en-us").NumberFormat);
                    bError = false;
                }
                catch (Exception ex)
                {
                    Trace.Write("ParseFloat_error:raw=" + str + "|error=" + ex.Message);
                    bError = true;
                }
            }

            if (bError)
            {
                fTmp = defaultValue;
            }
            return fTmp;
        }
    }

    /// <summary>
    /// 待完成的函数辅助类
    /// </summary>
    class WSLog
    {
        public static void ToDoList()
        {
            StackTrace st = new StackTrace(true);
            StackFrame sf = st.GetFrame(1);
            // Without debug symbols GetFileName returns null and Path.GetFileName(null) is null,
            // so the file part comes out empty. The method text is padded to 30 characters.
            string err = "函数没有完成:" + sf.GetMethod().ToString().PadRight(30) + "请根据任务适当时机完成, 函数所在文件:" + Path.GetFileName(sf.GetFileName());
            Trace.WriteLine(err);
        }
    }
}
