/*
 * Manages a document's bookmark tree through the native ClrBookmarks collection, which is fetched
 * lazily from the ClrDocument. Add, Delete, Modify and Move each run under ModifyRenderLockObject
 * and pass NotifyObj. The resulting bookmark notifications return through LibBaseMgr to
 * DoNotifyEvent, which raises BookmarkEvented and marks the document as savable. Reads of the
 * root's children take no lock. ClrConvertTools must be assigned before any locked call, because
 * it serves as the lock.
 */
using System;
using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    /// <summary>
    /// 书签底层接口管理类
    /// </summary>
    public class LibBookmarkMgr : LibBaseMgr
    {
        /// <summary>
        /// 当前文档实例
        /// </summary>
        private PdfDocument doc;

        /// <summary>
        /// 书签集合操作对象
        /// </summary>
        private ClrBookmarks libObj;

        /// <summary>
        /// 底层文档指针
        /// </summary>
        private ClrDocument document;

        /// <summary>
        /// 创建文档批注类
        /// </summary>
        /// <param name="doc"></param>
        public LibBookmarkMgr(PdfDocument doc)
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
        /// 书签的事件处理函数指针
        /// </summary>
        public event PDFNotifyEventHandler BookmarkEvented;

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

            // Only the four bookmark notifications are accepted; any other id throws
            // ArgumentException. Each accepted one sets doc.CanSave whether or not a handler is
            // attached.
            switch (e.NotifyId)
            {
                case ClrNotification.Type.BookmarkAdded:
                case ClrNotification.Type.BookmarkDeleted:
                case ClrNotification.Type.BookmarkModified:
                case ClrNotification.Type.BookmarkMoved:
                    if (BookmarkEvented != null)
                    {
                        BookmarkEvented.Invoke(this, e);
                    }
                    doc.CanSave = true;
                    break;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// 增加一个书签
        /// </summary>
        /// <param name="attr"></param>
        /// <param name="parent"></param>
        /// <param name="prev"></param>
        /// <returns></returns>
        public ClrIBookmark Add(ClrBookmarkAttributes attr, ClrIBookmark parent, ClrIBookmark prev)
        {
            ClrIBookmark retVal = null;
            lock (ModifyRenderLockObject)
            {
                // parent and prev give the position of the new node, with prev being a sibling
                // under the same parent as in Move. The bookmark the library creates is returned,
                // or null if the call yields none.
                retVal = Bookmarks.Add(attr, parent, prev, NotifyObj);
            }
            return retVal;
        }

        /// <summary>
        /// 删除一个书签
        /// </summary>
        /// <param name="bookmark"></param>
        public bool Delete(ClrIBookmark bookmark)
        {
            bool retVal;
            lock (ModifyRenderLockObject)
            {
                retVal = Bookmarks.Delete(bookmark, NotifyObj);
            }
            return retVal;
        }

        /// <summary>
        /// 得到根节点下的一个书签
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ClrIBookmark GetChild(uint index)
        {
            // Reads without taking the lock. index addresses a child of the root.
            return Bookmarks.GetChild(index);
        }

        /// <summary>
        /// 得到根节点下的书签数目
        /// </summary>
        public uint ChildCount
        {
            get
            {
                return Bookmarks.GetAllChildrenCount();
            }
        }

        /// <summary>
        /// 修改一个书签
        /// </summary>
        /// <param name="newAttr"></param>
        /// <param name="bookmark"></param>
        public bool Modify(ClrBookmarkAttributes newAttr, ClrIBookmark bookmark)
        {
            bool retVal;

            lock (ModifyRenderLockObject)
            {
                // The new attributes replace the bookmark's current ones inside the lock, and the
                // library's bool result is passed through.
                retVal = Bookmarks.Modify(newAttr, bookmark, NotifyObj);
            }
            return retVal;
        }

        /// <summary>
        /// 移动一个书签
        /// </summary>
        /// <param name="bookmark">移动的节点</param>
        /// <param name="newParent">新的父节点</param>
        /// <param name="newPrev">具有相同父节点的新的兄弟节点</param>
        public bool Move(ClrIBookmark bookmark, ClrIBookmark newParent, ClrIBookmark newPrev)
        {
            bool retVal;

            lock (ModifyRenderLockObject)
            {
                // newPrev must be a child of newParent. The library performs the move, reports
                // success as a bool and sends BookmarkMoved through NotifyObj.
                retVal = Bookmarks.Move(bookmark, newParent, newPrev, NotifyObj);
            }
            return retVal;
        }

        /// <summary>
        /// 书签的集合
        /// </summary>
        public ClrBookmarks Bookmarks
        {
            get
            {
                // Fetched from the document on first access and cached for later calls.
                if (null == libObj)
                {
                    libObj = document.GetBookmarks();
                }
                return libObj;
            }
        }
    }
}
