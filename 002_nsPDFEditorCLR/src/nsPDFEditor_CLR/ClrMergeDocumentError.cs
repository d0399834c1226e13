/*
 * Pairs an error payload of any type with an ErrorType of InputFile, TargetFile or Unknown, both
 * as plain read-write values. Data is typed as Object, so readers must check its runtime type
 * before casting.
 */
using System;

using renviTra;
using renviTra.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR {
    public struct ClrMergeDocumentError {

        public enum ErrorType
        {
            InputFile,
            TargetFile,
            Unknown
        }

        public ClrMergeDocumentError(Object errorData, ErrorType errorType) {
            mData = errorData;
            mType = errorType;
        }

        public Object Data {
            get { return mData; }
            set { mData = value; }
        }

        public ErrorType Type {
            get { return mType; }
            set { mType = value; }
        }

        private Object mData;
        private ErrorType mType;
    }
}
