/*
 * Internal appearance kinds; Error (0) is the default value.
 */
namespace PdfEditor.Forms
{
    internal enum AppearanceType
    {
        Error,
        Noraml,
        Line,
        Text,
        Ink
    }
}
