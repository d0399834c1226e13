/*
 * Mouse event kinds (0–4) followed by three move phases (5–7).
 */
namespace PdfEditor.Controls.GraphicCtrls
{
    public enum MsgType
    {
        MouseDown,
        MouseMove,
        MouseUp,
        Click,
        DoubleClick,
        StartMove,
        Moving,
        Moved
    }
}
