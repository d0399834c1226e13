/*
 * Manages the watermarks of one PdfDocument through a native watermark collection that is fetched
 * lazily from the document and cached. Edits, creation, previews and register-watermark changes
 * are serialized by locking ModifyRenderLockObject, which is the ClrConvertTools instance, so
 * ClrConvertTools has to be assigned before any of those calls. Change notifications reach
 * DoNotifyEvent, which forwards them to OnWatermarkEvent subscribers and marks the document as
 * savable for removals, moves and edits. InfoToClr turns a WatermarkInfo description into a native
 * watermark. GetDefaultRegWatermark builds the fixed description used for the register watermark,
 * backed by a PDF that is written once to a temporary file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using BLL;
using Common;
using nsPDFEditor_CLR;
using PdfEditor.Forms;
using global::PdfEditor.Properties;


namespace PdfEditor.Base
{
    public class LibWatermarkMgr : LibBaseMgr
    {

        private PdfDocument document;

        /// <summary>
        /// Backing delegate for OnWatermarkEvent; DoNotifyEvent reads it directly.
        /// </summary>
        private PDFNotifyEventHandler co;

        /// <summary>
        /// Set after the first Init through either WatermarksInit or Count, so the native
        /// collection is loaded at most once per manager.
        /// </summary>
        private bool isInit = false;

        /// <summary>
        /// One path per process: the GUID makes the name unique, and the path stays the same for
        /// every manager, so GetRegisterFile writes the file only while it is absent.
        /// </summary>
        private static string registerFilePath = Path.Combine(BLL.AppSetting.TempFilePath, Guid.NewGuid() + ".pdf");

        /// <summary>
        /// Cached native collection, filled on the first access to Watermarks.
        /// </summary>
        private ClrWatermarks libObj;

        public ClrConvertTools ClrConvertTools { get; set; }

        /// <summary>
        /// Any code that locks ClrConvertTools shares this lock with the watermark edits and
        /// previews here.
        /// </summary>
        public object ModifyRenderLockObject { get { return ClrConvertTools; } }

        public LibWatermarkMgr(PdfDocument docObj)
        {
            this.document = docObj;
        }

        public event PDFNotifyEventHandler OnWatermarkEvent
        {
            add
            {
                // Lock-free subscribe: the handler is combined with a snapshot and published with
                // CompareExchange. If another thread replaced the delegate in between, the
                // returned value differs from the snapshot and the loop retries with the newer
                // one.
                PDFNotifyEventHandler c_prev = co;
                PDFNotifyEventHandler c;
                do
                {
                    c = c_prev;
                    PDFNotifyEventHandler c_new = (PDFNotifyEventHandler)System.Delegate.Combine(c, value);
                    c_prev = System.Threading.Interlocked.CompareExchange(ref co, c_new, c);
                }
                while ((object)c_prev != (object)c);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that is not
                // subscribed leaves the delegate unchanged.
                PDFNotifyEventHandler c_prev = co;
                PDFNotifyEventHandler c;
                do
                {
                    c = c_prev;
                    PDFNotifyEventHandler c_new = (PDFNotifyEventHandler)System.Delegate.Remove(c, value);
                    c_prev = System.Threading.Interlocked.CompareExchange(ref co, c_new, c);
                }
                while ((object)c_prev != (object)c);
            }
        }

        protected override void DoNotifyEvent(object sender, PdfEventArgs e)
        {
            switch (e.NotifyId)
            {
                // Additions only notify subscribers and do not set CanSave.
                case ClrNotification.Type.NT_WaterNewElement://增加元素
                    if (co != null)//如果不为空，提示渲染
                    {
                        co(sender, e);
                    }
                    break;
                case ClrNotification.Type.NT_WaterRemoveElement://删除元素
                case ClrNotification.Type.NT_WaterMoveElement://移动元素
                case ClrNotification.Type.NT_WaterChange://修改元素
                    if (co != null)//如果不为空，提示渲染
                    {
                        co(sender, e);
                    }
                    // Removals, moves and edits mark the document as changed so it can be saved.
                    document.CanSave = true;
                    break;
                default:
                    // Any notification id other than these four throws, so only watermark
                    // notifications may be routed to this manager.
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// 在文档中增加一个水印或带现实的一个元素
        /// </summary>
        /// <param name="watermark"></param>
        /// <returns></returns>
        public bool Add(ClrWatermark watermark)
        {
            // All edits share ModifyRenderLockObject, so an edit and a preview render never run at
            // the same time.
            lock (ModifyRenderLockObject)
            {
                return Watermarks.Add(watermark, NotifyObj);
            }
        }

        /// <summary>
        /// 在文档中删除一个水印
        /// </summary>
        /// <param name="watermark"></param>
        /// <returns></returns>
        public bool Delete(ClrWatermark watermark)
        {
            lock (ModifyRenderLockObject)
            {
                return Watermarks.Delete(watermark, NotifyObj);
            }
        }

        /// <summary>
        /// 删除所有的水印
        /// </summary>
        /// <returns></returns>
        public bool DeleteAll()
        {
            lock (ModifyRenderLockObject)
            {
                return Watermarks.DeleteAll(NotifyObj);
            }
        }

        /// <summary>
        /// 通过索引获任得水印页面对象
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ClrWatermark this[int index]
        {
            // Unlike Count, indexing does not load the collection first and takes no lock.
            get { return Watermarks[index]; }
        }

        /// <summary>
        /// 创建一个新的水印
        /// </summary>
        /// <returns></returns>
        public ClrWatermark CreateNewWatermark()
        {
            lock (ModifyRenderLockObject)
            {
                return Watermarks.CreateWatermark();
            }
        }


        /// <summary>
        /// 如果没有初始化则从libPdfConvert.dll中加载所有水印
        /// </summary>
        /// <returns></returns>
        public bool WatermarksInit()
        {
            // Only the first call reports Init's result; later calls return false even though the
            // collection is loaded.
            bool result = false;
            if (!isInit)
            {
                result = Watermarks.Init(NotifyObj);
                isInit = true;
            }
            return result;
        }

        public bool IsInit { get { return isInit; } }
        /// <summary>
        /// 返回水印个数
        /// </summary>
        public int Count
        {
            get
            {
                // Reading Count also loads the collection when needed and discards Init's result,
                // so a WatermarksInit call made afterwards returns false.
                if (!isInit)
                {
                    Watermarks.Init(NotifyObj);
                    isInit = true;
                }
                return Watermarks.Count;
            }
        }




        /// <summary>
        /// 用一个水印对象替换一组水印对象
        /// </summary>
        /// <param name="oldWatermarks"></param>
        /// <param name="newWatermark"></param>
        /// <returns></returns>
        public bool Replace(List<ClrWatermark> oldWatermarks, ClrWatermark newWatermark)
        {
            lock (ModifyRenderLockObject)
            {
                return Watermarks.Replace(oldWatermarks, newWatermark, NotifyObj);
            }
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="watermarksToReplace"></param>
        /// <param name="page"></param>
        /// <param name="rect"></param>
        /// <param name="rotation"></param>
        /// <param name="dpi"></param>
        /// <returns></returns>
        public Bitmap Preview(ClrWatermark elem, List<ClrWatermark> watermarksToReplace, ClrPage page, ClrRect rect, int rotation, float dpi)
        {
            lock (ModifyRenderLockObject)
            {
                ClrPageRender render = document.GetPagesRender();
                // The page render is fetched inside the lock, so the preview cannot overlap an
                // edit that holds the same lock.
                return Watermarks.Preview(elem, watermarksToReplace, page, render, dpi, rect, rotation);
            }
        }

        /// <summary>
        /// 增加注册水印
        /// </summary>
        /// <param name="watermarkNotifyObj"></param>
        /// <returns></returns>
        public bool AddRegisterWatermarks(LibPDFNotify watermarkNotifyObj)
        {
            lock (ModifyRenderLockObject)
            {
                if (BLL.AppEnvironment.VersionType == BLL.VersionType.Beta) return false; //Beta版不增加注册水印

                // An existing register watermark is refreshed in place rather than added a second
                // time.
                if (ExistsRegisterWatermark)
                {
                    return document.ClrDocument.UpdateRegisterWateramrks(watermarkNotifyObj);
                }
                else
                {
                    // A temporary native watermark is built from the default description and
                    // disposed as soon as the document has taken it.
                    ClrWatermark regWatermark = InfoToClr(this, GetDefaultRegWatermark());
                    bool result = document.ClrDocument.AddRegisterWatermarks(regWatermark, watermarkNotifyObj);
                    if (regWatermark != null) { regWatermark.Dispose(); }
                    return result;
                }
            }
        }

        /// <summary>
        /// 删除注册水印
        /// </summary>
        /// <param name="watermarkNotifyObj"></param>
        /// <returns></returns>
        public bool RemoveRegisterWatermarks(LibPDFNotify watermarkNotifyObj)
        {
            lock (ModifyRenderLockObject)
            {
                if (BLL.AppEnvironment.VersionType == BLL.VersionType.Beta) return false; //Beta版不增加注册水印

                if (ExistsRegisterWatermark)
                {
                    return document.ClrDocument.RemoveRegisterWatermarks(watermarkNotifyObj);
                }
                // Returns false when there is no register watermark to remove.
                return false;
            }
        }

        /// <summary>
        /// 判断文件是否存在注册水印
        /// </summary>
        public bool ExistsRegisterWatermark
        {
            get
            {
                lock (ModifyRenderLockObject)
                {
                    // Queried from the document on every read, not cached.
                    return document.ClrDocument.HasRegisterWatermarks();
                }
            }
        }

        public ClrWatermarks Watermarks
        {
            get
            {
                // Fetched once from the document and reused by every later call.
                if (libObj == null)
                {
                    libObj = document.ClrDocument.GetWatermarks();
                }
                return libObj;
            }
        }

        /// <summary>
        /// 返回默认的注册水印信息
        /// </summary>
        /// <returns></returns>
        public WatermarkInfo GetDefaultRegWatermark()
        {
            // Writes the register PDF to the temporary file if it is missing, so FileName names an
            // existing file.
            string regOutPut = GetRegisterFile();
            // Covers pages 1 to the current page count, placed with VerticalAlign 2 and
            // HorizontalAlign 0 (bottom and left) at a distance of 10, in front of the content, at
            // 0.6 opacity and 0.8 scale once InfoToClr divides by 100.
            return new WatermarkInfo
            {
                BeginPage = 1,
                EndPage = document.PageCount,
                ElementType = ClrWaterElementType.FILE,
                FileName = regOutPut,
                FileBytes = Resources.RegisterWatermark,
                Rotation = 0,
                VerticalAlign = 2,
                VerticalDistance = 10,
                HorizontalAlign = 0,
                HorizontalDistance = 10,
                AppearBehind = false,
                Opacity = 60,
                RelativeScale = 80,
            };
        }

        /// <summary>
        /// 返回临时目录下的文件
        /// </summary>
        /// <returns></returns>
        private string GetRegisterFile()
        {
            if (!File.Exists(registerFilePath))
            {
                // The file is created and filled with the resource bytes only when absent; an
                // existing file at this path is reused unchanged.
                FileStream regStream = File.Create(registerFilePath);
                byte[] regBytes = Resources.RegisterWatermark;
                regStream.SetLength(regBytes.Length);
                regStream.Write(regBytes, 0, regBytes.Length);
                regStream.Close();
                regStream.Dispose();
            }
            return registerFilePath;
        }

        public static ClrWatermark InfoToClr(LibWatermarkMgr watermarkMgr, WatermarkInfo info)
        {
            // A null manager or a null description yields null instead of throwing.
            if (watermarkMgr == null || info == null)
            {
                return null;
            }
            ClrWaterElement element=null;
            switch (info.ElementType)
            {
                case ClrWaterElementType.FILE:
                    // File watermarks always use page 1 of the named file and treat it as a PDF.
                    element = new ClrWaterFile { FileType = ClrWaterFileType.PDF, PageNumber = 1, FilePath = info.FileName};
                    break;
                case ClrWaterElementType.IMG:
                    ClrWaterImage img = new ClrWaterImage();
                    if (info.Image != null)
                    {
                        try
                        {
                            // The image is copied into a new Bitmap; if that fails, the error is
                            // shown and the element stays without a bitmap.
                            img.Bitmap = new Bitmap(info.Image);
                        }
                        catch (Exception e)
                        {
                            MsgForm.ShowError(e.Message);
                        }
                    }
                    element = img;
                    break;
                case ClrWaterElementType.TEXT:
                    ClrWaterText text = new ClrWaterText();
                    text.Text = info.Text;
                    ClrWaterFont font = new ClrWaterFont();
                    font.Name = info.FontFamilyName;
                    font.Style = info.FontStyle;
                    font.Size = info.FontSize;
                    text.Font = font;
                    // Color channels are scaled from 0–255 to 0–1, so A = 255 becomes 1.0 and R =
                    // 128 becomes about 0.502.
                    text.Color = new ClrWaterColor
                    {
                        Alpha = info.TextColor.A / 255f,
                        R = info.TextColor.R / 255f,
                        G = info.TextColor.G / 255f,
                        B = info.TextColor.B / 255f
                    };
                    text.Underline = info.Underline;
                    element = text;
                    break;
            }
            // The native watermark is created through the manager, so creation takes the same lock
            // as other modifications.
            ClrWatermark watermark = watermarkMgr.CreateNewWatermark();
            watermark.InsertElement(element);
            watermark.Rotation = info.Rotation;
            // Percentages become fractions: Opacity 60 gives 0.6, and RelativeScale 80 gives 0.8.
            watermark.Opacity = info.Opacity / (float)100;
            watermark.Scale = info.RelativeScale / (float)100;
            // Exactly one of Bottom or Top is set, and AppearBehind chooses which.
            if (info.AppearBehind)
            {
                watermark.Bottom = true;
            }
            else
            {
                watermark.Top = true;
            }
            ClrWatermark.WatermarkLocation location = new ClrWatermark.WatermarkLocation();
            // Align codes map 0 to TOP or LEFT, 1 to MIDDLE, and any other value to BOTTOM or
            // RIGHT, so the register default of 2 gives BOTTOM.
            location.VerticalBase = info.VerticalAlign == 0 ? ClrPosKind.TOP : info.VerticalAlign == 1 ? ClrPosKind.MIDDLE : ClrPosKind.BOTTOM;
            location.HorizontalBase = info.HorizontalAlign == 0 ? ClrPosKind.LEFT : info.HorizontalAlign == 1 ? ClrPosKind.MIDDLE : ClrPosKind.RIGHT;
            location.VerticalDistance = info.VerticalDistance;
            location.HorizontalDistance = info.HorizontalDistance;
            watermark.Location = location;
            ClrWatermark.WatermarkPageRange pageRange = new ClrWatermark.WatermarkPageRange();
            pageRange.BeginPage = info.BeginPage;
            pageRange.EndPage = info.EndPage;
            // AddKind is always All here; info.PageRangeKind is not read.
            pageRange.AddKind = ClrAddKind.All;
            watermark.PageRange = pageRange;
            return watermark;
        }
    }
}
