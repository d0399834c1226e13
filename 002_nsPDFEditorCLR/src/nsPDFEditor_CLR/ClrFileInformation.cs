/*
 * Records a file's encryption state and whether the record is valid; EncryptType reports
 * EncryptNone whenever Encrypted is false.
 */
using System.Runtime.InteropServices;
using System.Security;

using renviTra;
using renviTra.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR {
    public unsafe struct ClrFileInformation {
        /// <summary>
        /// Chains to the parameterless constructor so that every field starts at its default before
        /// Valid is set.
        /// </summary>
        public ClrFileInformation([MarshalAs(UnmanagedType.U1)] bool bValid)
            : this() {
            bValid_par = bValid;
        }

        public enum ClrEncryptType { EncryptNone, EncryptUser, EncryptOwner };

        public bool Encrypted;
        public ClrEncryptType EncryptType {
            // For example, with Encrypted false, a stored EncryptOwner reads as EncryptNone, and
            // it appears once Encrypted is set to true.
            get { return Encrypted ? mEncryptType : ClrEncryptType.EncryptNone; }
            set { mEncryptType = value; }
        }
        ClrEncryptType mEncryptType;
        public bool NeedPassword;

        public bool Valid {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return bValid_par; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { bValid_par = value; }
        }
        bool bValid_par;
    }
}
