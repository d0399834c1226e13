/*
 * Turns printed documents into PDF files through a virtual printer. CreatePDF makes the editor's
 * printer the system default and prints each non-PDF file; native notifications in MonitorNotify
 * then hand out a temporary GS path for each job and record it in GSRealLst. In Auto mode each
 * arrival is converted at once into the OS temp folder, copied to its output path and opened on
 * the UI thread. In Manual mode arrivals are only announced; CreateGSLstAll converts them one by
 * one, each result callback starting the next, and a final pass copies the results to the save
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Common.Utils;
using BLL;


namespace PdfEditor.Forms.Creator
{
    public class Creator
    {
        #region [Context]

        #region [Fields]

        /// <summary>
        /// Bytes per character when PassBackGSFilePath writes a path into the native buffer,
        /// matching the two-byte units written with WriteInt16.
        /// </summary>
        private int size;
        /// <summary>
        /// 1-based position of the GSRealLst entry being converted in a Manual batch; 0 means no
        /// batch is running. CancelCreator sets it to the count so that the next step ends the
        /// batch.
        /// </summary>
        private int createTurn;

        /// <summary>
        /// Handle to the native argument array built for the latest conversion.
        /// </summary>
        private IntPtr cmdPtr;
        /// <summary>
        /// Source document name from the latest native notification; PassBackGSFilePath derives the
        /// output path from it, so that notification must come first.
        /// </summary>
        private string sourceFileName;
        private string savePath;

        /// <summary>
        /// Output path of the conversion in progress, reported when a Manual conversion succeeds.
        /// </summary>
        private string creatingPDFFile;
        /// <summary>
        /// GS path handed out most recently; GsArrivedFromPrinter looks it up once the job's data
        /// is complete.
        /// </summary>
        private string lastGSFilePath;

        /// <summary>
        /// Maps each GS temp file path to the output PDF path derived from the source file name,
        /// one entry per print job.
        /// </summary>
        private Dictionary<string, string> GSRealLst;
        /// <summary>
        /// Maps the temporary PDF path written by the converter to the final path it is copied to.
        /// </summary>
        private Dictionary<string, string> GSTempLst;

        private CreatorType createType;
        private bool showProgress;

        /// <summary>
        /// PDF files added directly in Manual mode, kept until the batch ends; at the end the
        /// created PDF paths are appended before the ended-all event.
        /// </summary>
        private List<string> pdfLst;


        private static Creator instance;
        #endregion

        #region [Delegates & Events]

        public delegate void GSDataArrivedEventHandler(GSDataArrivedEventArgs e);

        public delegate void GS2PDFEndedEventHandler(GS2PDFEndedEventArgs e);

        public delegate void GS2PDFEndedAllEventHandler(GS2PDFEndedAllEventArgs e);

        #endregion
        #endregion

        #region [Properties]

        /// <summary>
        /// 创建类型
        /// </summary>
        public CreatorType CreateType
        {
            get { return createType; }
        }

        /// <summary>
        /// 缓冲池中是否有GS文件
        /// </summary>
        public bool CanCreator
        {
            // True while GS files wait in GSRealLst or directly added PDFs wait in pdfLst.
            get { return (GSRealLst != null && GSRealLst.Count > 0) || pdfLst.Count > 0; }
        }
        #endregion


        private Creator()
        {
            this.createType = CreatorType.Auto;
            this.showProgress = false;
            this.size = 2;
            createTurn = 0;

            GSRealLst = new Dictionary<string, string>();
            GSTempLst = new Dictionary<string, string>();
            pdfLst = new List<string>();
            // Init binds the native callbacks to this single instance.
            Init();
        }

        public static Creator Instance
        {
            get
            {
                // Created lazily on first access; the constructor also opens the native monitor
                // through Init.
                if (instance == null) instance = new Creator();

                return instance;
            }
        }

        #region [Init]
        public void Init()
        {
            var monitorPtr = CreatorUtils.MonitorPtr;

            // The monitor is opened only once; later calls keep the existing callback.
            if (CreatorUtils.MonitorPtr == IntPtr.Zero)
            {
                // The delegate is stored in a static field so that it stays reachable while native
                // code holds it.
                CreatorUtils.monitorCallBack = new CreatorUtils.MonitorNotifyCallBack(this.MonitorNotify);
                CreatorUtils.OpenMonitor(CreatorUtils.monitorCallBack, 0u);
            }

            // Set once; ConvertGS2PDF passes this delegate to GSToPDF so that results come back to
            // CreatorResult.
            if (CreatorUtils.gsToPDFProgressNotifyCallBack == null)
            {
                CreatorUtils.gsToPDFProgressNotifyCallBack = new CreatorUtils.GSToPDFProgressNotifyCallBack(this.CreatorResult);
            }
        }
        #endregion

        /// <summary>
        /// 进行PDF创建
        /// </summary>
        /// <param name="absoluteFilePaths">文件绝对路径</param>
        public void CreatePDF(IList<string> absoluteFilePaths, bool showProgress, CreatorType createType)
        {
            // An empty list does nothing and keeps the previous mode.
            if (absoluteFilePaths.Count < 1) return;
            // Closes the OLE application on the UI thread before new files are printed.
            this.QuitOleObj();
            // Auto conversions also add to GSTempLst and are finished one by one elsewhere;
            // clearing them before a Manual batch keeps its final copy step from handling them
            // again.
            if (this.createType == CreatorType.Auto && createType == CreatorType.Manual) GSTempLst.Clear();
            this.showProgress = showProgress;
            this.createType = createType;
            bool isOk = false;

            try
            {
                //设置系统默认打印机
                var dID = CreatorUtils.GetDriverID(@"dormeTia PDF Editor");

                if (!string.IsNullOrEmpty(dID))
                {
                    isOk = true;
                    CreatorUtils.SetOSDefaultPrinter(dID);
                }
                else
                {
                    Trace.WriteLine("Creator: " + "can not find specific Printer");
                    // isOk stays false here, so even after the printer is installed this call ends
                    // with the error message.
                    CreatorUtils.InstallEditorPrinter();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Creator: print service doesn't work: " + ex.Message);
            }

            if (isOk)
            {
                var pls = new List<string>();

                // Moves PDF files out of the caller's list, so the list must allow removal; i--
                // re-checks the index after a removal. Example: [a.doc, b.pdf, c.pdf] removes
                // b.pdf at i=1, steps back to 0, then finds c.pdf at i=1, leaving [a.doc].
                for (int i = 0; i < absoluteFilePaths.Count; i++)
                {
                    if (Path.GetExtension(absoluteFilePaths[i]).ToLower() == ".pdf")
                    {
                        pls.Add(absoluteFilePaths[i]);
                        absoluteFilePaths.RemoveAt(i);
                        i--;
                    }
                }

                if (pls.Count > 0)
                {
                    foreach (var item in pls)
                    {
                        // Manual: the PDF is announced with its own path as both GS and PDF path,
                        // so DeleteGSLst can later remove it from pdfLst by that path; it is
                        // copied when the batch ends.
                        if (createType == CreatorType.Manual)
                        {
                            if (File.Exists(item))
                                OnGSDataArrivedEvent(new GSDataArrivedEventArgs(item, item, new FileInfo(item).Length, this.createType));
                            pdfLst.Add(item);
                        }
                        else
                        {
                            // Auto: an existing PDF needs no conversion and is opened directly.
                            CreatorUtils.OpenConvertedPDF(item, true);
                            pdfLst.Clear();
                        }
                    }
                }

                // Only non-PDF files remain here; each print job comes back later through
                // MonitorNotify, not through a return value.
                foreach (var fileName in absoluteFilePaths)
                {
                    CreatorUtils.PrintFile(fileName, null);
                }
            }
            else
            {
                // Without the printer nothing can be printed, so the mode is reset to Auto before
                // the error is shown.
                this.createType = CreatorType.Auto;
                this.showProgress = false;
                MsgForm.ShowError(CommonLanguages.Info_CanNotCreator);
            }
        }

        public void CreateGSLstAll(string savePath)
        {
            // Starts the Manual batch; the save path is used by each conversion and by the final
            // copy.
            this.savePath = savePath;
            RunConvertGS2PDF();
        }

        #region [Private]
        private void RunConvertGS2PDF()
        {
            // Each call converts the createTurn-th entry of GSRealLst, and CreatorResult calls
            // back here after each result. Example: with 3 entries the calls convert entries 1, 2
            // and 3, and the fourth call, with createTurn at 3, takes the else branch.
            if (createTurn < GSRealLst.Count && GSRealLst.Count > 0)
            {
                createTurn++;
                var i = 0;

                // A Dictionary has no index, so the loop counts entries until it reaches
                // createTurn.
                foreach (KeyValuePair<string, string> item in GSRealLst)
                {
                    i++;

                    if (i == createTurn)
                    {
                        ConvertGS2PDF(CreatorUtils.FormatFilePath(item.Value), item.Key);
                        break;
                    }
                }
            }
            else
            {
                // End of a batch, or no GS files: the turn is reset so that a later batch starts
                // from the first entry.
                createTurn = 0;

                if (createType == CreatorType.Manual)
                {
                    // The final paths are taken before GSTempLst is cleared, so they can be
                    // reported below.
                    var pdfStr = new List<string>();

                    foreach (KeyValuePair<string, string> item in GSTempLst)
                    {
                        pdfStr.Add(item.Value);
                    }

                    // Moves every converted temp PDF to its final path; after that the mode
                    // returns to Auto for later print jobs.
                    CopyTempPdfFileToRealPath(GSTempLst);
                    GSTempLst.Clear();
                    createType = CreatorType.Auto;
                    // Copies the directly added PDFs into the save folder; at this point pdfLst
                    // holds only those files.
                    CopyAddedPdflst(savePath);

                    if (pdfStr.Count > 0)
                    {
                        foreach (var pdf in pdfStr) pdfLst.Add(pdf);
                    }
                    else
                    {
                        // No PDF was created: listeners still get one ended event with no path and
                        // zero counts.
                        OnGS2PDFEndedEvent(new GS2PDFEndedEventArgs(null, false, CreatorType.Manual, 0, 0));
                    }

                    // The array holds the source paths of the directly added PDFs followed by the
                    // final paths of the created PDFs.
                    OnGS2PDFEndedAllEvent(new GS2PDFEndedAllEventArgs(pdfLst.ToArray()));
                    pdfLst.Clear();
                }
            }
        }


        /// <summary>
        /// 将添加的文件拷贝到目标文件夹下
        /// </summary>
        private void CopyAddedPdflst(string savePath)
        {
            if (pdfLst.Count > 0)
            {
                string path = string.Empty;

                for (int i = 0; i < pdfLst.Count; i++)
                {
                    // Each file keeps its name in the save folder; the copy does not overwrite,
                    // and any failure skips that file silently.
                    path = Path.Combine(savePath, Path.GetFileName(pdfLst[i]));
                    path = CreatorUtils.FormatFilePath(path);

                    try
                    {
                        File.Copy(pdfLst[i], path);
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// 将生成的PDF文件移动到目标路径
        /// </summary>
        private void CopyTempPdfFileToRealPath(Dictionary<string, string> lst)
        {
            // Source paths are collected so that every temp file is deleted after all copies,
            // whether or not its copy succeeded.
            var lstKey = new List<string>();

            foreach (KeyValuePair<string, string> item in lst)
            {
                lstKey.Add(item.Key);

                try
                {
                    // Overwrites any existing file at the final path; a failed copy is only
                    // logged.
                    File.Copy(item.Key, item.Value, true);
                }
                catch (Exception ee)
                {
                    Trace.WriteLine("Creator: copy faild " + item.Value + " " + ee.Message);
                }
            }

            for (int i = 0; i < lstKey.Count; i++)
            {
                if (File.Exists(lstKey[i]))
                {
                    try
                    {
                        File.Delete(lstKey[i]);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Native monitor callback for print job events. Notifications must arrive in order: source
        /// name, then GS path, then arrival, since each step uses the field the previous one set.
        /// Unknown flags are ignored, and every call returns the same value.
        /// </summary>
        private uint MonitorNotify(uint flag, IntPtr pvoid0, uint pvoid1)
        {
            switch (flag)
            {
                //文件名
                case 0x65:
                    sourceFileName = Marshal.PtrToStringUni(pvoid0);
                    break;

                //GS路径
                case 0x66:
                    // The native side supplies a buffer and receives the GS path written into it.
                    PassBackGSFilePath(pvoid0);
                    break;

                case 0x68:
                    Trace.WriteLine("Creator: 104");
                    break;

                case 0x69:
                    GsArrivedFromPrinter();
                    break;

                default:
                    break;
            }

            return 100u;
        }

        /// <summary>
        /// 将GS文件转化位PDF文件
        /// </summary>
        /// <param name="pdfPath">生成的PDF文件路径</param>
        /// <param name="gsPath">GS文件路径</param>
        private bool ConvertGS2PDF(string pdfPath, string gsPath)
        {
            // A missing GS file reports failure through CreatorResult, which in Manual mode also
            // moves the batch on to its next turn.
            if (!File.Exists(gsPath))
            {
                CreatorResult(false, IntPtr.Zero);
                return false;
            }

            // Only the file name of pdfPath is kept; Manual output goes to savePath and Auto
            // output to the OS temp folder.
            if (createType == CreatorType.Manual)
                pdfPath = CreatorUtils.GetPdfOutPutPath(Path.GetFileNameWithoutExtension(pdfPath), savePath);
            else if (createType == CreatorType.Auto)
                pdfPath = CreatorUtils.GetPdfOutPutPath(Path.GetFileNameWithoutExtension(pdfPath), CommonTools.GetOSTEMPPath());

            creatingPDFFile = pdfPath = CreatorUtils.FormatFilePath(pdfPath, GSTempLst);
            // The converter writes to a temp PDF beside the GS file; GSTempLst maps it to the
            // final path for the later copy.
            var fn = GsPathName2TempPdfPathName(gsPath);
            GSTempLst.Add(fn, pdfPath);

            /*生成GS的PDF数组*/
            cmdPtr = CreatorUtils.StringArrayCreate();
            // The arguments follow command-line form: a program name first, then the pdfwrite
            // device options and the output file, with the input GS file last.
            CreatorUtils.StringArrayAppend(cmdPtr, "ps2pdf");
            CreatorUtils.StringArrayAppend(cmdPtr, "-q");
            CreatorUtils.StringArrayAppend(cmdPtr, "-dNOPAUSE");
            CreatorUtils.StringArrayAppend(cmdPtr, "-dBATCH");
            CreatorUtils.StringArrayAppend(cmdPtr, "-dSAFER");
            CreatorUtils.StringArrayAppend(cmdPtr, "-sDEVICE=pdfwrite");
            CreatorUtils.StringArrayAppend(cmdPtr, "-sOutputFile=" + fn);
            CreatorUtils.StringArrayAppend(cmdPtr, "-c");
            CreatorUtils.StringArrayAppend(cmdPtr, ".setpdfwrite");
            CreatorUtils.StringArrayAppend(cmdPtr, "-sFONTPATH=" + CommonTools.GetOSFontPath());
            CreatorUtils.StringArrayAppend(cmdPtr, "-f");
            CreatorUtils.StringArrayAppend(cmdPtr, gsPath);

            IntPtr intPtr = IntPtr.Zero;

            // Only Auto passes user data: the temp and final paths go into unmanaged memory, which
            // openAutoCreateFile reads and frees when the result arrives. Manual passes zero and
            // relies on GSTempLst instead.
            if (createType == CreatorType.Auto)
            {
                intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(AutoPdfStr)));
                var pdfStr = new AutoPdfStr(fn, pdfPath);
                Marshal.StructureToPtr(pdfStr, intPtr, false);
            }

            // The result is logged and returned, but both callers ignore it; completion is handled
            // in CreatorResult.
            var result = CreatorUtils.GSToPDF(CreatorUtils.StringArrayGetCount(cmdPtr), CreatorUtils.StringArrayGetPointer(cmdPtr), CreatorUtils.gsToPDFProgressNotifyCallBack, intPtr);
            Trace.WriteLine("Creator: GSToPDF " + (result ? "success" : "fail") + " " + fn);

            return result;
        }

        /// <summary>
        /// GS文件路径返回
        /// </summary>
        private void PassBackGSFilePath(IntPtr pvoid0)
        {
            // A new GUID per job keeps each key in GSRealLst distinct.
            string filePath = CreatorUtils.GetTempPath(Guid.NewGuid().ToString());
            char[] arr = filePath.ToCharArray();
            // Writes the path as two-byte characters at offsets index*size, then a zero
            // terminator. Example: a 40-character path fills bytes 0 to 79, and the terminator
            // goes at byte 80.
            for (int index = 0; index < arr.Length; index++)
                Marshal.WriteInt16(pvoid0, index * size, arr[index]);
            Marshal.WriteInt16(pvoid0, arr.Length * size, (short)0);
            // Records the job's GS path with an output path derived from the name given in the
            // earlier notification.
            GSRealLst.Add(filePath, CreatorUtils.GetOutPutPath(sourceFileName));
            lastGSFilePath = filePath;
        }

        /// <summary>
        /// 传入按序打印GS文件
        /// </summary>
        private void GsArrivedFromPrinter()
        {
            var gsFilePath = string.Empty;
            var pdfFilePath = string.Empty;

            // Finds the entry for the GS path handed out last, which belongs to the job that has
            // just finished arriving.
            foreach (KeyValuePair<string, string> item in GSRealLst)
            {
                if (item.Key == lastGSFilePath)
                {
                    gsFilePath = item.Key;
                    pdfFilePath = item.Value;
                    break;
                }
            }

            // Manual only announces the file for the batch list; Auto converts it right away.
            if (createType == CreatorType.Manual)
            {
                OnGSDataArrivedEvent(new GSDataArrivedEventArgs(gsFilePath, pdfFilePath, new FileInfo(gsFilePath).Length, createType));
            }
            else if (createType == CreatorType.Auto)
            {
                ConvertGS2PDF(pdfFilePath, gsFilePath);
            }
        }

        /// <summary>
        /// 转化结果
        /// </summary>
        private void CreatorResult(bool success, IntPtr userData)
        {
            MethodInvoker invoker = null;

            IntPtr ptr = userData;
            Trace.WriteLine("Creator: Result " + success.ToString());

            // Auto work runs on the active form's thread through Invoke; with no active form
            // nothing is opened.
            if (createType == CreatorType.Auto)
            {
                if (EditorFormMgr.ActivedForm != null)
                {
                    var activedForm = EditorFormMgr.ActivedForm;

                    if (invoker == null) invoker = () => { openAutoCreateFile(ptr); };
                    activedForm.Invoke(invoker);
                }
            }
            else if (createType == CreatorType.Manual)
            {
                // Manual reports the file together with the current turn and the total; on failure
                // the path is empty.
                OnGS2PDFEndedEvent(new GS2PDFEndedEventArgs(success ? creatingPDFFile : string.Empty, success, CreatorType.Manual, createTurn, GSRealLst.Count));
            }

            // Continues the Manual batch with the next entry, or with the final step after the
            // last one.
            if (createType == CreatorType.Manual)
                RunConvertGS2PDF();
        }

        private void openAutoCreateFile(IntPtr userData)
        {
            AutoPdfStr autoPdf = new AutoPdfStr();

            // Zero means no Auto user data was passed, so there is nothing to copy.
            if (userData == IntPtr.Zero) return;

            if (createType == CreatorType.Auto)
            {
                // The unmanaged block from ConvertGS2PDF is freed here, once it has been read.
                autoPdf = (AutoPdfStr)Marshal.PtrToStructure(userData, typeof(AutoPdfStr));
                Marshal.FreeHGlobal(userData);
            }

            var dict = new Dictionary<string, string>();
            dict.Add(autoPdf.tempPdfPath, autoPdf.realPdfPath);

            // Copies the temp PDF to its final path and deletes the temp file; the PDF is opened
            // only if the copy left a file there.
            CopyTempPdfFileToRealPath(dict);

            if (File.Exists(autoPdf.realPdfPath))
            {
                CreatorUtils.OpenConvertedPDF(autoPdf.realPdfPath, true);
            }
        }

        /// <summary>
        /// 停止打印创建
        /// </summary>
        public void CancelCreator()
        {
            // Makes the next RunConvertGS2PDF take its final branch, so the conversion in progress
            // finishes but no new one starts.
            createTurn = GSRealLst.Count;
        }

        /// <summary>
        /// Same folder and name with a .pdf extension. Example: C:\Temp\job.tmp gives
        /// C:\Temp\job.pdf.
        /// </summary>
        private string GsPathName2TempPdfPathName(string gsFilePath)
        {
            var parent = Path.GetDirectoryName(gsFilePath);
            var name = Path.GetFileNameWithoutExtension(gsFilePath);

            return Path.Combine(parent, name + ".pdf");
        }

        /// <summary>
        /// Runs QuitOLEApp on the active form's thread; nothing happens when no form is active.
        /// </summary>
        private void QuitOleObj()
        {
            if (EditorFormMgr.ActivedForm != null)
            {
                EditorFormMgr.ActivedForm.Invoke(new MethodInvoker(() =>
                {
                    CreatorUtils.QuitOLEApp();
                }));
            }
        }

        /// <summary>
        /// 清除所有GS文件
        /// </summary>
        private void DeleteGSFiles()
        {
            foreach (KeyValuePair<string, string> item in GSRealLst)
            {
                DeleteGSFiles(item.Key);
            }
        }

        /// <summary>
        /// 清除指定GS文件
        /// </summary>
        private void DeleteGSFiles(string gsPath)
        {
            if (File.Exists(gsPath))
            {
                try
                {
                    File.Delete(gsPath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Removes the given paths from the GS list, deleting their files, and from pdfLst, where
        /// directly added PDFs are listed by their own path; those PDF files are not deleted.
        /// </summary>
        public void DeleteGSLst(IList<string> gsPaths)
        {
            if (GSRealLst.Count > 0 && gsPaths.Count > 0)
            {
                foreach (var item in gsPaths)
                {
                    if (GSRealLst.ContainsKey(item))
                    {
                        DeleteGSFiles(item);
                        GSRealLst.Remove(item);
                    }
                }
            }

            if (pdfLst.Count > 0)
            {
                foreach (var item in gsPaths)
                {
                    if (pdfLst.Contains(item)) pdfLst.Remove(item);
                }
            }
        }
        /// <summary>
        /// 清除GS文件列表
        /// </summary>
        public void ClearGSList()
        {
            // Deletes every GS file before clearing the list, then drops the added PDFs and closes
            // the OLE application.
            if (GSRealLst.Count > 0)
            {
                DeleteGSFiles();
                GSRealLst.Clear();
            }

            if (pdfLst.Count > 0) pdfLst.Clear();

            QuitOleObj();
        }

        #endregion

        #region [Events]
        /// <summary>
        /// GS数据到达
        /// </summary>
        public event GSDataArrivedEventHandler OnGSDataArrived;
        /// <summary>
        /// Each raiser fires its event only when a handler is attached.
        /// </summary>
        protected virtual void OnGSDataArrivedEvent(GSDataArrivedEventArgs e)
        {
            if (OnGSDataArrived != null) OnGSDataArrived(e);
        }

        /// <summary>
        /// GS单个转换PDF结束事件
        /// </summary>
        public event GS2PDFEndedEventHandler OnGS2PDFEnded;
        protected virtual void OnGS2PDFEndedEvent(GS2PDFEndedEventArgs e)
        {
            if (OnGS2PDFEnded != null) OnGS2PDFEnded(e);
        }

        /// <summary>
        /// GS所以转换PDF结束事件
        /// </summary>
        public event GS2PDFEndedAllEventHandler OnGS2PDFEndedAll;
        protected virtual void OnGS2PDFEndedAllEvent(GS2PDFEndedAllEventArgs e)
        {
            if (OnGS2PDFEndedAll != null) OnGS2PDFEndedAll(e);
        }
        #endregion
    }
}
