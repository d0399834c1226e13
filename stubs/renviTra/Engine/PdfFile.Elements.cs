// Stand-in for the native PDF engine renviTra (not available): the content elements of the pages (runs of
// text on a line, images), read with PdfPig. No package rewrites existing page content, so changes are an
// overlay drawn with PDFsharp: one content stream of its own at the end of the page covers the changed
// elements' old boxes in white and draws the changed and added elements; it carries the list of its
// changes (/RvEdits), from which the page's elements are read back, and the names of the page's resources
// that only its drawing uses (/RvResources, as the watermarks' streams do), which go with it when it is
// drawn again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using UglyToad.PdfPig;
using PdfDocument = PdfSharp.Pdf.PdfDocument;
using UglyToad.PdfPig.Content;

namespace renviTra
{
    /// <summary>
    /// A content element: a run of text (Kind 1) or an image (Kind 3). Box is its unturned box in page
    /// coordinates, turned by Rotation degrees (clockwise) about its centre; text starts at the baseline
    /// point BaseX, BaseY, one line under the other; images are PNG or JPEG bytes.
    /// </summary>
    [Serializable]
    public class ElementData : TextStyle
    {
        public string Id;
        public int Kind;
        public Rect Box;
        public float Rotation;
        public string Text = string.Empty;
        public float BaseX;
        public float BaseY;
        public byte[] Image;

        public ElementData()
        {
            FontName = string.Empty;
        }

        public ElementData Clone()
        {
            return (ElementData)MemberwiseClone();
        }

        /// <summary>The box as it shows: the turned box's bounds.</summary>
        public Rect Bounds
        {
            get
            {
                if (Rotation % 360 == 0)
                {
                    return Box;
                }
                double angle = Rotation * Math.PI / 180;
                double cx = (Box.mX1 + Box.mX2) / 2, cy = (Box.mY1 + Box.mY2) / 2;
                double w = (Box.mX2 - Box.mX1) / 2, h = (Box.mY2 - Box.mY1) / 2;
                double bw = Math.Abs(w * Math.Cos(angle)) + Math.Abs(h * Math.Sin(angle));
                double bh = Math.Abs(w * Math.Sin(angle)) + Math.Abs(h * Math.Cos(angle));
                return new Rect { mX1 = (float)(cx - bw), mY1 = (float)(cy - bh), mX2 = (float)(cx + bw), mY2 = (float)(cy + bh) };
            }
        }

        public void Offset(float dx, float dy)
        {
            Box = new Rect { mX1 = Box.mX1 + dx, mY1 = Box.mY1 + dy, mX2 = Box.mX2 + dx, mY2 = Box.mY2 + dy };
            BaseX += dx;
            BaseY += dy;
        }

        /// <summary>Scales about the point: the box, the text's start and its size (by the vertical factor).</summary>
        public void Scale(float sx, float sy, float x, float y)
        {
            Box = new Rect { mX1 = x + (Box.mX1 - x) * sx, mY1 = y + (Box.mY1 - y) * sy, mX2 = x + (Box.mX2 - x) * sx, mY2 = y + (Box.mY2 - y) * sy };
            BaseX = x + (BaseX - x) * sx;
            BaseY = y + (BaseY - y) * sy;
            FontSize *= Math.Abs(sy);
            if (Kind == 1)
            {
                Engine.PdfFile.Measure(this);
            }
        }

        /// <summary>Turns about the point: the centre moves round it and the element turns with it.</summary>
        public void Rotate(float degrees, float x, float y)
        {
            double angle = degrees * Math.PI / 180;
            double cx = (Box.mX1 + Box.mX2) / 2 - x, cy = (Box.mY1 + Box.mY2) / 2 - y;
            double nx = cx * Math.Cos(angle) - cy * Math.Sin(angle), ny = cx * Math.Sin(angle) + cy * Math.Cos(angle);
            Offset((float)(nx - cx), (float)(ny - cy));
            Rotation += degrees;
        }
    }

    /// <summary>The changes of a page's content: the elements of the page taken away (and the boxes covering them), and those drawn.</summary>
    public class PageEdits
    {
        public List<string> Hidden = new List<string>();
        public List<Rect> Covers = new List<Rect>();
        public List<ElementData> Added = new List<ElementData>();

        /// <summary>Takes the element away: an element of the page is covered, an added one is dropped.</summary>
        public void Hide(ElementData element)
        {
            int added = Added.FindIndex(e => e.Id == element.Id);
            if (added >= 0)
            {
                Added.RemoveAt(added);
            }
            else if (!Hidden.Contains(element.Id))
            {
                Hidden.Add(element.Id);
                Rect r = element.Bounds;
                // A text run's box may end at its baseline; the cover takes in the descenders too.
                float bottom = element.Kind == 1 && element.Rotation == 0 ? Math.Max(r.mY2, element.BaseY + element.FontSize * 0.3f) : r.mY2;
                Covers.Add(new Rect { mX1 = r.mX1 - 1, mY1 = r.mY1 - 1, mX2 = r.mX2 + 1, mY2 = bottom + 1 });
            }
        }

        /// <summary>Draws the element in place of what it was.</summary>
        public void Put(ElementData element)
        {
            int added = Added.FindIndex(e => e.Id == element.Id);
            if (added >= 0)
            {
                Added[added] = element;
                return;
            }
            if (element.Id.StartsWith("b", StringComparison.Ordinal) && !Hidden.Contains(element.Id))
            {
                throw new InvalidOperationException("hide the page's element first");
            }
            Added.Add(element);
        }
    }
}

namespace renviTra.Engine
{
    internal sealed partial class PdfFile
    {
        private const string EditsKey = "/RvEdits";
        private const string DrawnResourcesKey = "/RvResources";
        private static readonly XmlSerializer editsSerializer = new XmlSerializer(typeof(PageEdits));
        private int elementRevision = -1;
        private readonly Dictionary<int, List<ElementData>> pageElements = new Dictionary<int, List<ElementData>>();

        /// <summary>The structs the wrapper holds for the elements, by page id and element id; they stay while the document is open.</summary>
        public readonly Dictionary<string, IntPtr> ElementStructs = new Dictionary<string, IntPtr>();

        /// <summary>The elements of the page (1-based) as it shows now, in drawing order.</summary>
        public List<ElementData> Elements(int pageNumber)
        {
            lock (sync)
            {
                if (elementRevision != Revision)
                {
                    pageElements.Clear();
                    elementRevision = Revision;
                }
                List<ElementData> list;
                int pageId = PageIdAt(pageNumber);
                if (!pageElements.TryGetValue(pageId, out list))
                {
                    PageEdits edits;
                    list = PageElements(pageNumber, out edits).FindAll(e => !edits.Hidden.Contains(e.Id));
                    list.AddRange(edits.Added);
                    pageElements[pageId] = list;
                }
                return list;
            }
        }

        /// <summary>The page's own elements, read from the page without its changes, and the changes.</summary>
        private List<ElementData> PageElements(int pageNumber, out PageEdits edits)
        {
            List<ElementData> list = new List<ElementData>();
            edits = new PageEdits();
            PdfDocument doc = OwnerRights ? OpenModify() : OpenRead();
            if (doc == null || pageNumber < 1 || pageNumber > doc.PageCount)
            {
                return list;
            }
            PdfPage pdfPage = doc.Pages[pageNumber - 1];
            PageSpace space = PageSpace.Of(pdfPage);
            byte[] data = bytes;
            if (OwnerRights && TakeEdits(pdfPage, out edits))
            {
                data = SaveToBytes(doc);
            }
            ParsingOptions options = new ParsingOptions { UseLenientParsing = true, SkipMissingFonts = true };
            if (ReadPassword != null)
            {
                options.Password = ReadPassword;
            }
            using (UglyToad.PdfPig.PdfDocument reader = UglyToad.PdfPig.PdfDocument.Open(data, options))
            {
                UglyToad.PdfPig.Content.Page page = reader.GetPage(pageNumber);
                ElementData run = null;
                double lastRight = 0;
                foreach (Word word in page.GetWords())
                {
                    if (word.Letters.Count == 0)
                    {
                        continue;
                    }
                    Letter first = word.Letters[0];
                    double baseX, baseY;
                    space.ToView(first.StartBaseLine.X, first.StartBaseLine.Y, out baseX, out baseY);
                    Rect box = space.ToView(new PdfRectangle(new XPoint(word.BoundingBox.Left, word.BoundingBox.Bottom), new XPoint(word.BoundingBox.Right, word.BoundingBox.Top)));
                    string font = CleanFontName(first.FontName);
                    bool sameRun = run != null && run.FontName == font && Math.Abs(run.FontSize - first.PointSize) < 0.1
                        && Math.Abs(run.BaseY - baseY) < first.PointSize / 3 && box.mX1 - lastRight < first.PointSize * 1.5 && box.mX1 >= lastRight - 1;
                    if (sameRun)
                    {
                        run.Text += " " + word.Text;
                        run.Box = new Rect { mX1 = Math.Min(run.Box.mX1, box.mX1), mY1 = Math.Min(run.Box.mY1, box.mY1), mX2 = Math.Max(run.Box.mX2, box.mX2), mY2 = Math.Max(run.Box.mY2, box.mY2) };
                    }
                    else
                    {
                        run = new ElementData
                        {
                            Id = "b" + list.Count,
                            Kind = 1,
                            Box = box,
                            Text = word.Text,
                            FontName = font,
                            FontSize = (float)first.PointSize,
                            Bold = first.Font != null && first.Font.IsBold,
                            Italic = first.Font != null && first.Font.IsItalic,
                            BaseX = (float)baseX,
                            BaseY = (float)baseY
                        };
                        if (first.Color != null)
                        {
                            var rgb = first.Color.ToRGBValues();
                            run.R = (float)rgb.r;
                            run.G = (float)rgb.g;
                            run.B = (float)rgb.b;
                        }
                        list.Add(run);
                    }
                    lastRight = box.mX2;
                }
                foreach (IPdfImage image in page.GetImages())
                {
                    byte[] png;
                    byte[] picture = image.TryGetPng(out png) ? png : image.RawBytes.ToArray();
                    UglyToad.PdfPig.Core.PdfRectangle bounds = image.Bounds;
                    list.Add(new ElementData
                    {
                        Id = "b" + list.Count,
                        Kind = 3,
                        Box = space.ToView(new PdfRectangle(new XPoint(bounds.Left, bounds.Bottom), new XPoint(bounds.Right, bounds.Top))),
                        Image = picture
                    });
                }
            }
            return list;
        }

        /// <summary>Finds the page's changes and takes their stream off the page; false when it has none.</summary>
        private static bool TakeEdits(PdfPage page, out PageEdits edits)
        {
            edits = new PageEdits();
            bool found = false;
            PdfArray contents = page.Contents;
            for (int i = contents.Elements.Count - 1; i >= 0; i--)
            {
                PdfDictionary stream = Resolve(contents.Elements[i]) as PdfDictionary;
                string xml = stream == null ? null : stream.Elements.GetString(EditsKey);
                if (!string.IsNullOrEmpty(xml))
                {
                    if (!found)
                    {
                        edits = (PageEdits)editsSerializer.Deserialize(new StringReader(xml));
                    }
                    found = true;
                    RemoveDrawn(page, i, stream);
                }
            }
            return found;
        }

        /// <summary>Marks the page's content stream with the names of the resources added since before, which only its drawing uses.</summary>
        private static void MarkDrawn(PdfPage page, PdfDictionary content, HashSet<string> before)
        {
            content.Elements[DrawnResourcesKey] = new PdfString(string.Join(" ", ResourceNames(page).Except(before)));
        }

        /// <summary>Takes the content stream (at index, resolved) off the page, with the resources only its drawing used.</summary>
        private static void RemoveDrawn(PdfPage page, int index, PdfDictionary stream)
        {
            page.Contents.Elements.RemoveAt(index);
            foreach (string name in stream.Elements.GetString(DrawnResourcesKey).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int split = name.IndexOf('/', 1);
                PdfDictionary named = page.Resources.Elements.GetDictionary(name.Substring(0, split));
                if (named != null)
                {
                    named.Elements.Remove(name.Substring(split));
                }
            }
        }

        /// <summary>The names in each of the page's resource dictionaries, as "/Font/F0".</summary>
        private static HashSet<string> ResourceNames(PdfPage page)
        {
            HashSet<string> names = new HashSet<string>();
            foreach (string kind in page.Resources.Elements.Keys)
            {
                PdfDictionary named = page.Resources.Elements.GetDictionary(kind);
                names.UnionWith(named == null ? new string[0] : named.Elements.Keys.Select(name => kind + name));
            }
            return names;
        }

        /// <summary>Changes the elements of the page (1-based) as one undoable step, and draws the changes again.</summary>
        public bool ChangeElements(int pageNumber, Action<PageEdits> change)
        {
            return Edit(doc =>
            {
                PdfPage page = doc.Pages[pageNumber - 1];
                PageEdits edits;
                TakeEdits(page, out edits);
                change(edits);
                DrawEdits(page, edits);
                return true;
            });
        }

        private static void DrawEdits(PdfPage page, PageEdits edits)
        {
            if (edits.Covers.Count == 0 && edits.Added.Count == 0)
            {
                return;
            }
            DejaVuFontResolver.Install();
            HashSet<string> before = ResourceNames(page);
            PageSpace space = PageSpace.Of(page);
            PdfRectangle media = page.MediaBox;
            Func<double, double, XPoint> at = (x, y) =>
            {
                double pdfX, pdfY;
                space.ToPdf(x, y, out pdfX, out pdfY);
                return new XPoint(pdfX - media.X1, media.Y2 - pdfY);
            };
            using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            {
                foreach (Rect cover in edits.Covers)
                {
                    XPoint a = at(cover.mX1, cover.mY1), b = at(cover.mX2, cover.mY2);
                    gfx.DrawRectangle(XBrushes.White, Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y));
                }
                foreach (ElementData element in edits.Added)
                {
                    XGraphicsState state = gfx.Save();
                    XPoint centre = at((element.Box.mX1 + element.Box.mX2) / 2, (element.Box.mY1 + element.Box.mY2) / 2);
                    gfx.RotateAtTransform(element.Rotation, centre);
                    if (element.Kind == 1)
                    {
                        XFont font = FontOf(element);
                        XBrush brush = new XSolidBrush(XColor.FromArgb((int)(255 * element.R), (int)(255 * element.G), (int)(255 * element.B)));
                        string[] lines = Lines(element.Text);
                        for (int i = 0; i < lines.Length; i++)
                        {
                            gfx.DrawString(lines[i], font, brush, at(element.BaseX, element.BaseY + i * font.GetHeight()));
                        }
                    }
                    else if (element.Image != null)
                    {
                        XPoint a = at(element.Box.mX1, element.Box.mY1), b = at(element.Box.mX2, element.Box.mY2);
                        gfx.DrawImage(XImage.FromStream(new MemoryStream(element.Image)), Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y));
                    }
                    gfx.Restore(state);
                }
            }
            StringWriter xml = new StringWriter();
            editsSerializer.Serialize(xml, edits);
            PdfDictionary content = (PdfDictionary)Resolve(page.Contents.Elements[page.Contents.Elements.Count - 1]);
            content.Elements[EditsKey] = XmlString(xml.ToString());
            MarkDrawn(page, content, before);
        }

        /// <summary>The XML as a PDF string: one byte a character where it is ASCII, else UTF-16.</summary>
        internal static PdfString XmlString(string xml)
        {
            return new PdfString(xml, xml.All(c => c < 128) ? PdfStringEncoding.PDFDocEncoding : PdfStringEncoding.Unicode);
        }

        internal static string[] Lines(string text)
        {
            return text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        }

        internal static XFont FontOf(ElementData element)
        {
            XFontStyleEx style = (element.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (element.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            return new XFont(string.IsNullOrEmpty(element.FontName) ? "Arial" : element.FontName, element.FontSize > 0 ? element.FontSize : 12, style);
        }

        private static readonly XGraphics measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards, null);

        /// <summary>
        /// The letters of a text element laid out from its start with its font: each character's box,
        /// line after line (a line break has the box of the line's end).
        /// </summary>
        internal static List<Rect> LetterBoxes(ElementData element)
        {
            DejaVuFontResolver.Install();
            List<Rect> boxes = new List<Rect>();
            XFont font = FontOf(element);
            double ascent = font.Size * font.Metrics.Ascent / font.Metrics.UnitsPerEm;
            double descent = font.Size * font.Metrics.Descent / font.Metrics.UnitsPerEm;
            string[] lines = Lines(element.Text);
            lock (measure)
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    double baseline = element.BaseY + i * font.GetHeight();
                    double left = element.BaseX;
                    for (int c = 0; c <= lines[i].Length; c++)
                    {
                        double right = c < lines[i].Length ? element.BaseX + measure.MeasureString(lines[i].Substring(0, c + 1), font).Width : left;
                        if (c < lines[i].Length || i < lines.Length - 1)
                        {
                            boxes.Add(new Rect { mX1 = (float)left, mY1 = (float)(baseline - ascent), mX2 = (float)right, mY2 = (float)(baseline + Math.Abs(descent)) });
                        }
                        left = right;
                    }
                }
            }
            return boxes;
        }

        /// <summary>Sets the box of a text element to where its letters are laid out.</summary>
        internal static void Measure(ElementData element)
        {
            List<Rect> boxes = LetterBoxes(element);
            if (boxes.Count == 0)
            {
                XFont font = FontOf(element);
                boxes.Add(new Rect { mX1 = element.BaseX, mY1 = element.BaseY - (float)font.Size, mX2 = element.BaseX, mY2 = element.BaseY });
            }
            element.Box = new Rect { mX1 = boxes.Min(b => b.mX1), mY1 = boxes.Min(b => b.mY1), mX2 = boxes.Max(b => b.mX2), mY2 = boxes.Max(b => b.mY2) };
        }
    }
}
