/*
 * Builds short tagged strings that describe the open PDF and the user's activity, such as
 * "TotalPages_12" or "HandMode_30". InitUEData must run first: it creates the shared instance in
 * globleUEData and captures the project's document, the document info and the open time, which the
 * properties then read. The timing methods share editModeStartTime. Each GetPrevEditModeTime call
 * returns the seconds since the last reset and then resets it. The static helpers map enums,
 * counts, extensions and control types to fixed labels, with a fallback label for anything
 * unmapped.
 */
using System;
using System.Windows.Forms;
using Common.Utils;
using PdfEditor.BLL;
using PdfEditor.Controls;

namespace PdfEditor.Forms.GARNOVO
{
    public class UEBaseData
    {
        /// <summary>
        /// Marks the start of the current edit mode; it is set at construction and reset by both
        /// timing methods.
        /// </summary>
        DateTime editModeStartTime = DateTime.Now;
        DateTime docOpenTime;
        PdfEditor.Base.PdfDocument doc;
        nsPDFEditor_CLR.ClrDocument.ClrInformation docInfo;
        EditorProj editorProj;

        /// <summary>
        /// Private, so instances come only from InitUEData; the document info is fetched once here,
        /// and all three flags start false.
        /// </summary>
        UEBaseData(EditorProj editorProj)
        {
            this.editorProj = editorProj;
            this.doc = editorProj.Document;
            this.docInfo = doc.GetDocumentInfo();
            this.docOpenTime = DateTime.Now;

            IsEditd = false;
            IsSaved = false;
            IsConverted = false;
        }

        #region Property

        public static void InitUEData(EditorProj editorProj)
        {
            // Replaces any earlier instance, so opening another document restarts the timers and
            // clears the flags.
            globleUEData = new UEBaseData(editorProj);
        }

        /// <summary>
        /// 当前PDF文档是否被编辑过
        /// </summary>
        public bool IsEditd { get; set; }

        /// <summary>
        /// 当前PDF文档是否被保存过
        /// </summary>
        public bool IsSaved { get; set; }

        /// <summary>
        /// 当前PDF文档是否被转换过
        /// </summary>
        public bool IsConverted { get; set; }

        /// <summary>
        /// PDF 文件生成者
        /// </summary>
        public string PDFProducer
        {
            get { return "PDFProducer_" + docInfo.Creator; }
        }

        /// <summary>
        /// PDF 文件版本
        /// </summary>
        public string PDFVersion
        {
            get { return docInfo.Version; }
        }

        /// <summary>
        /// PDF 文件大小
        /// </summary>
        public string PDFSize
        {
            get
            {
                // If reading the file length throws (for example a missing file or a bad path),
                // the error is swallowed and the result is just "PDFSize_" with no size.
                string fileSize = string.Empty;
                try
                {
                    System.IO.FileInfo file = new System.IO.FileInfo(editorProj.FileName);
                    fileSize = CommonTools.FileLengthToString(file.Length);
                }
                catch { }

                return "PDFSize_" + fileSize;
            }
        }

        /// <summary>
        /// PDF 首页页面尺寸
        /// </summary>
        public string PDFPageSize
        {
            // Reads only the first page, so the document must have at least one page.
            get { return "PDFPageSize_" + doc.Pages[0].PageSize.Width + "_" + doc.Pages[0].PageSize.Height; }
        }

        /// <summary>
        /// PDF 文件总页数
        /// </summary>
        public string PDFPagesCount
        {
            get { return "TotalPages_" + doc.PageCount; }
        }

        /// <summary>
        /// PDF 文件包含的文字语言
        /// </summary>
        string PDFLanguage
        {
            // Returns only the bare prefix and is private.
            get { return "Language_"; }
        }


        public string PDFName
        {
            get { return "PDFName_" + editorProj.FileName; }
        }

        #endregion


        /// <summary>
        /// 上一编辑模式持续的秒数
        /// </summary>
        /// <returns></returns>
        public string GetPrevEditModeTime()
        {
            // Example: if the last reset was 45.8 seconds ago, the int cast truncates this to
            // "45", and the next call counts from this moment.
            TimeSpan ts = DateTime.Now - editModeStartTime;
            editModeStartTime = DateTime.Now;

            return ((int)ts.TotalSeconds).ToString();
        }

        /// <summary>
        /// 打开 PDF 文档的秒数
        /// </summary>
        /// <returns></returns>
        public int GetDocOpendTime()
        {
            TimeSpan ts = DateTime.Now - docOpenTime;
            // Also resets the edit-mode timer, so the next GetPrevEditModeTime counts from this
            // call rather than from the last mode switch.
            editModeStartTime = DateTime.Now;

            return (int)ts.TotalSeconds;
        }

        public static string GetDetailVersion(string version)
        {
            // Keeps the first three characters after trimming, so " 1.4 " gives "1.4" and then
            // "Version14". Input shorter than three characters makes Substring throw, and null
            // input throws.
            version = version.Trim().Substring(0, 3);

            switch (version)
            {
                case "1.0": { version = "Version10"; break; }
                case "1.1": { version = "Version11"; break; }
                case "1.2": { version = "Version12"; break; }
                case "1.3": { version = "Version13"; break; }
                case "1.4": { version = "Version14"; break; }
                case "1.5": { version = "Version15"; break; }
                case "1.6": { version = "Version16"; break; }
                case "1.7": { version = "Version17"; break; }
                default: { version = "Other_Version"; break; }
            }

            return version;
        }

        /// <summary>
        /// 获取文件类型
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetFileExtension(string filePath)
        {
            // GetExtension returns an empty string for paths without an extension, which falls to
            // the default. Lower-casing makes the match case-insensitive, so "Report.DOCX" gives
            // "docx".
            string extension = System.IO.Path.GetExtension(filePath);

            string end = string.Empty;

            switch (extension.ToLower())
            {
                case ".docx": { end = "docx"; break; }
                case ".doc": { end = "doc"; break; }
                case ".rtf": { end = "rtf"; break; }
                default:
                    {
                        end = "unknown_DocType";
                        break;
                    }
            }

            return end;
        }

        public static string GetEditModeTime(ToolType toolType, UEBaseData ueBaseData)
        {
            // Reading the time resets the mode timer, so each call reports the seconds since the
            // previous call or reset. Example: after 12 seconds with Hand, this returns
            // "HandMode_12".
            string openTime = ueBaseData.GetPrevEditModeTime();
            string name = string.Empty;

            switch (toolType)
            {
                case ToolType.Hand: { name = "HandMode"; break; }
                case ToolType.Read: { name = "TextSelectMode"; break; }
                case ToolType.TextEdit: { name = "TextEditMode"; break; }
                case ToolType.ObjEdit: { name = "ObjectEditMode"; break; }
                case ToolType.LinkEdit: { name = "LinkEditMode"; break; }
                // Tool types without a mapping use their enum name as the label.
                default: { name = toolType.ToString(); break; }
            }

            return name + "_" + openTime;
        }

        public static string GetFileType(object obj)
        {
            string fileType = string.Empty;

            // Each type test picks its own label; any other object, including null, matches no
            // test and gets "Unknow_FileType".
            if (obj is FileProperty)
            {
                fileType = "FileInfo";
            }
            else if (obj is FileRecent)
            {
                fileType = "FileRecent";

            }
            else if (obj is PrintControl)
            {
                fileType = "FilePrint";

            }
            else if (obj is FileHelp)
            {
                fileType = "FileHelp";

            }
            else
            {
                fileType = "Unknow_FileType";
            }

            return fileType;
        }

        public static string GetPrintPagesCount(int pages)
        {
            string printPageType = string.Empty;

            // Only the exact counts 1, 2, 4, 8 and 16 get their own label; for example, 3 gives
            // "OtherPrintPages".
            switch (pages)
            {
                case 1: { printPageType = "PrintPages1"; break; }
                case 2: { printPageType = "PrintPages2"; break; }
                case 4: { printPageType = "PrintPages4"; break; }
                case 8: { printPageType = "PrintPages8"; break; }
                case 16: { printPageType = "PrintPages16"; break; }
                default:
                    {
                        printPageType = "OtherPrintPages";
                        break;
                    }
            }
            return printPageType;
        }

        public static string GetKeyType(Keys keys)
        {
            string keyType = string.Empty;

            // The match is on the whole Keys value, so a key combined with a modifier, such as
            // Shift+Up, matches no case and gives "UnHandle_Keys".
            switch (keys)
            {
                case Keys.Back: { keyType = "Backspace"; break; }
                case Keys.Up: { keyType = "MoveUp"; break; }
                case Keys.Down: { keyType = "MoveDown"; break; }
                case Keys.Left: { keyType = "MoveLeft"; break; }
                case Keys.Right: { keyType = "MoveRight"; break; }
                default:
                    {
                        keyType = "UnHandle_Keys";
                        break;
                    }
            }

            return keyType;
        }

        /// <summary>
        /// Shared instance; it stays null until InitUEData runs.
        /// </summary>
        public static UEBaseData globleUEData;
    }
}
