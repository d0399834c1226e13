/*
 * Draws an underline text-markup annotation. After the base drawing, each quad region gets a line
 * from its P3 corner to its P4 corner in the inner color. The parameterless constructor starts
 * with no native annotation.
 */
using System.Drawing;

namespace PdfEditor.Base
{
    public class UnderLineAnnotation : TextMarkupAnnotation
    {
        private static Color defaultUnderLineColor = Color.Green;
        public UnderLineAnnotation(nsPDFEditor_CLR.ClrTextMarkupAnnot annot) : base(AnnotationType.Underline, annot) { }
        public UnderLineAnnotation() : base(AnnotationType.Underline, null) { }
        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
            DrawUnderLine(g);
        }
        private void DrawUnderLine(Graphics g)
        {
            // A null or empty region list leaves only the base drawing.
            if (QuardRectList == null || QuardRectList.Count == 0)
                return;
            using (Pen pen = new Pen(InnerColor))
            {
                foreach (Regn r in QuardRectList)
                {
                    g.DrawLine(pen, r.P3, r.P4);
                }
            }

        }
    }
}
