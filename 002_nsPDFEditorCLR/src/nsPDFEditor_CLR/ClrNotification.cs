using System;
using System.Runtime.CompilerServices;

using renviTra;
using renviTra.nsPdfEditor.Interop;
using renviTra.nsPdfEditor.Interop.detail;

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
            PageInserted, PageDeleted, PageRotated, PageMoved, PageCropped, PageReload,
            PageJump, FailPageJump, PrevMatch, NextMatch,
            ElementsChanged, ElementsDeleted, PathAdded, ContentUpdate,
            AnnotationArtifactOnePage, AnnotationArtifactAllPages,
            NT_WaterNewElement, NT_WaterRemoveElement, NT_WaterMoveElement, NT_WaterChange,
            RenderPageSuccess, RenderPageFailed, Progressed,
            ImportFontSuccess, ImportFontFailed, OpenFileFailed, OpenFileSuccess, SaveFileWarning, SaveFileFailed,
            SaveAs, Reorganize, UpdateReference, WriteObject, WriteFile, Finalize,
            // The engine reports the end of a page operation through the document's notification,
            // the merge's progress and errors and the search's steps through the page notification,
            // and bookmark and annotation changes through their managers' notifications: the names
            // the listeners use stand for the values those pass on.
            RunOptimizePagesCallBack = ImportFontSuccess,
            RunExtractPagesCallBack = ImportFontFailed,
            RunDeletePagesCallBack = OpenFileFailed,
            RunRotatePagesCallBack = OpenFileSuccess,
            RunCropPagesCallBack = SaveFileWarning,
            WatermarkRedesignCallBack = SaveFileFailed,
            WatermarkPreDesignCallBack = NT_WaterNewElement,
            WatermarkAddCallBack = NT_WaterChange,
            WatermarkReplaceCallBack = NT_WaterMoveElement,
            WatermarkDeleteCallBack = NT_WaterRemoveElement,
            BE_PDF_PROGRESS = PageInserted,
            BE_PDF_MERGE_ERROR = PageDeleted,
            Insert_Page = RunOptimizePagesCallBack,
            Move_Page = RunOptimizePagesCallBack,
            Delete_Pages = RunDeletePagesCallBack,
            Extract_Pages = RunExtractPagesCallBack,
            Rotate_Pages = RunRotatePagesCallBack,
            Insert_Bookmark = BookmarkAdded,
            Delete_Bookmark = BookmarkDeleted,
            Modify_Bookmark = BookmarkModified,
            Move_Bookmark = BookmarkMoved,
            EDNotify_AnnotAdded = AnnotationAdded,
            EDNotify_AnnotDeleted = AnnotationDeleted,
            EDNotify_AnnotModified = AnnotationModified,
            // Its own value, which nothing reports: a move is reported as a modification, so the
            // annotation managers take it and a change of text is not taken for a move.
            Move_Annotation = -1,
            CLR_NOTIFY_SEARCH_END = PageJump,
            CLR_NOTIFY_SEARCH_NODATA = FailPageJump,
            Searching = NextMatch,
        }

        protected sealed class NotificationData : EventArgs {
            public Type Type { get; set; }
            public Object Data { get; set; }
        }
        /// <summary>
        /// Notify does nothing when no handler is attached.
        /// </summary>
        protected event EventHandler<NotificationData> OnNotify;

        /// <summary>
        /// The engine calls back synchronously through the wrapper, so a notification needs no
        /// native object of its own.
        /// </summary>
        protected ClrNotification() : base(null, false) { }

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
