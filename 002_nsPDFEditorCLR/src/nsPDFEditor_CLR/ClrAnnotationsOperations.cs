using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using renviTra;

namespace nsPDFEditor_CLR {
    /// <summary>
    /// The text of a free text annotation, edited in its box: alignment and font, and the
    /// annotation's own contents as the text it selects in and changes.
    /// </summary>
    public class ClrFreeTextLayout : ClrTextLayout {
        public ClrFreeTextStyle Style;
        public ClrTextAttr TextAttributes;

        unsafe internal ClrFreeTextLayout(renviTra.TextLayout* layout) : base(layout, null, null) {
        }
    }

    /// <summary>
    /// The document's annotations. Each change is reported to the notification with the page and
    /// the annotations concerned (ClrAnnotNotifyData).
    /// </summary>
    public unsafe partial class ClrAnnotations {
        /// <summary>
        /// Adds the annotation to the page; 0 on success.
        /// </summary>
        public uint AddAnnot(ClrPage page, ClrAnnotation annot, ClrNotification notify) {
            // The page and owner are set before adding, so the engine gets the page id with the
            // data and later ParentPage lookups go through this collection.
            annot.ParentPage = page;
            annot.Owner = this;
            uint result = NativeMethods.AddAnnotation((renviTra.Page*)page, annot.Data);
            // The notification is sent only on success (0).
            if (result == 0) Report(notify, ClrNotification.Type.AnnotationAdded, page.PageNumber, new[] { annot.Data });
            return result;
        }

        public uint DeleteAnnot(ClrAnnotation annot, ClrNotification notify) {
            // The page number is taken before deleting, so the report names the page the
            // annotation was on.
            int pageNumber = PageNumberOf(annot.Data);
            uint result = NativeMethods.DeleteAnnotations((Document*)mClrDoc, new[] { annot.Data });
            if (result == 0) Report(notify, ClrNotification.Type.AnnotationDeleted, pageNumber, new[] { annot.Data });
            return result;
        }

        /// <summary>
        /// The page's annotation at the index, or null.
        /// </summary>
        public ClrAnnotation Get(ClrPage page, int index) {
            List<AnnotationData> list = NativeMethods.GetPageAnnotations((renviTra.Page*)page);
            // An index out of range gives null rather than throwing.
            return index >= 0 && index < list.Count ? Wrap(list[index], page) : null;
        }

        public ICollection<ClrAnnotation> GetAnnotsList(ClrPage page) {
            return page.GetAnnotationList();
        }

        /// <summary>
        /// The alignment and font of a free text annotation, from its default appearance.
        /// </summary>
        public ClrFreeTextLayout GetFreeTextLayout(ClrFreeTextAnnot annot, int pageNum) {
            string fontName = "Helvetica";
            float size = 12;
            float[] rgb = { 0, 0, 0 };
            // The defaults are Helvetica, 12 and black. The last Tf, rg or g wins, so "/Helv 10 Tf
            // 1 0 0 rg" gives Helv, size 10 and red.
            string[] parts = (annot.DefaultAppearanceStr ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++) {
                if (parts[i] == "Tf" && i >= 2) {
                    fontName = parts[i - 2].TrimStart('/').Replace('#', ' ');
                    // An unparsable size leaves 0, since TryParse sets its output to 0 on failure.
                    float.TryParse(parts[i - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out size);
                }
                if (parts[i] == "rg" && i >= 3) {
                    for (int c = 0; c < 3; c++) float.TryParse(parts[i - 3 + c], NumberStyles.Float, CultureInfo.InvariantCulture, out rgb[c]);
                }
                if (parts[i] == "g" && i >= 1) {
                    float gray;
                    float.TryParse(parts[i - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out gray);
                    rgb = new[] { gray, gray, gray };
                }
            }
            TextStyle style = new TextStyle { FontName = fontName, FontSize = size, R = rgb[0], G = rgb[1], B = rgb[2] };
            ClrFreeTextLayout layout = new ClrFreeTextLayout(NativeMethods.CreateFreeTextLayout((Document*)mClrDoc, annot.Data, style));
            layout.Style = (ClrFreeTextStyle)annot.Quarding;
            layout.TextAttributes = new ClrTextAttr(fontName, ClrFontStyle.Regular, size, new ClrColor(ClrColor.ClrPatternType.PatternNone, rgb[0], rgb[1], rgb[2], 1));
            return layout;
        }

        /// <summary>
        /// The number of annotations in the document.
        /// </summary>
        public int Size { get { return NativeMethods.AnnotationCount((Document*)mClrDoc, 0); } }

        /// <summary>
        /// Page numbers start at 1, and 0 counts the whole document.
        /// </summary>
        public int SizeOfPage(int pageNumber) { return NativeMethods.AnnotationCount((Document*)mClrDoc, pageNumber); }

        /// <summary>
        /// The strokes of an ink drawing as one path, a figure each.
        /// </summary>
        public GraphicsPath ConvertInkList(List<PointF>[] strokes) {
            GraphicsPath path = new GraphicsPath();
            foreach (List<PointF> stroke in strokes) {
                // Null strokes and single-point strokes are skipped.
                if (stroke != null && stroke.Count > 1) {
                    path.StartFigure();
                    path.AddLines(stroke.ToArray());
                }
            }
            return path;
        }

        internal ClrAnnotation Wrap(AnnotationData data, ClrPage page) {
            ClrAnnotation annot = ClrAnnotation.Wrap(data, this);
            if (page != null) annot.ParentPage = page;
            return annot;
        }

        internal ClrPage PageOf(AnnotationData data) {
            int number = PageNumberOf(data);
            // A page number of 0 or less means the annotation is on no page, giving null.
            return number > 0 ? new ClrPage(mClrDoc, number) : null;
        }

        private int PageNumberOf(AnnotationData data) {
            renviTra.Page page = new renviTra.Page();
            page.mDocument = ((Document*)mClrDoc)->mHandle;
            page.mPageId = data.PageId;
            return NativeMethods.GetPageNumber(&page);
        }

        /// <summary>
        /// Tells the notification of a change to annotations of a page.
        /// </summary>
        internal static void Report(ClrNotification notify, ClrNotification.Type type, int pageNumber, IList<AnnotationData> annotations) {
            // Nothing is allocated when there is no notification to tell.
            if (notify == null) return;
            AnnotNotifyData* data = Native.Alloc<AnnotNotifyData>();
            // At least one slot is allocated, so an empty list still gets a block to free.
            int* handles = (int*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(int) * Math.Max(1, annotations.Count));
            try {
                // The handles are registered for this call only and released in finally, even if
                // Notify throws.
                for (int i = 0; i < annotations.Count; i++) handles[i] = Native.Register(annotations[i]);
                data->annotations.mItems = handles;
                data->annotations.mCount = annotations.Count;
                data->pageNumber = pageNumber;
                // The wrapper is disposed before the blocks it points to are freed.
                using (ClrAnnotNotifyData notifyData = new ClrAnnotNotifyData(data)) {
                    notify.Notify(type, notifyData);
                }
            } finally {
                for (int i = 0; i < annotations.Count; i++) Native.Release(handles[i]);
                Native.Free(handles);
                Native.Free(data);
            }
        }

        internal static byte[] Serialize(uint ssid, List<AnnotationData> annotations) {
            using (MemoryStream stream = new MemoryStream()) {
                new BinaryFormatter().Serialize(stream, new KeyValuePair<uint, List<AnnotationData>>(ssid, annotations));
                return stream.ToArray();
            }
        }

        internal static List<AnnotationData> Deserialize(byte[] data) {
            using (MemoryStream stream = new MemoryStream(data)) {
                // The ssid written by Serialize is read but not returned.
                return ((KeyValuePair<uint, List<AnnotationData>>)new BinaryFormatter().Deserialize(stream)).Value;
            }
        }
    }
}
