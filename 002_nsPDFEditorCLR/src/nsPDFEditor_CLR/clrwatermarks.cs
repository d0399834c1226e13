namespace nsPDFEditor_CLR
{
	/// <summary>
	/// Non-owning handle over the native watermark collection.
	/// </summary>
	public class ClrWatermarks : renviTra.nsPdfEditor.Interop.detail.NativeWatermarksHandleBase
	{
		public unsafe ClrWatermarks(renviTra.Watermarks* ins) : base(ins) { }
		/// <summary>
		/// The new watermark is built from this collection handle.
		/// </summary>
		public ClrWatermark CreateWatermark() { return new ClrWatermark(this); }

		private unsafe renviTra.Watermarks * mWatermarks { get { return GetReference(); } }
	}
}
