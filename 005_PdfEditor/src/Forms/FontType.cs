/*
 * Regular to BoldItalic (0–3), numerically equal to FontStyle Regular, Bold, Italic and
 * Bold|Italic.
 */
namespace PdfEditor.Forms
{
    public enum FontType
    {
        Regular,
        Bold,
        Italic,
        BoldItalic
    }
}
