/*
 * Selects whether a free-text edit targets the border or the text.
 */
namespace PdfEditor.Controls.AnnotationCtrls
{
    public enum FreeTextEditMode
    {
        BorderEdit,
        TextEdit
    }
}
