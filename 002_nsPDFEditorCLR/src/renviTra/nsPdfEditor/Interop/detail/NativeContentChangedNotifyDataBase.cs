/*
 * Keeps the raw pointer to native content-change data for ClrContentChangedNotifyData to read.
 * Disposing on either path only nulls the pointer and leaves the native data untouched, after
 * which GetReference yields null.
 */
using System;
using System.Security;

namespace renviTra.nsPdfEditor.Interop.detail {
    public abstract unsafe partial class NativeContentChangedNotifyDataBase : IDisposable {
        public NativeContentChangedNotifyDataBase(ContentChangedNotifyData* ptr) { mPointer = ptr; }
        private void ClearOnDispose() { mPointer = null; }
        private void ClearOnFinalize() { mPointer = null; }
        protected ContentChangedNotifyData* GetReference() { return mPointer; }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { if (disposing) ClearOnDispose(); else ClearOnFinalize(); }

        private ContentChangedNotifyData* mPointer;
    }
}
