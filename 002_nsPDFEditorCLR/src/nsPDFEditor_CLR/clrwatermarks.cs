using System.Collections.Generic;

using renviTra;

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

		/// <summary>
		/// The document's watermarks are read from its pages; true when they can be.
		/// </summary>
		public unsafe bool Init(ClrNotification notify) { return mWatermarks != null && NativeMethods.GetWatermarkList(mWatermarks) != null; }

		public unsafe int Count { get { return NativeMethods.GetWatermarkList(mWatermarks).Count; } }

		/// <summary>
		/// The watermark at the index, or null.
		/// </summary>
		public unsafe ClrWatermark this[int index] {
			get {
				renviTra.Watermark* watermark = NativeMethods.GetWatermark(mWatermarks, index);
				return watermark == null ? null : new ClrWatermark(watermark, false);
			}
		}

		/// <summary>
		/// Each change is drawn on the pages (or taken off them) as one undoable step, and reported
		/// finished (1000 permill) to the notification.
		/// </summary>
		public unsafe bool Add(ClrWatermark watermark, ClrNotification notify) {
			return Change(new ClrWatermark[0], watermark, ClrNotification.Type.WatermarkAddCallBack, notify);
		}

		public unsafe bool Delete(ClrWatermark watermark, ClrNotification notify) {
			return Change(new[] { watermark }, null, ClrNotification.Type.WatermarkDeleteCallBack, notify);
		}

		public unsafe bool DeleteAll(ClrNotification notify) {
			List<renviTra.WatermarkData> all = NativeMethods.GetWatermarkList(mWatermarks);
			bool result = NativeMethods.ChangeWatermarks(mWatermarks, all, new renviTra.WatermarkData[0]);
			if (result) ClrDocument.Progress(ClrNotification.Type.WatermarkDeleteCallBack, 1000, notify);
			return result;
		}

		public unsafe bool Replace(List<ClrWatermark> oldWatermarks, ClrWatermark newWatermark, ClrNotification notify) {
			return Change(oldWatermarks, newWatermark, ClrNotification.Type.WatermarkReplaceCallBack, notify);
		}

		/// <summary>
		/// The page as it would show with the watermarks taken off and the new one on it; the document
		/// does not change.
		/// </summary>
		public unsafe System.Drawing.Bitmap Preview(ClrWatermark watermark, List<ClrWatermark> watermarksToReplace, ClrPage page, ClrPageRender render, float dpi, ClrRect rect, int rotation) {
			return NativeMethods.PreviewWatermark((renviTra.Page*)page, Datas(watermarksToReplace), watermark == null ? null : watermark.Data, dpi, rect, rotation);
		}

		private unsafe bool Change(IEnumerable<ClrWatermark> removed, ClrWatermark added, ClrNotification.Type type, ClrNotification notify) {
			renviTra.WatermarkData[] addedData = added == null ? new renviTra.WatermarkData[0] : new[] { added.Data };
			bool result = NativeMethods.ChangeWatermarks(mWatermarks, Datas(removed), addedData);
			if (result) ClrDocument.Progress(type, 1000, notify);
			return result;
		}

		private static List<renviTra.WatermarkData> Datas(IEnumerable<ClrWatermark> watermarks) {
			List<renviTra.WatermarkData> list = new List<renviTra.WatermarkData>();
			if (watermarks != null) foreach (ClrWatermark watermark in watermarks) list.Add(watermark.Data);
			return list;
		}

		private unsafe renviTra.Watermarks * mWatermarks { get { return GetReference(); } }
	}
}
