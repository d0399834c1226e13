/*
 * Keeps one pointer to native progress data and hands it out cast as the plain, page or OCR
 * struct. No check is made, so the caller must know which kind the native object really is.
 * Disposing only clears the pointer.
 */
using System;
using System.Security;

namespace renviTra.nsPdfEditor.Interop.detail {
unsafe
	public abstract partial class NativeProgressDataBase : IDisposable {
		public		NativeProgressDataBase(ProgressData* ptr){mPointer=ptr;}
		private void ClearOnDispose() { mPointer = null; }
		private void ClearOnFinalize() { mPointer = null; }
		protected
		PagesProgressData* GetPagesProgressData() {return ((PagesProgressData*)mPointer);}
		protected
		OcrNotifyData* GetOcrNotifyData() {return ((OcrNotifyData*)mPointer);}
		protected
		ProgressData* GetReference() { return mPointer; }

		public
void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
		protected virtual void Dispose(bool disposing) { if (disposing) ClearOnDispose(); else ClearOnFinalize(); }

		private
		ProgressData* mPointer;
    }
}
