/*
 * Exposes the data of a native content-change notification: the page number and the element
 * collections from before and after the change. Each is read from the native struct every time it
 * is accessed.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System.Collections.Generic;

namespace nsPDFEditor_CLR {
    public sealed unsafe class ClrContentChangedNotifyData
        : NativeContentChangedNotifyDataBase
    {
        public ClrContentChangedNotifyData(ContentChangedNotifyData* ins)
            : base(ins) {
        }

        public System.Collections.Generic.ICollection<ClrElement> OldElements {

            get {
                return ClrElement.GetCollection(&mData->oldElems);
            }
        }

        public System.Collections.Generic.ICollection<ClrElement> NewElements {

            get {
                return ClrElement.GetCollection(&mData->newElems);
            }
        }

        public int PageNumber {

            get {
                return mData->pageNumber;
            }
        }

        /// <summary>
        /// After Dispose the base returns a null pointer, so none of these properties may be read
        /// once the wrapper is disposed.
        /// </summary>
        private ContentChangedNotifyData* mData { get { return GetReference(); } }
    }
}
