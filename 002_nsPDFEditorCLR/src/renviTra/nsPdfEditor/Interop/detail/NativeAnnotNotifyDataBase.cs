/*
 * Holds a raw pointer to native annotation notification data for a managed wrapper. Both dispose
 * paths only set the pointer to null, so disposing never frees the native data, and later reads
 * get null.
 */
using System;
using System.Security;

namespace renviTra.nsPdfEditor.Interop.detail {
    public abstract unsafe partial class NativeAnnotNotifyDataBase : IDisposable {
        public NativeAnnotNotifyDataBase(AnnotNotifyData* ptr) { mPointer = ptr; }
        private void ClearOnDispose() { mPointer = null; }
        private void ClearOnFinalize() { mPointer = null; }
        protected AnnotNotifyData* GetReference() { return mPointer; }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { if (disposing) ClearOnDispose(); else ClearOnFinalize(); }

        private AnnotNotifyData* mPointer;
    }
}
