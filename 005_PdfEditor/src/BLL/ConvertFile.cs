/*
 * Converts the open PDF project to another format and reports the result to the user.
 * ConvertPDFFile first clears any existing output through DeleteExistsFile, then fills a
 * ConverterFileInfo and creates a PDFConverter from it. The converter runs on a worker thread
 * while a modal progress dialog is shown. Its progress events update the dialog, close it, and set
 * a shared failed flag, which is read once the dialog returns. That flag decides whether the
 * output is deleted and an error shown, or the file or folder is revealed. GetWatermarkText
 * supplies the watermark note, and RegisterDll runs RegSvr32 silently on a given file.
 */
using System;
using System.Windows.Forms;
using PdfEditor.Forms;
using PdfEditor.Base;
using libPdfConverter.Interop;
using BLL;
using PdfEditor.BLL;
using System.Threading;
using System.IO;
using System.Diagnostics;
using Common.Utils;
using PdfEditor.Forms.GARNOVO;

namespace PdfEditor.BLL
{
    public class ConvertFile
    {
        /// <summary>
        /// Shared by all calls; each ConvertPDFFile call overwrites it with the current document's
        /// page count.
        /// </summary>
        static int pageCount;

        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private ConvertFile()
        { 
        
        }

        /// <summary>
        /// filePath true means outFilePath names a single output file; false means it names an
        /// output folder. Returns true only when the dialog was not cancelled and no failure was
        /// flagged.
        /// </summary>
        public static bool ConvertPDFFile(Form owner, EditorProj proj, string outFilePath, FileFormat outFormat, bool filePath, bool isOcrConvert)
        {
            bool convertSuccess = false;
            // If the old output cannot be removed, the user is told and false is returned before
            // any conversion state is built.
            if (!ConvertFile.DeleteExistsFile(outFilePath))
            {
                MsgForm.ShowMsg(owner, global::BLL.CommonLanguages.ConvertExistsOpenFileInfo);
                return convertSuccess;
            }
            bool isAuthorized = RegisterMgr.EditorRegister.Registered;
            ConverterFileInfo convInfo = new ConverterFileInfo();
            convInfo.OutFile = outFilePath;
            convInfo.SrcFile = proj.FileName;

            // Both passwords get one value: the open password, or the owner password when the open
            // password is null or empty.
            convInfo.UserPassWord = convInfo.OwnerPassWord = string.IsNullOrEmpty(proj.OpenPassword) ? proj.OwnerPassword : proj.OpenPassword;
            convInfo.OCRMode = isOcrConvert;
            pageCount = proj.Document.PageCount;
            // Lists pages 1 to pageCount, so the whole document is converted; with 5 pages the
            // list is 1,2,3,4,5.
            for(int i = 1; i <= pageCount; i++)
            {
                convInfo.PageList.Add(i);
            }
            convInfo.OutFormat = outFormat;
            PDFConverter conv = null;
            // If the converter cannot be created, the error is shown and traced, conv stays null,
            // the rest is skipped and false is returned.
            try
            {
                conv = new PDFConverter(convInfo, isAuthorized||AppEnvironment.VersionType==VersionType.Beta);
                conv.IgnoreImageWatermark = proj.Document.WatermarkMgr.ExistsRegisterWatermark;
            }
            catch (Exception ex)
            {
                MsgForm.ShowMsg(owner, global::BLL.CommonLanguages.ConvertErrorInfo);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            if (conv != null)
            {
                conv.WatermarkInfo = GetWatermarkText();

                using (ProgressForm pgsForm = new ProgressForm())
                {
                    // Cancel pauses and then stops the converter; the dialog itself is closed when
                    // the CANCELED event arrives.
                    pgsForm.CancelEvent += delegate
                    {
                        conv.Pause();
                        conv.Stop();
                    };

                    bool failed = false;
                    int partialProgress = 0;
                    LibPDFNotify libNotify = new LibPDFNotify();
                    libNotify.OnNotifyEvent += delegate(object sender, PdfEventArgs e)
                    {
                    };
                    conv.ProgressChanged += delegate(object sender, int eventType, int wParam, int lParam)
                    {
                        switch (eventType)
                        {
                            case ConverterEvent.EVT_PROCESS_RUNNING:
                                // partialProgress is never changed from 0, so this reduces to
                                // lParam*100/100; an lParam of 40 shows 40%.
                                pgsForm.Progress = (lParam + partialProgress) * 100 / (100 + partialProgress);
                                break;
                            case ConverterEvent.EVT_PROCESS_FAILED:
                                failed = true;
                                pgsForm.RightClose();
                                break;
                            // A finished run still counts as failed if the expected output
                            // location is missing.
                            case ConverterEvent.EVT_PROCESS_FINISHED:
                                pgsForm.RightClose();
                                //在转WORD或HTML时,检测特殊情况,修改fail值
                                if (filePath)
                                {
                                    // For file output, the file's parent folder must exist, e.g.
                                    // C:\out for C:\out\a.docx.
                                    if (!Directory.Exists(Path.GetDirectoryName(outFilePath)))
                                    {
                                        failed = true;
                                    }
                                }
                                else
                                {
                                    if (!Directory.Exists(outFilePath))
                                    {
                                        failed = true;
                                    }
                                }
                                break;
                            case ConverterEvent.EVT_PROCESS_CANCELED:
                                pgsForm.CancelClose();
                                break;
                            default:
                                break;
                        }
                    };

                    // The converter runs on a separate thread so the modal progress dialog stays
                    // responsive. It starts once the dialog shows, so that a conversion that ends
                    // at once closes a shown dialog.
                    Thread t = new Thread(delegate()
                    {
                        conv.Start();
                    });
                    pgsForm.Shown += delegate { t.Start(); };

                    // On cancel, a partly written single output file is removed; folder output is
                    // left in place, and delete errors are only traced.
                    if (pgsForm.ShowProgress(owner, true, global::BLL.CommonLanguages.ConvertInfo) == DialogResult.Cancel)
                    {
                        try
                        {
                            if (filePath && File.Exists(outFilePath))
                            {
                                File.Delete(outFilePath);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            System.Diagnostics.Trace.WriteLine(ex.Message);
                        }
                    }
                    else
                    {
                        // failed was set by the event handler, either for a FAILED event or a
                        // missing output location.
                        if (failed)
                        {
                            try
                            {
                                if (filePath && File.Exists(outFilePath))
                                {
                                    File.Delete(outFilePath);
                                }
                            }
                            catch (System.Exception ex)
                            {
                                System.Diagnostics.Trace.WriteLine(ex.Message);
                            }
                            MsgForm.ShowMsg(owner, global::BLL.CommonLanguages.ConvertErrorInfo);
                        }
                        else
                        {
                            convertSuccess = true;
                            // On success, a single file is selected in the shell, while a folder
                            // output is opened.
                            if (filePath)
                            {
                                CommonTools.SelectFiles(new string[] { outFilePath });
                            }
                            else
                            {
                                CommonTools.OpenFileorFolder(outFilePath);
                            }                           
                        }
                        // Counted for every run that was not cancelled, failed ones included.
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020702", "ConvertSuccess");
                    }
                }
            }
            // Runs whether or not the dialog was cancelled, so the converter is released on each
            // path that gets here.
            if (conv != null)
            {
                conv.Dispose();
            }
            return convertSuccess;
        }

        /// <summary>
        /// Fills the {0} placeholder with the agent order page count; a note "... {0} pages" with
        /// OrderPage 5 becomes "... 5 pages". Text without the placeholder is returned as is.
        /// </summary>
        private static string GetWatermarkText()
        {
            string watermarkNote = global::BLL.CommonLanguages.ConverterWatermarkNote;
            //试用的PE可转换文档页数
            if (watermarkNote.IndexOf("{0}") >= 0)
            {
                watermarkNote = string.Format(watermarkNote, global::BLL.Configs.AgentMgr.OrderPage);
            }
            return watermarkNote;
        }

        /// <summary>
        /// 删除存在的文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>操作是否成功</returns>
        public static bool DeleteExistsFile(string fileName)
        {
            bool res = true;
            try
            {
                // A path that names a folder is left untouched and still counts as success. So
                // does a path with nothing at it.
                if (!Directory.Exists(fileName) && File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch
            {
                // Any exception from the checks or the delete makes the result false; the error
                // itself is discarded.
                res = false;
            }
            return res;
        }

        #region 注册dll
        public static void RegisterwsBusdocsDll()
        {
        }

        public static void RegisterDll(string filename)
        {
            // A null or empty name returns without doing anything.
            if (string.IsNullOrEmpty(filename))
            {
                return;
            }
            try
            {
                // Surrounding quotes are trimmed and then added back, so a path with spaces goes
                // as one argument; /s suppresses RegSvr32 dialogs. Only a failure to launch the
                // process reaches the catch, since it is not awaited.
                Process.Start("RegSvr32", " /s \"" + filename.Trim('"') + "\"");
            }
            catch
            {
                MsgForm.ShowError(string.Format(global::BLL.CommonLanguages.RegisterFileFailFmt, filename));
            }
        }
        #endregion
    }
}
