/*
 * Holds a raw pointer to a native annotation set. Dispose and the finalizer path only clear the
 * pointer, so the native set is not freed here, and GetReference returns null afterwards.
 */
using System;
using System.Security;

using renviTra;

namespace renviTra.nsPdfEditor.Interop.detail {
    public abstract unsafe partial class NativeAnnotationsBase : IDisposable {
        public NativeAnnotationsBase(Annotations* ptr){mPointer=ptr;}
        private void ClearOnDispose() { mPointer = null; }
        private void ClearOnFinalize() { mPointer = null; }
        protected Annotations* GetReference() { return mPointer; }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { if (disposing) ClearOnDispose(); else ClearOnFinalize(); }

        private Annotations* mPointer;
    }
}
