/*
 * Auto (0) or Manual (1); Auto is the default value.
 */
namespace PdfEditor.Forms.Creator
{
    public enum CreatorType
    {
        Auto,
        Manual
    }
}
