using System;
using System.Runtime.CompilerServices;

using renviTra;
using renviTra.nsPdfEditor.Interop;
using renviTra.nsPdfEditor.Interop.detail;
using renviTraClr;

namespace nsPDFEditor_CLR {
    public abstract unsafe partial class ClrNotification
        : NativeReleasableNotificationBase
    {
        /// <summary>
        /// Values start at 1, so 0 is never a valid notification type. Members are numbered in
        /// sequence, so inserting one shifts every later value.
        /// </summary>
        public enum Type {
            BookmarkAdded = 1, BookmarkDeleted, BookmarkMoved, BookmarkModified,
            AnnotationAdded, AnnotationDeleted, AnnotationModified,
            ContentAdded, ContentDeleted, ContentModified,
            WatermarkInit, WatermarkAdded, WatermarkDeleted, WatermarkModified, Save,
            OCR,
            RenderDone,
            TextSearchAll,
            TextSearchNextPage,
            TextSearchPrevPage,
            TextSearchNextResult,
            ExtractPages,
            MergeDocuments,
            DeletePages,
            InsertPages,
            CreatePage,
            CropPage,
            MovePage,
            RotatePage,
            MergeDocumentsError,
        }

        protected sealed class NotificationData : EventArgs {
            public Type Type { get; set; }
            public Object Data { get; set; }
        }
        /// <summary>
        /// Notify does nothing when no handler is attached.
        /// </summary>
        protected event EventHandler<NotificationData> OnNotify;

        private delegate void NotifyDelegate(UInt32 p0, UInt32 p1);
        private NotifyDelegate mNotifyDelegate;

        /// <summary>
        /// Wraps the type and data in NotificationData and raises OnNotify synchronously on the
        /// calling thread.
        /// </summary>
        public virtual void Notify(Type notifyType, Object notifyData) {
            if (OnNotify != null) {
                NotificationData notify = new NotificationData();
                notify.Type = notifyType;
                notify.Data = notifyData;
                OnNotify(this, notify);
            }
        }
        /// <summary>
        /// Exposes the wrapped pointer as the engine's Notification type through a direct cast.
        /// </summary>
        [SpecialName]
        public renviTra.Notification* op_Implicit() { return (Notification*)GetPointer(); }
        private NativeNotification* mNotify { get { return GetReference(); } }
    }
}
