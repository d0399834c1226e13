/*
 * Reads and writes progress reports that live in native memory, made of a permill value and a
 * cancel flag. Page and OCR variants reinterpret the same pointer as a larger native struct. Each
 * property goes through the base pointer on every access, so writing Cancel changes the native
 * struct in place.
 */
using System;
using System.Runtime.InteropServices;

using renviTra;
using renviTra.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR {
    public unsafe class ClrProgressData
        : NativeProgressDataBase
    {
        public ClrProgressData(ProgressData* ins)
            : base(ins) {
        }

        public int Permill {
            get { return mProgressData->permill; }
        }

        public bool Cancel {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return mProgressData->cancel; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { mProgressData->cancel = value; }
        }

        private ProgressData* mProgressData { get { return GetReference(); } }
    }

    public sealed unsafe partial class ClrPagesProgressData : ClrProgressData
    {
        public ClrPagesProgressData(ProgressData* ins) : base(ins) { }

        public int Count {
            get {
                // Reads the ints at 20 and 24 bytes from the struct's start and shifts their
                // difference right by two. For example, 1040 at 24 and 1000 at 20 give 40, so
                // Count is 10.
                byte* pages = (byte*)mPagesProgressData + 8;
                return (*(int*)(pages + 16) - *(int*)(pages + 12)) >> 2;
            }
        }

        private PagesProgressData* mPagesProgressData { get { return ((PagesProgressData*)GetReference()); } }
    }

    public sealed unsafe partial class ClrOcrNotifyData
        : ClrProgressData
    {
        public enum Type { Process, Cancel, Done, Undo, Fail, DrNoLicense };

        public ClrOcrNotifyData(ProgressData* ins) : base(ins) { }

        /// <summary>
        /// Hides the base property rather than overriding it, so a caller holding this object as
        /// ClrProgressData gets the unchecked base value. Through this type the value is 0 unless
        /// the type is Process.
        /// </summary>
        public new int Permill {

            get {
                return
                    mOcrNotifyData->type == (int)Type.Process ? mOcrNotifyData->permill : 0;
            }
        }

        public new bool Cancel {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return
                    mOcrNotifyData->type == (int)Type.Process ?
                        mOcrNotifyData->cancel :
                        false;
            }
            // Writes made when the type is not Process are dropped without notice.
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                if (mOcrNotifyData->type == (int)Type.Process)
                    mOcrNotifyData->cancel = value;
            }
        }

        /// <summary>
        /// Casts the raw native int, so a value outside the enum comes through as an unnamed Type.
        /// </summary>
        public Type NotifyType {
            get { return
                    ((Type)mOcrNotifyData->type); }
        }

        private OcrNotifyData* mOcrNotifyData { get { return ((OcrNotifyData*)GetReference()); } }
    }
}
