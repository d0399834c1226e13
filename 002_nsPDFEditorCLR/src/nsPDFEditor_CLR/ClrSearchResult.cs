using System;
using System.Collections.Generic;

using renviTra;

namespace nsPDFEditor_CLR {
	/// <summary>
	/// How the searched text is compared: case-insensitively, matching case, or ignoring case,
	/// punctuation and spacing.
	/// </summary>
	public enum ClrSearchCharType {
		CaseInsensitive,
		MatchCase,
		SearchIgnoreSymbol
	}

	/// <summary>
	/// A search of the document. Each step searches one page and reports to the notification;
	/// GetData then gives that page's hits.
	/// </summary>
	public unsafe partial class ClrSearchResult {
		/// <summary>
		/// The hits of the page searched last.
		/// </summary>
		public List<ClrSearchData> GetData() {
			List<ClrSearchData> data = new List<ClrSearchData>();
			foreach (SearchHit hit in NativeMethods.GetSearchData(mIns)) {
				ClrSearchData item = new ClrSearchData();
				item.PageNum = (uint)hit.PageNumber;
				item.SearchString = hit.Text;
				item.BeginPos = (uint)hit.Begin;
				item.EndPos = (uint)hit.End;
				item.Rect = new List<ClrRegn>();
				foreach (Rect r in hit.Regions)
					item.Rect.Add(new ClrRegn(r.mX1, r.mY1, r.mX2, r.mY1, r.mX2, r.mY2, r.mX1, r.mY2));
				data.Add(item);
			}
			return data;
		}

		/// <summary>
		/// Searches the current page and moves on to the next; reports CLR_NOTIFY_SEARCH_END with
		/// the number of hits, or CLR_NOTIFY_SEARCH_NODATA when there are none.
		/// </summary>
		public void NextPage(ClrNotification notify) { Step(1, notify); }

		/// <summary>
		/// Like NextPage, moving back a page.
		/// </summary>
		public void PrevPage(ClrNotification notify) { Step(-1, notify); }

		private void Step(int step, ClrNotification notify) {
			int count = NativeMethods.SearchPage(mIns, step);
			if (notify != null) notify.Notify(count > 0 ? ClrNotification.Type.CLR_NOTIFY_SEARCH_END : ClrNotification.Type.CLR_NOTIFY_SEARCH_NODATA, count);
		}

		/// <summary>
		/// Searches the next page of the document; reports Searching with true once the last page
		/// is done or the search was cancelled.
		/// </summary>
		public void NextResult(ClrNotification notify) {
			bool finished = NativeMethods.SearchNextResult(mIns);
			if (notify != null) notify.Notify(ClrNotification.Type.Searching, finished);
		}

		public void Cancel() { NativeMethods.CancelSearch(mIns); }
	}
}
