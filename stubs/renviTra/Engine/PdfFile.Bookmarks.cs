// Stand-in for the native PDF engine renviTra (not available): the document's bookmarks (outlines). They are
// read once into a tree whose nodes keep their ids while the tree is edited; each change writes the whole
// tree back as the PDF's outlines.
using System.Collections.Generic;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace renviTra.Engine
{
    internal sealed class BookmarkNode
    {
        public int Id;
        public BookmarkNode Parent;
        public readonly List<BookmarkNode> Children = new List<BookmarkNode>();
        public BookmarkInformation Info = new BookmarkInformation();
        public int PageId;
    }

    internal sealed partial class PdfFile
    {
        private BookmarkNode bookmarks;
        private readonly Dictionary<int, BookmarkNode> bookmarkIds = new Dictionary<int, BookmarkNode>();
        private int nextBookmarkId;

        private BookmarkNode Bookmarks
        {
            get
            {
                if (bookmarks == null)
                {
                    bookmarkIds.Clear();
                    bookmarks = new BookmarkNode();
                    PdfDocument doc = OpenRead();
                    if (doc != null)
                    {
                        List<PdfPage> pages = new List<PdfPage>(doc.Pages);
                        ReadOutlines(doc.Outlines, bookmarks, pages);
                    }
                }
                return bookmarks;
            }
        }

        private void ReadOutlines(PdfOutlineCollection outlines, BookmarkNode parent, List<PdfPage> pages)
        {
            foreach (PdfOutline outline in outlines)
            {
                BookmarkNode node = NewBookmark(parent, parent.Children.Count);
                node.Info.Title = outline.Title;
                node.Info.Opened = outline.Opened;
                node.Info.Bold = (outline.Style & PdfOutlineStyle.Bold) != 0;
                node.Info.Italic = (outline.Style & PdfOutlineStyle.Italic) != 0;
                if (!outline.TextColor.IsEmpty)
                {
                    node.Info.R = (float)outline.TextColor.R / 255f;
                    node.Info.G = (float)outline.TextColor.G / 255f;
                    node.Info.B = (float)outline.TextColor.B / 255f;
                }
                int index = outline.DestinationPage == null ? -1 : pages.IndexOf(outline.DestinationPage);
                if (index >= 0)
                {
                    node.PageId = pageIds[index];
                    if (outline.Left.HasValue || outline.Top.HasValue)
                    {
                        PageSpace space = PageSpace.Of(pages[index]);
                        double x, y;
                        space.ToView(outline.Left ?? 0, outline.Top ?? 0, out x, out y);
                        node.Info.X = (float)x;
                        node.Info.Y = (float)y;
                        node.Info.HasPosition = true;
                    }
                }
                ReadOutlines(outline.Outlines, node, pages);
            }
        }

        private BookmarkNode NewBookmark(BookmarkNode parent, int index)
        {
            BookmarkNode node = new BookmarkNode { Id = ++nextBookmarkId, Parent = parent };
            parent.Children.Insert(index, node);
            bookmarkIds[node.Id] = node;
            return node;
        }

        private BookmarkNode FindBookmark(int id)
        {
            BookmarkNode root = Bookmarks;
            BookmarkNode node;
            return id == 0 ? root : bookmarkIds.TryGetValue(id, out node) ? node : null;
        }

        public int[] BookmarkChildren(int parentId)
        {
            lock (sync)
            {
                BookmarkNode parent = FindBookmark(parentId);
                return parent == null ? new int[0] : parent.Children.ConvertAll(child => child.Id).ToArray();
            }
        }

        /// <summary>The bookmark's information; its page number is its page's current number, 0 without one.</summary>
        public BookmarkInformation Bookmark(int id, out int parentId)
        {
            lock (sync)
            {
                BookmarkNode node = FindBookmark(id);
                parentId = node == null || node.Parent == null || node.Parent == bookmarks ? 0 : node.Parent.Id;
                if (node == null || id == 0)
                {
                    return null;
                }
                BookmarkInformation info = node.Info.Clone();
                info.PageNumber = pageIds.IndexOf(node.PageId) + 1;
                return info;
            }
        }

        /// <summary>Adds a bookmark under the parent (0 = top level) after the sibling (0 = first); its id, or 0.</summary>
        public int AddBookmark(BookmarkInformation info, int parentId, int afterId)
        {
            lock (sync)
            {
                BookmarkNode parent = FindBookmark(parentId);
                int index = parent == null ? -1 : Position(parent, afterId);
                if (index < 0)
                {
                    return 0;
                }
                BookmarkNode node = NewBookmark(parent, index);
                Set(node, info);
                if (!WriteBookmarks())
                {
                    parent.Children.Remove(node);
                    return 0;
                }
                return node.Id;
            }
        }

        public bool ModifyBookmark(int id, BookmarkInformation info)
        {
            lock (sync)
            {
                BookmarkNode node = FindBookmark(id);
                if (node == null || id == 0)
                {
                    return false;
                }
                BookmarkInformation old = node.Info;
                int oldPage = node.PageId;
                Set(node, info);
                if (!WriteBookmarks())
                {
                    node.Info = old;
                    node.PageId = oldPage;
                    return false;
                }
                return true;
            }
        }

        public bool DeleteBookmark(int id)
        {
            lock (sync)
            {
                BookmarkNode node = FindBookmark(id);
                if (node == null || id == 0)
                {
                    return false;
                }
                int index = node.Parent.Children.IndexOf(node);
                node.Parent.Children.RemoveAt(index);
                if (!WriteBookmarks())
                {
                    node.Parent.Children.Insert(index, node);
                    return false;
                }
                return true;
            }
        }

        /// <summary>Moves a bookmark under the parent (0 = top level) after the sibling (0 = first).</summary>
        public bool MoveBookmark(int id, int parentId, int afterId)
        {
            lock (sync)
            {
                BookmarkNode node = FindBookmark(id);
                BookmarkNode parent = FindBookmark(parentId);
                if (node == null || id == 0 || parent == null || afterId == id)
                {
                    return false;
                }
                for (BookmarkNode up = parent; up != null; up = up.Parent)
                {
                    if (up == node)
                    {
                        return false;
                    }
                }
                BookmarkNode oldParent = node.Parent;
                int oldIndex = oldParent.Children.IndexOf(node);
                oldParent.Children.RemoveAt(oldIndex);
                int index = Position(parent, afterId);
                if (index < 0)
                {
                    oldParent.Children.Insert(oldIndex, node);
                    return false;
                }
                parent.Children.Insert(index, node);
                node.Parent = parent;
                if (!WriteBookmarks())
                {
                    parent.Children.Remove(node);
                    oldParent.Children.Insert(oldIndex, node);
                    node.Parent = oldParent;
                    return false;
                }
                return true;
            }
        }

        private static int Position(BookmarkNode parent, int afterId)
        {
            if (afterId == 0)
            {
                return 0;
            }
            int index = parent.Children.FindIndex(child => child.Id == afterId);
            return index < 0 ? -1 : index + 1;
        }

        private void Set(BookmarkNode node, BookmarkInformation info)
        {
            node.Info = info.Clone();
            node.PageId = info.PageNumber >= 1 && info.PageNumber <= pageIds.Count ? pageIds[info.PageNumber - 1] : 0;
        }

        private bool WriteBookmarks()
        {
            BookmarkNode root = bookmarks;
            return Edit(doc =>
            {
                doc.Outlines.Clear();
                WriteOutlines(doc, doc.Outlines, root);
                return true;
            });
        }

        private void WriteOutlines(PdfDocument doc, PdfOutlineCollection outlines, BookmarkNode parent)
        {
            foreach (BookmarkNode node in parent.Children)
            {
                int index = pageIds.IndexOf(node.PageId);
                PdfPage page = index >= 0 ? doc.Pages[index] : doc.Pages[0];
                PdfOutlineStyle style = (node.Info.Bold ? PdfOutlineStyle.Bold : 0) | (node.Info.Italic ? PdfOutlineStyle.Italic : 0);
                XColor color = XColor.FromArgb((int)(node.Info.R * 255), (int)(node.Info.G * 255), (int)(node.Info.B * 255));
                PdfOutline outline = outlines.Add(node.Info.Title ?? string.Empty, page, node.Info.Opened, style, color);
                if (index >= 0 && node.Info.HasPosition)
                {
                    double x, y;
                    PageSpace.Of(page).ToPdf(node.Info.X, node.Info.Y, out x, out y);
                    outline.PageDestinationType = PdfPageDestinationType.Xyz;
                    outline.Left = x;
                    outline.Top = y;
                }
                WriteOutlines(doc, outline.Outlines, node);
            }
        }
    }
}
