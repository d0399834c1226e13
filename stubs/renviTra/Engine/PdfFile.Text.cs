// Stand-in for the native PDF engine renviTra (not available): the text of the pages, read with PdfPig, as
// letters with their boxes in page coordinates; searching it and selecting in it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace renviTra.Engine
{
    /// <summary>A letter of a page's text: its box in page coordinates, its font and colour.</summary>
    internal sealed class TextLetter : TextStyle
    {
        public string Value;
        public Rect Box;

        /// <summary>Where the letter starts in the page's text.</summary>
        public int Index;
    }

    /// <summary>
    /// A page's text: its words in order, a space between words and a line break between lines;
    /// each character of Text maps to its letter, or -1 for the added separators.
    /// </summary>
    internal sealed class PageText
    {
        public readonly List<TextLetter> Letters = new List<TextLetter>();
        public readonly List<int> LetterOf = new List<int>();
        public string Text = string.Empty;

        /// <summary>The boxes of the letters from first to last (text positions), one per line.</summary>
        public List<Rect> Regions(int first, int last)
        {
            List<Rect> regions = new List<Rect>();
            Rect? current = null;
            for (int i = Math.Max(0, first); i <= last && i < LetterOf.Count; i++)
            {
                int letter = LetterOf[i];
                if (letter < 0)
                {
                    continue;
                }
                Rect box = Letters[letter].Box;
                if (current.HasValue && Math.Abs(current.Value.mY1 - box.mY1) < (box.mY2 - box.mY1) / 2)
                {
                    Rect c = current.Value;
                    current = new Rect { mX1 = Math.Min(c.mX1, box.mX1), mY1 = Math.Min(c.mY1, box.mY1), mX2 = Math.Max(c.mX2, box.mX2), mY2 = Math.Max(c.mY2, box.mY2) };
                }
                else
                {
                    if (current.HasValue)
                    {
                        regions.Add(current.Value);
                    }
                    current = box;
                }
            }
            if (current.HasValue)
            {
                regions.Add(current.Value);
            }
            return regions;
        }

        /// <summary>The text position of the letter nearest to the point, or -1 without letters.</summary>
        public int PositionAt(float x, float y)
        {
            int best = -1;
            double bestDistance = double.MaxValue;
            for (int i = 0; i < Letters.Count; i++)
            {
                Rect box = Letters[i].Box;
                double dx = x < box.mX1 ? box.mX1 - x : x > box.mX2 ? x - box.mX2 : 0;
                double dy = y < box.mY1 ? box.mY1 - y : y > box.mY2 ? y - box.mY2 : 0;
                double distance = dx * dx + dy * dy * 4;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = Letters[i].Index;
                }
            }
            return best;
        }
    }

    internal sealed partial class PdfFile
    {
        private UglyToad.PdfPig.PdfDocument textDocument;
        private int textRevision = -1;
        private readonly Dictionary<int, PageText> pageTexts = new Dictionary<int, PageText>();

        /// <summary>The text of the page (1-based), read again after any change.</summary>
        public PageText TextOf(int pageNumber)
        {
            lock (sync)
            {
                if (textRevision != Revision || textDocument == null)
                {
                    if (textDocument != null)
                    {
                        textDocument.Dispose();
                    }
                    pageTexts.Clear();
                    ParsingOptions options = new ParsingOptions { UseLenientParsing = true, SkipMissingFonts = true };
                    if (ReadPassword != null)
                    {
                        options.Password = ReadPassword;
                    }
                    textDocument = UglyToad.PdfPig.PdfDocument.Open(bytes, options);
                    textRevision = Revision;
                }
                PageText text;
                if (!pageTexts.TryGetValue(pageNumber, out text))
                {
                    text = ReadText(pageNumber);
                    pageTexts[pageNumber] = text;
                }
                return text;
            }
        }

        private PageText ReadText(int pageNumber)
        {
            PageText text = new PageText();
            if (pageNumber < 1 || pageNumber > textDocument.NumberOfPages)
            {
                return text;
            }
            PdfSharp.Pdf.PdfRectangle media, crop;
            int rotation;
            GetGeometry(pageNumber, out media, out crop, out rotation);
            PageSpace space = new PageSpace(crop, rotation);
            UglyToad.PdfPig.Content.Page page = textDocument.GetPage(pageNumber);
            StringBuilder builder = new StringBuilder();
            double lastBaseline = double.NaN;
            foreach (Word word in page.GetWords())
            {
                if (word.Letters.Count == 0)
                {
                    continue;
                }
                double baseline = word.Letters[0].StartBaseLine.Y;
                if (builder.Length > 0)
                {
                    bool newLine = Math.Abs(baseline - lastBaseline) > word.Letters[0].PointSize / 2;
                    builder.Append(newLine ? '\n' : ' ');
                    text.LetterOf.Add(-1);
                }
                lastBaseline = baseline;
                foreach (Letter letter in word.Letters)
                {
                    UglyToad.PdfPig.Core.PdfRectangle box = letter.BoundingBox;
                    TextLetter item = new TextLetter
                    {
                        Value = letter.Value,
                        Box = space.ToView(new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XPoint(box.Left, box.Bottom), new PdfSharp.Drawing.XPoint(box.Right, box.Top))),
                        FontName = CleanFontName(letter.FontName),
                        FontSize = (float)letter.PointSize,
                        Bold = letter.Font != null && letter.Font.IsBold,
                        Italic = letter.Font != null && letter.Font.IsItalic,
                        Index = builder.Length
                    };
                    if (letter.Color != null)
                    {
                        var rgb = letter.Color.ToRGBValues();
                        item.R = (float)rgb.r;
                        item.G = (float)rgb.g;
                        item.B = (float)rgb.b;
                    }
                    text.Letters.Add(item);
                    builder.Append(letter.Value);
                    for (int i = 0; i < letter.Value.Length; i++)
                    {
                        text.LetterOf.Add(text.Letters.Count - 1);
                    }
                }
            }
            text.Text = builder.ToString();
            return text;
        }

        /// <summary>A scanned document: its pages carry images and no text.</summary>
        public bool IsScanned()
        {
            lock (sync)
            {
                bool images = false;
                for (int number = 1; number <= PageCount; number++)
                {
                    if (TextOf(number).Letters.Count > 0)
                    {
                        return false;
                    }
                    images = images || textDocument.GetPage(number).GetImages().Any();
                }
                return images;
            }
        }

        /// <summary>A font name without its subset prefix ("ABCDEF+Name") and style suffix.</summary>
        private static string CleanFontName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            int plus = name.IndexOf('+');
            if (plus == 6)
            {
                name = name.Substring(plus + 1);
            }
            int comma = name.IndexOf(',');
            return comma > 0 ? name.Substring(0, comma) : name;
        }

        /// <summary>
        /// The hits of the text on the page: matching case or not, and ignoring punctuation and
        /// spacing when asked.
        /// </summary>
        public List<SearchHit> Search(int pageNumber, string searched, bool matchCase, bool ignoreSymbols)
        {
            List<SearchHit> hits = new List<SearchHit>();
            if (string.IsNullOrEmpty(searched))
            {
                return hits;
            }
            PageText text = TextOf(pageNumber);
            List<int> positions = new List<int>();
            StringBuilder normalized = new StringBuilder();
            for (int i = 0; i < text.Text.Length; i++)
            {
                char c = text.Text[i];
                if (ignoreSymbols && !char.IsLetterOrDigit(c))
                {
                    continue;
                }
                normalized.Append(matchCase ? c : char.ToLowerInvariant(c));
                positions.Add(i);
            }
            string pattern = new string(searched.Where(c => !ignoreSymbols || char.IsLetterOrDigit(c)).Select(c => matchCase ? c : char.ToLowerInvariant(c)).ToArray());
            if (pattern.Length == 0)
            {
                return hits;
            }
            string haystack = normalized.ToString();
            for (int at = haystack.IndexOf(pattern, StringComparison.Ordinal); at >= 0; at = haystack.IndexOf(pattern, at + pattern.Length, StringComparison.Ordinal))
            {
                int begin = positions[at];
                int end = positions[at + pattern.Length - 1];
                int lineStart = text.Text.LastIndexOf('\n', begin) + 1;
                int lineEnd = text.Text.IndexOf('\n', end);
                if (lineEnd < 0)
                {
                    lineEnd = text.Text.Length;
                }
                hits.Add(new SearchHit
                {
                    PageNumber = pageNumber,
                    Text = text.Text.Substring(lineStart, lineEnd - lineStart),
                    Begin = begin - lineStart,
                    End = end - lineStart,
                    Regions = text.Regions(begin, end)
                });
            }
            return hits;
        }
    }
}
