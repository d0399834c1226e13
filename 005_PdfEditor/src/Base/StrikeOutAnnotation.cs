/*
 * Draws a strikeout text-markup annotation. After the base drawing, each quad region gets one line
 * in the inner color, between the points GraphUtil.MidleLine returns for the P2–P3 and P1–P4
 * corner pairs.
 */
using System.Drawing;
using PdfEditor.Utils;

namespace PdfEditor.Base
{
    public class StrikeOutAnnotation : TextMarkupAnnotation
    {
        public StrikeOutAnnotation(nsPDFEditor_CLR.ClrTextMarkupAnnot annot) : base(AnnotationType.StrikeOut, annot) { }
        public StrikeOutAnnotation():base(AnnotationType.StrikeOut,null)
        {
        }
        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
            DrawStrikeout(g);
        }
        private void DrawStrikeout(Graphics g)
        {
            // A null or empty region list leaves only the base drawing.
            if (QuardRectList == null || QuardRectList.Count == 0)
                return;
            using (Pen pen = new Pen(InnerColor))
            {
                PointF p1, p2;
                foreach (Regn r in QuardRectList)
                {
                    p1 = GraphUtil.MidleLine(r.P2, r.P3);
                    p2 = GraphUtil.MidleLine(r.P1, r.P4);
                    g.DrawLine(pen, p1, p2);
                }
            }

        }
    }
}
