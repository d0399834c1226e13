/*
 * Kinds of page content elements; Null (0) is the default value.
 */
namespace PdfEditor.Base
{
    public enum ElementType
    {
        Null,
        Text,
        Path,
        Image,
        Shading
    }
}
