/*
 * Drives one conversion from PDF to another format through plugin components found in the
 * application's Plugins folder. The constructor trims the page list and loads the enumerator.
 * Start then picks the PDF reader and the target-format writer, reads the page count through the
 * password control, and sets up OCR, the watermark and the background. Pages are converted one at
 * a time: each completion notice from the conversion controller starts the next page, or closes
 * both documents on the last one. Progress, errors and completion reach listeners through
 * ProgressChanged as Msg* codes, and unregistered runs are capped at NOREG_CONVERT_PAGE pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

using Common.Utils;
using renviTra.nsPdfConverter.Interop;
using DocObjectClass = renviTra.nsPdfConverter.Interop.DocObjectClass;

namespace PdfEditor.BLL
{
    public class PDFConverter :IDisposable
    {
        public const int WM_USER = 0x400;
        /// <summary>
        /// Private message number derived from WM_USER, giving 0x400 + 0x079 = 0x479.
        /// </summary>
        public const int WM_PostProgress = WM_USER + 0x079;
        /// <summary>
        /// Event type codes passed as the second argument of ProgressChanged; MsgProc carries the
        /// file index and a percentage, and the others carry zeros.
        /// </summary>
        public const int MsgProc = 0;
        public const int MsgFinish = 1;
        public const int MsgError = 2;
        public const int MsgFinishProc = 3;

        /// <summary>
        /// Backing delegate for ProgressChanged, updated by the compare-exchange loops in the event
        /// accessors.
        /// </summary>
        private ProegressEvenHandle da;
        private ConvertConfig converterConfigInstance;
        /// <summary>
        /// Set only when OCR initialization succeeded, so Dispose knows whether OCR must be
        /// uninitialized.
        /// </summary>
        private bool ocrmode;
        DocObjectClass.OcrRecognizeLanguages ocrLanguages;

        private ConverterFileInfo fileObj;
        private EnumCtrlClass enumCtrl;
        private DocObjectClass inDocObject;
        private DocObjectClass outDocObject;
        private OperationCtrlClass converter;
        /// <summary>
        /// Struct reused for every register text line, with only Point, Size and Content changed
        /// between ControlIn calls.
        /// </summary>
        private DocObjectClass.RegisterInformation RegInfo;

        // 是否已注册 true：已注册 false：未注册
        private bool regFlag;
        /// <summary>
        /// Index into fileObj.PageList of the page now being converted; ProcFinishTarge advances it
        /// and Rev uses it for progress.
        /// </summary>
        private int curPageIndex;
        private int curFileIndex;

        public static string AppStartupPath = Application.StartupPath;
        public string Plugins = AppStartupPath + @"\Plugins\";

        /// <summary>
        /// Page limit for unregistered use, applied both when the page list is built and when pages
        /// are started.
        /// </summary>
        public static readonly int NOREG_CONVERT_PAGE = 5;

        /// <summary>
        /// 忽略图片水印
        /// </summary>
        private bool ignoreImageWatermark;

        public PDFConverter( ConverterFileInfo fileInfo, bool hasReg)
        {
            if ( fileInfo != null) {
                fileObj = fileInfo;

                // 未注册时，如果 转换页数大于 限制的页数的时候，进行页截取操作。
                if (!hasReg && fileObj.PageList.Count > NOREG_CONVERT_PAGE)
                {
                    // Keeps only the first five entries, so a 12-entry list loses 7 and keeps
                    // indices 0 to 4.
                    fileObj.PageList.RemoveRange(NOREG_CONVERT_PAGE, fileObj.PageList.Count - NOREG_CONVERT_PAGE);
                }
            }

            regFlag = hasReg;

            // Runs even when fileInfo is null, so the temp folder and the enumerator exist before
            // Start is called.
            Init();
        }

        public string WatermarkInfo { get; set; }
        public event ProegressEvenHandle ProgressChanged
        {
            add
            {
                // Lock-free add: combine with the current delegate and retry whenever another
                // thread replaced da in between.
                ProegressEvenHandle proegressEvenHandle;
                ProegressEvenHandle d = da;
                do
                {
                    proegressEvenHandle = d;
                    ProegressEvenHandle proegressEvenHandle1 = (ProegressEvenHandle)Delegate.Combine(proegressEvenHandle, value);
                    d = Interlocked.CompareExchange<ProegressEvenHandle>(ref da, proegressEvenHandle1, proegressEvenHandle);
                }
                while ((object)d != (object)proegressEvenHandle);
            }
            remove
            {
                ProegressEvenHandle proegressEvenHandle;
                // Same retry loop as add, using Delegate.Remove so concurrent subscribe and
                // unsubscribe calls do not lose each other.
                ProegressEvenHandle d = da;
                do
                {
                    proegressEvenHandle = d;
                    ProegressEvenHandle proegressEvenHandle1 = (ProegressEvenHandle)Delegate.Remove(proegressEvenHandle, value);
                    d = Interlocked.CompareExchange<ProegressEvenHandle>(ref da, proegressEvenHandle1, proegressEvenHandle);
                }
                while ((object)d != (object)proegressEvenHandle);
            }
        }

        protected virtual void OnProgressChanged(object sender, int evenType, int wParam, int lParam)
        {
            // Reads the field directly, so raising does nothing when no handler is attached.
            if (da != null)
            {
                da(sender, evenType, wParam, lParam);
            }
        }
        
        private void Init()
        {
            // Ensures a temp folder exists under the startup path before any conversion starts.
            string tempPath = Path.Combine(Application.StartupPath, "temp");
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            // 枚举组件
            if(enumCtrl == null)
                enumCtrl = Factory.CreateEnumCtrl( AppStartupPath + @"\wsBusDocImp.dll");
        }
        
        public virtual void AddRegisterInfo(DocObjectClass DocObj)
        {
            // Register text is added only in unregistered mode, and only when WatermarkInfo has
            // been set.
            if (regFlag)
            {
                return;
            }

            if (WatermarkInfo == null)
                return;

            Regex splitRe = new Regex("\\r\\n");
            
            // WatermarkInfo is split on CRLF; the first four lines are placed on the output
            // document.
            string[] lines = splitRe.Split(WatermarkInfo);

            RegInfo.FontName = "Tahoma";
            try
            {
                // The first line is drawn at (50,50) in a 30-high box, and each later line i sits
                // at y = 50 + i*60, giving 110, 170 and 230, in an 18-high box.
                RegInfo.Point = new Point(50, 50);
                RegInfo.Size = new Size(3600, 30 );
                RegInfo.Content = lines[0];
                DocObj.ControlIn(DocObjectClass.ControlId.RegisterInformation, RegInfo);
                RegInfo.Size = new Size(3600, 18);
                int i = 1;
                RegInfo.Point = new Point(50, 50 + i * 60);
                RegInfo.Content = lines[i];
                DocObj.ControlIn(DocObjectClass.ControlId.RegisterInformation, RegInfo);
                i++;
                RegInfo.Point = new Point(50, 50 + i * 60);
                RegInfo.Content = lines[i];
                DocObj.ControlIn(DocObjectClass.ControlId.RegisterInformation, RegInfo);
                i++;
                RegInfo.Point = new Point(50, 50 + i * 60);
                RegInfo.Content = lines[i];
                DocObj.ControlIn(DocObjectClass.ControlId.RegisterInformation, RegInfo);
            }
            catch
            {
                Trace.WriteLine("Invoke function AddRegisterInfo Faild.");
            }
        }

        public void Pause()
        {
            Trace.WriteLine("Pause Convert");
            if (converter != null)
            {
                // Pause is passed to the controller only when one exists, which means after a
                // successful StartFile.
                converter.Pause();
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            try
            {
                Trace.WriteLine("Stop convert");
                if (converter != null)
                {
                    // Cancelling first and closing both documents afterwards ends the run; a
                    // thrown exception is reported to listeners as MsgError.
                    converter.Cancel();
                }

                // 取消转换时，关闭文档
                if ( outDocObject != null)
                {
                    outDocObject.Close();
                }

                if (inDocObject != null)
                {
                    inDocObject.Close();
                }

            }
            catch
            {
                OnProgressChanged(null, PDFConverter.MsgError, 0, 0);
                Trace.WriteLine("Stop convert error");
            }

            AfterStop();
        }

        private void AfterStop()
        {
        }

        private void Connect(bool bConnected)
        {
        }

        /// <summary>
        /// 开始
        /// </summary>
        public bool Start()
        {
            Trace.WriteLine("Start Convert");


            // An empty page list stops the start before any component is looked up.
            if (fileObj.PageList.Count < 1)
                return false;

            // Picks the reader and writer, then opens and starts the first page; the result
            // reports only whether a conversion controller was created.
            GetDocObject();
            StartFile();

            return (converter != null );
        }

        /// <summary>
        /// Re-scans the Plugins folder and keeps the component whose name matches the PDF format as
        /// reader and the one matching OutFormat as writer. It always returns true; when no
        /// component matches, the fields keep their earlier values, and StartFile returns early if
        /// they are still null.
        /// </summary>
        public bool GetDocObject()
        {
            int iCounter = 0;

            // 获取原格式
            string matchInputName = FileFormatMgr.GetConvertInfo(FileFormat.Pdf);

            // 获取目标格式
            string matchOutputName = FileFormatMgr.GetConvertInfo(fileObj.OutFormat);

            // 重置组件
            iCounter = enumCtrl.Reset(this.Plugins);

            // 枚举文档转换类
            ICollection<int> enumObj = enumCtrl.EnumDocuments();
            // 获取文档转换对象：源文档对象和目标文档对象
            string foundInputName = "";
            string foundOutputName = "";
            DocObjectClass.Info attr;

            foreach (int i in enumObj)
            {
                attr = enumCtrl.Attrib(i);

                Trace.WriteLine(string.Format("FileType:{0:s} Version:{1:s} mName: {2:s}",
                    attr.FileType, attr.FileVersion, attr.Name));

                // Checked with else-if, so one component never fills both roles even if both names
                // match it.
                if (attr.Name.Equals(matchInputName))
                {
                    // 获取input转换组件
                    inDocObject = enumCtrl[i];
                    foundInputName = matchInputName;
                }
                else if (attr.Name.Equals(matchOutputName))
                {
                    // 获取output转换组件
                    outDocObject = enumCtrl[i];
                    foundOutputName = matchOutputName;
                }
  
                iCounter--;
            }
            
            Trace.WriteLine("matchInputName=" + foundInputName + "|matchOutputName=" + foundOutputName );

            return true;
        }

        private void ProCancelTarget()
        {
            if ( fileObj != null && System.IO.File.Exists( fileObj.OutFile))
            {           
                System.IO.File.Delete(fileObj.OutFile);
            }

            // Event type 4 is raised after deleting any partial output file.
            OnProgressChanged(null, 4, 0, 0);          
        }
        
        private void StartFilePage(int FileIndex, int CurFilePageIndex)
        {
            // In unregistered mode, a page index equal to the limit is routed to ProcFinishTarge
            // instead of the converter.
            if (!regFlag && CurFilePageIndex == NOREG_CONVERT_PAGE )
            {
                // 模拟转换完成的信号，组成页截取
                ProcFinishTarge();
                return;
            }

            // PageList holds 1-based page numbers, and the same number is passed as start and end,
            // so each Start call converts exactly one page.
            int startPage = Convert.ToInt32(fileObj.PageList[CurFilePageIndex]);

            if (converter != null)
            {                
                converter.Start(startPage, startPage);
            }
        }

        public ConvertConfig ConverterConfigInstance
        {
            get
            {
                // Lazily falls back to the global convert settings unless a caller has assigned
                // its own config.
                if (converterConfigInstance == null)
                {
                    converterConfigInstance = Config.Instance.convert;
                }
                return converterConfigInstance;
            }
            set
            {
                converterConfigInstance = value;
            }
        }

        private void AddOCRInfo()
        {
            // Reset on every call, so only a successful initialization during this start turns it
            // back on.
            ocrmode = false;
            if (fileObj.OCRMode)
            {
                DocObjectClass.OcrInitParam param = new DocObjectClass.OcrInitParam();
                CommonTools.ReleaseMoreLog("pdfconverter", "ocr_Initialize_start");
                // OCR is initialized through an in/out control, and param.Result decides whether
                // OCR is enabled.
                inDocObject.ControlInOut(DocObjectClass.ControlId.OcrInitialize, ref param);
                CommonTools.ReleaseMoreLog("pdfconverter", "ocr_Initialize:" + param.Result.ToString());
                if (param.Result)
                {
                    ocrmode = true;
                    inDocObject.ControlIn(DocObjectClass.ControlId.OpenOcr, true);
                    ocrLanguages = new DocObjectClass.OcrRecognizeLanguages();
                    // Sends the configured language codes to the reader, then clears the array
                    // reference held in the field.
                    ocrLanguages.Languages = Config.Instance.OcrConfig.LanguagesInt.ToArray();
                    CommonTools.ReleaseMoreLog("pdfconverter", "ocr_LanguagesInt:" + string.Join<string>(",", Array.ConvertAll<int, string>(Config.Instance.OcrConfig.LanguagesInt.ToArray(), _i => _i.ToString())));
                    inDocObject.ControlIn(DocObjectClass.ControlId.OcrRecognizeLanguages, ocrLanguages);
                    CommonTools.ReleaseMoreLog("pdfconverter", "ocr_LanguagesInt_end");
                    ocrLanguages.Languages = null;
                }
            }

            // OCR is turned off explicitly whenever it was not requested or its initialization
            // failed.
            if (!ocrmode)
                inDocObject.ControlIn(DocObjectClass.ControlId.OpenOcr, false);
        }

        private bool IsImageFormat(FileFormat format)
        {
            return format == FileFormat.BMP 
                || format == FileFormat.GIF
                || format == FileFormat.JPG
                || format == FileFormat.PNG
                || format == FileFormat.TIFF;
        }

        /// <summary>
        /// 开始 - 发送控制台命令-开始转换
        /// </summary>
        private void StartFile()
        {
            // Each precondition that fails (no reader, no writer, missing source file) returns
            // silently without raising any event.
            if (inDocObject == null)
            {
                return;
            }
            if (outDocObject == null)
            {
                return;
            }

            if (!File.Exists(fileObj.SrcFile))
            {
                return;
            }

            if (!Directory.Exists(Path.GetDirectoryName(fileObj.OutFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileObj.OutFile));
            }

            // The password control fills PageCount; the page list is rebuilt from it as
            // 1..PageCount, replacing whatever the caller supplied. If PageCount stays at -1, the
            // list stays empty.
            DocObjectClass.PasswordInfo pswinfo = SetPasswordinfo(fileObj, inDocObject);
            int iPageCount = pswinfo.PageCount;
            fileObj.PageList.Clear();
            for (int i = 1; i <= iPageCount; i++)
            {
                fileObj.PageList.Add(i);
            }

            // 未注册时，如果 转换页数大于 限制的页数的时候，进行页截取操作。
            if (!regFlag && fileObj.PageList.Count > NOREG_CONVERT_PAGE)
            {
                fileObj.PageList.RemoveRange(NOREG_CONVERT_PAGE, fileObj.PageList.Count - NOREG_CONVERT_PAGE);
            }
            // OCR is configured before the reader opens the source file.
            AddOCRInfo();

            // 打开转换对象
            int readinfo = inDocObject.Open(fileObj.SrcFile, DocObjectClass.Capability.Read);
            // A negative return from Open is treated as failure: both documents are closed and
            // MsgError is raised.
            if (readinfo <= -1)
            {
                ProcErrorTarge();

                return;
            }
            // 打开写入对象
            outDocObject.Open(fileObj.OutFile, DocObjectClass.Capability.Write);

            // A controller is created only once per instance; later starts reuse the existing one.
            if (inDocObject != null && outDocObject != null && converter == null)
            {
                enumCtrl.Convert(inDocObject, outDocObject, out converter);
            }

            if (converter != null)
            {
                // 设置 细节通知-回调方法
                SetNotifyEvent();
                Connect(true);
                // 设置 转换参数
                FileFormatMgr.SetConvertConfig(ConverterConfigInstance, fileObj.OutFormat, inDocObject, outDocObject, this);

                // The writer receives the source file name and page count; in unregistered mode
                // the count is capped at the limit, for example min(12, 5) = 5.
                DocObjectClass.DocumentPage docPage = new DocObjectClass.DocumentPage()
                {
                    FileName = Path.GetFileName(FileObj.SrcFile),
                    PageCount = regFlag ? FileObj.PageList.Count : Math.Min(FileObj.PageList.Count, PDFConverter.NOREG_CONVERT_PAGE)
                };

                outDocObject.ControlIn(DocObjectClass.ControlId.DocumentPage, docPage);


                //reginfo 作用：添加注册信息描述（授权页面）
                // Watermark 页面的授权页面是 由AddRegisterInfo()方法添加。
                AddRegisterInfo(outDocObject);

                // 通知业务控件，是否添加水印页。
                if (IgnoreImageWatermark && IsImageFormat(fileObj.OutFormat))
                {
                    outDocObject.ControlIn(DocObjectClass.ControlId.Watermark, true);
                }
                else
                {
                    outDocObject.ControlIn(DocObjectClass.ControlId.Watermark, regFlag);
                }

                // 设置背景
                if (!regFlag)
                {
                    DocObjectClass.FileNamePath back = new DocObjectClass.FileNamePath();
                    // Unregistered output gets the background image Resource\back.jpg from the
                    // startup folder.
                    back.FullPath = Path.Combine(AppStartupPath, @"Resource\back.jpg");
                    outDocObject.ControlIn(DocObjectClass.ControlId.Background, back);
                }

                // Conversion always begins at the first list entry; later pages follow from
                // completion notices.
                curPageIndex = 0;
                StartFilePage(curFileIndex, curPageIndex);
            }
            else
            {
                // 发送控制台命令，报错
                ProcErrorTarge();
            }
        }

        /// <summary>
        /// 设置文件加密信息
        /// </summary>
        private DocObjectClass.PasswordInfo SetPasswordinfo(ConverterFileInfo FileInfo, DocObjectClass DocObject)
        {
            DocObjectClass.PasswordInfo pswinfo;
            pswinfo.FilePath = FileInfo.SrcFile;
            pswinfo.OwnerPassword = "";
            pswinfo.UserPassword = FileInfo.UserPassWord;
            // -1 is the starting value; the reader's Control call is expected to overwrite
            // PageCount through the ref struct.
            pswinfo.PageCount = -1;

            DocObject.Control(DocObjectClass.ControlId.PasswordInfo, ref pswinfo);
            return pswinfo;
        }


        /// <summary>
        /// 转换失败 
        /// 1、关闭转换对象 2、发送控制台命令
        /// </summary>
        private void ProcErrorTarge()
        {
            // Closes whichever documents exist, so it can run after a failed open, and then raises
            // MsgError.
            if (outDocObject != null)
            {
                outDocObject.Close();
            }

            if (inDocObject != null)
            {
                inDocObject.Close();
            }

            OnProgressChanged(null, PDFConverter.MsgError, 0, 0);
        }

        /// <summary>
        /// 最后一页转换完成后，关闭转换对象，发送控制台命令；否则转换下一页
        /// </summary>
        private void ProcFinishTarge()
        {
            // When the finished page is the last entry (index 4 of 5, for example), both documents
            // are closed and MsgFinishProc is raised; otherwise the next index is started.
            if ( curPageIndex == fileObj.PageList.Count - 1 )
            {
                //close the conversion objects.
                outDocObject.Close();
                inDocObject.Close();
                OnProgressChanged(null, PDFConverter.MsgFinishProc, 0, 0);
            }
            else
            {
                curPageIndex++;

                StartFilePage( curFileIndex, curPageIndex );
            }
        }

        private void SetNotifyEvent()
        {
            if (converter != null)
            {
                // Each call adds another handler, so every call after the first would deliver each
                // notice more than once.
                converter.Notify +=
                    new OperationCtrlClass.RevNotifyHandler(converter_Notify);
            }
        }

        private void converter_Notify(OperationCtrlClass.NotifyType noteType, OperationCtrlClass.NotifyData notify)
        {
            Rev(noteType, ref notify);
        }

        public void Rev(OperationCtrlClass.NotifyType NoteType, ref OperationCtrlClass.NotifyData Notify)
        {
            int count = 0;
            double pos = 0;
            int num = 0;
            switch (NoteType)
            {
                case OperationCtrlClass.NotifyType.Level:
                    count = fileObj.PageList.Count;
                    // Overall percentage combines finished pages with the current page's level:
                    // with 5 pages, curPageIndex 2 and Level 50, (200 + 50) / 5 = 50. Rounding up
                    // with Math.Ceiling can exceed 100, and such values are not reported.
                    pos = (100.0 * curPageIndex + Notify.Level) / count ;                     
                    num = (int)Math.Ceiling(pos);
                    if (num <= 100)
                    {
                       OnProgressChanged(null, PDFConverter.MsgProc, curFileIndex, num);
                    }
                    break;
 
                case OperationCtrlClass.NotifyType.Begin:
                    break;
                    
                case OperationCtrlClass.NotifyType.End:
                    // Info value 0x240 advances to the next page or finishes, 0x250 runs the
                    // cancel cleanup, and 0x230 and any other value are ignored.
                    switch (Notify.Info)
                    {
                        case 0x240:
                         
                            //key point.
                            ProcFinishTarge();

                            break;
                        case 0x250:
                            ProCancelTarget();
                            break;
                        case 0x230:
                            break;
                        default:
                            break;
                    }

                    break;
                case OperationCtrlClass.NotifyType.Error:
                    // Any error notice closes both documents and raises MsgError.
                    ProcErrorTarge();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 转换文件信息
        /// </summary>
        public ConverterFileInfo FileObj
        {
            get { return fileObj; }
        }

        /// <summary>
        /// 忽略图片水印
        /// </summary>
        public bool IgnoreImageWatermark
        {
            get
            {
                return this.ignoreImageWatermark;
            }
            set
            {
                this.ignoreImageWatermark = value;
            }
        }

        /// <summary>
        /// Unsubscribes first so the controller no longer calls back into a half-disposed object,
        /// uninitializes OCR only if it was enabled, and then disposes the controller and
        /// enumerator. The documents are not closed here.
        /// </summary>
        public void Dispose()
        {
            if (converter != null )
            {
                converter.Notify -= new OperationCtrlClass.RevNotifyHandler(converter_Notify);
            }
            if (ocrmode && inDocObject != null )
            {
                DocObjectClass.OcrUninitResult param = new DocObjectClass.OcrUninitResult();
                inDocObject.ControlInOut(DocObjectClass.ControlId.OcrUninitialize, ref param);
                CommonTools.ReleaseMoreLog("pdfconverter", "ocr_Uninitialize:" + param.Result.ToString());
            }
            if ( converter != null )
            {
                ((IDisposable)converter).Dispose();
            }

            if ( enumCtrl != null )
            {
                ((IDisposable)enumCtrl).Dispose();
            }

            // Setting both fields to null makes later Pause, Stop or Dispose calls skip the
            // released objects.
            converter = null;
            enumCtrl = null;
        }
    }
}
