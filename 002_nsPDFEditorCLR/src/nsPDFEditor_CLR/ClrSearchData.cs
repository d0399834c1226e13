/*
 * Carries one search hit's page, regions, text and positions, and wraps a native search-result
 * pointer. Disposing that wrapper only drops the pointer and never releases the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using renviTra;
using System.Collections.Generic;
using renviTra.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR {
	public class ClrSearchData {
		public UInt32 PageNum;
		public List<ClrRegn> Rect;
		public String SearchString;
		public UInt32 BeginPos;
		public UInt32 EndPos;
	}

	public unsafe partial class ClrSearchResult : IDisposable {
		public ClrSearchResult(SearchResult* ins) {
			mIns = ins;
		}

		private void ClearOnDispose() { mIns = null; }
		private void ClearOnFinalize() { mIns = null; }

        [SpecialName]
        public SearchResult* op_Implicit() { return mIns; }

		protected
virtual
		void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Both branches only set the pointer to null, so after Dispose, op_Implicit returns
			// null.
			if (disposing) { mIns = null; }
			else {
                mIns = null;
            }
		}

		public void Dispose(){ Dispose(true); GC.SuppressFinalize(this); }

		private SearchResult *mIns=null;
	}
}
