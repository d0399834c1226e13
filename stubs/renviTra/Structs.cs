// Stand-in for the native PDF engine renviTra (not available): the engine's data structs, with the fields
// the wrapper (nsPDFEditor_CLR) reads. Objects with behaviour carry a handle to their managed state.
using System.Runtime.InteropServices;

/// <summary>The engine's standard containers: strings and byte, float and handle ranges.</summary>
public static unsafe class NativeStd
{
    /// <summary>A null-terminated UTF-16 string in unmanaged memory.</summary>
    public struct NativeCharBuffer
    {
        public char* mData;
        public int mLength;
    }

    /// <summary>The bytes from First up to Last.</summary>
    public struct NativeVectorRange
    {
        public byte* First;
        public byte* Last;
    }

    /// <summary>Floats from mFirst up to mLast.</summary>
    public struct NativeFloatRange
    {
        public float* mFirst;
        public float* mLast;
    }

    /// <summary>Handles of engine objects, mCount of them.</summary>
    public struct NativeHandleList
    {
        public int* mItems;
        public int mCount;
    }
}

namespace renviTra
{
    public struct Color
    {
        public int mType;
        public float mR;
        public float mG;
        public float mB;
        public float mAlpha;
    }

    [System.Serializable]
    public struct Point
    {
        public float mX;
        public float mY;
    }

    [System.Serializable]
    public struct Rect
    {
        public float mX1;
        public float mY1;
        public float mX2;
        public float mY2;
    }

    public struct Regn
    {
        public float mX1;
        public float mY1;
        public float mX2;
        public float mY2;
        public float mX3;
        public float mY3;
        public float mX4;
        public float mY4;
    }

    public struct Target
    {
        public int PageNumber;
        public Point Position;
    }

    public struct ModuleVersion
    {
        public uint nMajorNum;
        public uint nMinorNum;
        public uint nBuildNum;
        public uint nRevNum;
    }

    /// <summary>An open PDF document of the engine.</summary>
    public struct Document
    {
        /// <summary>Bits of the PDF permission flags (/P), numbered from 1 as in the PDF reference.</summary>
        public enum AccessPermissionType
        {
            Printing = 3,
            ChangingTheDocument = 4,
            ContentCopying = 5,
            Commenting = 6,
            FillingOfFormFieldsOrSigning = 9,
            FillingOfFormFields = 9,
            Signing = 9,
            CreationOfTemplatePage = 9,
            ContentCopyingForAccessibly = 10,
            DocumentAssembly = 11,
            HighQualityPrinting = 12,
            ChangeingEncryptionAndAllPermissions = 32
        }

        public int mHandle;
    }

    public unsafe struct DocumentHolder
    {
        public Document* mDocument;
    }

    /// <summary>A page of a document: the document's handle and the page's id, which stays with it when pages move.</summary>
    public struct Page
    {
        public int mDocument;
        public int mPageId;
    }

    public unsafe struct PageBlock
    {
        public Page* mPage;
    }

    public struct Notification
    {
        public int mHandle;
    }

    public struct NativeNotification
    {
        public int mHandle;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ProgressData
    {
        public int permill;
        [MarshalAs(UnmanagedType.U1)]
        public bool cancel;
    }

    /// <summary>Progress over pages; the page list's begin and end offsets sit at bytes 20 and 24.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct PagesProgressData
    {
        [FieldOffset(0)]
        public int permill;
        [FieldOffset(4)]
        public bool cancel;
        [FieldOffset(20)]
        public int pagesBegin;
        [FieldOffset(24)]
        public int pagesEnd;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct OcrNotifyData
    {
        public int permill;
        [MarshalAs(UnmanagedType.U1)]
        public bool cancel;
        public int type;
    }

    public struct GenericAttributes
    {
        public enum LineCapStyle
        {
            BUTT_CAP,
            ROUND_CAP,
            SQUARE_CAP
        }

        public enum LineJoinStyle
        {
            MITER_JOIN,
            ROUND_JOIN,
            BEVEL_JOIN
        }

        public struct DashPattern
        {
            public float mDashPhase;
            public NativeStd.NativeFloatRange mDashArray;
        }

        public float mLineWidth;
        public LineCapStyle mLineCapStyle;
        public LineJoinStyle mLineJoinStyle;
        public float mLineMiterLimit;
        public DashPattern mLineDashPattern;
    }

    /// <summary>Text attributes; the font name comes first.</summary>
    public struct TextAttr
    {
        public NativeStd.NativeCharBuffer mFontName;
        public float mFontSize;
        public int mFontStyle;
        public Color mBackColor;
    }
}

namespace renviTra
{
    /// <summary>A content element of a page (text run, path, image or shading), in page points.</summary>
    public struct Element
    {
        public Rect Rect;
        public int mHandle;
        public int mType;
    }

    public struct TextElement
    {
        public Element mElement;
    }

    public struct ImageElement
    {
        public Element mElement;
    }

    public struct ShadingElement
    {
        public Element mElement;
    }

    /// <summary>The text of a page or of a block being edited.</summary>
    public struct TextReader
    {
        public int mHandle;
    }

    public struct TextLayout
    {
        public int mHandle;
    }

    public struct SearchResult
    {
        public int mHandle;
    }

    public struct LogObject
    {
        public int mHandle;
    }

    public struct OperationStack
    {
        public struct Operation
        {
            public int mHandle;
        }

        public struct DataObject
        {
            public int mHandle;
        }

        public int mHandle;
    }

    public struct ContentChangedNotifyData
    {
        public NativeStd.NativeHandleList oldElems;
        public NativeStd.NativeHandleList newElems;
        public int pageNumber;
    }

    public struct AnnotNotifyData
    {
        public NativeStd.NativeHandleList annotations;
        public int pageNumber;
    }

    public struct OcrEngine
    {
        public int mHandle;
    }
}

namespace renviTra
{
    /// <summary>The annotations of a document's pages.</summary>
    public struct Annotations
    {
        public int mDocument;
    }
}
