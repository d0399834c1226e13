// Stand-in for the native PDF engine renviTra (not available): searching the document's text and reading
// a page's text (selection, caret, fonts), on the text that Engine/PdfFile.Text.cs reads with PdfPig.
using System;
using System.Collections.Generic;
using renviTra.Engine;

namespace renviTra
{
    /// <summary>The font, size, style and colour of a run of text.</summary>
    [Serializable]
    public class TextStyle
    {
        public string FontName;
        public float FontSize;
        public bool Bold;
        public bool Italic;
        public float R;
        public float G;
        public float B;

        public void CopyTo(TextStyle other)
        {
            other.FontName = FontName;
            other.FontSize = FontSize;
            other.Bold = Bold;
            other.Italic = Italic;
            other.R = R;
            other.G = G;
            other.B = B;
        }

        public bool SameAs(TextStyle other)
        {
            return FontName == other.FontName && FontSize == other.FontSize && Bold == other.Bold && Italic == other.Italic && R == other.R && G == other.G && B == other.B;
        }
    }

    /// <summary>A hit of a search: page, the line it is on (Text) with its first and last character there, and its boxes.</summary>
    public sealed class SearchHit
    {
        public int PageNumber;
        public string Text;
        public int Begin;
        public int End;
        public List<Rect> Regions;
    }

    public static unsafe partial class NativeMethods
    {
        private sealed class SearchState
        {
            public PdfFile File;
            public string Text;
            public bool MatchCase;
            public bool IgnoreSymbols;
            public int Cursor;
            public int NextPage;
            public bool Cancelled;
            public List<SearchHit> Data = new List<SearchHit>();
        }

        /// <summary>A search of the document for the text, starting at the 1-based page.</summary>
        public static SearchResult* CreateSearch(Document* document, string text, bool matchCase, bool ignoreSymbols, int startPage)
        {
            SearchResult* result = Native.Alloc<SearchResult>();
            PdfFile file = FileOf(document);
            int start = Math.Max(1, Math.Min(startPage, Math.Max(1, file.PageCount)));
            result->mHandle = Native.Register(new SearchState { File = file, Text = text, MatchCase = matchCase, IgnoreSymbols = ignoreSymbols, Cursor = start, NextPage = start });
            return result;
        }

        /// <summary>
        /// Searches the page at the search's cursor, then moves the cursor one page on (step 1) or
        /// back (step -1), round the document. The page's hits become the search's data.
        /// </summary>
        public static int SearchPage(SearchResult* result, int step)
        {
            SearchState state = Native.Get<SearchState>(result->mHandle);
            int count = state.File.PageCount;
            int page = state.Cursor;
            state.Data = state.Cancelled || page < 1 || page > count ? new List<SearchHit>() : state.File.Search(page, state.Text, state.MatchCase, state.IgnoreSymbols);
            state.Cursor = count == 0 ? 1 : ((page - 1 + step) % count + count) % count + 1;
            return state.Data.Count;
        }

        /// <summary>
        /// Searches the next page from the start to the end of the document; the page's hits become
        /// the data. True when the search has finished (last page done or cancelled).
        /// </summary>
        public static bool SearchNextResult(SearchResult* result)
        {
            SearchState state = Native.Get<SearchState>(result->mHandle);
            if (state.Cancelled || state.NextPage > state.File.PageCount)
            {
                state.Data = new List<SearchHit>();
                return true;
            }
            state.Data = state.File.Search(state.NextPage, state.Text, state.MatchCase, state.IgnoreSymbols);
            state.NextPage++;
            return state.NextPage > state.File.PageCount;
        }

        public static List<SearchHit> GetSearchData(SearchResult* result)
        {
            return Native.Get<SearchState>(result->mHandle).Data;
        }

        public static void CancelSearch(SearchResult* result)
        {
            Native.Get<SearchState>(result->mHandle).Cancelled = true;
        }

        private sealed class TextSelection
        {
            public PdfFile File;
            public int PageId;
            public int Anchor = -1;
            public int Caret = -1;

            /// <summary>Set for a text block being edited: its text instead of the page's, and a click places the caret.</summary>
            public string ElementId;

            /// <summary>Set for a free text annotation being edited (ElementId is its name), and the style its text is in.</summary>
            public AnnotationData Annotation;
            public TextStyle Style;

            public PageText Text
            {
                get { return ElementId == null ? File.TextOf(File.PageNumberOf(PageId)) : LayoutText(this); }
            }
        }

        /// <summary>A reader of the page's text, with an empty selection.</summary>
        public static TextReader* CreateTextReader(Page* page)
        {
            TextReader* reader = Native.Alloc<TextReader>();
            reader->mHandle = Native.Register(new TextSelection { File = Native.Get<PdfFile>(page->mDocument), PageId = page->mPageId });
            return reader;
        }

        private static TextSelection SelectionOf(TextReader* reader)
        {
            return Native.Get<TextSelection>(reader->mHandle);
        }

        /// <summary>Selects the word at the point (page coordinates); false when there is no text.</summary>
        public static bool SelectWord(TextReader* reader, float x, float y)
        {
            TextSelection selection = SelectionOf(reader);
            PageText text = selection.Text;
            int at = text.PositionAt(x, y);
            if (at < 0)
            {
                return false;
            }
            if (selection.ElementId != null)
            {
                Rect box = text.Letters[at].Box;
                selection.Caret = selection.Anchor = x > (box.mX1 + box.mX2) / 2 ? at + 1 : at;
                return true;
            }
            int first = at, last = at;
            while (first > 0 && text.LetterOf[first - 1] >= 0)
            {
                first--;
            }
            while (last + 1 < text.Text.Length && text.LetterOf[last + 1] >= 0)
            {
                last++;
            }
            selection.Anchor = first;
            selection.Caret = last + 1;
            return true;
        }

        /// <summary>Selects the text from the letter nearest the first point to the one nearest the second.</summary>
        public static bool SelectRange(TextReader* reader, float x1, float y1, float x2, float y2)
        {
            TextSelection selection = SelectionOf(reader);
            PageText text = selection.Text;
            int from = text.PositionAt(x1, y1);
            int to = text.PositionAt(x2, y2);
            if (from < 0 || to < 0)
            {
                return false;
            }
            selection.Anchor = Math.Min(from, to);
            selection.Caret = Math.Max(from, to) + 1;
            return true;
        }

        public static bool SelectAllText(TextReader* reader)
        {
            TextSelection selection = SelectionOf(reader);
            int length = selection.Text.Text.Length;
            selection.Anchor = 0;
            selection.Caret = length;
            return length > 0;
        }

        private static void Selected(TextSelection selection, out int first, out int end)
        {
            first = Math.Max(0, Math.Min(selection.Anchor, selection.Caret));
            end = Math.Max(selection.Anchor, selection.Caret);
        }

        public static string GetSelectedText(TextReader* reader)
        {
            TextSelection selection = SelectionOf(reader);
            int first, end;
            Selected(selection, out first, out end);
            string text = selection.Text.Text;
            return end <= first ? string.Empty : text.Substring(first, Math.Min(end, text.Length) - first).Replace("\n", Environment.NewLine);
        }

        /// <summary>The boxes of the selected text, one per line.</summary>
        public static List<Rect> GetSelectedRegions(TextReader* reader)
        {
            TextSelection selection = SelectionOf(reader);
            int first, end;
            Selected(selection, out first, out end);
            return end <= first ? new List<Rect>() : selection.Text.Regions(first, end - 1);
        }

        /// <summary>The caret as a line from the top to the bottom of its letter; false without one.</summary>
        public static bool GetCaret(TextReader* reader, out Point top, out Point bottom)
        {
            top = bottom = new Point();
            TextSelection selection = SelectionOf(reader);
            PageText text = selection.Text;
            if (selection.Caret < 0 || text.Letters.Count == 0)
            {
                return false;
            }
            bool after = selection.Caret >= text.Text.Length || text.LetterOf[selection.Caret] < 0;
            int position = Math.Min(after ? selection.Caret - 1 : selection.Caret, text.Text.Length - 1);
            while (position > 0 && text.LetterOf[position] < 0)
            {
                position--;
            }
            Rect box = text.Letters[Math.Max(0, text.LetterOf[Math.Max(0, position)])].Box;
            float x = after ? box.mX2 : box.mX1;
            top = new Point { mX = x, mY = box.mY1 };
            bottom = new Point { mX = x, mY = box.mY2 };
            return true;
        }

        /// <summary>
        /// Moves the caret by a letter (left, right), a line (up, down) or to the line's start or end
        /// (home, end); with extend the selection grows, otherwise it collapses to the caret.
        /// </summary>
        public static void MoveCaret(TextReader* reader, int direction, bool extend, bool word)
        {
            TextSelection selection = SelectionOf(reader);
            PageText text = selection.Text;
            int length = text.Text.Length;
            int caret = Math.Max(0, selection.Caret);
            int lineStart = LineStart(text.Text, caret);
            int lineEnd = LineEnd(text.Text, caret);
            int column = caret - lineStart;
            switch (direction)
            {
                case 0:
                    caret = word ? Math.Max(0, text.Text.LastIndexOfAny(new[] { ' ', '\n' }, Math.Max(0, caret - 2)) + 1) : caret - 1;
                    break;
                case 1:
                    int next = caret + 1 < length ? text.Text.IndexOfAny(new[] { ' ', '\n' }, caret + 1) : -1;
                    caret = word ? (next < 0 ? length : next + 1) : caret + 1;
                    break;
                case 2:
                    if (lineStart > 0)
                    {
                        int previousStart = LineStart(text.Text, lineStart - 1);
                        caret = previousStart + Math.Min(column, lineStart - 1 - previousStart);
                    }
                    break;
                case 3:
                    if (lineEnd < length)
                    {
                        caret = lineEnd + 1 + Math.Min(column, LineEnd(text.Text, lineEnd + 1) - lineEnd - 1);
                    }
                    break;
                case 4:
                    caret = lineStart;
                    break;
                case 5:
                    caret = lineEnd;
                    break;
            }
            selection.Caret = Math.Max(0, Math.Min(length, caret));
            if (!extend || selection.Anchor < 0)
            {
                selection.Anchor = selection.Caret;
            }
        }

        private static int LineStart(string text, int position)
        {
            return position > 0 ? text.LastIndexOf('\n', Math.Min(position, text.Length) - 1) + 1 : 0;
        }

        private static int LineEnd(string text, int position)
        {
            int end = text.IndexOf('\n', Math.Min(position, text.Length));
            return end < 0 ? text.Length : end;
        }

        /// <summary>The styles of the selected text, one for each change of font, size, style or colour.</summary>
        public static List<TextStyle> GetSelectedStyles(TextReader* reader)
        {
            TextSelection selection = SelectionOf(reader);
            PageText text = selection.Text;
            int first, end;
            Selected(selection, out first, out end);
            List<TextStyle> styles = new List<TextStyle>();
            TextStyle last = null;
            for (int i = first; i < end && i < text.LetterOf.Count; i++)
            {
                if (text.LetterOf[i] < 0)
                {
                    continue;
                }
                TextLetter letter = text.Letters[text.LetterOf[i]];
                if (last == null || !last.SameAs(letter))
                {
                    last = letter;
                    styles.Add(last);
                }
            }
            // A free text with nothing selected in it has its own style.
            if (styles.Count == 0 && selection.Style != null)
            {
                styles.Add(selection.Style);
            }
            return styles;
        }
    }
}
