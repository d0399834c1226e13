/*
 * Read-tool states: where a mouse press landed and what is being selected.
 */
namespace PdfEditor.Controls
{
    public enum ReadStaus
    {
        InitStatus,
        MouseDownTextArea,
        MouseDownOtherObj,
        MouseDownBlankArea,
        SelectingText,
        SelectingObjs
    }
}
