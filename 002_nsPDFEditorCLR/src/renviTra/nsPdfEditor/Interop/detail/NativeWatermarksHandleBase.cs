/*
 * Holds a pointer to a native watermark collection without owning it: disposal, by either path,
 * only sets the pointer to null, after which GetReference, GetPointer and op_Implicit all return
 * null.
 */
namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract partial class NativeWatermarksHandleBase : System.IDisposable
	{
		private unsafe renviTra.Watermarks* mPointer;

		/// <summary>
		/// A null pointer is stored as given.
		/// </summary>
		public unsafe NativeWatermarksHandleBase(renviTra.Watermarks* ptr)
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

		protected unsafe renviTra.Watermarks* GetReference()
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

		public unsafe renviTra.Watermarks* op_Implicit() {
			return mPointer;
		}
		protected unsafe renviTra.Watermarks* GetPointer()
		{
			return mPointer;
		}
	}
}
