// Stand-in for the native PDF engine renviTra (not available): the annotations of a document's pages, read
// from and written to the PDF's /Annots with PDFsharp. Annotations are known by their name (/NM); opening
// a document names those that have none.
using System;
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace renviTra.Engine
{
    internal sealed partial class PdfFile
    {
        private int annotationRevision = -1;
        private readonly Dictionary<int, List<AnnotationData>> pageAnnotations = new Dictionary<int, List<AnnotationData>>();

        /// <summary>Gives every annotation of the document a name, so that it can be found again.</summary>
        private static void NameAnnotations(PdfDocument doc)
        {
            foreach (PdfPage page in doc.Pages)
            {
                PdfArray annots = page.Elements.GetArray("/Annots");
                if (annots == null)
                {
                    continue;
                }
                foreach (PdfItem item in annots.Elements)
                {
                    PdfDictionary annot = Resolve(item) as PdfDictionary;
                    if (annot != null && string.IsNullOrEmpty(annot.Elements.GetString("/NM")))
                    {
                        annot.Elements.SetString("/NM", Guid.NewGuid().ToString("N"));
                    }
                }
            }
        }

        private static PdfItem Resolve(PdfItem item)
        {
            PdfReference reference = item as PdfReference;
            return reference != null ? reference.Value : item;
        }

        /// <summary>The annotations of the page (1-based), as the document has them now.</summary>
        public List<AnnotationData> Annotations(int pageNumber)
        {
            lock (sync)
            {
                if (annotationRevision != Revision)
                {
                    pageAnnotations.Clear();
                    annotationRevision = Revision;
                }
                List<AnnotationData> list;
                if (!pageAnnotations.TryGetValue(pageNumber, out list))
                {
                    list = new List<AnnotationData>();
                    PdfDocument doc = OpenRead();
                    if (doc != null && pageNumber >= 1 && pageNumber <= doc.PageCount)
                    {
                        PdfPage page = doc.Pages[pageNumber - 1];
                        PageSpace space = PageSpace.Of(page);
                        Dictionary<string, AnnotationData> byReference = new Dictionary<string, AnnotationData>();
                        List<PdfDictionary> dictionaries = new List<PdfDictionary>();
                        PdfArray annots = page.Elements.GetArray("/Annots");
                        if (annots != null)
                        {
                            foreach (PdfItem item in annots.Elements)
                            {
                                PdfDictionary dictionary = Resolve(item) as PdfDictionary;
                                if (dictionary == null)
                                {
                                    continue;
                                }
                                AnnotationData data = AnnotationCodec.Read(dictionary, space, pageIds[pageNumber - 1]);
                                list.Add(data);
                                dictionaries.Add(dictionary);
                                if (dictionary.Reference != null)
                                {
                                    byReference[dictionary.Reference.ObjectID.ToString()] = data;
                                }
                            }
                        }
                        // Popups and their parents know each other.
                        for (int i = 0; i < list.Count; i++)
                        {
                            PdfReference popup = dictionaries[i].Elements.GetReference("/Popup");
                            AnnotationData target;
                            if (popup != null && byReference.TryGetValue(popup.ObjectID.ToString(), out target))
                            {
                                list[i].Popup = target;
                                target.ParentName = list[i].Name;
                            }
                        }
                    }
                    pageAnnotations[pageNumber] = list;
                }
                return list.ConvertAll(a => a.Clone());
            }
        }

        /// <summary>Adds annotations to their pages; a popup named by an annotation is added with it.</summary>
        public bool AddAnnotations(IList<AnnotationData> annotations)
        {
            return Edit(doc =>
            {
                foreach (AnnotationData data in annotations)
                {
                    int number = pageIds.IndexOf(data.PageId) + 1;
                    if (number < 1)
                    {
                        return false;
                    }
                    PdfPage page = doc.Pages[number - 1];
                    PdfDictionary dictionary = NewAnnotation(data, page, doc);
                    if (data.Popup != null)
                    {
                        data.Popup.PageId = data.PageId;
                        data.Popup.ParentName = data.Name;
                        PdfDictionary popup = NewAnnotation(data.Popup, page, doc);
                        popup.Elements.SetReference("/Parent", dictionary);
                        dictionary.Elements.SetReference("/Popup", popup);
                    }
                }
                return true;
            });
        }

        private static PdfDictionary NewAnnotation(AnnotationData data, PdfPage page, PdfDocument doc)
        {
            if (string.IsNullOrEmpty(data.Name))
            {
                data.Name = Guid.NewGuid().ToString("N");
            }
            PdfDictionary dictionary = new PdfDictionary(doc);
            doc.Internals.AddObject(dictionary);
            AnnotationCodec.Write(data, dictionary, PageSpace.Of(page), doc);
            dictionary.Elements.SetReference("/P", page);
            Appearances.Write(data, dictionary, PageSpace.Of(page), doc);
            AnnotsOf(page, doc).Elements.Add(dictionary.Reference);
            return dictionary;
        }

        /// <summary>Rewrites annotations from their values; each is found on its page by name.</summary>
        public bool ModifyAnnotations(IList<AnnotationData> annotations)
        {
            return EditEach(annotations, (doc, data, dictionary, page) =>
            {
                dictionary.Elements.Remove("/AP");
                AnnotationCodec.Write(data, dictionary, PageSpace.Of(page), doc);
                Appearances.Write(data, dictionary, PageSpace.Of(page), doc);
            });
        }

        public bool DeleteAnnotations(IList<AnnotationData> annotations)
        {
            return EditEach(annotations, (doc, data, dictionary, page) =>
            {
                PdfArray annots = AnnotsOf(page, doc);
                PdfReference popup = dictionary.Elements.GetReference("/Popup");
                for (int i = annots.Elements.Count - 1; i >= 0; i--)
                {
                    PdfItem item = annots.Elements[i];
                    if (Resolve(item) == dictionary || (popup != null && item is PdfReference && ((PdfReference)item).ObjectID.Equals(popup.ObjectID)))
                    {
                        annots.Elements.RemoveAt(i);
                    }
                }
            });
        }

        /// <summary>Changes each annotation, found on its page by name; false when one is not found or none is given.</summary>
        private bool EditEach(IList<AnnotationData> annotations, Action<PdfDocument, AnnotationData, PdfDictionary, PdfPage> change)
        {
            return Edit(doc =>
            {
                foreach (AnnotationData data in annotations)
                {
                    PdfPage page;
                    PdfDictionary dictionary = Find(doc, data, out page);
                    if (dictionary == null)
                    {
                        return false;
                    }
                    change(doc, data, dictionary, page);
                }
                return annotations.Count > 0;
            });
        }

        private PdfDictionary Find(PdfDocument doc, AnnotationData data, out PdfPage page)
        {
            page = null;
            int number = pageIds.IndexOf(data.PageId) + 1;
            if (number < 1)
            {
                return null;
            }
            page = doc.Pages[number - 1];
            PdfArray annots = page.Elements.GetArray("/Annots");
            if (annots == null)
            {
                return null;
            }
            foreach (PdfItem item in annots.Elements)
            {
                PdfDictionary dictionary = Resolve(item) as PdfDictionary;
                if (dictionary != null && dictionary.Elements.GetString("/NM") == data.Name)
                {
                    return dictionary;
                }
            }
            return null;
        }

        private static PdfArray AnnotsOf(PdfPage page, PdfDocument doc)
        {
            PdfArray annots = page.Elements.GetArray("/Annots");
            if (annots == null)
            {
                annots = new PdfArray(doc);
                page.Elements["/Annots"] = annots;
            }
            return annots;
        }
    }
}
