/*
 * Holds the temp and final PDF paths as BSTR strings, which Creator passes through unmanaged
 * memory to an Auto conversion result.
 */
using System.Runtime.InteropServices;

namespace PdfEditor.Forms.Creator
{
    internal struct AutoPdfStr
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string tempPdfPath;
        [MarshalAs(UnmanagedType.BStr)]
        public string realPdfPath;

        public AutoPdfStr(string tempPdfPath, string realPdfPath)
        {
            this.tempPdfPath = tempPdfPath;
            this.realPdfPath = realPdfPath;
        }
    }
}
