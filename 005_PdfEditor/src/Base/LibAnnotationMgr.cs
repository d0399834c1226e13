/*
 * Manages a document's annotations through the native ClrAnnotations collection, fetched from the
 * ClrDocument on first use and then reused. Add and delete calls run under ModifyRenderLockObject
 * and pass the inherited NotifyObj. The library's added, modified or deleted notifications
 * therefore come back through LibBaseMgr into DoNotifyEvent, which raises AnnotationEvented and
 * flags the document as savable. Paired overloads accept either native objects or the Annotation
 * and LibPdfPage wrappers, and unwrap the wrappers before calling the native versions.
 * ClrConvertTools must be assigned before any locked call, because it is also the lock object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nsPDFEditor_CLR;
using PdfEditor.Base;

namespace PdfEditor.Base
{
    /// <summary>
    /// 批注底层接口管理类
    /// </summary>
    public class LibAnnotationMgr : LibBaseMgr
    {
        /// <summary>
        /// 当前文档实例
        /// </summary>
        private PdfDocument doc;

        /// <summary>
        /// 文档操作类
        /// </summary>
        private ClrAnnotations libObj;

        /// <summary>
        /// 底层文档指针
        /// </summary>
        private ClrDocument document;

        /// <summary>
        /// 创建文档批注类
        /// </summary>
        /// <param name="doc"></param>
        public LibAnnotationMgr(PdfDocument doc)
        {
            this.doc = doc;
            this.document = doc.ClrDocument;
        }

        /// <summary>
        /// Clr对象与非Clr对象之间的转换工具
        /// </summary>
        public ClrConvertTools ClrConvertTools { get; set; }

        /// <summary>
        /// 修改时或操作时，渲染锁定对象
        /// </summary>
        public object ModifyRenderLockObject
        {
            get
            {
                return ClrConvertTools;
            }
        }

        /// <summary>
        /// annotation的事件处理函数指针
        /// </summary>
        public event PDFNotifyEventHandler AnnotationEvented;

        /// <summary>
        /// 处理库返回的通知事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void DoNotifyEvent(object sender, PdfEventArgs e)
        {
            if (!NotifyEnable)
            {
                return;
            }

            // Only annotation notifications are expected through this manager's NotifyObj; any
            // other id raises ArgumentException. Every accepted id also sets doc.CanSave, even
            // when no handler is subscribed.
            switch (e.NotifyId)
            {
                case ClrNotification.Type.AnnotationAdded:
                case ClrNotification.Type.AnnotationModified:
                case ClrNotification.Type.AnnotationDeleted:
                    if (AnnotationEvented != null)
                    {
                        AnnotationEvented(this, e);
                    }
                    doc.CanSave = true;
                    break;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// 根据Annotation类型的枚举值返回相应的Annotation的实例
        /// </summary>
        /// <param name="annotType"></param>
        /// <returns></returns>
        private ClrAnnotation AnnotationFactory(ClrAnnotTypesEnum annotType)
        {
            // Private overload keyed by the native enum. The public overload below builds a
            // managed Annotation from AnnotationType instead.
            return ClrAnnotFactory.GetAnnot(annotType);
        }

        /// <summary>
        /// 根据Annotation类型的枚举值返回相应的Annotation的实例
        /// </summary>
        /// <param name="annotType"></param>
        /// <returns></returns>
        public Annotation AnnotationFactory(AnnotationType annotType)
        {
            return Annotation.FromAnnotationType(annotType);
        }

        /// <summary>
        /// 在尾部批注链的末增加c++对象
        /// </summary>
        /// <param name="clrPage"></param>
        /// <param name="clrAnnot"></param>
        /// <returns></returns>
        public bool AddAnnot(ClrPage clrPage, ClrAnnotation clrAnnot)
        {
            uint retVal = 0;
            lock (ModifyRenderLockObject)
            {
                //修改日期在库中暂时不更新
                clrAnnot.ModifiedDate = ClrConvertTools.DateTime2timet(DateTime.Now);
                // The time stamp is set inside the same lock just before the add, so each
                // annotation added here carries the moment it was added, converted with
                // DateTime2timet.
                retVal = ClrAnnotations.AddAnnot(clrPage, clrAnnot, NotifyObj);
            }

            // The library returns 0 for success; any other code maps to false.
            return (0 == retVal);
        }

        /// <summary>
        /// 在尾部批注链的末增加Annotation
        /// </summary>
        /// <param name="page"></param>
        /// <param name="annot"></param>
        /// <returns></returns>
        public bool AddAnnot(LibPdfPage page, Annotation annot)
        {
            return AddAnnot(page.ClrPage, annot.ClrAnnotation);
        }

        /// <summary>
        /// 删除c++对象
        /// </summary>
        /// <param name="clrAnnot"></param>
        /// <returns></returns>
        public bool DeleteAnnot(ClrAnnotation clrAnnot)
        {
            uint retVal = 0;
            lock (ModifyRenderLockObject)
            {
                retVal = ClrAnnotations.DeleteAnnot(clrAnnot, NotifyObj);
            }
            return (0 == retVal);
        }

        /// <summary>
        /// 删除Annotation
        /// </summary>
        /// <param name="annot"></param>
        /// <returns></returns>
        public bool DeleteAnnot(Annotation annot)
        {
            return DeleteAnnot(annot.ClrAnnotation);
        }

        /// <summary>
        /// 增加多个Annotation
        /// </summary>
        /// <param name="page"></param>
        /// <param name="annots"></param>
        /// <returns></returns>
        public bool AddAnnots(LibPdfPage page, List<Annotation> annots)
        {
            bool result = false;
            if (annots != null && annots.Count > 0)
            {
                result = true;
                foreach (Annotation annot in annots)
                {
                    // AddAnnot is called before the &&, so every annotation is attempted even
                    // after an earlier one has failed.
                    result = AddAnnot(page, annot) && result;
                }
            }
            // The result is true only when the list is non-empty and every AddAnnot succeeded.
            return result;
        }

        /// <summary>
        /// 得到某个c++对象
        /// </summary>
        /// <param name="page"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public ClrAnnotation GetClrAnnotation(ClrPage page, int index)
        {
            // Reads without taking the lock. index picks an annotation within the page's chain.
            return ClrAnnotations.Get(page, index);
        }

        /// <summary>
        /// 得到某个Annotation
        /// </summary>
        /// <param name="page"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public Annotation GetAnnotation(LibPdfPage page, int index)
        {
            return Annotation.FromClrAnnotation(GetClrAnnotation(page.ClrPage, index));
        }

        /// <summary>
        /// 得到c++某页批注链表的集合
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public ICollection<ClrAnnotation> GetClrAnnotsList(ClrPage page)
        {
            return ClrAnnotations.GetAnnotsList(page);
        }

        /// <summary>
        /// 得到Annotation链表的集合
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public ICollection<Annotation> GetAnnotsList(LibPdfPage page)
        {
            // ClrConvertTools converts the native list into managed Annotation wrappers, so it
            // must be assigned before this call.
            return ClrConvertTools.ClrAnnots2Annots(GetClrAnnotsList(page.ClrPage));
        }

        /// <summary>
        /// 将一串节点转换为路径
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public System.Drawing.Drawing2D.GraphicsPath ConvertInkList(List<System.Drawing.PointF> points)
        {
            // A single stroke is wrapped as a one-element array of point lists, which is the shape
            // ConvertInkList takes for several strokes.
            return ClrAnnotations.ConvertInkList(new List<List<System.Drawing.PointF>> { points }.ToArray());
        }

        /// <summary>
        /// 将FreeText批注格式还原成编辑格式
        /// </summary>
        /// <param name="freeTextAnnot"></param>
        /// <param name="pageNum">批注所在页的页码</param>
        /// <returns></returns>
        public FreeTextLayout GetFreeTextLayout(FreeTextAnnotation freeTextAnnot, int pageNum)
        {
            FreeTextLayout layout = null;
            ClrFreeTextLayout clrLayout = null;
            lock (ModifyRenderLockObject)
            {
                // Both the native layout query and its conversion run under the lock. The
                // conversion uses the annotation's own ClrConvertTools, not this manager's.
                clrLayout = ClrAnnotations.GetFreeTextLayout(freeTextAnnot.ClrFreeTextAnnot, pageNum);
                layout = freeTextAnnot.ClrConvertTools.ClrFreeTextLayout2FreeTextLayout(clrLayout);
            }
            return layout;
        }

        /// <summary>
        /// 得到这个文档中批注的总数目
        /// </summary>
        public int Count
        {
            get
            {
                // Document-wide count, read without the lock.
                return ClrAnnotations.Size;
            }
        }
        /// <summary>
        /// 得到某页中批注的总数目
        /// </summary>
        /// <param name="numPage"></param>
        /// <returns></returns>
        public int GetCountOfPage(int numPage)
        {
            return ClrAnnotations.SizeOfPage(numPage);
        }


        /// <summary>
        /// 批注链表的集合
        /// </summary>
        public ClrAnnotations ClrAnnotations
        {
            get
            {
                // Lazy fetch: on first access the collection is requested from the ClrDocument
                // captured in the constructor, then cached in libObj.
                if (null == libObj)
                {
                    libObj = document.GetAnnotations();
                }
                return libObj;
            }
        }
    }
}
