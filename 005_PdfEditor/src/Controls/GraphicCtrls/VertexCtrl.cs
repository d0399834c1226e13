/*
 * Vertex drag states, vertex positions around a rectangle (plus Handler), and marker shapes.
 */
namespace PdfEditor.Controls.GraphicCtrls
{
    public enum VertexDragingStatus
    {
        NotDrag,
        MouseDown,
        /// <summary>
        /// The explicit values make pairs share a number: MouseDown and StartDrag are 1,
        /// MouseMoving and Draging are 2, MouseUp and Draged are 3. Each pair therefore compares
        /// equal.
        /// </summary>
        StartDrag = 1,
        MouseMoving,
        Draging = 2,
        MouseUp,
        Draged = 3
    }

    public enum VertexFlag
    {
        NotSpecial,
        TopLeft,
        MidTop,
        TopRight,
        MidRight,
        RightBottom,
        MidBottom,
        LeftBottom,
        MidLeft,
        Handler
    }

    public enum VertexType
    {
        Circle,
        Square
    }
}
