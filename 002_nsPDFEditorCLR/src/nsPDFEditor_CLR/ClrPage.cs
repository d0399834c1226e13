using System;

using renviTra;

namespace nsPDFEditor_CLR
{
    /// <summary>
    /// A page of a document. It stays with its page when pages move, so PageNumber gives its
    /// current place.
    /// </summary>
    public partial class ClrPage
    {
        /// <summary>
        /// The page with the 1-based number.
        /// </summary>
        unsafe public ClrPage(ClrDocument document, int pageNumber)
        {
            mIns = Native.Alloc<PageBlock>();
            mIns->mPage = NativeMethods.GetPage((Document*)document, pageNumber);
        }

        /// <summary>
        /// The current 1-based number; 0 once the page is deleted.
        /// </summary>
        unsafe public int PageNumber
        {
            get
            {
                return NativeMethods.GetPageNumber(mPage);
            }
        }

        /// <summary>
        /// The size in pixels at the resolution, of the page as it shows (cropped and turned).
        /// </summary>
        unsafe public bool GetPageSize(float hDpi, float vDpi, ref uint width, ref uint height)
        {
            uint w = 0, h = 0;
            bool result = NativeMethods.GetPageSize(mPage, hDpi, vDpi, false, &w, &h);
            width = w;
            height = h;
            return result;
        }

        /// <summary>
        /// The size in pixels of the whole page before cropping, turned as it shows.
        /// </summary>
        unsafe public void GetOriginalSize(float hDpi, float vDpi, ref uint width, ref uint height)
        {
            uint w = 0, h = 0;
            NativeMethods.GetPageSize(mPage, hDpi, vDpi, true, &w, &h);
            width = w;
            height = h;
        }

        /// <summary>
        /// Where the cropped page's top-left corner lies in the whole page, in pixels.
        /// </summary>
        unsafe public void GetCropOffset(float hDpi, float vDpi, ref uint x, ref uint y)
        {
            uint offsetX = 0, offsetY = 0;
            NativeMethods.GetCropOffset(mPage, hDpi, vDpi, &offsetX, &offsetY);
            x = offsetX;
            y = offsetY;
        }

        /// <summary>
        /// The page's rotation: 0, 90, 180 or 270 degrees clockwise.
        /// </summary>
        unsafe public int GetRotate()
        {
            return NativeMethods.GetRotate(mPage);
        }

        /// <summary>
        /// Keeps only the rectangle (points, from the top-left corner of the page as it shows).
        /// </summary>
        unsafe public bool Crop(float left, float top, float right, float bottom)
        {
            return NativeMethods.CropPage(mPage, left, top, right, bottom);
        }

        /// <summary>
        /// A reader of the page's text, to select and copy it.
        /// </summary>
        unsafe public ClrTextReader ReadTextModule()
        {
            return new ClrTextReader(NativeMethods.CreateTextReader(mPage));
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (mIns != null)
            {
                NativeMethods.DeletePage(mIns->mPage);
                Native.Free(mIns);
                mIns = null;
            }
        }
    }
}
