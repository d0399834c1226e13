/*
 * Holds a pointer to a native notification and lets the derived class decide whether disposing
 * also frees it. The base class only clears the pointer. The releasable subclass first frees the
 * pointer through Native.Free when it was built with needRelease true, then lets the base clear
 * it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

using nsPDFEditor_CLR;

namespace renviTra.nsPdfEditor.Interop.detail {
    public abstract unsafe partial class NativeNotificationBase : IDisposable {
        public NativeNotificationBase(NativeNotification* ptr) { mPointer = ptr; }
        private void ClearOnDispose() { mPointer = null; }
        private void ClearOnFinalize() { mPointer = null; }
        /// <summary>
        /// GetPointer and GetReference return the same pointer.
        /// </summary>
        protected NativeNotification* GetPointer() { return mPointer; }
        protected NativeNotification* GetReference() { return mPointer; }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { if (disposing) ClearOnDispose(); else ClearOnFinalize(); }

        private NativeNotification* mPointer;
    }

    public abstract unsafe partial class NativeReleasableNotificationBase : NativeNotificationBase {
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // The base call sits in finally, so the pointer is cleared even if freeing throws.
            if (disposing) { try { ReleaseOnDispose(); } finally { base.Dispose(true); } } else { try { ReleaseOnFinalize(); } finally { base.Dispose(false); } }
        }

        public NativeReleasableNotificationBase(NativeNotification* ptr, [MarshalAs(UnmanagedType.U1)] bool needRelease)
            : base(ptr) {
            // With needRelease false, which ClrNotification passes along with a null pointer,
            // Native.Free is never called.
            mNeedRelease = needRelease;
        }
        private bool mNeedRelease;

        /// <summary>Frees the native notification when this wrapper owns it; only once.</summary>
        private void ReleaseOnDispose() {
            if (mNeedRelease) { Native.Free(GetPointer()); mNeedRelease = false; }
        }
        private void ReleaseOnFinalize() { ReleaseOnDispose(); }
    }
}
