namespace renviTra.nsPdfEditor.Interop.detail
{
	/// <summary>
	/// A watermark font: allocated and freed here, or a view of one that another object owns.
	/// </summary>
	public abstract unsafe class NativeFontHandle : System.IDisposable
	{
		private renviTra.WaterFont* mPointer;
		private bool mNeedRelease;

		protected NativeFontHandle()
		{
			mPointer = NativeMethods.CreateWaterFont();
			mNeedRelease = true;
		}

		protected NativeFontHandle(renviTra.WaterFont* ptr)
		{
			mPointer = ptr;
		}

		~NativeFontHandle()
		{
			Dispose(false);
		}

		public renviTra.WaterFont* op_Implicit()
		{
			return mPointer;
		}

		protected renviTra.WaterFont* GetReference()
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
			if (mNeedRelease && mPointer != null) NativeMethods.DeleteWaterFont(mPointer);
			mPointer = null;
		}
	}
}
