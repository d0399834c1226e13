/*
 * Exposes the data of a native annotation notification, its page number and its new annotations,
 * reading each value straight from the native struct that the base class holds, every time it is
 * accessed.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System.Collections.Generic;

namespace nsPDFEditor_CLR {
    public sealed unsafe class ClrAnnotNotifyData
        : NativeAnnotNotifyDataBase
    {
        public ClrAnnotNotifyData(AnnotNotifyData* ins)
            : base(ins) {
        }

        public System.Collections.Generic.ICollection<ClrAnnotation> NewAnnotations {
            get {
                return ClrAnnotation.GetCollection(&mData->annotations);
            }
        }

        public int PageNumber {

            get {
                return mData->pageNumber;
            }
        }

        private AnnotNotifyData* mData { get { return GetReference(); } }
    }
}
