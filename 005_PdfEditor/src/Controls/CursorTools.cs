/*
 * Builds the editor's custom mouse cursors once, as static read-only fields, each loaded from an
 * embedded resource byte array through a non-writable MemoryStream. All callers share the same
 * Cursor instances, and two fields are aliases of an earlier field rather than separate cursors.
 */
using System.Drawing;
using System.Windows.Forms;
using PdfEditor.Properties;
using System.IO;
using BLL;

namespace PdfEditor.Controls
{
    public class CursorTools
    {
        /// <summary>
        /// The stream is opened read-only over the resource bytes, and the Cursor constructor reads
        /// the cursor image from it.
        /// </summary>
        public static readonly Cursor HandMouseUpCursor = new Cursor(new MemoryStream(Resources.HandCursor1, false));
        public static readonly Cursor HandMouseDownCursor = new Cursor(new MemoryStream(Resources.HandCursor2, false));
        public static readonly Cursor MoveObjCursor = new Cursor(new MemoryStream(Resources.MoveObj, false));
        public static readonly Cursor SelectObjCursor = new Cursor(new MemoryStream(Resources.WithSamllBox, false));
        public static readonly Cursor CrossCursor = new Cursor(new MemoryStream(Resources.Cross, false));
        public static readonly Cursor BlackArrow = new Cursor(new MemoryStream(Resources.BlackArrow, false));
        public static readonly Cursor BubbleCursor = new Cursor(new MemoryStream(Resources.BubbleAnnot, false));
        public static readonly Cursor NeedTextCursor = new Cursor(new MemoryStream(Resources.DashedBox2, false));
        /// <summary>
        /// Static initializers run in textual order, so this alias works only because
        /// NeedTextCursor is declared above it; it is the same object, not a copy.
        /// </summary>
        public static readonly Cursor FreeTextCursor = CursorTools.NeedTextCursor;
        public static readonly Cursor PenCursor = new Cursor(new MemoryStream(Resources.Pen, false));
        public static readonly Cursor EraserCursor = new Cursor(new MemoryStream(Resources.Eraser, false));
        public static readonly Cursor HandWebCursor = new Cursor(new MemoryStream(Resources.LinkWebHand, false));
        public static readonly Cursor CropCursor = new Cursor(new MemoryStream(Resources.Crop, false));
        public static readonly Cursor DragImage = new Cursor(new MemoryStream(Resources.Stop, false));
        public static readonly Cursor CircelCursor = new Cursor(new MemoryStream(Resources.Circel, false));
        public static readonly Cursor DragFileCursor = new Cursor(new MemoryStream(Resources.dragFileCursor, false));
        /// <summary>
        /// Also the same instance as NeedTextCursor, so free-text and insert-text modes show an
        /// identical cursor.
        /// </summary>
        public static readonly Cursor InsertTextCursor = CursorTools.NeedTextCursor; // 插入文本
    }
}
