/*
 * Marshals ChildHandles inline as a fixed block of one handle, so the native struct is
 * pointer-sized.
 */
namespace PdfEditor
{
    using System;
    using System.Runtime.InteropServices;

    public struct ChildFormHandles
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1)]
        public IntPtr[] ChildHandles;
    }
}
