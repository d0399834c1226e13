namespace nsPDFEditor_CLR
{
	/// <summary>
	/// Watermark handle whose native pointer may or may not be owned, depending on needRelease.
	/// </summary>
	public class ClrWatermark : renviTra.nsPdfEditor.Interop.detail.OwnedNativeHandle
	{
		/// <summary>
		/// Position of the watermark, given as a distance from a vertical and a horizontal base.
		/// </summary>
		public struct WatermarkLocation
		{
			public ClrPosKind VerticalBase;
			public float VerticalDistance;
			public ClrPosKind HorizontalBase;
			public float HorizontalDistance;
		}
		/// <summary>
		/// Pages from BeginPage to EndPage, filtered to all, odd or even pages by AddKind.
		/// </summary>
		public struct WatermarkPageRange
		{
			public int BeginPage;
			public int EndPage;
			public ClrAddKind AddKind;
		}
		public unsafe ClrWatermark(renviTra.Watermark* ins, bool needRelease) : base(ins, needRelease) {}

		private unsafe renviTra.Watermark * mWatermark { get { return GetReference(); } }
	}

}
