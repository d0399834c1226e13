using System;
using System.Collections.Generic;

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
            mOwner = document;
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

        private readonly ClrDocument mOwner;

        /// <summary>
        /// The engine document the page belongs to.
        /// </summary>
        unsafe private Document* mDocument
        {
            get
            {
                return (Document*)mOwner;
            }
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

namespace nsPDFEditor_CLR
{
    public partial class ClrPage
    {
        private ClrAnnotations mAnnotations;

        /// <summary>
        /// The document's annotations, through this page.
        /// </summary>
        unsafe private ClrAnnotations Annotations
        {
            get
            {
                if (mAnnotations == null)
                {
                    mAnnotations = new ClrAnnotations(NativeMethods.GetAnnotations((Document*)mDocument), mOwner);
                }
                return mAnnotations;
            }
        }

        /// <summary>
        /// The page's annotations, in the order of the page's list.
        /// </summary>
        unsafe public List<ClrAnnotation> GetAnnotationList()
        {
            List<ClrAnnotation> list = new List<ClrAnnotation>();
            foreach (AnnotationData data in NativeMethods.GetPageAnnotations(mPage))
            {
                list.Add(Annotations.Wrap(data, this));
            }
            return list;
        }

        /// <summary>
        /// The topmost annotation whose rectangle holds the point, or null.
        /// </summary>
        public ClrAnnotation FetchAnnotationAtPoint(ClrPoint point, bool multiSelect)
        {
            List<ClrAnnotation> list = GetAnnotationList();
            for (int i = list.Count - 1; i >= 0; i--)
            {
                // A popup is shown by the editor through its parent, as FetchAnnotationsInRect leaves it out.
                if (list[i].Type != ClrAnnotTypesEnum.Popup && list[i].Rect.RectangleF.Contains(point.PointF))
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The annotations whose rectangles meet the rectangle.
        /// </summary>
        public List<ClrAnnotation> FetchAnnotationsInRect(ClrRect rect, bool multiSelect)
        {
            return GetAnnotationList().FindAll(annot => annot.Type != ClrAnnotTypesEnum.Popup && annot.Rect.RectangleF.IntersectsWith(rect.RectangleF));
        }

        /// <summary>
        /// Adds a free text annotation written in the text attributes' font, size and colour; 0 on success.
        /// </summary>
        public uint AddTextBox(ClrAnnotation annot, ClrTextAttr textAttr, ClrNotification notify)
        {
            ClrFreeTextAnnot text = annot as ClrFreeTextAnnot;
            if (text != null && textAttr != null)
            {
                System.Drawing.Color color = textAttr.Color.Color;
                string font = (textAttr.FontName ?? "Helvetica").Replace(' ', '#');
                text.DefaultAppearanceStr = string.Format(System.Globalization.CultureInfo.InvariantCulture, "/{0} {1} Tf {2:0.###} {3:0.###} {4:0.###} rg", font, textAttr.FontSize, color.R / 255f, color.G / 255f, color.B / 255f);
                text.DefaultStyleStr = string.Format(System.Globalization.CultureInfo.InvariantCulture, "font: {0}pt \"{1}\"; color:#{2:X2}{3:X2}{4:X2}", textAttr.FontSize, textAttr.FontName, color.R, color.G, color.B);
            }
            return Annotations.AddAnnot(this, annot, notify);
        }

        unsafe public uint DeleteAnnots(List<ClrAnnotation> annots, ClrNotification notify)
        {
            List<AnnotationData> data = annots.ConvertAll(annot => annot.Data);
            uint result = NativeMethods.DeleteAnnotations((Document*)mDocument, data);
            if (result == 0) ClrAnnotations.Report(notify, ClrNotification.Type.AnnotationDeleted, PageNumber, data);
            return result;
        }

        /// <summary>
        /// Writes the new values of the annotation; 0 on success.
        /// </summary>
        unsafe public uint ModifyAnnot(ClrAnnotation oldAnnot, ClrAnnotation newAnnot, ClrNotification notify)
        {
            return ModifyAnnots(new List<ClrAnnotation> { newAnnot }, notify);
        }

        unsafe public uint ModifyAnnots(List<ClrAnnotation> annots, ClrNotification notify)
        {
            List<AnnotationData> data = annots.ConvertAll(annot => annot.Data);
            uint result = NativeMethods.ModifyAnnotations((Document*)mDocument, data);
            if (result == 0) ClrAnnotations.Report(notify, ClrNotification.Type.AnnotationModified, PageNumber, data);
            return result;
        }

        /// <summary>
        /// Moves the annotations by the offset in page points; 0 on success.
        /// </summary>
        unsafe public uint MoveAnnots(List<ClrAnnotation> annots, float dx, float dy, ClrNotification notify)
        {
            List<AnnotationData> data = annots.ConvertAll(annot => annot.Data);
            uint result = NativeMethods.MoveAnnotations((Document*)mDocument, data, dx, dy);
            if (result == 0) ClrAnnotations.Report(notify, ClrNotification.Type.AnnotationModified, PageNumber, data);
            return result;
        }

        /// <summary>
        /// The annotations as data to paste, marked with the copying document's id.
        /// </summary>
        public byte[] CopyAnnotData(uint ssid, List<ClrAnnotation> annots)
        {
            return ClrAnnotations.Serialize(ssid, annots.ConvertAll(annot => annot.Data.Clone()));
        }

        /// <summary>
        /// Adds copies of copied annotations to this page, moved by the offset (page points), and
        /// returns them; types, when given, limit which kinds are pasted.
        /// </summary>
        unsafe public ICollection<ClrAnnotation> PasteAnnotData(uint ssid, byte[] data, ClrAnnotTypesEnum[] types, bool newNames, float dx, float dy, ClrNotification notify)
        {
            List<ClrAnnotation> pasted = new List<ClrAnnotation>();
            foreach (AnnotationData copy in ClrAnnotations.Deserialize(data))
            {
                if (types != null && types.Length > 0 && Array.IndexOf(types, (ClrAnnotTypesEnum)copy.Type) < 0)
                {
                    continue;
                }
                copy.Name = Guid.NewGuid().ToString("N");
                if (copy.Popup != null)
                {
                    copy.Popup.Name = Guid.NewGuid().ToString("N");
                    copy.Popup.Offset(dx, dy);
                }
                copy.Offset(dx, dy);
                ClrAnnotation annot = ClrAnnotation.Wrap(copy, Annotations);
                if (Annotations.AddAnnot(this, annot, notify) == 0)
                {
                    pasted.Add(annot);
                }
            }
            return pasted;
        }
    }
}
