/*
 * Carries rendered page bitmaps and notification data from the native library to .NET event
 * handlers. RenderPageNotify is bound to one ClrPageRender. On each native callback it detaches
 * that renderer's output bitmap and passes it, with the page number, to ImageRendered subscribers.
 * PdfEventArgs, PageRenderEventArgs and ContentChangedEventArgs are the argument types this
 * notifier and LibPDFNotify use.
 */
using System;
using System.Collections.Generic;
using nsPDFEditor_CLR;
using System.Drawing;

namespace PdfEditor.Base
{
    /// <summary>
    /// 封装c#的事件接口
    /// </summary>
    public class RenderPageNotify : ClrNotification
    {
        /// <summary>
        /// 页面渲染对象
        /// </summary>
        private ClrPageRender pageRender;

        /// <summary>
        /// 这是对象的生成函数
        /// </summary>
        /// <param name="render"></param>
        public RenderPageNotify(ClrPageRender render)
        {
            this.pageRender = render;
        }

        /// <summary>
        /// c++返回事件回调的函数
        /// </summary>
        /// <param name="notifyId"></param>
        /// <param name="notifyData"></param>
        public override void Notify(ClrNotification.Type notifyId, object notifyData)
        {
            // With no subscriber the output is not detached, so the bitmap stays with the
            // renderer. Every notification id is handled the same way.
            if (null != ImageRendered)
            {
                Bitmap bitmap = pageRender.DetachOutput();
                // No detached image means nothing to report, so the callback returns without
                // raising the event.
                if (null == bitmap)
                {
                    return;
                }
                // notifyData carries the page number and goes through Convert.ToInt32, which
                // throws if the value cannot be converted.
                ImageRendered(this, new PageRenderEventArgs(notifyId, bitmap, Convert.ToInt32(notifyData)));
            }
        }

        /// <summary>
        /// 图像渲染完成事件
        /// </summary>
        public event PDFRenderEventHandler ImageRendered;


        /// <summary>
        /// 渲染出的图像是哪个页的
        /// </summary>
        public int PageNum { get; set; }
    }

    /// <summary>
    /// 处理事件的事件类
    /// </summary>
    public class PdfEventArgs : EventArgs
    {
        public PdfEventArgs(ClrNotification.Type notifyId, Object data)
        {
            NotifyId = notifyId;
            Data = data;
        }

        /// <summary>
        /// Leaves Data null, for notifications that carry no payload.
        /// </summary>
        public PdfEventArgs(ClrNotification.Type notifyId)
        {
            NotifyId = notifyId;
        }

        public ClrNotification.Type NotifyId { get; set; }

        public Object Data { get; set; }
    }

    /// <summary>
    /// 渲染事件参数类
    /// </summary>
    public class PageRenderEventArgs : EventArgs
    {
        public PageRenderEventArgs(ClrNotification.Type notifyId, Bitmap renderBitmap, int pageNum)
        {
            NotifyId = notifyId;
            RenderBitmap = renderBitmap;
            PageNum = pageNum;
        }

        public ClrNotification.Type NotifyId { get; set; }

        /// <summary>
        /// 渲染生成的图像
        /// </summary>
        public Bitmap RenderBitmap { get; set; }

        /// <summary>
        /// 渲染的页码
        /// </summary>
        public int PageNum { get; set; }
    }

    /// <summary>
    /// 内容修改事件
    /// </summary>
    public class ContentChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="oldElements">原图元</param>
        /// <param name="newElements">新图元</param>
        /// <param name="pageNumber">修改图元的页码</param>
        public ContentChangedEventArgs(ICollection<ClrElement> oldElements, ICollection<ClrElement> newElements, int pageNumber)
        {
            // Stores the collections as given. LibPDFNotify builds these arguments from
            // ClrContentChangedNotifyData.
            OldElements = oldElements;
            NewElements = newElements;
            PageNumber = pageNumber;
        }

        /// <summary>
        /// 原图元
        /// </summary>
        public ICollection<ClrElement> OldElements { get; private set; }

        /// <summary>
        /// 新图元
        /// </summary>
        public ICollection<ClrElement> NewElements { get; private set; }

        /// <summary>
        /// 修改图元的页码
        /// </summary>
        public int PageNumber { get; private set; }
    }
}
