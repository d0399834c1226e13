/*
 * Wraps one native watermark: its rotation, opacity, scale, layer, location and page range are
 * read and written through a WatermarkData fetched from the native watermark on every access, and
 * its content is one ClrWaterElement. Whether disposal frees the native watermark depends on
 * needRelease; the constructor that takes a ClrWatermarks creates a new native watermark and owns
 * it, while the ClrWatermarks indexer wraps existing ones without ownership.
 */
using renviTra;

namespace nsPDFEditor_CLR
{
	public class ClrWatermark : renviTra.nsPdfEditor.Interop.detail.OwnedNativeHandle
	{
		/// <summary>
		/// Each axis pairs a ClrPosKind base with a distance; the bases cross to the native data as
		/// ints.
		/// </summary>
		public struct WatermarkLocation
		{
			public ClrPosKind VerticalBase;
			public float VerticalDistance;
			public ClrPosKind HorizontalBase;
			public float HorizontalDistance;
		}
		public struct WatermarkPageRange
		{
			public int BeginPage;
			public int EndPage;
			public ClrAddKind AddKind;
		}
		public unsafe ClrWatermark(renviTra.Watermark* ins, bool needRelease) : base(ins, needRelease) {}
		public unsafe ClrWatermark(ClrWatermarks watermarks) : base(NativeMethods.CreateWatermark(watermarks.op_Implicit()), true) {}

		/// <summary>
		/// Rotation in degrees; opacity and scale as fractions (a scale of 0 keeps the element's own
		/// size); Top draws it over the page's content, Bottom behind it.
		/// </summary>
		public int Rotation { get { return Data.Rotation; } set { Data.Rotation = value; } }
		public float Opacity { get { return Data.Opacity; } set { Data.Opacity = value; } }
		public float Scale { get { return Data.Scale; } set { Data.Scale = value; } }
		public bool Top { get { return Data.Top; } set { Data.Top = value; } }
		/// <summary>
		/// Write-only: it sets Top to the opposite, so Bottom = true gives Top == false; read Top
		/// to find the layer.
		/// </summary>
		public bool Bottom { set { Data.Top = !value; } }
		public WatermarkLocation Location {
			get {
				// A new struct is filled from Data on each read; changing the returned copy does
				// not touch the watermark until it is assigned back.
				WatermarkLocation location = new WatermarkLocation();
				location.VerticalBase = (ClrPosKind)Data.VerticalBase;
				location.VerticalDistance = Data.VerticalDistance;
				location.HorizontalBase = (ClrPosKind)Data.HorizontalBase;
				location.HorizontalDistance = Data.HorizontalDistance;
				return location;
			}
			set {
				Data.VerticalBase = (int)value.VerticalBase;
				Data.VerticalDistance = value.VerticalDistance;
				Data.HorizontalBase = (int)value.HorizontalBase;
				Data.HorizontalDistance = value.HorizontalDistance;
			}
		}
		public WatermarkPageRange PageRange {
			get {
				WatermarkPageRange range = new WatermarkPageRange();
				range.BeginPage = Data.BeginPage;
				range.EndPage = Data.EndPage;
				range.AddKind = (ClrAddKind)Data.AddKind;
				return range;
			}
			set {
				Data.BeginPage = value.BeginPage;
				Data.EndPage = value.EndPage;
				Data.AddKind = (int)value.AddKind;
			}
		}

		/// <summary>
		/// The watermark takes a copy of the element; the caller keeps its own.
		/// </summary>
		public unsafe void InsertElement(ClrWaterElement element) { NativeMethods.SetWatermarkElement(mWatermark, element.GetPointer()); }

		/// <summary>
		/// A copy of the watermark's element.
		/// </summary>
		public unsafe ClrWaterElement GetElement() { return ClrWaterElement.Wrap(NativeMethods.GetWatermarkElement(mWatermark)); }

		/// <summary>
		/// ClrWatermarks passes this data to ChangeWatermarks and PreviewWatermark.
		/// </summary>
		internal unsafe renviTra.WatermarkData Data { get { return NativeMethods.GetWatermarkData(mWatermark); } }

		private unsafe renviTra.Watermark * mWatermark { get { return GetReference(); } }
	}

}
