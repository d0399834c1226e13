/*
 * Holds a float rectangle with a caller-defined tag and moves or scales it, with no drawing and no
 * events.
 */
using System.Drawing;
using PdfEditor.Utils;

namespace PdfEditor.Controls
{
    public class EditRect4
    {
        public EditRect4()
        {
        }

        public EditRect4(RectangleF initRect)
        {
            rect = initRect;
        }

        RectangleF rect = RectangleF.Empty;
        public RectangleF Rect
        {
            get { return rect; }
            set
            {
                if (value != rect)
                {
                    rect = value;
                    return;
                }
            }
        }

        public object Tag { get; set; }

        public void Offset(float dx, float dy)
        {
            // RectangleF is a struct and Rect returns a copy, so the copy is offset and then
            // assigned back.
            RectangleF tmp = Rect;
            tmp.Offset(dx, dy);
            Rect = tmp;
        }

        public void Scale(PointF scalePt, float sX, float sY)
        {
            // GraphUtil.ScaleRect scales the rectangle about scalePt, and the result replaces
            // Rect.
            this.Rect = GraphUtil.ScaleRect(this.Rect, scalePt, sX, sY);
        }
    }
}
