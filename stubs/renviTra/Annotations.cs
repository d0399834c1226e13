// Stand-in for the native PDF engine renviTra (not available): annotations. Each annotation struct holds a
// handle to its AnnotationData; the document keeps its annotations in the PDF (Engine/PdfFile.Annotations.cs).
using System.Collections.Generic;
using renviTra.Engine;

namespace renviTra
{
    public enum AnnotTypesEnum
    {
        ATE_Highlight, ATE_Underline, ATE_StrikeOut, ATE_Text, ATE_FreeText, ATE_Link, ATE_Line, ATE_Square, ATE_Circle,
        ATE_Polygon, ATE_PolyLine, ATE_Ink, ATE_Popup, ATE_Stamp, ATE_Watermark, ATE_Squiggly, ATE_Caret, ATE_FileAttachement,
        ATE_Sound, ATE_Movie, ATE_Widget, ATE_Screen, ATE_Printermark, ATE_Trapnet, ATE_Type3D, ATE_Unknown
    }

    public struct Annot { public int mHandle; }
    public struct TextMarkupAnnot { public int mHandle; }
    public struct TextAnnot { public int mHandle; }
    public struct FreeTextAnnot { public int mHandle; }
    public struct LinkAnnot { public int mHandle; }
    public struct LineAnnot { public int mHandle; }
    public struct SquareCircleAnnot { public int mHandle; }
    public struct PolyAnnot { public int mHandle; }
    public struct InkAnnot { public int mHandle; }
    public struct PopupAnnot { public int mHandle; }

    /// <summary>An annotation colour: its colour space, whether it is set, its parts, and its alpha.</summary>
    public struct AnnotColor
    {
        public struct Alpha
        {
            public float mValue;
            public bool mValid;
        }

        public int mSpecification;
        public bool mValid;
        public int mCount;
        public float mC0;
        public float mC1;
        public float mC2;
        public float mC3;
        public Alpha mAlpha;
    }

    public static unsafe partial class NativeMethods
    {
        /// <summary>A new annotation of the kind, on no page yet.</summary>
        public static void* CreateAnnot(AnnotTypesEnum type)
        {
            return WrapAnnotation(new AnnotationData { Type = type, Name = System.Guid.NewGuid().ToString("N") });
        }

        /// <summary>An annotation struct for the data.</summary>
        public static void* WrapAnnotation(AnnotationData data)
        {
            Annot* annot = Native.Alloc<Annot>();
            annot->mHandle = Native.Register(data);
            return annot;
        }

        public static void DeleteAnnot(void* annot)
        {
            if (annot != null)
            {
                Native.Release(((Annot*)annot)->mHandle);
                Native.Free(annot);
            }
        }

        public static AnnotationData GetAnnotationData(void* annot)
        {
            return Native.Get<AnnotationData>(((Annot*)annot)->mHandle);
        }

        /// <summary>The page's annotations, in the order of the page's list.</summary>
        public static List<AnnotationData> GetPageAnnotations(Page* page)
        {
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            return file.Annotations(file.PageNumberOf(page->mPageId));
        }

        /// <summary>Adds the annotation (and its popup) to the page; 0 on success.</summary>
        public static uint AddAnnotation(Page* page, AnnotationData data)
        {
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            data.PageId = page->mPageId;
            return file.AddAnnotations(new[] { data }) ? 0u : 1u;
        }

        /// <summary>Writes the annotations' values back to the document; 0 on success.</summary>
        public static uint ModifyAnnotations(Document* document, IList<AnnotationData> annotations)
        {
            return FileOf(document).ModifyAnnotations(annotations) ? 0u : 1u;
        }

        public static uint DeleteAnnotations(Document* document, IList<AnnotationData> annotations)
        {
            return FileOf(document).DeleteAnnotations(annotations) ? 0u : 1u;
        }

        public static uint MoveAnnotations(Document* document, IList<AnnotationData> annotations, float dx, float dy)
        {
            foreach (AnnotationData annotation in annotations)
            {
                annotation.Offset(dx, dy);
            }
            return ModifyAnnotations(document, annotations);
        }

        public static int AnnotationCount(Document* document, int pageNumber)
        {
            PdfFile file = FileOf(document);
            if (pageNumber > 0)
            {
                return file.Annotations(pageNumber).Count;
            }
            int count = 0;
            for (int number = 1; number <= file.PageCount; number++)
            {
                count += file.Annotations(number).Count;
            }
            return count;
        }
    }
}
