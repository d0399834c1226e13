/*
 * InitStatus and MouseUp both equal 0, so the two can't be told apart at runtime.
 */
namespace PdfEditor.Controls
{
    public enum HandStatus
    {
        InitStatus,
        MouseUp = 0,
        MouseDown = 1
    }
}
