/*
 * State enums for the object-edit, page-crop, signing, text-edit and typewriter tools, plus the
 * rectangle handle being dragged. PageCutStatus, SignDocumentStatus and TypeWriterStaus each hold
 * only InitStatus. In every enum here the first member is 0 and is the default value.
 */
namespace PdfEditor.Controls
{
    public enum ObjEditStatus
    {
        InitStatus,
        SelectedObject,
        MovingObject,
        EditObject
    }

    public enum PageCutStatus
    {
        InitStatus
    }

    public enum RectEditType
    {
        None,
        DragLeftTop,
        DragLeftBottom,
        DragRightTop,
        DragRightBottom,
        DragMidLeft,
        DragMidRight,
        DragMidTop,
        DragMidBottom,
        MoveRect
    }

    public enum SignDocumentStatus
    {
        InitStatus
    }

    public enum TextEditStatus
    {
        InitStatus,
        BeginSelectTextInsertPoint,
        SelectingTextInsertPoint,
        EndSelectedTextInsertPoint,
        SelectingTextArea,
        SelectedTextArea
    }

    public enum TypeWriterStaus
    {
        InitStatus
    }
}
