/*
 * Wraps a native PDF document so the editor can open, query, edit, save and close a file and
 * render its pages. Page-image and thumbnail requests go into two bounded lists. RenderNextTask
 * hands one task at a time to the native renderer, and each ImageRendered event from the caller's
 * notify object pulls the next task until both lists are empty. The object registers itself as the
 * notification sink for native operations and turns their results into OperationProgressEvented
 * and CanSave changes. Clones share the native document and renderer with their source. Queue
 * edits and page insertion, deletion and moves all lock on ModifyRenderLockObject.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;

using nsPDFEditor_CLR;
using PdfEditor.Properties;
using renviTra.nsPdfEditor.Interop;

namespace PdfEditor.Base
{
    /// <summary>
    /// 读取PDF文档
    /// </summary>
    public class PdfDocument : ClrNotification
    {
        #region 私有变量

        /// <summary>
        /// Native document handle. A clone points at its source's handle, so only a non-clone
        /// disposes it in the finalizer.
        /// </summary>
        private ClrDocument clrDocument;
        /// <summary>
        /// Native renderer obtained after a successful open. It stays null until then, so preview
        /// requests return false and queued tasks are not drained before OpenFile succeeds.
        /// </summary>
        private ClrPageRender pagesRender;

        /// <summary>
        /// Sink passed to every native save, close and edit call. The constructor sets it to this
        /// object, so their results arrive in Notify.
        /// </summary>
        private ClrNotification operationNotify;
        /// <summary>
        /// Upper bound on each pending list separately. A request made while a list already holds
        /// 1000 tasks is refused with false.
        /// </summary>
        private const int MAX_RENDER_TASK_NUMBER = 1000;
        /// <summary>
        /// Pending full-page render tasks. RenderNextTask drains this list before
        /// thumbnailRenderList.
        /// </summary>
        private Collection<ClrRenderTask> pageRenderList = new Collection<ClrRenderTask>();
        /// <summary>
        /// Pending thumbnail render tasks. They are served only when pageRenderList is empty.
        /// </summary>
        private Collection<ClrRenderTask> thumbnailRenderList = new Collection<ClrRenderTask>();

        /// <summary>
        /// GetTickCount returns milliseconds since system start as a 32-bit value that wraps after
        /// about 49.7 days. It is used only to seed ssid.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true, EntryPoint = "GetTickCount")]
        private static extern System.UInt32 GetTickCount();
        /// <summary>
        /// Document id taken from the tick count at construction and again on every OpenFile call.
        /// Two documents created within the same tick get the same value.
        /// </summary>
        private uint ssid;
        /// <summary>
        /// Set only by a successful OpenFile and cleared by CloseFile. RenderNextTask stops
        /// dispatching when it is false, unless the document is a clone.
        /// </summary>
        private bool isOpenFile = false;

        /// <summary>
        /// True while a chain of render tasks is running. AddRenderImageTask starts a chain only
        /// when it is false, and RenderNextTask clears it once both lists are empty.
        /// </summary>
        private bool Rendering = false; //渲染过程必须全部完成才能开始下一轮渲染，防止文档因释放而崩溃！

        /// <summary>
        /// Backing field for CanSave. Its setter decides which change events fire.
        /// </summary>
        private bool canSave = false;

        /// <summary>
        /// Ensures the ImageRendered handler that continues the render chain is attached only once,
        /// to the first non-null notify passed to GetPageImage. Notify objects passed later are not
        /// hooked.
        /// </summary>
        private bool hasAddPageImageNotify = false;
        /// <summary>
        /// Same one-time hook flag for GetPageThumbnail.
        /// </summary>
        private bool hasAddPageThumbnailNotify = false;

        //克隆对象引用原始文档，保证共享的底层文档在克隆使用期间不被释放
        private PdfDocument cloneSource;

        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public PdfDocument()
        {
            // Each new instance gets its own native document. Clone replaces it with the source's
            // handle right away.
            clrDocument = ClrDocument.GetInstance();
            operationNotify = this;

            Pages = new List<LibPdfPage>();

            // Seeds the id before any file is open. OpenFile overwrites it.
            ssid = GetTickCount();
        }

        //析构函数
        ~PdfDocument()
        {
            // Clones skip disposal because the handle belongs to the source. The cloneSource
            // reference keeps the source reachable for as long as the clone is.
            if (this.clrDocument != null && IsClone == false)
            {
                clrDocument.Dispose();
                clrDocument = null;
            }
        }

        /// <summary>
        /// Conversion helper handed down to pages and managers. It also serves as the lock object,
        /// so it must be set before any locked method runs, because locking on null throws
        /// ArgumentNullException.
        /// </summary>
        public ClrConvertTools ClrConvertTools
        {
            get;
            set;
        }

        /// <summary>
        /// Marks an instance made by Clone. The flag stops the finalizer from disposing the shared
        /// handle and lets RenderNextTask run while isOpenFile is false.
        /// </summary>
        public bool IsClone
        {
            get;
            set;
        }
        /// <summary>
        /// Render queues and page insert, delete, move and create calls all lock on this object.
        /// Clones copy ClrConvertTools and so lock on the same object as their source.
        /// </summary>
        public object ModifyRenderLockObject
        {
            get
            {
                return ClrConvertTools;
            }
        }


        #region 文件操作

        /// <summary>
        /// 获取PDF底层对象
        /// </summary>
        public ClrDocument ClrDocument
        {
            get { return this.clrDocument; }
        }

        /// <summary>
        /// 返回文档唯一的ID
        /// </summary>
        public uint SSID
        {
            get { return ssid; }
        }

        /// <summary>
        /// 查询打开文件信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static ClrFileInformation FileInfo(string fileName)
        {
            // Reads file metadata through the native static call without opening a document on
            // this instance.
            return ClrDocument.FileInfo(fileName);
        }



        /// <summary>
        /// 查询打开文件是否加密
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="encryptType"></param>
        /// <returns></returns>
        public static bool IsFileEncrypted(string fileName, out ClrFileInformation.ClrEncryptType encryptType)
        {
            // Only EncryptType and Encrypted are taken from the metadata.
            ClrFileInformation para = FileInfo(fileName);
            encryptType = para.EncryptType;
            return para.Encrypted;
        }

        /// <summary>
        /// 查询打开文件情况并授权打开（不同于打开文件后的GetOpenFileState函数调用）
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="password"></param>
        /// <param name="pageCount"></param>
        /// <param name="hasOwnerPwd"></param>
        /// <returns></returns>
        public static OpenFileState OwnerPwdFileState(string fileName, string password, out int pageCount, out bool hasOwnerPwd)
        {
            // Uses a temporary native document, so the state of this instance is untouched. The
            // temporary document is closed and disposed before returning.
            ClrDocument doc = ClrDocument.GetInstance();
            int result = -1;
            pageCount = 0;
            hasOwnerPwd = false;
            // The same password is tried as both user and owner password. The result code is cast
            // directly to OpenFileState.
            result = doc.Open(fileName, password, password);
            OpenFileState state = (OpenFileState)result;
            if (state == OpenFileState.Success)
            {
                pageCount = doc.GetPageCount();
                // An open that succeeded with only user rights on a file that has an owner
                // password is reported as PasswordFailed, with hasOwnerPwd set. Success therefore
                // means owner rights or no owner password at all.
                if (doc.HasOwnerPassword() && (doc.GetPermissionType() != ClrDocument.ClrPermissionType.OwnerPermission))
                {
                    state = OpenFileState.PasswordFailed;
                    hasOwnerPwd = true;
                }
            }
            // The temporary document is closed without a notify target before disposal.
            doc.Close(null, false, false, false);
            doc.Dispose();
            return state;
        }

        /// <summary>
        /// 查询当前可打开文件状态，在未调用打开函数时查询打开状态函数只支持同一用户密码查询
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="password"></param>
        /// <param name="pageCount"></param>
        /// <param name="isOwnerPwd"></param>
        /// <returns></returns>
        public static OpenFileState GetOpenFileState(string fileName, string password, out int pageCount, out bool isOwnerPwd)
        {
            // Unlike OwnerPwdFileState, a file opened with user rights still counts as Success.
            // isOwnerPwd only reports whether the password also authenticates as owner.
            pageCount = 0;
            isOwnerPwd = false;
            ClrDocument doc = ClrDocument.GetInstance();
            int result = -1;
            result = doc.Open(fileName, password, password);
            OpenFileState state = (OpenFileState)result;
            if (state == OpenFileState.Success)
            {
                pageCount = doc.GetPageCount();
                // isOwnerPwd stays false when the file has no owner password or the open failed.
                if (doc.HasOwnerPassword())
                {
                    isOwnerPwd = doc.AuthenticateOwner(password);
                }
            }
            doc.Close(null, false, false, false);
            doc.Dispose();
            return state;
        }

        /// <summary>
        /// 克隆PdfDocument对象，返回与原始对象相同PdfDocument
        /// </summary>
        /// <returns></returns>
        public PdfDocument Clone()
        {
            // The new instance creates its own native document, which is disposed at once and
            // replaced by this document's handle.
            PdfDocument doc = new PdfDocument();
            doc.clrDocument.Dispose();
            doc.clrDocument = this.clrDocument;
            // Render queues are not copied. The clone starts with empty lists but shares the
            // native renderer.
            doc.pagesRender = this.pagesRender;
            doc.ClrConvertTools = ClrConvertTools;
            doc.IsClone = true;
            // Holding the source keeps its finalizer from running and disposing the shared handle
            // while the clone is alive.
            doc.cloneSource = this;
            // Builds the clone's own LibPdfPage objects over the shared native pages. The managers
            // built by InitDocumentMgr are not created for a clone.
            doc.ReloadPageList();
            return doc;
        }

        /// <summary>
        /// 获取PDF页数
        /// </summary>
        public int PageCount
        {
            // Queried from the native document on every access, so it reflects inserts and deletes
            // immediately.
            get { return this.clrDocument.GetPageCount(); }
        }

        /// <summary>
        /// 获取页面像素图形，若fileID小于0，根据页序号创建位图对象返回，由调用者负责释放；若不小于0，不再返回位图，放入图像缓存
        /// 注意事项：若在打开文件线程中调用此函数创建新位图，打开文件状态被取消，SaveAs函数由于位图是打开文件时创建导致图形部分保存为白页需要注意
        /// </summary>
        /// <param name="page"></param>
        /// <param name="notify"></param>
        public bool GetPageImage(LibPdfPage page, Rectangle rect, float dpi, RenderPageNotify notify)
        {
            // When notify is null, the task is queued with no callback and no handler is attached
            // that would continue the chain.
            if (notify != null)
            {
                if (!hasAddPageImageNotify)
                {
                    hasAddPageImageNotify = true;
                    notify.ImageRendered += delegate(Object sender, PageRenderEventArgs e)
                    {
                        RenderNextTask();
                    };
                }
            }
            // Returns false when the page is released or 1000 tasks are already pending. A
            // duplicate page number still returns true.
            return AddRenderImageTask(page, rect, dpi, pageRenderList, notify);
        }
        /// <summary>
        /// 获取页面缩略图，若fileID小于，根据页序号创建位图对象返回，由调用者负责释放；若不小于0，不再返回位图，放入图像缓存
        /// </summary>
        /// <param name="page"></param>
        /// <param name="notify"></param>
        /// <returns></returns>
        public bool GetPageThumbnail(LibPdfPage page, Rectangle rect, float dpi, RenderPageNotify notify)
        {
            // Mirrors GetPageImage for thumbnails, with its own one-time hook flag and list.
            if (notify != null)
            {
                if (!this.hasAddPageThumbnailNotify)
                {
                    this.hasAddPageThumbnailNotify = true;
                    notify.ImageRendered += delegate(Object sender, PageRenderEventArgs e)
                    {
                        RenderNextTask();
                    };
                }
            }
            return AddRenderImageTask(page, rect, dpi, thumbnailRenderList, notify);
        }


        /// <summary>
        /// Queues a render of rect on page at dpi and starts the render chain if none is running.
        /// The task is created before the lock, and only one pending task per page number is kept
        /// in a list.
        /// </summary>
        private bool AddRenderImageTask(LibPdfPage page, Rectangle rect, float dpi, Collection<ClrRenderTask> renderList, ClrNotification notify)
        {
            // The limit counts tasks already waiting in this one list. Tasks already handed to the
            // renderer are not counted.
            if (renderList.Count < MAX_RENDER_TASK_NUMBER && !page.Released)
            {
                // The rectangle is passed as left, top, right, bottom edges rather than origin and
                // size.
                ClrRenderTask task = Factory.CreateClrRenderTask(page.ClrPage, new ClrRect(rect.Left, rect.Top, rect.Right, rect.Bottom), 0, dpi, false, true, notify);
                lock (ModifyRenderLockObject)
                {
                    Boolean HasIn = false;
                    // Deduplicates by page number only, so a new rect or dpi for a page that is
                    // already queued is dropped. For example, with page 3 already waiting, a
                    // second page-3 request adds nothing.
                    foreach (ClrRenderTask TempTask in renderList)
                    {
                        if (TempTask.Page.PageNumber == page.ClrPage.PageNumber)
                        {
                            HasIn = true;
                            break;
                        }
                    }
                    if (HasIn == false)
                    {
                        renderList.Add(task);
                    }
                }

                // Starts the chain once. Further requests only enqueue and rely on ImageRendered
                // callbacks to keep it running.
                if (!Rendering)
                {
                    Rendering = true;   //防止进入下一轮
                    RenderNextTask();
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("AddRenderImageTask failed-------" + renderList.Count);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取页面预览位图
        /// </summary>
        /// <param name="page"></param>
        /// <param name="viewSize"></param>
        /// <param name="notifyObj"></param>
        /// <returns></returns>
        public bool GetPagePreviewImage(LibPdfPage page, Size viewSize, RenderPageNotify notifyObj)
        {
            // Fits the whole page into viewSize using the page's current size at
            // LibPdfPage.DefaultDpi.
            return GetPagePreviewImage(page, viewSize, notifyObj, false);
        }

        /// <summary>
        /// 获取页面的原始尺寸，可以达到原始页面传图局部渲染或原图
        /// 此方法要求提供的viewSize必须是按72dpi换算过来的，不能是屏幕分辨率的大小
        /// </summary>
        /// <param name="page"></param>
        /// <param name="viewSize"></param>
        /// <param name="notifyObj"></param>
        /// <returns></returns>
        public bool GetPageOriginalImage(LibPdfPage page, Size viewSize, RenderPageNotify notifyObj)
        {
            // Fits the whole page into viewSize using the page's size at 72 dpi, and sets the
            // original-page flag on the task.
            return GetPagePreviewImage(page, viewSize, notifyObj, true);
        }

        /// <summary>
        /// Computes a dpi that makes the whole page fit inside viewSize and submits one task
        /// directly to the native renderer, bypassing the queues and the Rendering chain.
        /// </summary>
        private bool GetPagePreviewImage(LibPdfPage page, Size viewSize, RenderPageNotify notifyObj, bool originalPage)
        {
            if (page == null || page.Released)
            {
                return false;
            }
            int dpi;
            int width;
            int height;
            // The original-size branch measures the page at 72 dpi. The other branch uses the
            // page's current PageSize together with the default dpi.
            if (originalPage)
            {
                dpi = 72;
                Size size = page.GetOriginalSize(dpi);
                width = size.Width;
                height = size.Height;
            }
            else
            {
                Size size = page.PageSize;
                width = size.Width;
                height = page.PageSize.Height;
                dpi = LibPdfPage.DefaultDpi;
            }

            // The scale factor is the smaller of the width and height ratios, so the rendered page
            // fits both ways. Example: a 612x792 page at 72 dpi in a 306x500 view gives 0.5 and
            // about 0.63, so the dpi is 0.5*72=36.
            float WRatio = (float)viewSize.Width / width;
            float HRatio = (float)viewSize.Height / height;

            float DPI = Math.Min(WRatio, HRatio) * dpi;
            // The task uses a fixed rectangle argument of (0, 0, -1, -1) instead of a
            // caller-supplied area.
            ClrRenderTask task = Factory.CreateClrRenderTask(page.ClrPage, new ClrRect(0, 0, -1.0f, -1.0f), 0, DPI, originalPage, true, notifyObj);
            // Returns false before a file is opened, because pagesRender is still null.
            return pagesRender != null && pagesRender.AddtoNextTask(task);
        }

        /// <summary>
        /// Exposes the shared native renderer, which is null until a file is opened and after
        /// CloseFile.
        /// </summary>
        public ClrPageRender GetPagesRender()
        {
            return pagesRender;
        }

        public bool AuthenticateOwner(string ownerPassword)
        {
            return clrDocument.AuthenticateOwner(ownerPassword);
        }


        /// <summary>
        /// 打开PDF文档
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public int OpenFile(String fileName, String password)
        {
            // A return value of 0 means success, and only then are the renderer, pages and
            // managers built.
            int retVal = clrDocument.Open(fileName, password, password);
            if (retVal == 0)
            {
                isOpenFile = true;

                AfterOpenFile();
            }
            // The id is renewed whether or not the open succeeded.
            ssid = GetTickCount();
            return retVal;
        }



        /// <summary>
        /// The renderer must be fetched before InitDocumentMgr so that pages and managers find it
        /// in place.
        /// </summary>
        private void AfterOpenFile()
        {
            //获取页面管理器
            this.pagesRender = clrDocument.GetRender();
            InitDocumentMgr();
        }

        /// <summary>
        /// Rebuilds pages, then creates new annotation, bookmark and watermark managers. Each
        /// manager receives the current ClrConvertTools.
        /// </summary>
        public void InitDocumentMgr()
        {
            ReloadPageList();
            this.annotationMgr = new LibAnnotationMgr(this);
            this.annotationMgr.ClrConvertTools = ClrConvertTools;
            bookmarkMgr = new LibBookmarkMgr(this);
            bookmarkMgr.ClrConvertTools = ClrConvertTools;
            watermarkMgr = new LibWatermarkMgr(this);
            watermarkMgr.ClrConvertTools = ClrConvertTools;
        }
        /// <summary>
        /// 重新载入页面列表
        /// </summary>
        public void ReloadPageList()
        {
            // Existing LibPdfPage objects are dropped without Release. Each new page is bound to
            // its index.
            this.Pages.Clear();
            // PageCount is a native call and is re-evaluated on each iteration.
            for (int i = 0; i < this.PageCount; i++)
            {
                Pages.Add(new LibPdfPage(this, i));
                Pages[i].ClrConvertTools = this.ClrConvertTools;
            }

            // Pending full-page tasks are discarded because their page references may be stale.
            // Thumbnail tasks are kept, and Rendering is reset so the next request restarts the
            // chain.
            this.pageRenderList.Clear();
            this.Rendering = false;
        }


        /// <summary>
        /// 另存为文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int SaveAsFile(String fileName)
        {
            // Save-as leaves CanSave unchanged. Only SaveFile clears it.
            return clrDocument.SaveAs(fileName, this.operationNotify, false);
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <returns></returns>
        public int SaveFile()
        {
            // A return of 0 means success, and it marks the document as clean.
            int ret = clrDocument.Save(this.operationNotify, true, false);
            if (ret == 0)
            {
                this.CanSave = false;
            }

            return ret;
        }

        public int CloseFile()
        {
            // Cleared first, so any RenderNextTask triggered during teardown returns without
            // dispatching.
            isOpenFile = false;

            if (this.pageRenderList != null)
            {
                pageRenderList.Clear();
            }
            if (this.thumbnailRenderList != null)
            {
                thumbnailRenderList.Clear();
            }

            // The renderer is released before the pages and the native document, so no render work
            // refers to them while they close.
            if (this.pagesRender != null)
            {
                pagesRender.Release(true);
                pagesRender = null;
            }

            // Each page is released before the list is emptied.
            if (this.Pages != null)
            {
                foreach (LibPdfPage page in Pages)
                {
                    page.Release();
                }

                this.Pages.Clear();
            }



            // The native close reports through Notify, which can raise OperationProgressEvented
            // and set CanSave.
            int retran = clrDocument.Close(this.operationNotify, false, true, false);
            // Forces a full collection right after closing.
            GC.Collect();

            return retran;
        }

        /// <summary>
        /// 合并文档
        /// </summary>
        /// <param name="mergerParams"></param>
        /// <param name="notify"></param>
        /// <returns></returns>
        public static bool MergerFiles(ClrDocument.ClrMergeFileParams mergerParams, LibPDFNotify notify)
        {
            // Merging uses a temporary native document that is disposed after the call. No open
            // file is needed.
            ClrDocument doc = ClrDocument.GetInstance();
            bool ret = doc.MergeDocuments(mergerParams, notify);
            doc.Dispose();
            return ret;
        }

        #endregion

        #region 关联信息读取接口


        /// <summary>
        /// 获取文档信息
        /// </summary>
        /// <returns></returns>
        public ClrDocument.ClrInformation GetDocumentInfo()
        {
            // Reads metadata from the currently open native document.
            ClrDocument.ClrInformation information = clrDocument.GetDocumentInfo();
            return information;
        }

        /// <summary>
        /// Routes warnings and errors to trace output, and critical and fatal errors to a dump
        /// followed by process exit. Calling it twice attaches every handler twice.
        /// </summary>
        public static void SetErrorMessageHandler()
        {
            Utility.Warning += new ErrorHandler(WarningErrorMessageHandler);
            Utility.Error += new ErrorHandler(WarningErrorMessageHandler);
            Utility.CriticalError += new ErrorHandler(CriticalFatalMessageHandler);
            Utility.FatalError += new ErrorHandler(CriticalFatalMessageHandler);
        }
        static void WarningErrorMessageHandler(int errorCode, string msg)
        {
            System.Diagnostics.Trace.WriteLine(msg);
        }
        /// <summary>
        /// Writes the message and the current stack, writes a dump, then terminates the process.
        /// </summary>
        static void CriticalFatalMessageHandler(int errorCode, string msg)
        {
            System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace();

            System.Diagnostics.Trace.TraceError(msg + "\r\n" + stackTrace.ToString());
            Program.CreateDump();
            // An error code of 0 would make the process exit look successful, so it is replaced
            // with -1.
            if (errorCode == 0)
            {
                errorCode = -1;
            }
            Environment.Exit(errorCode);
        }
        /// <summary>
        /// 设置文档信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool SetDocumentInfo(ClrDocument.ClrInformation obj)
        {
            // Updates metadata without a notify target, so Notify is not called and CanSave is
            // unaffected.
            bool ret = clrDocument.SetDocumentInfo(obj, (ClrNotification)null);
            return ret;
        }

        /// <summary>
        /// 获取文档加密信息
        /// </summary>
        /// <returns></returns>
        public ClrDocument.ClrEncryptInfo GetEncryptInfo()
        {
            // Returns the native encryption settings of the open document.
            ClrDocument.ClrEncryptInfo encrypInfo = clrDocument.GetEncryptInfo();
            return encrypInfo;
        }
        /// <summary>
        /// 获取当前用户操作权限
        /// </summary>
        /// <returns></returns>
        public ClrDocument.ClrPermissionType GetAuthorizationType()
        {
            // Reports whether the document was opened with owner or user rights. OwnerPwdFileState
            // relies on the same check.
            return clrDocument.GetPermissionType();
        }
        #endregion

        #region Pdf处理接口

        /// <summary>
        /// Created in InitDocumentMgr after a successful open. It is null on a clone and before any
        /// open.
        /// </summary>
        private LibWatermarkMgr watermarkMgr;

        /// <summary>
        /// 获取水印管理器
        /// </summary>
        public LibWatermarkMgr WatermarkMgr
        {
            get { return this.watermarkMgr; }
        }

        /// <summary>
        /// Created in InitDocumentMgr. It is null on a clone and before any open.
        /// </summary>
        private LibBookmarkMgr bookmarkMgr;
        /// <summary>
        /// 书签管理器
        /// </summary>
        public LibBookmarkMgr BookmarkMgr
        {
            get { return this.bookmarkMgr; }
        }

        /// <summary>
        /// Created in InitDocumentMgr. It is null on a clone and before any open.
        /// </summary>
        LibAnnotationMgr annotationMgr;
        /// <summary>
        /// 注释管理
        /// </summary>
        public LibAnnotationMgr AnnotationMgr
        {
            get { return this.annotationMgr; }

        }

        /// <summary>
        /// 搜索页面符合条件的内容
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="searchCharType"></param>
        /// <param name="startPage"></param>
        /// <returns></returns>
        public ClrSearchResult GetSearchList(string searchText, ClrSearchCharType searchCharType, int startPage)
        {
            // The search starts at startPage, and the native result is returned unchanged.
            ClrSearchResult result = clrDocument.SearchText(searchText, searchCharType, startPage);

            return result;
        }

        #endregion

        #region 状态改变事件

        /// <summary>
        /// Raised only by CropPage in this class, and with null event arguments.
        /// </summary>
        public event EventHandler DocumentChanged;
        public event EventHandler SaveChanged;
        public event EventHandler UndoRedoChanged;

        /// <summary>
        /// Marks unsaved changes. Notify sets it for file and font results, and a successful
        /// SaveFile clears it.
        /// </summary>
        public bool CanSave
        {
            get { return canSave; }
            set
            {
                // SaveChanged fires only on a real change of value.
                if (canSave != value)
                {
                    canSave = value;

                    OnSaveChanged();
                }

                // UndoRedoChanged fires on every assignment, even when the value does not change.
                OnUndoRedoChanged();
            }
        }

        /// <summary>
        /// Read live from the native document, so the value is only current when it is read.
        /// </summary>
        public bool CanUndo
        {
            get
            {
                bool canUndo = clrDocument.CanUndo();

                return canUndo;
            }
        }

        public bool CanRedo
        {
            get
            {
                bool canRedo = clrDocument.CanRedo();

                return canRedo;
            }
        }

        /// <summary>
        /// Passes straight to the native document and does not touch CanSave or raise any events.
        /// </summary>
        public bool Undo()
        {
            bool ret = clrDocument.Undo();

            return ret;
        }

        public bool Redo()
        {
            bool ret = clrDocument.Redo();

            return ret;
        }

        /// <summary>
        /// Begins a native operation. It is meant to pair with EndOperation around a group of
        /// edits.
        /// </summary>
        public void StartOperation()
        {
            clrDocument.StartOperation();
        }

        /// <summary>
        /// Ends the native operation started by StartOperation.
        /// </summary>
        public void EndOperation()
        {
            clrDocument.EndOperation();
        }

        /// <summary>
        /// Wrappers indexed by page position. They are rebuilt by ReloadPageList and released and
        /// cleared by CloseFile.
        /// </summary>
        public List<LibPdfPage> Pages { get; private set; }

        #endregion

        #region 页面操作

        /// <summary>
        /// 文档拆分
        /// </summary>
        /// <param name="extractParams"></param>
        /// <returns></returns>
        public bool SpliterDocument(ClrDocument.ClrExtractParams extractParams)
        {
            // Does the same native extraction as ExtractPages.
            return clrDocument.ExtractPages(extractParams, this.operationNotify);
        }

        /// <summary>
        /// 完成文档分解操作
        /// </summary>
        /// <param name="extractParams"></param>
        /// <returns></returns>
        public bool ExtractPages(ClrDocument.ClrExtractParams extractParams)
        {
            // Progress and results arrive in Notify through operationNotify.
            return clrDocument.ExtractPages(extractParams, this.operationNotify);
        }

        /// <summary>
        /// 插入页面
        /// </summary>
        /// <param name="pagePos"></param>
        /// <param name="pages"></param>
        /// <returns/>
        public bool InsertPages(int pagePos, List<ClrPage> pages)
        {
            bool result = false;
            // Locked so that render queue updates never run during a page insert.
            lock (ModifyRenderLockObject)
            {
                result = clrDocument.InsertPages(pagePos, pages, this.operationNotify);
            }
            return result;
        }

        /// <summary>
        /// 删除页面
        /// </summary>
        /// <param name="pageNums"></param>
        /// <returns></returns>
        public bool DeletePages(List<int> pageNums)
        {
            bool result = false;
            // Page numbers are passed through unchanged. The Pages list is not rebuilt here, so
            // callers must call ReloadPageList afterwards.
            lock (ModifyRenderLockObject)
            {
                result = clrDocument.DeletePages(pageNums, this.operationNotify);
            }
            return result;
        }

        /// <summary>
        /// 页面移动
        /// </summary>
        /// <param name="pageNums"></param>
        /// <param name="toPage"></param>
        /// <returns></returns>
        public bool MovePages(List<ClrPage> pageNums, ClrPage toPage)
        {
            bool result = false;
            // Locked like the other structural edits so it cannot interleave with queue access.
            lock (ModifyRenderLockObject)
            {
                result = clrDocument.MovePage(pageNums, toPage, this.operationNotify);
            }
            return result;
        }

        /// <summary>
        /// 创建新页面
        /// </summary>
        /// <param name="newPos"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public bool CreateNewPage(int newPos, float width, float height)
        {
            bool result = false;
            // Creates a blank page of the given width and height at newPos, while holding the
            // render lock.
            lock (ModifyRenderLockObject)
            {
                result = clrDocument.CreateNewPage(newPos, width, height, this.operationNotify);
            }
            return result;
        }


        /// <summary>
        /// 页面裁剪
        /// </summary>
        /// <param name="leftOffset"></param>
        /// <param name="topOffset"></param>
        /// <param name="rightOffset"></param>
        /// <param name="bottomOffset"></param>
        internal bool CropPage(float leftOffset, float topOffset, float rightOffset, float bottomOffset, int beginPage, int count)
        {
            // The offsets are passed on in left, right, top, bottom order, which is not this
            // method's parameter order. DocumentChanged fires only when the crop succeeds.
            bool ret = clrDocument.CropPage(leftOffset, rightOffset, topOffset, bottomOffset, beginPage, count, this.operationNotify);
            if (ret)
            {
                OnDocumentChanged();
            }

            return ret;
        }

        //旋转页面

        public void RotatePage(int rotate, IList<int> pages)
        {
            // Unlike the other page edits, the rotation does not take the render lock.
            ClrDocument.RotatePage(rotate, pages, this.operationNotify);
        }

        #endregion

        #region Internal Instance Methods

        /// <summary>
        /// Raises DocumentChanged with null event arguments, so handlers must not dereference them.
        /// </summary>
        protected void OnDocumentChanged()
        {
            if (this.DocumentChanged != null)
            {
                this.DocumentChanged(this, null);
            }
        }

        /// <summary>
        /// Raises SaveChanged with empty event arguments after CanSave changes value.
        /// </summary>
        protected void OnSaveChanged()
        {
            if (this.SaveChanged != null)
            {
                this.SaveChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises UndoRedoChanged after any assignment to CanSave.
        /// </summary>
        protected void OnUndoRedoChanged()
        {
            if (this.UndoRedoChanged != null)
            {
                this.UndoRedoChanged(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Applies the caller's algorithm and key length together with new user and owner
        /// passwords.
        /// </summary>
        public bool ChangePassword(String userPassword, String ownerPassword, ClrDocument.ClrEncryptInfo encrypInfo)
        {
            return clrDocument.ChangeEncryption(encrypInfo, userPassword, ownerPassword, operationNotify);
        }

        public bool ChangePassword(String userPassword, String ownerPassword)
        {
            // Without explicit settings, the encryption defaults to RC4 with a 128-bit key.
            ClrDocument.ClrEncryptInfo info = new nsPDFEditor_CLR.ClrDocument.ClrEncryptInfo();
            info.Algorithm = ClrDocument.ClrEncryptionAlgorithm.RC4;
            info.KeyLength = ClrDocument.ClrEncryptionKeyLength.Bit128;
            return clrDocument.ChangeEncryption(info, userPassword, ownerPassword, operationNotify);
        }

        /// <summary>
        /// Returns the permissions that apply to the current authorisation level.
        /// </summary>
        public ClrDocument.ClrAccessPermissions GetAccessPermissions()
        {
            return clrDocument.GetAccessPermissions();
        }

        public ClrDocument.ClrAccessPermissions GetUserAccessPermissions()
        {
            // Always asks for user-level permissions, whatever rights the file was opened with.
            return clrDocument.GetAccessPermissions(ClrDocument.ClrPermissionType.UserPermission);
        }
        #endregion




        /// <summary>
        /// Guards the one-time fill of the static font list, which all documents share.
        /// </summary>
        private static object fontListObjectLock = new object();

        private static List<ClrFontData> fontList;

        /// <summary>
        /// Loads the installed fonts on the first call and returns the same list instance to every
        /// caller afterwards, so callers must not change it.
        /// </summary>
        public static List<ClrFontData> GetFontList()
        {
            // Double-checked so that later calls skip the lock. The second check stops two threads
            // from both filling the list.
            if (fontList == null)
            {
                lock (fontListObjectLock)
                {
                    if (fontList == null)
                    {
                        fontList = new List<ClrFontData>();
                        ClrFontMgr.GetInstalledFonts(fontList);
                    }
                }
            }

            return fontList;
        }

        #region 渲染线程管理
        /// <summary>
        /// Moves one pending task to the native renderer, serving page tasks before thumbnail
        /// tasks. When both lists are empty it clears Rendering so the next request restarts the
        /// chain.
        /// </summary>
        private void RenderNextTask()
        {

            lock (ModifyRenderLockObject)
            {
                // A closed non-clone stops the chain here without clearing Rendering.
                // ReloadPageList resets the flag on the next open.
                if (this.isOpenFile == false)
                {
                    if (this.IsClone == false)
                    {
                        return;
                    }
                }
                if (pageRenderList.Count != 0)
                {
                    // Takes the most recently added task first, so the latest request is rendered
                    // before older ones.
                    ClrRenderTask task = pageRenderList[pageRenderList.Count - 1];
                    pageRenderList.Remove(task);
                    // pagesRender must be non-null at this point, because a non-empty list with a
                    // null renderer would throw here.
                    pagesRender.AddtoNextTask(task);
                    // The managed wrapper is disposed right after submission.
                    task.Dispose();
                }
                else if (thumbnailRenderList.Count != 0)
                {
                    ClrRenderTask task = thumbnailRenderList[thumbnailRenderList.Count - 1];
                    thumbnailRenderList.Remove(task);
                    pagesRender.AddtoNextTask(task);
                    task.Dispose();
                }
                else
                {
                    Rendering = false;

                }
            }
        }
        #endregion

        #region ClrNotification 成员

        /// <summary>
        /// Receives native operation results through operationNotify. Render results are forwarded
        /// only, while font, open and save results are forwarded and also mark the document
        /// savable.
        /// </summary>
        public override void Notify(ClrNotification.Type notifyId, object notifyData)
        {
            switch (notifyId)
            {
                case ClrNotification.Type.RenderPageSuccess:
                case ClrNotification.Type.RenderPageFailed:
                    if (OperationProgressEvented != null)
                        OperationProgressEvented(this, new PdfEventArgs(notifyId, notifyData));
                    break;
                case ClrNotification.Type.ImportFontSuccess:
                case ClrNotification.Type.ImportFontFailed:
                case ClrNotification.Type.OpenFileFailed:
                case ClrNotification.Type.OpenFileSuccess:
                case ClrNotification.Type.SaveFileWarning:
                case ClrNotification.Type.SaveFileFailed:
                    if (OperationProgressEvented != null)
                        OperationProgressEvented(this, new PdfEventArgs(notifyId, notifyData));
                    // Set even for failure and warning results, so SaveChanged and UndoRedoChanged
                    // can fire after a failed save.
                    CanSave = true;
                    break;
                // Progress notifications are ignored.
                case ClrNotification.Type.Progressed:
                    break;
                // Any notification type not listed above throws, and the exception surfaces in
                // whichever native call issued it.
                default:
                    throw new ArgumentException();
            }
        }

        #endregion

        /// <summary>
        /// Carries render, font, open and save notifications from Notify, with the original id and
        /// data wrapped in PdfEventArgs.
        /// </summary>
        public event PDFNotifyEventHandler OperationProgressEvented;
    }
}
