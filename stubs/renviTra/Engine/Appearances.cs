// Stand-in for the native PDF engine renviTra (not available): appearance streams for the annotations
// that pdfium does not draw without one (free text, lines, polygons and polylines).
using System;
using System.Globalization;
using System.Text;
using PdfSharp.Pdf;

namespace renviTra.Engine
{
    internal static class Appearances
    {
        public static void Write(AnnotationData a, PdfDictionary annotation, PageSpace space, PdfDocument doc)
        {
            StringBuilder content = new StringBuilder();
            float[] colour = a.Color ?? new float[] { 0, 0, 0 };
            float width = a.HasBorderStyle ? a.BorderStyleWidth : a.BorderWidth;
            switch (a.Type)
            {
                case AnnotTypesEnum.ATE_Line:
                    Stroke(content, colour, width);
                    Path(content, a.LinePoints, space, false);
                    ArrowHeads(content, a, space, width);
                    break;
                case AnnotTypesEnum.ATE_Polygon:
                case AnnotTypesEnum.ATE_PolyLine:
                    Stroke(content, colour, width);
                    Path(content, a.Vertices, space, a.Type == AnnotTypesEnum.ATE_Polygon);
                    break;
                case AnnotTypesEnum.ATE_FreeText:
                    FreeText(content, a, space, colour);
                    break;
                default:
                    return;
            }
            PdfRectangle box = space.ToPdf(a.Rect);
            PdfDictionary form = new PdfDictionary(doc);
            form.Elements.SetName("/Type", "/XObject");
            form.Elements.SetName("/Subtype", "/Form");
            form.Elements["/BBox"] = new PdfArray(doc, new PdfReal(box.X1), new PdfReal(box.Y1), new PdfReal(box.X2), new PdfReal(box.Y2));
            PdfDictionary font = new PdfDictionary(doc);
            font.Elements.SetName("/Type", "/Font");
            font.Elements.SetName("/Subtype", "/Type1");
            font.Elements.SetName("/BaseFont", "/Helvetica");
            font.Elements.SetName("/Encoding", "/WinAnsiEncoding");
            PdfDictionary fonts = new PdfDictionary(doc);
            fonts.Elements["/Helv"] = font;
            PdfDictionary resources = new PdfDictionary(doc);
            resources.Elements["/Font"] = fonts;
            if (a.Alpha < 1)
            {
                PdfDictionary state = new PdfDictionary(doc);
                state.Elements.SetReal("/CA", a.Alpha);
                state.Elements.SetReal("/ca", a.Alpha);
                PdfDictionary states = new PdfDictionary(doc);
                states.Elements["/GS0"] = state;
                resources.Elements["/ExtGState"] = states;
                content.Insert(0, "/GS0 gs\n");
            }
            form.Elements["/Resources"] = resources;
            form.CreateStream(Encoding.GetEncoding(1252).GetBytes(content.ToString()));
            doc.Internals.AddObject(form);
            PdfDictionary appearance = new PdfDictionary(doc);
            appearance.Elements.SetReference("/N", form);
            annotation.Elements["/AP"] = appearance;
        }

        private static string N(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static void Stroke(StringBuilder content, float[] colour, float width)
        {
            content.AppendFormat("{0} {1} {2} RG {0} {1} {2} rg {3} w 1 J 1 j\n", N(colour[0]), N(colour[1]), N(colour[2]), N(Math.Max(width, 0.5f)));
        }

        private static void Path(StringBuilder content, Point[] points, PageSpace space, bool close)
        {
            for (int i = 0; i < points.Length; i++)
            {
                double x, y;
                space.ToPdf(points[i].mX, points[i].mY, out x, out y);
                content.AppendFormat("{0} {1} {2}\n", N(x), N(y), i == 0 ? "m" : "l");
            }
            content.Append(close ? "s\n" : "S\n");
        }

        /// <summary>
        /// The arrowheads of a line's ends (/LE): ClosedArrow and OpenArrow point out of the line, their
        /// R forms into it; closed ones are filled in the line's colour.
        /// </summary>
        private static void ArrowHeads(StringBuilder content, AnnotationData a, PageSpace space, float width)
        {
            for (int end = 0; end < 2 && a.LinePoints.Length == 2; end++)
            {
                int style = a.LineEndings[end];
                if (style != 2 && style != 4 && style != 5 && style != 6)
                {
                    continue;
                }
                double tipX, tipY, fromX, fromY;
                space.ToPdf(a.LinePoints[end].mX, a.LinePoints[end].mY, out tipX, out tipY);
                space.ToPdf(a.LinePoints[1 - end].mX, a.LinePoints[1 - end].mY, out fromX, out fromY);
                double angle = Math.Atan2(tipY - fromY, tipX - fromX) + (style >= 5 ? Math.PI : 0);
                double length = Math.Max(6, width * 4);
                content.AppendFormat("{0} {1} m {2} {3} l {4} {5} l {6}\n",
                    N(tipX - length * Math.Cos(angle - Math.PI / 6)), N(tipY - length * Math.Sin(angle - Math.PI / 6)), N(tipX), N(tipY),
                    N(tipX - length * Math.Cos(angle + Math.PI / 6)), N(tipY - length * Math.Sin(angle + Math.PI / 6)), style == 2 || style == 5 ? "b" : "S");
            }
        }

        /// <summary>The text in the annotation's box, in the size and colour of its default appearance.</summary>
        private static void FreeText(StringBuilder content, AnnotationData a, PageSpace space, float[] border)
        {
            PdfRectangle box = space.ToPdf(a.Rect);
            double size = 12;
            string colour = "0 g";
            string[] parts = (a.DefaultAppearance ?? string.Empty).Split(' ');
            for (int i = 1; i < parts.Length; i++)
            {
                double value;
                if (parts[i] == "Tf" && double.TryParse(parts[i - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value > 0)
                {
                    size = value;
                }
                if (parts[i] == "rg" && i >= 3)
                {
                    colour = parts[i - 3] + " " + parts[i - 2] + " " + parts[i - 1] + " rg";
                }
            }
            if (a.Color != null)
            {
                content.AppendFormat("{0} {1} {2} RG 1 w {3} {4} {5} {6} re S\n", N(border[0]), N(border[1]), N(border[2]), N(box.X1 + 0.5), N(box.Y1 + 0.5), N(box.Width - 1), N(box.Height - 1));
            }
            content.AppendFormat("BT /Helv {0} Tf {1} {2} TL\n", N(size), colour, N(size * 1.2));
            content.AppendFormat("{0} {1} Td\n", N(box.X1 + 2), N(box.Y2 - size));
            foreach (string line in (a.Contents ?? string.Empty).Replace("\r", string.Empty).Split('\n'))
            {
                content.Append('(');
                foreach (char c in line)
                {
                    if (c == '(' || c == ')' || c == '\\')
                    {
                        content.Append('\\');
                    }
                    content.Append(c < 256 ? c : '?');
                }
                content.Append(") Tj T*\n");
            }
            content.Append("ET\n");
        }
    }
}
