// Stand-in for the native PDF engine renviTra (not available): watermarks, drawn on the pages with PDFsharp.
// Each page a watermark is on gets one content stream of its own, marked with the watermark's id, before
// (behind) or after (on top of) the page's content; the document's catalog lists the watermarks' settings.
// Removing a watermark takes its streams off the pages again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace renviTra
{
    /// <summary>
    /// A watermark: its element (text with font and colour; a PNG image; a page of a PDF file), its look and
    /// place (rotation in degrees, opacity and scale as fractions, a scale of 0 meaning the element's own size),
    /// and its pages.
    /// </summary>
    [Serializable]
    public class WatermarkData
    {
        public string Id = Guid.NewGuid().ToString("N");
        public bool Register;
        public WaterElementType Kind;
        public string Text = string.Empty;
        public string FontName = string.Empty;
        public int FontStyle;
        public float FontSize;
        public bool Underline;
        /// <summary>Alpha, red, green, blue, from 0 to 1.</summary>
        public float[] Color = { 1, 0, 0, 0 };
        public byte[] Image;
        public string FilePath = string.Empty;
        public int FilePage = 1;
        public byte[] File;
        public int Rotation;
        public float Opacity = 1;
        public float Scale;
        public bool Top = true;
        /// <summary>0 top, 1 middle, 2 bottom; its distance in points from there.</summary>
        public int VerticalBase;
        public float VerticalDistance;
        /// <summary>0 left, 1 middle, 2 right.</summary>
        public int HorizontalBase;
        public float HorizontalDistance;
        public int BeginPage = 1;
        public int EndPage = int.MaxValue;
        /// <summary>0 every page of the range, 1 the odd ones, 2 the even ones.</summary>
        public int AddKind;

        public bool IsOn(int pageNumber)
        {
            return pageNumber >= BeginPage && pageNumber <= EndPage
                && (AddKind == 0 || (AddKind == 1) == (pageNumber % 2 == 1));
        }
    }
}

namespace renviTra.Engine
{
    internal sealed partial class PdfFile
    {
        private const string WatermarkKey = "/RvWatermark";
        private const string WatermarkListKey = "/RvWatermarks";
        private static readonly XmlSerializer watermarkSerializer = new XmlSerializer(typeof(WatermarkData));

        /// <summary>The document's watermarks, the register watermark among them.</summary>
        public List<WatermarkData> Watermarks()
        {
            lock (sync)
            {
                List<WatermarkData> list = new List<WatermarkData>();
                PdfDocument doc = OpenRead();
                PdfArray stored = doc == null ? null : doc.Internals.Catalog.Elements.GetArray(WatermarkListKey);
                if (stored != null)
                {
                    foreach (PdfItem item in stored.Elements)
                    {
                        PdfString text = Resolve(item) as PdfString;
                        if (text != null)
                        {
                            list.Add((WatermarkData)watermarkSerializer.Deserialize(new StringReader(text.Value)));
                        }
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Removes and adds watermarks as one change. The register watermark is the program's own
        /// stamp for saving, so a change of it alone leaves undo and redo as they were.
        /// </summary>
        public bool ChangeWatermarks(IEnumerable<WatermarkData> removed, IEnumerable<WatermarkData> added)
        {
            return Edit(doc =>
            {
                RemoveWatermarks(doc, removed.Select(w => w.Id));
                foreach (WatermarkData watermark in added)
                {
                    AddWatermark(doc, watermark, 0);
                }
                return true;
            }, !removed.Concat(added).All(w => w.Register));
        }

        /// <summary>The document's content with the change on the page only, not kept.</summary>
        public byte[] PreviewWatermark(int pageNumber, IEnumerable<WatermarkData> removed, WatermarkData added)
        {
            lock (sync)
            {
                if (bytes == null)
                {
                    return null;
                }
                if (!OwnerRights)
                {
                    return bytes;
                }
                PdfDocument doc = OpenModify();
                RemoveWatermarks(doc, (removed ?? new WatermarkData[0]).Select(w => w.Id));
                if (added != null)
                {
                    AddWatermark(doc, added, pageNumber);
                }
                return SaveToBytes(doc);
            }
        }

        private static void RemoveWatermarks(PdfDocument doc, IEnumerable<string> ids)
        {
            HashSet<string> gone = new HashSet<string>(ids);
            if (gone.Count == 0)
            {
                return;
            }
            foreach (PdfPage page in doc.Pages)
            {
                PdfArray contents = page.Contents;
                for (int i = contents.Elements.Count - 1; i >= 0; i--)
                {
                    PdfDictionary stream = Resolve(contents.Elements[i]) as PdfDictionary;
                    if (stream != null && gone.Contains(stream.Elements.GetString(WatermarkKey)))
                    {
                        RemoveDrawn(page, i, stream);
                    }
                }
            }
            PdfArray stored = doc.Internals.Catalog.Elements.GetArray(WatermarkListKey);
            for (int i = stored == null ? -1 : stored.Elements.Count - 1; i >= 0; i--)
            {
                PdfString text = Resolve(stored.Elements[i]) as PdfString;
                if (text == null || gone.Contains(((WatermarkData)watermarkSerializer.Deserialize(new StringReader(text.Value))).Id))
                {
                    stored.Elements.RemoveAt(i);
                }
            }
        }

        /// <summary>Draws the watermark on its pages (only on onlyPage when that is above 0) and lists it.</summary>
        private static void AddWatermark(PdfDocument doc, WatermarkData watermark, int onlyPage)
        {
            DejaVuFontResolver.Install();
            XPdfForm form = watermark.Kind == WaterElementType.File && watermark.File != null
                ? XPdfForm.FromStream(new MemoryStream(watermark.File)) : null;
            XImage image = watermark.Kind == WaterElementType.Image && watermark.Image != null
                ? XImage.FromStream(new MemoryStream(watermark.Image)) : null;
            for (int number = 1; number <= doc.PageCount; number++)
            {
                if (onlyPage > 0 ? number == onlyPage : watermark.IsOn(number))
                {
                    Draw(doc.Pages[number - 1], watermark, form, image);
                }
            }
            if (onlyPage > 0)
            {
                return;
            }
            PdfArray stored = doc.Internals.Catalog.Elements.GetArray(WatermarkListKey);
            if (stored == null)
            {
                stored = new PdfArray(doc);
                doc.Internals.Catalog.Elements[WatermarkListKey] = stored;
            }
            StringWriter xml = new StringWriter();
            watermarkSerializer.Serialize(xml, watermark);
            stored.Elements.Add(XmlString(xml.ToString()));
        }

        private static void Draw(PdfPage page, WatermarkData watermark, XPdfForm form, XImage image)
        {
            int before = page.Contents.Elements.Count;
            HashSet<string> resources = ResourceNames(page);
            using (XGraphics gfx = XGraphics.FromPdfPage(page, watermark.Top ? XGraphicsPdfPageOptions.Append : XGraphicsPdfPageOptions.Prepend))
            {
                PdfRectangle media = page.MediaBox;
                PdfRectangle crop = page.HasCropBox ? page.CropBox : media;
                double pageLeft = crop.X1 - media.X1;
                double pageTop = media.Y2 - crop.Y2;
                double pageWidth = crop.Width;
                double pageHeight = crop.Height;

                XFont font = null;
                string[] lines = watermark.Text.Replace("\r\n", "\n").Split('\n');
                double width;
                double height;
                switch (watermark.Kind)
                {
                    case WaterElementType.Text:
                        XFontStyleEx style = (watermark.FontStyle & 1) != 0 ? XFontStyleEx.Bold : XFontStyleEx.Regular;
                        style |= (watermark.FontStyle & 2) != 0 ? XFontStyleEx.Italic : XFontStyleEx.Regular;
                        style |= watermark.Underline ? XFontStyleEx.Underline : XFontStyleEx.Regular;
                        font = new XFont(string.IsNullOrEmpty(watermark.FontName) ? "Arial" : watermark.FontName, watermark.FontSize > 0 ? watermark.FontSize : 48, style);
                        width = lines.Max(line => gfx.MeasureString(line, font).Width);
                        height = font.GetHeight() * lines.Length;
                        break;
                    case WaterElementType.Image:
                        width = image == null ? 0 : image.PixelWidth;
                        height = image == null ? 0 : image.PixelHeight;
                        break;
                    default:
                        if (form != null)
                        {
                            form.PageNumber = Math.Max(1, Math.Min(watermark.FilePage, form.PageCount));
                        }
                        width = form == null ? 0 : form.PointWidth;
                        height = form == null ? 0 : form.PointHeight;
                        break;
                }
                if (width <= 0 || height <= 0)
                {
                    return;
                }

                double angle = watermark.Rotation * Math.PI / 180;
                double turnedWidth = Math.Abs(width * Math.Cos(angle)) + Math.Abs(height * Math.Sin(angle));
                double turnedHeight = Math.Abs(width * Math.Sin(angle)) + Math.Abs(height * Math.Cos(angle));
                double scale = watermark.Scale > 0 ? watermark.Scale * Math.Min(pageWidth / turnedWidth, pageHeight / turnedHeight) : 1;
                turnedWidth *= scale;
                turnedHeight *= scale;
                double x = Place(watermark.HorizontalBase, watermark.HorizontalDistance, pageWidth, turnedWidth);
                double y = Place(watermark.VerticalBase, watermark.VerticalDistance, pageHeight, turnedHeight);

                gfx.TranslateTransform(pageLeft + x + turnedWidth / 2, pageTop + y + turnedHeight / 2);
                gfx.RotateTransform(-watermark.Rotation);
                gfx.ScaleTransform(scale);
                XRect box = new XRect(-width / 2, -height / 2, width, height);
                if (font != null)
                {
                    float[] c = watermark.Color;
                    XBrush brush = new XSolidBrush(XColor.FromArgb((int)(255 * c[0] * watermark.Opacity), (int)(255 * c[1]), (int)(255 * c[2]), (int)(255 * c[3])));
                    double lineHeight = font.GetHeight();
                    for (int i = 0; i < lines.Length; i++)
                    {
                        gfx.DrawString(lines[i], font, brush, new XRect(box.X, box.Y + i * lineHeight, width, lineHeight), XStringFormats.Center);
                    }
                }
                else if (image != null)
                {
                    gfx.DrawImage(image, box);
                }
                else
                {
                    gfx.DrawImage(form, box);
                }
            }

            // The new stream is the first (behind) or the last (on top): mark it, and give it the opacity.
            if (page.Contents.Elements.Count == before)
            {
                return;
            }
            PdfDictionary content = (PdfDictionary)Resolve(page.Contents.Elements[watermark.Top ? page.Contents.Elements.Count - 1 : 0]);
            content.Elements.SetString(WatermarkKey, watermark.Id);
            if (watermark.Kind != WaterElementType.Text && watermark.Opacity < 1)
            {
                PdfDictionary state = new PdfDictionary(page.Owner);
                state.Elements.SetName("/Type", "/ExtGState");
                state.Elements.SetReal("/ca", watermark.Opacity);
                state.Elements.SetReal("/CA", watermark.Opacity);
                PdfDictionary states = page.Resources.Elements.GetDictionary("/ExtGState");
                if (states == null)
                {
                    states = new PdfDictionary(page.Owner);
                    page.Resources.Elements["/ExtGState"] = states;
                }
                string name = "/RvWm" + watermark.Id;
                states.Elements[name] = state;
                content.Stream.Value = Encoding.ASCII.GetBytes("q\n" + name + " gs\n").Concat(content.Stream.Value).Concat(Encoding.ASCII.GetBytes("\nQ\n")).ToArray();
            }
            MarkDrawn(page, content, resources);
        }

        /// <summary>Where the element starts along one side of the page: from the start, the middle or the end.</summary>
        private static double Place(int kind, double distance, double pageSize, double size)
        {
            switch (kind)
            {
                case 0:
                    return distance;
                case 1:
                    return (pageSize - size) / 2 + distance;
                default:
                    return pageSize - size - distance;
            }
        }
    }
}
