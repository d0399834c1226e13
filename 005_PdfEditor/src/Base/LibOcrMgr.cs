/*
 * Runs OCR over a scanned document on a worker thread while a ProgressForm shows progress and
 * offers cancelling. PerformOCR creates the engine on the worker and feeds native progress
 * notifications to the form through a LibPDFNotify. It then disposes the engine and closes the
 * form. The calling thread waits in ShowProgress and turns the dialog result and the shared failed
 * flag into the return value. CanOcr checks that the OCR library and the engine folder sit beside
 * the executable, and SingleInstance hands out the shared manager.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using nsPDFEditor_CLR;
using BLL;
using PdfEditor.Forms;

namespace PdfEditor.Base
{
    /// <summary>
    /// Ocr处理底层接口管理类
    /// </summary>
    public class LibOcrMgr : LibBaseMgr
    {
        //Ocr处理操作对象
        private OcrEngine ocrEngineInstance;

        /// <summary>
        /// OCR的管理对象
        /// </summary>
        static LibOcrMgr libOcr;

        private LibOcrMgr()
        {

        }

        /// <summary>
        /// 获取Ocr管理类的单例
        /// </summary>
        public static LibOcrMgr SingleInstance
        {
            get
            {
                // The engine field is set only while PerformOCR's worker runs, so outside a run
                // this creates a fresh manager on each access.
                if (null == libOcr || null == libOcr.ocrEngineInstance)
                {
                    libOcr = new LibOcrMgr();
                }
                return libOcr;
            }
        }

        /// <summary>
        ///是否能OCR，存在页面对象扫描识别配置则可以OCR
        /// </summary>
        public static bool CanOcr
        {
            get
            {
                return System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "libEditorOCR.dll")) &&
                    System.IO.Directory.Exists(System.IO.Path.Combine(Application.StartupPath, "FREngine"));
            }
        }

        /// <summary>
        /// 判断文档是否为扫描件,要保证PDFX的文档指针不为空
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static bool IsScannedDocument(ClrDocument document)
        {
            return document.IsScannedDocument();
        }

        /// <summary>
        /// 扫描件OCR识别
        /// </summary>
        /// <param name="document"></param>
        /// <param name="languages">指定的OCR识别语言</param>
        /// <returns></returns>
        public bool PerformOCR(Form owner, ClrDocument document, ICollection<OcrEngine.RecognizeLanguages> languages)
        {
            Thread ocrThread = null;
            bool failed = false;
            bool cancelOcr = false;
            var pgsForm = new ProgressForm();

            // Cancelling stops the engine if it already exists and sets cancelOcr. The worker
            // checks that flag before and after setting the languages.
            pgsForm.CancelEvent += (sender, e) =>
                {
                    pgsForm.Cursor = Cursors.WaitCursor;
                    if (null != ocrEngineInstance)
                    {
                        ocrEngineInstance.Cancel(true);
                    }
                    cancelOcr = true;
                };

            PDFNotifyEventHandler ocrEvent = (sender, e) =>
            {
                ClrOcrNotifyData notifyData = e.Data as ClrOcrNotifyData;

                if (null != notifyData)
                {
                    switch (notifyData.NotifyType)
                    {
                        case ClrOcrNotifyData.Type.Done:
                        case ClrOcrNotifyData.Type.Cancel:
                            break;
                        case ClrOcrNotifyData.Type.Process:
                            // Progress arrives in thousandths, and dividing by ten gives a
                            // percentage; for example, 500 becomes 50.
                            pgsForm.Progress = notifyData.Permill / 10;//通知里面是千分之
                            break;
                        // Fail and DrNoLicense both set failed. Done and Cancel change nothing
                        // here.
                        case ClrOcrNotifyData.Type.Fail:
                            failed = true;
                            break;
                        case ClrOcrNotifyData.Type.DrNoLicense:
                            failed = true;
                            break;
                    }
                }
            };

            ocrThread = new Thread(() =>
            {
                // The engine is created on the worker. A null result from the factory falls
                // through to the branch after this block.
                ocrEngineInstance = Factory.CreateOcrEngine();
                if (null != ocrEngineInstance)
                {
                    if (cancelOcr)
                    {
                        failed = true;
                        pgsForm.CancelClose();
                    }
                    else
                    {
                        ocrEngineInstance.SetLanguage(languages);

                        if (cancelOcr)
                        {
                            failed = true;
                            pgsForm.CancelClose();
                        }
                        else
                        {
                            // A notifier that lives only for this run routes the engine's events
                            // to ocrEvent. It is disposed when PerformOCR returns.
                            using (LibPDFNotify notify = new LibPDFNotify())
                            {
                                notify.OnNotifyEvent += new PDFNotifyEventHandler(ocrEvent);
                                ocrEngineInstance.PerformOCR(document, notify);
                            }
                        }
                    }
                    ocrEngineInstance.Dispose();
                    ocrEngineInstance = null;

                    // Waits in 100 ms steps until the form reports that it is shown, so the close
                    // call reaches a displayed dialog.
                    while (null != pgsForm && !pgsForm.IsShown)
                    {
                        Thread.Sleep(100);
                    }

                    if (null != pgsForm)
                    {
                        // A cancel that arrived during recognition closes the form as cancelled;
                        // otherwise the form closes normally.
                        if (cancelOcr)
                        {
                            pgsForm.CancelClose();
                        }
                        else
                        {
                            pgsForm.RightClose();
                        }
                        pgsForm = null;
                    }
                    return;
                }

                while (null != pgsForm && !pgsForm.IsShown)
                {
                    Thread.Sleep(100);
                }
                if (null != pgsForm)
                {
                    // The factory gave no engine, so the run counts as failed. The form closes
                    // normally so that the caller goes on to show the error message.
                    failed = true;
                    pgsForm.RightClose();
                    pgsForm = null;
                }
            });

            ocrThread.Start();

            var result = pgsForm.ShowProgress(owner, true, CommonLanguages.OcrInfo);
            // A cancelled dialog reports failure without a message. The error message appears only
            // for failures that ended with a normal close.
            if (result == DialogResult.Cancel)
            {
                failed = true;
            }
            else if (failed)
            {
                MsgForm.ShowMsg(owner, CommonLanguages.OcrError);
            }
            return !failed;
        }
    }
}
