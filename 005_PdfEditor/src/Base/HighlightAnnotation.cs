/*
 * Draws a highlight text-markup annotation. The base drawing runs first, then every quad region is
 * filled with the inner color at alpha 100 of 255, so the underlying text shows through. It can
 * wrap a native markup annotation or start with none.
 */
using System.Drawing;
using System.Drawing.Drawing2D;


namespace PdfEditor.Base
{
    public class HighlightAnnotation : TextMarkupAnnotation
    {
        public HighlightAnnotation(nsPDFEditor_CLR.ClrTextMarkupAnnot annot) : base(AnnotationType.Highlight, annot) { }
        
        public HighlightAnnotation():base(AnnotationType.Highlight,null)
        {
        }
        
        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
            DrawHightlight(g);
        }

        private void DrawHightlight(Graphics g)
        {
            if (QuardRectList == null || QuardRectList.Count == 0)
                return;

            // FromArgb keeps InnerColor's RGB and replaces only its alpha. FillPath closes each
            // region's outline implicitly.
            using (Brush brush = new SolidBrush(Color.FromArgb(100, InnerColor)))
            {
                GraphicsPath path;
                foreach (Regn r in QuardRectList)
                {
                    path = new GraphicsPath();
                    path.AddLines(r.RegnPoints);
                    g.FillPath(brush, path);
                }
            }
        }
    }
}
