/*
 * Wraps one page of a native-backed PDF document. The constructor takes the page object from the
 * parent document's ClrDocument. Each operation converts managed values (points, rects,
 * annotations, elements, text attributes) into their Clr counterparts through ClrConvertTools,
 * calls the page object, and converts any result back. Most edits run inside a lock on
 * ModifyRenderLockObject and pass a notification object so the page can report the change: Notify
 * for content and text, AnnotationMgr.NotifyObj for annotations. ClrConvertTools must be assigned
 * before most members are used, because they dereference it and the lock uses it as its monitor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;

using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
	/// <summary>
	/// Keeps one native page handle for its lifetime; the handle is set once in the constructor and
	/// released through Release.
	/// </summary>
	public class LibPdfPage
    {
        public const int DefaultDpiforLib = 72;
        private PdfDocument pdfDocument;
        /// <summary>
        /// Readonly, so the handle cannot be swapped after construction; Release disposes it but
        /// leaves the reference in place.
        /// </summary>
        private readonly nsPDFEditor_CLR.ClrPage clrPage;
        public nsPDFEditor_CLR.ClrPage ClrPage
        {
            get
            {
                return clrPage;
            }	
        }
        // 页面在Library中的原始尺寸
        private Size originalPageSize = new Size();

        // 页面在Library中的当前尺寸
        // 注：可能会小于原始尺寸，因为该页面可能经过裁减
        private Size pageSize= new Size();
        /// <summary>
        /// Static and writable, so a change affects every page; PageSize keeps its cached value
        /// until ReGetPageSize is called.
        /// </summary>
        public static int DefaultDpi = 96;
        /// <summary>
        /// Passed to content and text edits (text, images, element moves, rotations, scales,
        /// deletes, pastes); annotation edits pass AnnotationMgr.NotifyObj instead.
        /// </summary>
        private LibPDFNotify nodity = new LibPDFNotify();
        /// <summary>
        /// The index is zero-based while the native document's page numbers start at one, so index
        /// 0 fetches page 1.
        /// </summary>
        public LibPdfPage(PdfDocument docObj, int index)
        {
            // Must be assigned before the next line, because the ClrDocument property reads it
            // through pdfDocument.
            pdfDocument = docObj;
            // GetPage receives index + 1; for example, index 4 fetches native page 5.
            clrPage = this.ClrDocument.GetPage(index + 1);         
        }


        /// <summary>
        /// Has no default, so it stays null until a caller sets it; every conversion and every lock
        /// in this class depends on it.
        /// </summary>
        public ClrConvertTools ClrConvertTools
        {
            get;
            set;
        }

        public PdfDocument ParentDocument
        {
            get { return pdfDocument; }
        }

        /// <summary>
		/// 修改当前页面时，需要锁定的对象
		/// 	1、AddAnnotation，module和notify两个对象同时操作
		/// </summary>
	    public Object ModifyRenderLockObject
        {
            get
            {
                // The lock monitor is whatever converter instance is assigned, so pages that share
                // one converter also share one lock. A C# lock on a null reference throws
                // ArgumentNullException, so locked methods fail until ClrConvertTools is set.
                return this.ClrConvertTools;
            }
        }
        // 负责文档中各个页面变化通知，以便需要时刷新
		public LibPDFNotify Notify
        {
            get
            {
                return nodity;
            }
            set
            {
                nodity = value;
            }
        }

        public LibAnnotationMgr AnnotationMgr
        {
            get
            {

                // Goes through the parent document each time, so every page of one document
                // reaches the same manager.
                return pdfDocument.AnnotationMgr;
            }
        }

        public nsPDFEditor_CLR.ClrDocument ClrDocument
        {
            get
            {

                // Read by the constructor to fetch the page, which is why pdfDocument has to be
                // set first.
                return pdfDocument.ClrDocument; 
         
            }
        }

        /// <summary>
        /// 当前活动的页面
        /// </summary>
        public static LibPdfPage CurrentLibPdfPage
        {
            // Static, so only one page at a time across all documents is treated as current.
            get { return currentLibPdfPage; }
            set
            {
                // Assigns only when the new page differs from the stored one; setting the same
                // page again does nothing.
                if(value != currentLibPdfPage)
                {
                    currentLibPdfPage = value;
                }
            }
        }
        private static LibPdfPage currentLibPdfPage = null;

   


        /* PDF编辑：文本功能 */

        /// <summary>
        /// 读文本内容块
        /// </summary>
        public TextReader ReadTextModule()
        {
            // 在释放时，中间转换过程中可能会对存取磁盘上已经不存在的文件
            if (Released)
                return null;

            // Runs only when the page has not been released, because the guard above returns null
            // first; the native reader's result is converted to a managed TextReader.
            return ClrConvertTools.ClrTextReader2TextReader(ClrPage.ReadTextModule());
        }

        /// <summary>
        /// 修改文本内容块
        /// </summary>
        public TextLayout ModifyTextBlock(TextElement element)
        {
            // The element is converted outside the lock, so only the native modification itself is
            // serialised.
            ClrTextElement ClrTextElement = ClrConvertTools.TextElement2ClrTextElement(element);
            ClrTextLayout clrLayout = null;
            lock (ModifyRenderLockObject)
            {
                clrLayout = ClrPage.ModifyTextModule(ClrTextElement, Notify);
            }
            // A null layout from the native call becomes a null return rather than an empty
            // layout.
            if (clrLayout != null)
                return ClrConvertTools.ClrTextLayout2TextLayout(clrLayout);
            return null;
        }

        /// <summary>
        /// 获得文本对象的排版信息
        /// </summary>
        public FreeTextLayout GetFreeTextLayout(FreeTextAnnotation freeTextAnnot)
        {
            // Passes PageNumber, which is 0 once the page is released, so the manager then
            // receives 0 instead of a real page number.
            return AnnotationMgr.GetFreeTextLayout(freeTextAnnot, PageNumber);
        }

        /// <summary>
        /// 获得文档页面的旋转角度
        /// 注：不同于页面的物理旋转
        /// </summary>
        public int GetRotate()
        {
            return ClrPage.GetRotate();
        }
        /* PDF编辑：批注功能 */
        /// <summary>
        /// 加入批注
        /// </summary>
        public bool AddAnnotation(Annotation annot)
        {
            bool bAdd = false;
            // Free-text annotations take their own path through AddTextBox with their text
            // attributes; all other types go to the annotation manager with this page.
            if (annot.AnnotType == AnnotationType.FreeText)
            {
                FreeTextAnnotation freeText = (FreeTextAnnotation)annot;
                lock (ModifyRenderLockObject)
                {
                    // AddFreetextAnnot takes the same lock again; C# locks are re-entrant on one
                    // thread, so this nested lock does not block.
                    bAdd = AddFreetextAnnot(freeText, freeText.TextAttr);
                }
            }
            else
            {                
                lock (ModifyRenderLockObject)
                {
                    bAdd = AnnotationMgr.AddAnnot(this, annot);
                }
            }

            return bAdd;
        }
        /// <summary>
        /// 能打字的Annot，在library中做批注需要另外实现
        /// 主要是因为文本命令通知的特殊处理
        /// </summary>
        public bool AddFreetextAnnot(FreeTextAnnotation textAnnot, TextAttr textAttr)
        {
            uint nRet = 0;        
            lock (ModifyRenderLockObject)
            {
                // Both the annotation and its text attributes are converted inside the lock before
                // the native call, which reports through the annotation manager's notifier.
                nRet = ClrPage.AddTextBox(ClrConvertTools.Annot2ClrAnnot(textAnnot), ClrConvertTools.TextAttr2ClrTextAttr(textAttr), AnnotationMgr.NotifyObj);
            }
            // The native call returns a status code; only 0 counts as success, so any other value
            // yields false.
            return (0 == nRet);
        }
        /// <summary>
        /// 删除批注
        /// </summary>
        public bool DeleteAnnotation(Annotation annot)
        {
            // Runs without taking ModifyRenderLockObject here; deletion is left entirely to the
            // annotation manager.
            return AnnotationMgr.DeleteAnnot(annot);
        }
        /// <summary>
        /// 删除多个批注
        /// </summary>
        public bool DeleteAnnotations(List<Annotation> annots)
        {
            // The list is converted before the lock is taken, so conversion work does not hold it.
            List<nsPDFEditor_CLR.ClrAnnotation> clrAnnots 
                = ClrConvertTools.Annots2ClrAnnots(annots);
            uint res = 0;
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                res = ClrPage.DeleteAnnots(clrAnnots, AnnotationMgr.NotifyObj);
                // A native status of 0 means all the listed annotations were removed; any other
                // value yields false.
                bRet = (0 == res);
            }
            return bRet;
        }

        /// <summary>
        /// 修改批注
        /// </summary>
        public bool ModifyAnnotation(Annotation annot)
        {
            // The timestamp is written before the native call, so the annotation keeps the new
            // date even when the call returns a non-zero status.
            annot.ModifiedDate = DateTime.Now;
            uint nRet = 0;
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                // The annotation's stored ClrAnnotation is used directly rather than converted
                // again through ClrConvertTools.
                nRet = ClrPage.ModifyAnnot(annot.ClrAnnotation, annot.ClrAnnotation, AnnotationMgr.NotifyObj);
                bRet = (0 == nRet);
            }
            return bRet;
        }
        /// <summary>
        /// 修改多个批注
        /// </summary>
        public bool ModifyAnnotations(List<Annotation> annots)
        {
            List<nsPDFEditor_CLR.ClrAnnotation> clrAnnots
                = ClrConvertTools.Annots2ClrAnnots(annots);
            uint nRet = 0;
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                // All annotations go to the native page in one call, so there is a single status
                // for the whole list.
                nRet = ClrPage.ModifyAnnots(clrAnnots, AnnotationMgr.NotifyObj);
                bRet = (0 == nRet);
            }
            return bRet;
        }
        /// <summary>
        /// 移动批注
        /// </summary>
        public bool MoveAnnots(List<Annotation> annots, float dx, float dy)
        {
            // The offsets are passed to the native call as plain floats without going through
            // Point2ClrPoint, unlike MoveElement.
            List<nsPDFEditor_CLR.ClrAnnotation> clrAnnots = ClrConvertTools.Annots2ClrAnnots(annots);            
            uint nRet = 0;
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                nRet = ClrPage.MoveAnnots(clrAnnots, dx, dy, AnnotationMgr.NotifyObj);
                bRet = (nRet == 0);
            }
            return bRet;
        }

        /// <summary>
        /// 查询页面的批注清单
        /// </summary>
        public List<Annotation> GetAnnotationList()
        {
            // Reads the list without taking the lock, so it can run while another thread holds
            // ModifyRenderLockObject.
            List<nsPDFEditor_CLR.ClrAnnotation> annots = ClrPage.GetAnnotationList();
            return ClrConvertTools.ClrAnnots2Annots(annots);
        }
        /// <summary>
        /// 复制元素数据
        /// </summary>
        public byte[] CopyElementData(uint ssId, List<Element> elements)
        {            
            List<nsPDFEditor_CLR.ClrElement> clrElements = ClrConvertTools.Elements2ClrElements(elements);
            // The ssId is handed to the native copy unchanged; the result is an opaque byte buffer
            // for a later PasteElementData with the same ssId.
            return ClrPage.CopySelectElementData(ssId, clrElements);
        }
        /// <summary>
        /// 粘贴元素数据
        /// </summary>
        public List<Element> PasteElementData(uint ssId, byte[] elementsData, bool bNewPos, PointF newPos)
        {
            ClrPoint ClrPos = ClrConvertTools.Point2ClrPoint(newPos);
            System.Collections.Generic.ICollection<ClrElement> clrElements;
            lock (ModifyRenderLockObject)
            {
                // Only the native paste is locked; the returned elements are converted after the
                // lock is released.
                clrElements = ClrPage.PasteElementData(ssId, elementsData, bNewPos, ClrPos, Notify);
            }
            return ClrConvertTools.ClrElements2Elements(clrElements);
        }
        /// <summary>
        /// 复制批注数据
        /// </summary>
        public byte[] CopyAnnotsData(uint ssId, List<Annotation> annots)
        {
            List<nsPDFEditor_CLR.ClrAnnotation> clrAnnots = ClrConvertTools.Annots2ClrAnnots(annots);
            return ClrPage.CopyAnnotData(ssId, clrAnnots);
        }
        /// <summary>
        /// 粘贴批注数据
        /// </summary>
        public List<Annotation> PasteAnnotData(uint ssId,
            byte[] annotsData, float offsetX, float offsetY)
        {
            // Annotation pastes report through the annotation manager's notifier, while element
            // pastes use Notify.
            ClrNotification notify = AnnotationMgr.NotifyObj;

            ICollection<ClrAnnotation> clrAnnots 
                = ClrPage.PasteAnnotData(ssId, annotsData, new ClrAnnotTypesEnum[] { }, true, offsetX, offsetY, notify);
            return ClrConvertTools.ClrAnnots2Annots(clrAnnots);
        }
        /// <summary>
        /// 查询某个坐标点上的批注
        /// 目前，xTable中Annotation布局页面进行查询时就是针对一个单点
        /// </summary>
        public Annotation FetchAnnotationAtPoint(PointF point, bool bMultiSelect = false)
        {
            ClrPoint clrPoint = ClrConvertTools.Point2ClrPoint(point);
            // The multi-select flag is forwarded to the native lookup; the native result is
            // converted even when nothing is hit.
            return ClrConvertTools.ClrAnnot2Annot(ClrPage.FetchAnnotationAtPoint(clrPoint, bMultiSelect));
        }

        /// <summary>
        /// 查询某个坐标方框内的批注
        /// </summary>
        public List<Annotation> FetchAnnotationsInRect(RectangleF rect, bool bMultiSelect)
        {
            ClrRect clrRect = ClrConvertTools.Rect2ClrRect(rect);
            List<nsPDFEditor_CLR.ClrAnnotation> clrAnnot
                = ClrPage.FetchAnnotationsInRect(clrRect, bMultiSelect);
            return ClrConvertTools.ClrAnnots2Annots(clrAnnot);
        }

        /// <summary>
        /// 查询某个坐标点上的图片元素或路径单元组成的复杂元素
        /// </summary>
        public Element FetchContentAtPoint(PointF point, bool bMultiSelect)
        {
            ClrPoint clrPoint = ClrConvertTools.Point2ClrPoint(point);
            // The multi-select flag is not passed on; the native lookup receives only the point.
            ClrElement clrElem = ClrPage.FetchContentAtPoint(clrPoint);
            // LockFetchElement(false) is called after every content fetch, here as in
            // FetchContentInRect and GetContent, and before the result is converted.
            LockFetchElement(false);
            return ClrConvertTools.ClrElement2Element(clrElem);           
        }

        /// <summary>
        /// 查询某个坐标点上的文本单元
        /// </summary>
        public TextElement FetchTextBlockAtPoint(PointF point, bool bMultiSelect)
        {
            ClrPoint clrPoint = ClrConvertTools.Point2ClrPoint(point);

            // Unlike the content fetches, no LockFetchElement call follows a text-block lookup.
            ClrTextElement clrElem = ClrPage.FetchTextBlockAtPoint(clrPoint);
            return ClrConvertTools.ClrTextElement2TextElement(clrElem);
        }

        /// <summary>
        /// 查询某个坐标方框内的图片元素或路径单元组成的复杂元素
        /// </summary>
        public Element[] FetchContentInRect(RectangleF rect, bool bMultiSelect)
        {
            ClrRect clrRect = ClrConvertTools.Rect2ClrRect(rect);
            ClrElement[] clrElements
                = ClrPage.FetchContentInRect(clrRect);
            // Same order as FetchContentAtPoint: native query, then LockFetchElement(false), then
            // conversion.
            LockFetchElement(false);
            return ClrConvertTools.ClrElements2Elements(clrElements);
        }
        /// <summary>
        /// 锁定或者解锁获取元素操作
        /// </summary>
        public void LockFetchElement(Boolean releaseLastSelect)
        {
            // The flag is passed straight to the native page; callers in this class always pass
            // false.
            ClrPage.LockFetchElement(releaseLastSelect);
        }
        /// <summary>
        /// 锁定或者解锁获取元素操作
        /// </summary>
        public void UnLockFetchElement()
        {
            // Pairs with LockFetchElement; nothing in this class calls it.
            ClrPage.UnLockFetchElement();
        }
        /// <summary>
        /// 查询页面编号
        /// </summary>
        public int PageNumber
        {
            get
            {
                // Stays 0 for a released page, so 0 doubles as the result for a page that can no
                // longer be queried.
                int nErrorNumber = 0;
                if (Released == false)
                {
                    nErrorNumber = ClrPage.PageNumber;
                }
                return nErrorNumber;
            }
        }

        private bool GetPageSize(float hDPI, float vDPI, 
            ref uint clrWidth, ref uint clrHeight)
        {
            return ClrPage.GetPageSize(hDPI, vDPI, ref clrWidth, ref clrHeight);
        }

        /// <summary>
        /// 取得页面水平、垂直方向的分辨率
        /// 注：在得到文档时，还不知道页面需要怎样的分辨率，
        /// 传入0时，期间可能会进行一次转换获取页面大小
        /// </summary>
        public Size GetPageSize(float dpi)
        {
            uint clrWidth = 0, clrHeight = 0;
            // The same dpi is used for both axes; the native call's bool result is ignored, and if
            // it leaves the outputs untouched the returned size is 0 by 0.
            ClrPage.GetPageSize(dpi, dpi, ref clrWidth, ref clrHeight);
            // The unsigned native sizes are cast to int for the Size struct.
            return new Size((int)clrWidth, (int)clrHeight);
        }

        /// <summary>
        /// 暂时加入此变量，指明此页面是否已被释放，
        /// 以便阻止其他任务对它的访问
        /// </summary>
        public bool Released
        {
            get;
            set;
        }
        public void Release()
        {
            // Disposes the native page when one exists, but Released becomes true in either case.
            if (ClrPage != null)
            {
                ClrPage.Dispose();
            }
            // Only ReadTextModule and PageNumber read this flag; other members still call the
            // disposed page.
            Released = true;
        }

		//********************* element operation *****************

        /// <summary>
        /// 往page中插入文本
        /// </summary>
        /// <param name="pt">插入文本的第一个glyph的原点坐标</param>
        public TextElement AddTextElement(PointF pt, string text, TextAttr textAttr)
        {
            // The point is converted outside the lock; the native insert and the conversion of its
            // result both run inside it.
            ClrPoint location = ClrConvertTools.Point2ClrPoint(pt);

            ClrTextElement clrPdfBasicElement ;
            TextElement element ;            
            lock (ModifyRenderLockObject)
            {
                // Uses textAttr.ClrTextAttr directly, whereas AddFreetextAnnot converts its text
                // attributes through ClrConvertTools.
                clrPdfBasicElement = ClrPage.AddTextElement(location, text, textAttr.ClrTextAttr, Notify);
                element = ClrConvertTools.ClrTextElement2TextElement(clrPdfBasicElement);
            }
            
            return element;
        }

        /// <summary>
        /// 往page中插入图片
        /// </summary>
        /// <param name="pt">插入图片在page上的左下坐标</param>
        public ImageElement AddImageElement(PointF pt, Bitmap image, String file)
        {
            ClrPoint location = ClrConvertTools.Point2ClrPoint(pt);
            ClrImageElement clrImageElement;
            ImageElement element;
            lock (ModifyRenderLockObject)
            {
                // An OutOfMemoryException or ArgumentException from the insert or the conversion
                // gives a null result; any other exception propagates to the caller.
                try
                {
                    clrImageElement = ClrPage.AddImageElement(location, image, file, Notify);
                    element = ClrConvertTools.ClrImageElement2ImageElement(clrImageElement);
                }
                catch (OutOfMemoryException)
                {
                    element = null;
                }
                catch (ArgumentException)
                {
                    // Cannot create an image from the byte[] array
                    element = null;
                }
            }
            return element;
        }


        /// <summary>
        /// 删除一个素材单元
        /// 注：在PDF编辑模式下，点击素材单元时，会得到整个素材单元，
        /// 但在删除时，可能只能删除一部分，用户不知道。
        /// 所以，这种删除功能不安全,删除元素后也可能会导致PDF任意数据丢失
        /// </summary>
        public bool DeleteElement(Element element)
        {
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                // The element is converted inside the lock, and the native bool result is returned
                // as is.
                bRet = ClrPage.DeleteElement(ClrConvertTools.Element2ClrElement(element), Notify);
            }
            return bRet;
	    }
        /// <summary>
        /// 删除多个内容元素
        /// </summary>
        public bool DeleteElements(List<Element> elementList)
        {
            // The whole list is converted before locking, and the native page deletes it in one
            // call with one bool result.
            List<ClrElement> clrElements = ClrConvertTools.Elements2ClrElements(elementList);            
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                bRet = ClrPage.DeleteElements(clrElements,Notify);
            }
            return bRet; 
        }

        /// <summary>
        /// 查询页面的素材单元清单
        /// </summary>
        public List<Element> GetContent()
        {
            // Reads through the field rather than the ClrPage property; both refer to the same
            // handle.
            System.Collections.Generic.List<ClrElement> ClrElements = clrPage.GetContent();
            // As with the fetch methods, LockFetchElement(false) runs between the native query and
            // the conversion.
            LockFetchElement(false);
            // The list is cast to ICollection to select the collection overload of
            // ClrElements2Elements.
            return ClrConvertTools.ClrElements2Elements((ICollection<ClrElement>)ClrElements);
        }



        /// <summary>
        /// 某个Element在当前页面上的位置移动
        /// </summary>
        /// <param name="offsetX">相对于PDF页面坐标系中X坐标的偏移（向右为正）</param>
        /// <param name="offsetY">相对于PDF页面坐标系中Y坐标的偏移（向上为正）</param>
        public bool MoveElement(Element elem, float offsetX, float offsetY)
        {
            // The offset goes through the same point conversion as page positions, and only its X
            // and Y are passed on.
            ClrPoint clrOffset = ClrConvertTools.Point2ClrPoint(new PointF(offsetX, offsetY));
            ClrElement clrElem = ClrConvertTools.Element2ClrElement(elem);
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                bRet = clrPage.MoveElement(clrElem, clrOffset.X, clrOffset.Y, Notify);
            }
            return bRet;
        }

        /// <summary>
        /// 多个Element在当前页面上的位置移动
        /// </summary>
        /// <param name="offsetX">相对于PDF页面坐标系中X坐标的偏移（向右为正）</param>
        /// <param name="offsetY">相对于PDF页面坐标系中Y坐标的偏移（向上为正）</param>
        public bool MoveElements(List<Element> elems, float offsetX, float offsetY)
        {
            List<ClrElement> clrElems = ClrConvertTools.Elements2ClrElements(elems);
            // Every element in the list is moved by the same converted offset.
            ClrPoint clrOffset = ClrConvertTools.Point2ClrPoint(new PointF(offsetX, offsetY));
            bool bRet;
            lock (ModifyRenderLockObject)
            {                
                bRet = clrPage.MoveElements(clrElems, clrOffset.X, clrOffset.Y, Notify);
            }
            return bRet;             
        }

        /// <summary>
        /// 在当前页面上旋转Element
        /// </summary>
        /// <param name="rotate">旋转的角度(单位：度)</param>
        /// <param name="midPoint">旋转的中心点，用PDF页面坐标系中的原始坐标值表示</param>
        public bool RotateElement(Element elem, float rotate, PointF midPoint)
        {
            ClrPoint clrMidPoint = ClrConvertTools.Point2ClrPoint(midPoint);
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                // Angle and centre are applied to a single converted element.
                bRet = clrPage.RotateElement(ClrConvertTools.Element2ClrElement(elem), 
                    rotate, clrMidPoint, Notify);
            }
            return bRet;            
        }
        /// <summary>
        /// 在当前页面上旋转多个Element
        /// </summary>
        /// <param name="rotate">旋转的角度(单位：度)</param>
        /// <param name="midPoint">旋转的中心点，用PDF页面坐标系中的原始坐标值表示</param>
        public bool RotateElements(List<Element> elems, float rotate, PointF midPoint)
        {
            ClrPoint clrMidPoint = ClrConvertTools.Point2ClrPoint(midPoint);
            List<ClrElement> clrElems = ClrConvertTools.Elements2ClrElements(elems);
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                // All elements turn by the same angle about one shared centre.
                bRet = clrPage.RotateElements(clrElems, rotate, clrMidPoint, Notify);
            }
            return bRet;
        }

        /// <summary>
        /// 在当前页面上旋转多个Element--对应前端的R命令
        /// </summary>
        public bool RotateElements(List<Element> elems, float rotate, List<PointF> midPoints)
        {
            // This overload takes one centre per element, passing a list of centres alongside the
            // list of elements.
            List<ClrPoint> clrMidPoints = ClrConvertTools.Points2ClrPoints(midPoints);
            List<ClrElement> clrElems = ClrConvertTools.Elements2ClrElements(elems);
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                bRet = clrPage.RotateElements(clrElems, rotate, clrMidPoints, Notify);
            }
            return bRet;
        }

        /// <summary>
        /// 在当前页面缩放Element
        /// </summary>
        /// <param name="scaleX">X方向上缩放的比例</param>
        /// <param name="scaleY">Y方向上缩放的比例</param>
        /// <param name="midPoint">缩放操作的中心点，用PDF页面坐标系中的原始坐标值表示</param>
        public bool ScaleElement(Element elem, float scaleX, float scaleY, PointF midPoint)
        {
            ClrPoint clrMidPoint = ClrConvertTools.Point2ClrPoint(midPoint);
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                // The element is converted inside the lock, and the native bool result is returned
                // unchanged.
                bRet = clrPage.ScaleElement(ClrConvertTools.Element2ClrElement(elem), 
                    scaleX, scaleY, clrMidPoint, Notify);
            }
            return bRet;
        }
        /// <summary>
        /// 在当前页面缩放Element
        /// </summary>
        /// <param name="scaleX">X方向上缩放的比例</param>
        /// <param name="scaleY">Y方向上缩放的比例</param>
        /// <param name="midPoint">缩放操作的中心点，用PDF页面坐标系中的原始坐标值表示</param>
        public bool ScaleElements(List<Element> elems, float scaleX, float scaleY, PointF midPoint)
        {
            List<ClrElement> clrElems = ClrConvertTools.Elements2ClrElements(elems);
            ClrPoint clrMidPoint = ClrConvertTools.Point2ClrPoint(midPoint);
            bool bRet;
            lock (ModifyRenderLockObject)
            {
                // All elements are scaled by the same factors about one shared centre.
                bRet = clrPage.ScaleElements(clrElems, scaleX, scaleY,
                    clrMidPoint, Notify);
            }
            return bRet;
        }
        //***********************crop相关***********************
        public bool Crop(float left, float top, float right, float bottom)
	    {
            // Crop操作的效果和Cairo的ClipDrawer一样，页面水平、垂直的位移变化没有反映在
            // CroBox中去，而PoDocument也没有平移接口，如果页面发生水平、垂直的位移变化视为错误
            // 能否通过修改PoPage的Crop功能来实现呢？yes!
            bool flag = false;
            // The four edges are passed to the native crop unchanged; only the native call is
            // locked.
            lock (ModifyRenderLockObject)
            {
                // After a successful crop the cached PageSize is stale until ReGetPageSize is
                // called.
                flag = ClrPage.Crop(left, top, right, bottom);
            }
            return flag;
	    }

        // 当PdfDocument的CropBox设置为：左	228.000、上	171.000、右	564.000、下	436.000时
        // GetCropOffset得到的左、上偏移：x偏移量为0，y偏移量为-2是一个错误,
        // 直观的x偏移量为-228, y偏移量为-171
        // 所以，用户对于裁减区域的偏移计算用Offset，而内边距的计算则用GetCropOffset
        public Point GetCropOffset(float dpi)
        {
            uint x = 0;
            uint y = 0;
            // Uses the same dpi for both axes and casts the unsigned native results to int.
            ClrPage.GetCropOffset(dpi, dpi, ref x, ref y);
            return new Point((int)x, (int)y);
        }

        /// <summary>
        /// 从Library中获得页面的原始尺寸
        /// </summary>
        internal Size GetOriginalSize(float dpi)
        {
            uint w= 0, h = 0;
            // If the native call leaves the outputs untouched they stay 0, so the stored size
            // becomes 0 by 0.
            ClrPage.GetOriginalSize(dpi, dpi, ref w, ref h);
            originalPageSize.Width = (int)w;
            originalPageSize.Height = (int)h;
            // Size is a struct, so the caller receives a copy and later calls overwrite only the
            // field.
            return originalPageSize;
        }

        /// <summary>
        /// 包括页面旋转、裁减在内的页面尺寸
        /// </summary>
        public Size PageSize
        {
            get
            {
                // A width of 0 marks the cache as empty; the first read fetches the size at
                // DefaultDpi, and if the native size is 0 wide it is fetched again on every read.
                if (pageSize.Width == 0)
                {
                    pageSize = GetPageSize(DefaultDpi);
                }
                return this.pageSize;
            }
        }

        /// <summary>
        /// 页面尺寸可能会改变，此时需要更新
        /// </summary>
        public Size ReGetPageSize()
        {
            // Refreshes the cache unconditionally at the current DefaultDpi, picking up crops or a
            // changed DefaultDpi.
            pageSize = GetPageSize(DefaultDpi);
            return pageSize;
        }
	}
}
