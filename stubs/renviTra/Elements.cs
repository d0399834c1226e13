// Stand-in for the native PDF engine renviTra (not available): the content elements of a page as the wrapper
// holds them. Each element has one Element struct while the document is open (so that two fetches of it give
// the same pointer); its handle names the page and the element. The work is in Engine/PdfFile.Elements.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using renviTra.Engine;

namespace renviTra
{
    public static unsafe partial class NativeMethods
    {
        private sealed class ElementRef
        {
            public PdfFile File;
            public int PageId;
            public string Id;
        }

        private static readonly XmlSerializer elementListSerializer = new XmlSerializer(typeof(List<ElementData>));

        /// <summary>The element's struct, its box and kind brought up to date.</summary>
        private static Element* StructOf(PdfFile file, int pageId, ElementData data)
        {
            lock (file.ElementStructs)
            {
                IntPtr pointer;
                string key = pageId + ":" + data.Id;
                if (!file.ElementStructs.TryGetValue(key, out pointer))
                {
                    Element* created = Native.Alloc<Element>();
                    created->mHandle = Native.Register(new ElementRef { File = file, PageId = pageId, Id = data.Id });
                    pointer = (IntPtr)created;
                    file.ElementStructs[key] = pointer;
                }
                Element* element = (Element*)pointer;
                element->Rect = data.Bounds;
                element->mType = data.Kind;
                return element;
            }
        }

        private static List<IntPtr> Structs(PdfFile file, int pageId, IEnumerable<ElementData> elements)
        {
            return elements.Select(e => (IntPtr)StructOf(file, pageId, e)).ToList();
        }

        /// <summary>The struct of the element with the handle.</summary>
        public static Element* GetElementByHandle(int handle)
        {
            ElementRef reference = Native.Get<ElementRef>(handle);
            lock (reference.File.ElementStructs)
            {
                return (Element*)reference.File.ElementStructs[reference.PageId + ":" + reference.Id];
            }
        }

        /// <summary>The element's values now, or null when it is no longer on its page.</summary>
        public static ElementData GetElementData(Element* element)
        {
            ElementRef reference = Native.Get<ElementRef>(element->mHandle);
            int pageNumber = reference == null ? -1 : reference.File.PageNumberOf(reference.PageId);
            if (pageNumber < 1)
            {
                return null;
            }
            ElementData data = reference.File.Elements(pageNumber).Find(e => e.Id == reference.Id);
            if (data != null)
            {
                StructOf(reference.File, reference.PageId, data);
            }
            return data;
        }

        /// <summary>The elements of the page, in drawing order.</summary>
        public static List<IntPtr> GetPageElements(Page* page)
        {
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            return Structs(file, page->mPageId, file.Elements(file.PageNumberOf(page->mPageId)));
        }

        /// <summary>The top element whose box holds the point (of the kind, when kind is above 0), or null.</summary>
        public static Element* FetchElementAt(Page* page, float x, float y, int kind)
        {
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            ElementData hit = file.Elements(file.PageNumberOf(page->mPageId)).LastOrDefault(e =>
            {
                Rect r = e.Bounds;
                return (kind <= 0 || e.Kind == kind) && x >= r.mX1 && x <= r.mX2 && y >= r.mY1 && y <= r.mY2;
            });
            return hit == null ? null : StructOf(file, page->mPageId, hit);
        }

        /// <summary>The elements whose boxes meet the rectangle.</summary>
        public static List<IntPtr> FetchElementsIn(Page* page, Rect rect)
        {
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            float left = Math.Min(rect.mX1, rect.mX2), right = Math.Max(rect.mX1, rect.mX2);
            float top = Math.Min(rect.mY1, rect.mY2), bottom = Math.Max(rect.mY1, rect.mY2);
            return Structs(file, page->mPageId, file.Elements(file.PageNumberOf(page->mPageId)).Where(e =>
            {
                Rect r = e.Bounds;
                return r.mX1 <= right && r.mX2 >= left && r.mY1 <= bottom && r.mY2 >= top;
            }));
        }

        /// <summary>
        /// Changes the elements as one step: each is replaced by what change makes of a copy of it, or
        /// taken away when change gives null. The changed elements' structs come back, in order.
        /// </summary>
        public static List<IntPtr> ChangeElements(Page* page, IEnumerable<IntPtr> elements, Func<ElementData, ElementData> change)
        {
            return ChangeElements(Native.Get<PdfFile>(page->mDocument), page->mPageId, elements, change);
        }

        private static List<IntPtr> ChangeElements(PdfFile file, int pageId, IEnumerable<IntPtr> elements, Func<ElementData, ElementData> change)
        {
            int pageNumber = file.PageNumberOf(pageId);
            List<ElementData> olds = elements.Select(e => GetElementData((Element*)e)).Where(e => e != null).ToList();
            List<ElementData> news = olds.Select(e => change(e.Clone())).ToList();
            foreach (ElementData changed in news.Where(e => e != null && e.Kind == 1))
            {
                PdfFile.Measure(changed);
            }
            bool done = olds.Count > 0 && file.ChangeElements(pageNumber, edits =>
            {
                for (int i = 0; i < olds.Count; i++)
                {
                    if (news[i] == null || !edits.Added.Exists(e => e.Id == olds[i].Id))
                    {
                        edits.Hide(olds[i]);
                    }
                    if (news[i] != null)
                    {
                        edits.Put(news[i]);
                    }
                }
            });
            return done ? Structs(file, pageId, news.Where(e => e != null)) : null;
        }

        /// <summary>Draws a new element on the page (a text's BaseY given as the top of its first line); its struct, or null.</summary>
        public static Element* AddElement(Page* page, ElementData data)
        {
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            data.Id = "a" + Guid.NewGuid().ToString("N");
            if (data.Kind == 1)
            {
                PdfSharp.Drawing.XFont font = PdfFile.FontOf(data);
                data.BaseY += (float)(font.Size * font.Metrics.Ascent / font.Metrics.UnitsPerEm);
                PdfFile.Measure(data);
            }
            return file.ChangeElements(file.PageNumberOf(page->mPageId), edits => edits.Put(data)) ? StructOf(file, page->mPageId, data) : null;
        }

        /// <summary>The elements' values as bytes, for pasting.</summary>
        public static byte[] CopyElements(IEnumerable<IntPtr> elements)
        {
            MemoryStream stream = new MemoryStream();
            elementListSerializer.Serialize(stream, elements.Select(e => GetElementData((Element*)e)).Where(e => e != null).ToList());
            return stream.ToArray();
        }

        /// <summary>Draws copied elements on the page, moved so that the first starts at the point when one is given.</summary>
        public static List<IntPtr> PasteElements(Page* page, byte[] data, bool atPoint, float x, float y)
        {
            List<ElementData> pasted = (List<ElementData>)elementListSerializer.Deserialize(new MemoryStream(data));
            if (pasted.Count == 0)
            {
                return new List<IntPtr>();
            }
            float dx = atPoint ? x - pasted[0].Box.mX1 : 0, dy = atPoint ? y - pasted[0].Box.mY1 : 0;
            foreach (ElementData element in pasted)
            {
                element.Id = "a" + Guid.NewGuid().ToString("N");
                element.Offset(dx, dy);
            }
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            bool done = file.ChangeElements(file.PageNumberOf(page->mPageId), edits => pasted.ForEach(edits.Put));
            return done ? Structs(file, page->mPageId, pasted) : null;
        }

        /// <summary>An editor of the text element's text: a reader whose text is the element's.</summary>
        public static TextLayout* CreateTextLayout(Page* page, Element* element)
        {
            ElementData data = GetElementData(element);
            if (data == null || data.Kind != 1)
            {
                return null;
            }
            TextLayout* layout = Native.Alloc<TextLayout>();
            layout->mHandle = Native.Register(new TextSelection { File = Native.Get<PdfFile>(page->mDocument), PageId = page->mPageId, ElementId = data.Id });
            return layout;
        }

        private static PageText LayoutText(TextSelection selection)
        {
            PageText text = new PageText();
            ElementData element = LayoutElement(selection);
            if (element == null)
            {
                return text;
            }
            List<Rect> boxes = PdfFile.LetterBoxes(element);
            string value = element.Text.Replace("\r\n", "\n").Replace('\r', '\n');
            for (int i = 0; i < value.Length && i < boxes.Count; i++)
            {
                TextLetter letter = new TextLetter { Value = value[i].ToString(), Box = boxes[i], Index = i };
                element.CopyTo(letter);
                text.Letters.Add(letter);
                text.LetterOf.Add(i);
            }
            text.Text = value.Substring(0, text.Letters.Count);
            return text;
        }

        /// <summary>
        /// An editor of a free text annotation's contents, laid out in its box in the style given; the
        /// annotation (the caller's, which it changes) is saved with each change.
        /// </summary>
        public static TextLayout* CreateFreeTextLayout(Document* document, AnnotationData annotation, TextStyle style)
        {
            TextLayout* layout = Native.Alloc<TextLayout>();
            layout->mHandle = Native.Register(new TextSelection { File = FileOf(document), PageId = annotation.PageId, ElementId = annotation.Name, Annotation = annotation, Style = style });
            return layout;
        }

        /// <summary>A free text's contents as a text element in its box, the first line from its top left.</summary>
        private static ElementData FreeTextElement(TextSelection selection)
        {
            AnnotationData annotation = selection.Annotation;
            ElementData element = new ElementData { Id = annotation.Name, Kind = 1, Box = annotation.Rect, Text = annotation.Contents ?? string.Empty };
            selection.Style.CopyTo(element);
            element.BaseX = annotation.Rect.mX1 + 2;
            element.BaseY = annotation.Rect.mY1 + 2 + element.FontSize;
            return element;
        }

        private static ElementData LayoutElement(TextSelection selection)
        {
            if (selection.Annotation != null)
            {
                return FreeTextElement(selection);
            }
            int pageNumber = selection.File.PageNumberOf(selection.PageId);
            return pageNumber < 1 ? null : selection.File.Elements(pageNumber).Find(e => e.Id == selection.ElementId);
        }

        /// <summary>The struct of the element a layout edits, or null when it is gone.</summary>
        public static Element* GetLayoutElement(TextLayout* layout)
        {
            TextSelection selection = Native.Get<TextSelection>(layout->mHandle);
            ElementData element = LayoutElement(selection);
            return element == null ? null : StructOf(selection.File, selection.PageId, element);
        }

        /// <summary>Changes the element a layout edits, as one step.</summary>
        private static bool ChangeLayout(TextLayout* layout, Action<ElementData, TextSelection> change)
        {
            TextSelection selection = Native.Get<TextSelection>(layout->mHandle);
            if (selection.Annotation != null)
            {
                ElementData text = FreeTextElement(selection);
                change(text, selection);
                selection.Annotation.Contents = text.Text;
                return selection.File.ModifyAnnotations(new[] { selection.Annotation });
            }
            Element* element = GetLayoutElement(layout);
            if (element == null)
            {
                return false;
            }
            return ChangeElements(selection.File, selection.PageId, new[] { (IntPtr)element }, data =>
            {
                change(data, selection);
                return data;
            }) != null;
        }

        /// <summary>Puts the text in place of the selection (or at the caret); the caret goes after it.</summary>
        public static bool LayoutInsert(TextLayout* layout, string inserted)
        {
            return ChangeLayout(layout, (data, selection) =>
            {
                string text = data.Text.Replace("\r\n", "\n").Replace('\r', '\n');
                int first = text.Length, end = text.Length;
                if (selection.Caret >= 0)
                {
                    Selected(selection, out first, out end);
                    first = Math.Min(first, text.Length);
                    end = Math.Max(first, Math.Min(end, text.Length));
                }
                inserted = inserted.Replace("\r\n", "\n").Replace('\r', '\n');
                data.Text = text.Substring(0, first) + inserted + text.Substring(end);
                selection.Caret = selection.Anchor = first + inserted.Length;
            });
        }

        /// <summary>Deletes the selection, or the character after (forward) or before the caret.</summary>
        public static bool LayoutDelete(TextLayout* layout, bool forward)
        {
            TextSelection current = Native.Get<TextSelection>(layout->mHandle);
            int from, to;
            Selected(current, out from, out to);
            ElementData element = LayoutElement(current);
            if (element == null || (to <= from && (forward ? current.Caret >= element.Text.Length : current.Caret <= 0)))
            {
                return false;
            }
            return ChangeLayout(layout, (data, selection) =>
            {
                int first, end;
                Selected(selection, out first, out end);
                if (end <= first)
                {
                    first = forward ? selection.Caret : selection.Caret - 1;
                    end = first + 1;
                }
                data.Text = data.Text.Remove(first, Math.Min(end, data.Text.Length) - first);
                selection.Caret = selection.Anchor = first;
            });
        }

        /// <summary>Changes the look of the element a layout edits (the whole run has one font).</summary>
        public static bool LayoutStyle(TextLayout* layout, Action<ElementData> change)
        {
            return ChangeLayout(layout, (data, selection) => change(data));
        }
    }
}
