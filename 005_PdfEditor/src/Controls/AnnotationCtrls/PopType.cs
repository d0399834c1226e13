/*
 * Separates initialization from single and double clicks; the values run from 0 to 2.
 */
namespace PdfEditor.Controls.AnnotationCtrls
{
    public enum PopType
    {
        Init,
        Click,
        DoubleClick
    }
}
