using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using renviTra;

namespace nsPDFEditor_CLR
{
    /// <summary>
    /// The content elements of a page: fetched at a point or in a rectangle, added, moved, scaled,
    /// turned, deleted, copied and pasted. Points and sizes are page points; each change is reported to
    /// the notification with the elements before and after it (ClrContentChangedNotifyData).
    /// </summary>
    public partial class ClrPage
    {
        public unsafe List<ClrElement> GetContent()
        {
            return ClrElement.Wrap(NativeMethods.GetPageElements(mPage));
        }

        public unsafe ClrElement FetchContentAtPoint(ClrPoint point)
        {
            // Kind 0 here, where FetchTextBlockAtPoint passes the text kind to the same call.
            return ClrElement.Wrap(NativeMethods.FetchElementAt(mPage, point.X, point.Y, 0));
        }

        public unsafe ClrTextElement FetchTextBlockAtPoint(ClrPoint point)
        {
            // A null result passes the cast as null; a non-text element would make it throw
            // InvalidCastException.
            return (ClrTextElement)ClrElement.Wrap(NativeMethods.FetchElementAt(mPage, point.X, point.Y, (int)ClrElementType.Text));
        }

        public unsafe ClrElement[] FetchContentInRect(ClrRect rect)
        {
            return ClrElement.Wrap(NativeMethods.FetchElementsIn(mPage, rect)).ToArray();
        }

        /// <summary>
        /// The engine keeps every fetched element valid until the document closes, so there is
        /// nothing to hold or let go.
        /// </summary>
        public void LockFetchElement(bool releaseLastSelect) { }

        public void UnLockFetchElement() { }

        /// <summary>
        /// New text whose first line starts at the point (its top left).
        /// </summary>
        public unsafe ClrTextElement AddTextElement(ClrPoint point, string text, ClrTextAttr attributes, ClrNotification notify)
        {
            ClrColor color = attributes.Color;
            ElementData data = new ElementData {
                Kind = (int)ClrElementType.Text, Text = text, FontName = attributes.FontName, FontSize = attributes.FontSize,
                Bold = (attributes.Style & ClrFontStyle.Bold) != 0, Italic = (attributes.Style & ClrFontStyle.Italic) != 0,
                R = color.R, G = color.G, B = color.B, BaseX = point.X, BaseY = point.Y
            };
            // Added returns null when the engine adds nothing, and the cast keeps it null.
            return (ClrTextElement)Added(NativeMethods.AddElement(mPage, data), notify);
        }

        /// <summary>
        /// The picture at the point (its top left), one point for each of its pixels.
        /// </summary>
        public unsafe ClrImageElement AddImageElement(ClrPoint point, Bitmap image, string file, ClrNotification notify)
        {
            // The picture goes to the engine as PNG bytes.
            MemoryStream png = new MemoryStream();
            image.Save(png, ImageFormat.Png);
            // The box is one point per pixel: a 200 x 100 bitmap at (50, 50) spans (50, 50) to
            // (250, 150).
            ElementData data = new ElementData {
                Kind = (int)ClrElementType.Image, Image = png.ToArray(),
                Box = new Rect { mX1 = point.X, mY1 = point.Y, mX2 = point.X + image.Width, mY2 = point.Y + image.Height }
            };
            return (ClrImageElement)Added(NativeMethods.AddElement(mPage, data), notify);
        }

        /// <summary>
        /// An addition is reported with an empty before list, so receivers see new elements only.
        /// </summary>
        private unsafe ClrElement Added(Element* element, ClrNotification notify)
        {
            if (element == null) return null;
            ReportContent(notify, ClrNotification.Type.ElementsChanged, new List<IntPtr>(), new List<IntPtr> { (IntPtr)element });
            return ClrElement.Wrap(element);
        }

        public bool DeleteElement(ClrElement element, ClrNotification notify)
        {
            return DeleteElements(new List<ClrElement> { element }, notify);
        }

        public bool DeleteElements(List<ClrElement> elements, ClrNotification notify)
        {
            // The change gives null data for every element, and this is reported as
            // ElementsDeleted.
            return Change(elements, data => null, ClrNotification.Type.ElementsDeleted, notify);
        }

        public bool MoveElement(ClrElement element, float offsetX, float offsetY, ClrNotification notify)
        {
            return MoveElements(new List<ClrElement> { element }, offsetX, offsetY, notify);
        }

        public bool MoveElements(List<ClrElement> elements, float offsetX, float offsetY, ClrNotification notify)
        {
            return Change(elements, data => { data.Offset(offsetX, offsetY); return data; }, ClrNotification.Type.ElementsChanged, notify);
        }

        /// <summary>
        /// Scales about the point; text grows with the vertical factor.
        /// </summary>
        public bool ScaleElement(ClrElement element, float scaleX, float scaleY, ClrPoint point, ClrNotification notify)
        {
            return ScaleElements(new List<ClrElement> { element }, scaleX, scaleY, point, notify);
        }

        public bool ScaleElements(List<ClrElement> elements, float scaleX, float scaleY, ClrPoint point, ClrNotification notify)
        {
            return Change(elements, data => { data.Scale(scaleX, scaleY, point.X, point.Y); return data; }, ClrNotification.Type.ElementsChanged, notify);
        }

        /// <summary>
        /// Turns clockwise by the degrees about the point.
        /// </summary>
        public bool RotateElement(ClrElement element, float rotate, ClrPoint point, ClrNotification notify)
        {
            return RotateElements(new List<ClrElement> { element }, rotate, point, notify);
        }

        public bool RotateElements(List<ClrElement> elements, float rotate, ClrPoint point, ClrNotification notify)
        {
            return Change(elements, data => { data.Rotate(rotate, point.X, point.Y); return data; }, ClrNotification.Type.ElementsChanged, notify);
        }

        /// <summary>
        /// Turns each element about its own point.
        /// </summary>
        public bool RotateElements(List<ClrElement> elements, float rotate, List<ClrPoint> points, ClrNotification notify)
        {
            // The points are copied so the caller's list is left whole. The change takes the next
            // point each time it is called. Null elements are dropped before the change runs, so
            // the points pair with the non-null elements in order. Having fewer points than calls
            // throws ArgumentOutOfRangeException at remaining[0].
            List<ClrPoint> remaining = new List<ClrPoint>(points);
            return Change(elements, data => {
                ClrPoint point = remaining[0];
                remaining.RemoveAt(0);
                data.Rotate(rotate, point.X, point.Y);
                return data;
            }, ClrNotification.Type.ElementsChanged, notify);
        }

        public unsafe byte[] CopySelectElementData(uint ssid, List<ClrElement> elements)
        {
            return NativeMethods.CopyElements(Pointers(elements));
        }

        /// <summary>
        /// Draws copied elements on this page: at the point when newPosition is set, otherwise where
        /// they were.
        /// </summary>
        public unsafe ICollection<ClrElement> PasteElementData(uint ssid, byte[] data, bool newPosition, ClrPoint point, ClrNotification notify)
        {
            List<IntPtr> pasted = NativeMethods.PasteElements(mPage, data, newPosition, point.X, point.Y);
            if (pasted != null) ReportContent(notify, ClrNotification.Type.ElementsChanged, new List<IntPtr>(), pasted);
            return ClrElement.Wrap(pasted);
        }

        /// <summary>
        /// An editor of the text element's text; its changes are reported to the notification.
        /// </summary>
        public unsafe ClrTextLayout ModifyTextModule(ClrTextElement element, ClrNotification notify)
        {
            renviTra.TextLayout* layout = NativeMethods.CreateTextLayout(mPage, element);
            return layout == null ? null : new ClrTextLayout(layout, this, notify);
        }

        /// <summary>
        /// The before pointers are taken first so the report can carry the elements as they were.
        /// When the engine returns null, nothing is reported and the result is false.
        /// </summary>
        private unsafe bool Change(List<ClrElement> elements, Func<ElementData, ElementData> change, ClrNotification.Type type, ClrNotification notify)
        {
            List<IntPtr> olds = Pointers(elements);
            List<IntPtr> news = NativeMethods.ChangeElements(mPage, olds, change);
            if (news != null) ReportContent(notify, type, olds, news);
            return news != null;
        }

        private static unsafe List<IntPtr> Pointers(List<ClrElement> elements)
        {
            List<IntPtr> pointers = new List<IntPtr>();
            // Null entries are skipped, so the list can be shorter than the one passed in, or
            // empty.
            foreach (ClrElement element in elements) if (element != null) pointers.Add((IntPtr)(Element*)element);
            return pointers;
        }

        internal unsafe void ReportContent(ClrNotification notify, ClrNotification.Type type, List<IntPtr> olds, List<IntPtr> news)
        {
            // Without a notification nothing is allocated or built.
            if (notify == null) return;
            ContentChangedNotifyData* data = Native.Alloc<ContentChangedNotifyData>();
            // Math.Max(1, count) keeps each allocation above zero bytes, so an empty list still
            // gets a block that the finally frees. For example, three elements take 12 bytes and
            // none takes 4.
            int* oldHandles = (int*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(int) * Math.Max(1, olds.Count));
            int* newHandles = (int*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(int) * Math.Max(1, news.Count));
            try {
                // The report carries each element's handle, not its pointer.
                for (int i = 0; i < olds.Count; i++) oldHandles[i] = ((Element*)olds[i])->mHandle;
                for (int i = 0; i < news.Count; i++) newHandles[i] = ((Element*)news[i])->mHandle;
                data->oldElems.mItems = oldHandles;
                data->oldElems.mCount = olds.Count;
                data->newElems.mItems = newHandles;
                data->newElems.mCount = news.Count;
                data->pageNumber = PageNumber;
                // The wrapper is disposed inside the try, so it never outlives the buffers that
                // the finally frees.
                using (ClrContentChangedNotifyData notifyData = new ClrContentChangedNotifyData(data)) {
                    notify.Notify(type, notifyData);
                }
            } finally {
                Native.Free(oldHandles);
                Native.Free(newHandles);
                Native.Free(data);
            }
        }
    }
}
