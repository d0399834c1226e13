/*
 * Pairs the native annotation set of one document with that document and a managed notification
 * slot. The notification starts as null and must be assigned from outside. Each instance keeps its
 * own, so a notification set on one instance is not seen by another.
 */
using nsPDFEditor_CLR;
using renviTra;
using renviTra.Interop;
using renviTra.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR {
    public unsafe partial class ClrAnnotations
        : NativeAnnotationsBase
    {
        public ClrAnnotations(Annotations* ins, ClrDocument doc)
            : base(ins) {
            mClrDoc = doc;
            // If this setup throws, the base pointer is cleared before the exception goes on, so a
            // half-built wrapper keeps no native pointer.
            try {
                mNotification = null;
            } catch {
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The annotations of the document's pages.
        /// </summary>
        public ClrAnnotations(ClrDocument doc)
            : this(NativeMethods.GetAnnotations((Document*)doc), doc) {
        }

        public ClrDocument Document { get { return mClrDoc; } }

        private Annotations* mAnnotations { get { return GetReference(); } }
        private ClrNotification mNotification;
        private ClrDocument mClrDoc;

        public ClrNotification Notification {

            get { return mNotification; }
            set { mNotification = value; }
        }
    }
}
