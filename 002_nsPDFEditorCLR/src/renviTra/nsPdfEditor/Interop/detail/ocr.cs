/*
 * Two handle layers for a native OCR engine. The base keeps the pointer and only clears it on
 * disposal; the owned subclass adds a flag and, when it is set, deletes the engine through
 * NativeMethods.DeleteOcrEngine. Its Dispose runs that deletion first and the base's clearing in
 * finally, because the delete needs the pointer the base is about to null.
 */
namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract partial class NativeOcrEngineHandleBase : System.IDisposable
	{
		private unsafe renviTra.OcrEngine* mPointer;

		public unsafe NativeOcrEngineHandleBase(renviTra.OcrEngine* ptr)
		{
			mPointer = ptr;
		}

		private unsafe void ReleaseOnFinalize()
		{
			mPointer = null;
		}

		private unsafe void ReleaseOnDispose()
		{
			mPointer = null;
		}

		protected unsafe renviTra.OcrEngine* GetPointer()
		{
			return mPointer;
		}

		protected unsafe renviTra.OcrEngine* GetReference()
		{
			return mPointer;
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing) ReleaseOnDispose(); else ReleaseOnFinalize();
		}
	}

	public abstract partial class OwnedNativeOcrEngineHandle : NativeOcrEngineHandleBase
	{
		private bool mNeedRelease;

		/// <summary>
		/// needRelease says whether disposing this handle deletes the engine.
		/// </summary>
		public unsafe OwnedNativeOcrEngineHandle(renviTra.OcrEngine* ptr, bool needRelease) : base(ptr) {
			mNeedRelease = needRelease;
		}

		/// <summary>
		/// Deletes the engine when this handle owns it; only once.
		/// </summary>
		private unsafe void ReleaseOnDispose()
		{
			// Clearing the flag makes a second Dispose skip the delete.
			if (mNeedRelease) { renviTra.NativeMethods.DeleteOcrEngine(GetPointer()); mNeedRelease = false; }
		}

		/// <summary>
		/// Dispose(false) deletes the engine just as Dispose(true) does.
		/// </summary>
		private void ReleaseOnFinalize()
		{
			ReleaseOnDispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
