/*
 * Creates a new native annotation of a requested kind and wraps it in the managed class that fits
 * it. The one static method maps each managed enum value to a native type code and asks
 * NativeMethods.CreateAnnot for the object. It then casts the returned pointer to the native
 * struct that the wrapper expects and hands it over. Several kinds share one wrapper class, and
 * only the native type they were created with tells them apart.
 */
using renviTra;
using renviTra.Interop;
using renviTra.nsPdfEditor;
using renviTra.nsPdfEditor.Interop;

namespace nsPDFEditor_CLR {
    public class ClrAnnotFactory {

        /// <summary>
        /// Returns null for any enum value that has no case, and then no native object is created,
        /// so callers must check the result before they use it.
        /// </summary>
        public static unsafe ClrAnnotation GetAnnot(ClrAnnotTypesEnum annotType) {
            ClrAnnotation result = null;
            switch (annotType) {
            // Highlight, underline and strike-out all become ClrTextMarkupAnnot and differ only in
            // the native type code, so another markup kind needs one more case here with its own
            // code.
            case ClrAnnotTypesEnum.Highlight:
                result = new ClrTextMarkupAnnot((TextMarkupAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Highlight), null);
                break;
            case ClrAnnotTypesEnum.Underline:
                result = new ClrTextMarkupAnnot((TextMarkupAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Underline), null);
                break;
            case ClrAnnotTypesEnum.StrikeOut:
                result = new ClrTextMarkupAnnot((TextMarkupAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_StrikeOut), null);
                break;

            case ClrAnnotTypesEnum.Text:
                result = new ClrTextAnnot((TextAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Text), null);
                break;
            case ClrAnnotTypesEnum.FreeText:
                result = new ClrFreeTextAnnot((FreeTextAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_FreeText), null);
                break;
            case ClrAnnotTypesEnum.Link:
                result = new ClrLinkAnnot((LinkAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Link), null);
                break;

            case ClrAnnotTypesEnum.Line:
                result = new ClrLineAnnot((LineAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Line), null);
                break;
            // Square and circle share ClrSquareCircleAnnot in the same way, and polygon and
            // polyline below share ClrPolyAnnot.
            case ClrAnnotTypesEnum.Square:
                result = new ClrSquareCircleAnnot((SquareCircleAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Square), null);
                break;
            case ClrAnnotTypesEnum.Circle:
                result = new ClrSquareCircleAnnot((SquareCircleAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Circle), null);
                break;
            case ClrAnnotTypesEnum.Polygon:
                result = new ClrPolyAnnot((PolyAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Polygon), null);
                break;
            case ClrAnnotTypesEnum.PolyLine:
                result = new ClrPolyAnnot((PolyAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_PolyLine), null);
                break;
            case ClrAnnotTypesEnum.Ink:
                result = new ClrInkAnnot((InkAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Ink), null);
                break;

            case ClrAnnotTypesEnum.Popup:
                result = new ClrPopupAnnot((PopupAnnot*)NativeMethods.CreateAnnot(AnnotTypesEnum.ATE_Popup), null);
                break;
            }
            return result;
        }
    }
}
