/*
 * Describes page ranges and ordered lists of page numbers. A range expands into every page between
 * its ends, both ends included, in the direction it is given.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

namespace renviTra.Interop {
/// <summary>
/// Sequential layout keeps Start before End in memory, in declaration order.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
unsafe
	public struct PageRange {
		public int Start;
		public int End;
		public PageRange(int start, int end){Start=start;End=end;}
		public bool IsReverse { [return: MarshalAs(UnmanagedType.U1)] get { return ((Start > End) ? true : false); } }
		public void Set(int start, int end) { Start = start; End = end; }
		/// <summary>
		/// Swaps the ends of a reversed range, so (7, 3) becomes (3, 7), and leaves a forward or
		/// equal range alone.
		/// </summary>
		public void Standardize() {
			if (Start > End) {
				int temp = Start; Start = End; End = temp;
			}
		}
	}

unsafe
	public class PageCollections {
		/// <summary>
		/// Returns the live list, so a caller can change the pages through it.
		/// </summary>
		public ICollection<int> Pages { get { return mPages; } }
		public int Count { get { return mPages.Count; } }
		public void Clear() { mPages.Clear(); }
		public void AddPage(int pageNumber) { mPages.Add(pageNumber); }
		public void SetPage(int pageNumber) {
			mPages.Clear(); mPages.Add(pageNumber);
		}
		public void AddPageRange(PageRange range) {
			AddPageRange(range.Start, range.End);
		}
		public void AddPageRange(int start, int end) {
			// Duplicates are kept: (5, 3) adds 5, 4 and 3, and (3, 3) adds only 3.
			if (start > end) for (int temp = start; temp >= end; temp--) mPages.Add(temp);
			else for (int temp = start; temp <= end; temp++) mPages.Add(temp);
		}
		public void SetPageRange(PageRange range) {
			mPages.Clear(); AddPageRange(range.Start, range.End);
		}
		public void SetPageRange(int start, int end) {
			mPages.Clear(); AddPageRange(start, end);
		}
		public void AddPageRanges(PageCollections ranges) { mPages.AddRange(ranges.mPages); }
		public void SetPageRanges(PageCollections ranges) {
			mPages.Clear(); mPages.AddRange(ranges.mPages);
		}

		List<int> mPages=new List<int>();
	}


}
