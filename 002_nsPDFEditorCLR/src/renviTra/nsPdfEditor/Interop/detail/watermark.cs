/*
 * Base and owning handles for a single native watermark, the layers ClrWatermark builds on.
 * NativeHandleBase only stores and returns the pointer and nulls it on disposal.
 * OwnedNativeHandle, when constructed with needRelease true, frees the watermark through
 * NativeMethods.DeleteWatermark before the base nulls the pointer; the base call sits in finally
 * so the pointer is cleared even if the delete throws.
 */
namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract partial class NativeHandleBase : System.IDisposable
	{
		/// <summary>
		/// Shared by GetPointer, GetReference and op_Implicit, which all return it unchanged.
		/// </summary>
		private unsafe renviTra.Watermark* mPointer;

		public unsafe NativeHandleBase(renviTra.Watermark* ptr)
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

		public unsafe renviTra.Watermark* op_Implicit() {
			return mPointer;
		}

		protected unsafe renviTra.Watermark* GetPointer()
		{
			return mPointer;
		}

		protected unsafe renviTra.Watermark* GetReference()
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

	public abstract partial class OwnedNativeHandle : NativeHandleBase
	{
		private bool mNeedRelease;

		/// <summary>
		/// With needRelease the native watermark is freed on disposal.
		/// </summary>
		public unsafe OwnedNativeHandle(renviTra.Watermark* ptr, bool needRelease) :
			base(ptr) {
			mNeedRelease = needRelease;
		}

		/// <summary>Frees the native watermark when this wrapper owns it; only once.</summary>
		private unsafe void ReleaseOnDispose()
		{
			// The flag is cleared after the delete so a repeated Dispose does not free the same
			// watermark twice.
			if (mNeedRelease) { NativeMethods.DeleteWatermark(GetPointer()); mNeedRelease = false; }
		}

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
