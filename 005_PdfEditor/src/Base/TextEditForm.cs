/*
 * Text-editing enums: the kind of item to insert, the two delete keys, and caret moves.
 */
namespace PdfEditor.Base
{
    using System.Windows.Forms;

    public enum InsertItemType
    {
        Chars,
        Contrl
    }

    public enum DeleteCharType
    {
        BackSpace,
        Delete
    }

    public enum MoveCaretType
    {
        Left,
        Right,
        Up,
        Down,
        Home,
        End
    }
}
