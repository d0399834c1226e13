using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    /// <summary>
    /// 底层接口管理基类
    /// </summary>
    public class LibBaseMgr
    {
        /// <summary>
        /// 传给底层库的通知对象
        /// </summary>
        public LibPDFNotify NotifyObj;

        /// <summary>
        /// 创建管理类并订阅通知事件
        /// </summary>
        public LibBaseMgr()
        {
            // Each manager owns its own notify object; it is handed to the engine calls so that
            // the changes they cause report back here.
            NotifyObj = new LibPDFNotify();
            NotifyEnable = true;
            // The handler is registered in the base constructor, so subclass fields assigned later
            // in their own constructors are not yet set if a notification arrives during
            // construction.
            NotifyObj.OnNotifyEvent += new PDFNotifyEventHandler(notify_OnNotifyEvent);
        }

        /// <summary>
        /// 是否处理通知事件
        /// </summary>
        public bool NotifyEnable { get; set; }

        /// <summary>
        /// 通知对象的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notify_OnNotifyEvent(object sender, PdfEventArgs e)
        {
            // With NotifyEnable false, notifications are dropped and are not queued for later.
            if (!NotifyEnable)
            {
                return;
            }

            DoNotifyEvent(sender, e);
        }

        /// <summary>
        /// 处理库返回的通知事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void DoNotifyEvent(object sender, PdfEventArgs e)
        {
        }
    }
}
