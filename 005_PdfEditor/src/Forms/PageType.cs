/*
 * General, Font and Update, valued 0 to 2.
 */
namespace PdfEditor.Forms
{
    public enum PageType
    {
        General,
        Font,
        Update
    }
}
