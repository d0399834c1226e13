/*
 * Receives every notification from the native library and republishes it as .NET events. Notify
 * sorts ids into content edits, search page jumps and page operations, and raises the matching
 * event. It then raises OnNotifyEvent for every id, including ids in no group. LibBaseMgr
 * subscribes to OnNotifyEvent, which is how the managers' DoNotifyEvent overrides receive library
 * callbacks.
 */
using System;

using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    /// <summary>
    /// 封装c#的事件接口
    /// </summary>
    public class LibPDFNotify : ClrNotification
    {
        /// <summary>
        /// 页面修改事件
        /// </summary>
        public event PDFNotifyEventHandler PageOperationEvented;

        /// <summary>
        /// 检索换页事件
        /// </summary>
        public event SearchEventHandler SearchEvent;

        /// <summary>
        /// 页面内容修改事件
        /// </summary>
        public event PDFNotifyEventHandler<ContentChangedEventArgs> EditContentEvented;

        /// <summary>
        /// 处理内层动态库的通知事件
        /// </summary>
        public override void Notify(ClrNotification.Type notifyId, object notifyData)
        {
            switch (notifyId)
            {
                case ClrNotification.Type.ElementsChanged:     //页面内容发生改变的事件
                case ClrNotification.Type.PageReload:
                case ClrNotification.Type.ElementsDeleted:
                case ClrNotification.Type.PathAdded:
                    if (null != EditContentEvented)
                    {
                        // If the data is not a ClrContentChangedNotifyData, subscribers receive
                        // null event arguments and must check for them.
                        ClrContentChangedNotifyData editData = notifyData as ClrContentChangedNotifyData;
                        ContentChangedEventArgs eventArgs = null;
                        if (null != editData)
                        {
                            eventArgs = new ContentChangedEventArgs(editData.OldElements, editData.NewElements, editData.PageNumber);
                        }
                        EditContentEvented(this, eventArgs);
                    }
                    break;
                case ClrNotification.Type.PageJump:            //翻页事件
                case ClrNotification.Type.PrevMatch:
                case ClrNotification.Type.NextMatch:
                case ClrNotification.Type.FailPageJump:
                    if (null != SearchEvent)
                    {
                        SearchEvent(this, new PdfEventArgs(notifyId, notifyData));
                    }
                    break;
                case ClrNotification.Type.PageInserted:          //页面修改事件
                case ClrNotification.Type.PageDeleted:
                case ClrNotification.Type.PageRotated:
                case ClrNotification.Type.PageMoved:
                case ClrNotification.Type.PageCropped:
                    if (null != PageOperationEvented)
                    {
                        PageOperationEvented(this, new PdfEventArgs(notifyId, notifyData));
                    }
                    break;
                // Ungrouped ids skip the specific events but still reach OnNotifyEvent below.
                default:                   //不用再分类的
                    break;
            }

            // Runs after the category event, so a subscriber to both sees the specific event
            // first.
            if (null != OnNotifyEvent)
            {
                OnNotifyEvent(this, new PdfEventArgs(notifyId, notifyData));
            }
        }

        /// <summary>
        /// 订阅/退订 本地通知事件
        /// </summary>
        public event PDFNotifyEventHandler OnNotifyEvent;
    }
}
