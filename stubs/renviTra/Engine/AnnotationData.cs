// Stand-in for the native PDF engine renviTra (not available): an annotation as the engine holds it, in
// page coordinates, and its reading from and writing to a PDF annotation dictionary (PDFsharp).
using System;
using System.Collections.Generic;
using System.Globalization;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace renviTra
{
    /// <summary>
    /// The values of an annotation. Points and rectangles are page coordinates (points from the
    /// top-left corner of the page as it shows); colours are RGB parts from 0 to 1, null for none.
    /// </summary>
    [Serializable]
    public class AnnotationData
    {
        public AnnotTypesEnum Type;
        public string Name;
        public int PageId;
        public Rect Rect;
        public int Flags = 4;
        public string Contents = string.Empty;
        public DateTime Modified = DateTime.Now;
        public DateTime Created = DateTime.Now;
        public float[] Color;
        public float[] InnerColor;
        public float Alpha = 1;
        public string Author = string.Empty;
        public string Subject = string.Empty;
        public string RichText = string.Empty;

        public bool HasBorder;
        public int HorizontalRadius;
        public int VerticalRadius;
        public int BorderWidth = 1;
        public int[] BorderDash;
        public bool HasBorderStyle;
        public int BorderStyle = 3;
        public int BorderStyleWidth = 1;
        public int[] BorderStyleDash;
        public bool HasBorderEffect;
        public int BorderEffect = 1;
        public int BorderEffectIntensity;

        /// <summary>Text markup and link regions: four points each.</summary>
        public List<Point[]> QuadPoints = new List<Point[]>();
        public bool IsOpen;
        public string IconName = "Note";
        public string DefaultAppearance = string.Empty;
        public string DefaultStyle = string.Empty;
        public int Intent;
        public int Quadding;
        public Point[] Callout = new Point[0];
        public int LineEnding = 9;
        public Point[] LinePoints = new Point[2];
        public int[] LineEndings = { 9, 9 };
        public int LeaderLength;
        public uint LeaderExtension;
        public uint LeaderOffset;
        public bool Caption;
        public int CaptionPosition;
        public int[] CaptionOffset = new int[2];
        public float[] RectDifferences = new float[4];
        public Point[] Vertices = new Point[0];
        public List<Point[]> InkList = new List<Point[]>();
        public int LinkType;
        public int TargetPage;
        public Point TargetPosition;
        public string Uri = string.Empty;
        public bool IsMap;
        public int HighlightMode;
        public AnnotationData Popup;
        public string ParentName;

        public AnnotationData Clone()
        {
            AnnotationData copy = (AnnotationData)MemberwiseClone();
            copy.QuadPoints = QuadPoints.ConvertAll(q => (Point[])q.Clone());
            copy.InkList = InkList.ConvertAll(s => (Point[])s.Clone());
            copy.Vertices = (Point[])Vertices.Clone();
            copy.LinePoints = (Point[])LinePoints.Clone();
            copy.Callout = (Point[])Callout.Clone();
            copy.LineEndings = (int[])LineEndings.Clone();
            copy.Popup = Popup == null ? null : Popup.Clone();
            return copy;
        }

        /// <summary>Moves every point of the annotation.</summary>
        public void Offset(float dx, float dy)
        {
            Rect = new Rect { mX1 = Rect.mX1 + dx, mY1 = Rect.mY1 + dy, mX2 = Rect.mX2 + dx, mY2 = Rect.mY2 + dy };
            Func<Point, Point> move = p => new Point { mX = p.mX + dx, mY = p.mY + dy };
            QuadPoints = QuadPoints.ConvertAll(q => Array.ConvertAll(q, p => move(p)));
            InkList = InkList.ConvertAll(s => Array.ConvertAll(s, p => move(p)));
            Vertices = Array.ConvertAll(Vertices, p => move(p));
            LinePoints = Array.ConvertAll(LinePoints, p => move(p));
            Callout = Array.ConvertAll(Callout, p => move(p));
        }
    }
}

namespace renviTra.Engine
{
    /// <summary>Annotation dictionaries of a PDF page to and from AnnotationData.</summary>
    internal static class AnnotationCodec
    {
        private static readonly string[] Subtypes =
        {
            "/Highlight", "/Underline", "/StrikeOut", "/Text", "/FreeText", "/Link", "/Line", "/Square", "/Circle",
            "/Polygon", "/PolyLine", "/Ink", "/Popup", "/Stamp", "/Watermark", "/Squiggly", "/Caret", "/FileAttachment",
            "/Sound", "/Movie", "/Widget", "/Screen", "/PrinterMark", "/TrapNet", "/3D"
        };

        private static readonly string[] Endings = { "/Butt", "/Circle", "/ClosedArrow", "/Diamond", "/OpenArrow", "/RClosedArrow", "/ROpenArrow", "/Slash", "/Square", "/None" };
        private static readonly string[] BorderStyles = { "/B", "/D", "/I", "/S", "/U" };

        public static AnnotTypesEnum TypeOf(PdfDictionary dictionary)
        {
            int index = Array.IndexOf(Subtypes, dictionary.Elements.GetName("/Subtype"));
            return index < 0 ? AnnotTypesEnum.ATE_Unknown : (AnnotTypesEnum)index;
        }

        public static AnnotationData Read(PdfDictionary d, PageSpace space, int pageId)
        {
            PdfDictionary.DictionaryElements e = d.Elements;
            AnnotationData a = new AnnotationData { Type = TypeOf(d), PageId = pageId };
            a.Name = e.GetString("/NM");
            PdfRectangle rect = e.GetRectangle("/Rect");
            a.Rect = space.ToView(rect);
            a.Flags = e.GetInteger("/F");
            a.Contents = e.GetString("/Contents");
            a.Modified = ParseDate(e.GetString("/M"), a.Modified);
            a.Created = ParseDate(e.GetString("/CreationDate"), a.Created);
            a.Color = Colour(e.GetArray("/C"));
            a.InnerColor = Colour(e.GetArray("/IC"));
            a.Alpha = e.ContainsKey("/CA") ? (float)e.GetReal("/CA") : 1;
            a.Author = e.GetString("/T");
            a.Subject = e.GetString("/Subj");
            a.RichText = e.GetString("/RC");
            PdfArray border = e.GetArray("/Border");
            if (border != null && border.Elements.Count >= 3)
            {
                a.HasBorder = true;
                a.HorizontalRadius = (int)Number(border.Elements[0]);
                a.VerticalRadius = (int)Number(border.Elements[1]);
                a.BorderWidth = (int)Number(border.Elements[2]);
                a.BorderDash = border.Elements.Count > 3 ? Ints(border.Elements[3] as PdfArray) : null;
            }
            PdfDictionary bs = e.GetDictionary("/BS");
            if (bs != null)
            {
                a.HasBorderStyle = true;
                a.BorderStyleWidth = bs.Elements.ContainsKey("/W") ? (int)bs.Elements.GetReal("/W") : 1;
                int style = Array.IndexOf(BorderStyles, bs.Elements.GetName("/S"));
                a.BorderStyle = style < 0 ? 3 : style;
                a.BorderStyleDash = Ints(bs.Elements.GetArray("/D"));
            }
            PdfDictionary be = e.GetDictionary("/BE");
            if (be != null)
            {
                a.HasBorderEffect = true;
                a.BorderEffect = be.Elements.GetName("/S") == "/C" ? 0 : 1;
                a.BorderEffectIntensity = (int)be.Elements.GetReal("/I");
            }
            a.QuadPoints = Quads(e.GetArray("/QuadPoints"), space);
            a.IsOpen = e.GetBoolean("/Open");
            if (e.ContainsKey("/Name"))
            {
                a.IconName = e.GetName("/Name").TrimStart('/');
            }
            a.DefaultAppearance = e.GetString("/DA");
            a.DefaultStyle = e.GetString("/DS");
            a.Quadding = e.GetInteger("/Q");
            a.Callout = Points(e.GetArray("/CL"), space);
            // /LE is one name for a free text's callout and a pair of names for a line.
            PdfItem ending = e.GetValue("/LE");
            a.LineEnding = Ending(ending is PdfName ? ending.ToString() : string.Empty);
            PdfArray endings = ending as PdfArray;
            if (endings != null && endings.Elements.Count == 2)
            {
                a.LineEndings = new[] { Ending(endings.Elements[0].ToString()), Ending(endings.Elements[1].ToString()) };
            }
            Point[] line = Points(e.GetArray("/L"), space);
            if (line.Length == 2)
            {
                a.LinePoints = line;
            }
            a.LeaderLength = (int)e.GetReal("/LL");
            a.LeaderExtension = (uint)Math.Max(0, e.GetReal("/LLE"));
            a.LeaderOffset = (uint)Math.Max(0, e.GetReal("/LLO"));
            a.Caption = e.GetBoolean("/Cap");
            a.CaptionPosition = e.GetName("/CP") == "/Top" ? 1 : 0;
            int[] offset = Ints(e.GetArray("/CO"));
            if (offset != null && offset.Length == 2)
            {
                a.CaptionOffset = offset;
            }
            float[] rd = Floats(e.GetArray("/RD"));
            if (rd != null && rd.Length == 4)
            {
                a.RectDifferences = rd;
            }
            a.Vertices = Points(e.GetArray("/Vertices"), space);
            PdfArray ink = e.GetArray("/InkList");
            if (ink != null)
            {
                foreach (PdfItem stroke in ink.Elements)
                {
                    a.InkList.Add(Points(Resolve(stroke) as PdfArray, space));
                }
            }
            string intent = e.GetName("/IT");
            a.Intent = intent == "/LineDimension" || intent == "/PolygonCloud" || intent == "/FreeTextCallout" ? 1 : intent == "/PolyLineDimension" || intent == "/FreeTextTypeWriter" ? 2 : 0;
            a.HighlightMode = Array.IndexOf(new[] { "/I", "/O", "/P", "/N" }, e.GetName("/H")) is int h && h >= 0 ? h : 0;
            PdfDictionary action = e.GetDictionary("/A");
            if (action != null && action.Elements.GetName("/S") == "/URI")
            {
                a.LinkType = 1;
                a.Uri = action.Elements.GetString("/URI");
                a.IsMap = action.Elements.GetBoolean("/IsMap");
            }
            // A go-to link: /Dest, or /A /GoTo with /D, [page /XYZ left top zoom] as Write writes it.
            PdfArray dest = e.GetArray("/Dest") ?? (action != null && action.Elements.GetName("/S") == "/GoTo" ? action.Elements.GetArray("/D") : null);
            PdfReference pageReference = dest != null && dest.Elements.Count > 0 ? dest.Elements[0] as PdfReference : null;
            for (int i = 0; pageReference != null && d.Owner != null && i < d.Owner.PageCount; i++)
            {
                PdfPage target = d.Owner.Pages[i];
                if (target.Reference != null && target.Reference.ObjectID.Equals(pageReference.ObjectID))
                {
                    a.TargetPage = i + 1;
                    double x, y;
                    double top = dest.Elements.Count > 3 && !(Resolve(dest.Elements[3]) is PdfNull) ? Number(dest.Elements[3]) : target.Height.Point;
                    PageSpace.Of(target).ToView(dest.Elements.Count > 2 ? Number(dest.Elements[2]) : 0, top, out x, out y);
                    a.TargetPosition = new Point { mX = (float)x, mY = (float)y };
                    break;
                }
            }
            return a;
        }

        /// <summary>Writes the annotation's values into the dictionary (a new one or the one it replaces).</summary>
        public static void Write(AnnotationData a, PdfDictionary d, PageSpace space, PdfDocument doc)
        {
            PdfDictionary.DictionaryElements e = d.Elements;
            e.SetName("/Type", "/Annot");
            e.SetName("/Subtype", Subtypes[(int)a.Type]);
            e.SetString("/NM", a.Name);
            e.SetRectangle("/Rect", space.ToPdf(a.Rect));
            e.SetInteger("/F", a.Flags);
            e.SetString("/Contents", a.Contents ?? string.Empty);
            e.SetString("/M", Date(a.Modified));
            SetColour(e, "/C", a.Color);
            SetColour(e, "/IC", a.InnerColor);
            e.SetReal("/CA", a.Alpha);
            if (!string.IsNullOrEmpty(a.Author)) e.SetString("/T", a.Author);
            if (!string.IsNullOrEmpty(a.Subject)) e.SetString("/Subj", a.Subject);
            if (!string.IsNullOrEmpty(a.RichText)) e.SetString("/RC", a.RichText);
            e.SetString("/CreationDate", Date(a.Created));
            if (a.HasBorder)
            {
                PdfArray border = new PdfArray(doc, new PdfInteger(a.HorizontalRadius), new PdfInteger(a.VerticalRadius), new PdfInteger(a.BorderWidth));
                if (a.BorderDash != null && a.BorderDash.Length > 0)
                {
                    border.Elements.Add(IntArray(doc, a.BorderDash));
                }
                e["/Border"] = border;
            }
            if (a.HasBorderStyle)
            {
                PdfDictionary bs = new PdfDictionary(doc);
                bs.Elements.SetInteger("/W", a.BorderStyleWidth);
                bs.Elements.SetName("/S", BorderStyles[Math.Max(0, Math.Min(4, a.BorderStyle))]);
                if (a.BorderStyleDash != null && a.BorderStyleDash.Length > 0)
                {
                    bs.Elements["/D"] = IntArray(doc, a.BorderStyleDash);
                }
                e["/BS"] = bs;
            }
            if (a.HasBorderEffect)
            {
                PdfDictionary be = new PdfDictionary(doc);
                be.Elements.SetName("/S", a.BorderEffect == 0 ? "/C" : "/S");
                be.Elements.SetInteger("/I", a.BorderEffectIntensity);
                e["/BE"] = be;
            }
            switch (a.Type)
            {
                case AnnotTypesEnum.ATE_Highlight:
                case AnnotTypesEnum.ATE_Underline:
                case AnnotTypesEnum.ATE_StrikeOut:
                case AnnotTypesEnum.ATE_Squiggly:
                    e["/QuadPoints"] = QuadArray(doc, a.QuadPoints, space);
                    break;
                case AnnotTypesEnum.ATE_Text:
                    e.SetBoolean("/Open", a.IsOpen);
                    e.SetName("/Name", "/" + (string.IsNullOrEmpty(a.IconName) ? "Note" : a.IconName));
                    break;
                case AnnotTypesEnum.ATE_Popup:
                    e.SetBoolean("/Open", a.IsOpen);
                    break;
                case AnnotTypesEnum.ATE_FreeText:
                    e.SetString("/DA", string.IsNullOrEmpty(a.DefaultAppearance) ? "/Helv 12 Tf 0 g" : a.DefaultAppearance);
                    if (!string.IsNullOrEmpty(a.DefaultStyle)) e.SetString("/DS", a.DefaultStyle);
                    e.SetInteger("/Q", a.Quadding);
                    if (a.Callout.Length > 0) e["/CL"] = PointArray(doc, a.Callout, space);
                    e.SetName("/IT", a.Intent == 1 ? "/FreeTextCallout" : a.Intent == 2 ? "/FreeTextTypeWriter" : "/FreeText");
                    e.SetName("/LE", Endings[Math.Max(0, Math.Min(9, a.LineEnding))]);
                    break;
                case AnnotTypesEnum.ATE_Line:
                    e["/L"] = PointArray(doc, a.LinePoints, space);
                    e["/LE"] = new PdfArray(doc, new PdfName(Endings[Math.Max(0, Math.Min(9, a.LineEndings[0]))]), new PdfName(Endings[Math.Max(0, Math.Min(9, a.LineEndings[1]))]));
                    if (a.LeaderLength != 0) e.SetInteger("/LL", a.LeaderLength);
                    if (a.LeaderExtension != 0) e.SetInteger("/LLE", (int)a.LeaderExtension);
                    if (a.LeaderOffset != 0) e.SetInteger("/LLO", (int)a.LeaderOffset);
                    e.SetBoolean("/Cap", a.Caption);
                    e.SetName("/CP", a.CaptionPosition == 1 ? "/Top" : "/Inline");
                    e["/CO"] = IntArray(doc, a.CaptionOffset);
                    e.SetName("/IT", a.Intent == 1 ? "/LineDimension" : "/LineArrow");
                    break;
                case AnnotTypesEnum.ATE_Square:
                case AnnotTypesEnum.ATE_Circle:
                    e["/RD"] = new PdfArray(doc, Array.ConvertAll(a.RectDifferences, f => (PdfItem)new PdfReal(f)));
                    break;
                case AnnotTypesEnum.ATE_Polygon:
                case AnnotTypesEnum.ATE_PolyLine:
                    e["/Vertices"] = PointArray(doc, a.Vertices, space);
                    if (a.Type == AnnotTypesEnum.ATE_PolyLine)
                    {
                        e["/LE"] = new PdfArray(doc, new PdfName(Endings[Math.Max(0, Math.Min(9, a.LineEndings[0]))]), new PdfName(Endings[Math.Max(0, Math.Min(9, a.LineEndings[1]))]));
                    }
                    e.SetName("/IT", a.Type == AnnotTypesEnum.ATE_Polygon ? (a.Intent == 1 ? "/PolygonCloud" : "/PolygonDimension") : "/PolyLineDimension");
                    break;
                case AnnotTypesEnum.ATE_Ink:
                    PdfArray ink = new PdfArray(doc);
                    foreach (Point[] stroke in a.InkList)
                    {
                        ink.Elements.Add(PointArray(doc, stroke, space));
                    }
                    e["/InkList"] = ink;
                    break;
                case AnnotTypesEnum.ATE_Link:
                    e.SetName("/H", new[] { "/I", "/O", "/P", "/N" }[Math.Max(0, Math.Min(3, a.HighlightMode))]);
                    if (a.QuadPoints.Count > 0) e["/QuadPoints"] = QuadArray(doc, a.QuadPoints, space);
                    if (a.LinkType == 1)
                    {
                        PdfDictionary action = new PdfDictionary(doc);
                        action.Elements.SetName("/S", "/URI");
                        action.Elements.SetString("/URI", a.Uri ?? string.Empty);
                        if (a.IsMap) action.Elements.SetBoolean("/IsMap", true);
                        e["/A"] = action;
                        e.Remove("/Dest");
                    }
                    else if (a.TargetPage >= 1 && a.TargetPage <= doc.PageCount)
                    {
                        PdfPage target = doc.Pages[a.TargetPage - 1];
                        double x, y;
                        PageSpace.Of(target).ToPdf(a.TargetPosition.mX, a.TargetPosition.mY, out x, out y);
                        e["/Dest"] = new PdfArray(doc, target.Reference, new PdfName("/XYZ"), new PdfReal(x), new PdfReal(y), PdfNull.Value);
                        e.Remove("/A");
                    }
                    break;
            }
        }

        private static PdfItem Resolve(PdfItem item)
        {
            PdfReference reference = item as PdfReference;
            return reference != null ? reference.Value : item;
        }

        private static double Number(PdfItem item)
        {
            item = Resolve(item);
            if (item is PdfInteger) return ((PdfInteger)item).Value;
            if (item is PdfReal) return ((PdfReal)item).Value;
            if (item is PdfLongInteger) return ((PdfLongInteger)item).Value;
            return 0;
        }

        private static float[] Floats(PdfArray array)
        {
            if (array == null) return null;
            float[] values = new float[array.Elements.Count];
            for (int i = 0; i < values.Length; i++) values[i] = (float)Number(array.Elements[i]);
            return values;
        }

        private static int[] Ints(PdfArray array)
        {
            float[] values = Floats(array);
            return values == null ? null : Array.ConvertAll(values, v => (int)v);
        }

        private static float[] Colour(PdfArray array)
        {
            float[] values = Floats(array);
            if (values == null || values.Length == 0) return null;
            if (values.Length == 1) return new[] { values[0], values[0], values[0] };
            if (values.Length == 4) return new[] { (1 - values[0]) * (1 - values[3]), (1 - values[1]) * (1 - values[3]), (1 - values[2]) * (1 - values[3]) };
            return new[] { values[0], values[1], values[2] };
        }

        private static void SetColour(PdfDictionary.DictionaryElements e, string key, float[] colour)
        {
            if (colour == null)
            {
                e.Remove(key);
                return;
            }
            e[key] = new PdfArray(null, Array.ConvertAll(colour, f => (PdfItem)new PdfReal(f)));
        }

        private static PdfArray IntArray(PdfDocument doc, int[] values)
        {
            return new PdfArray(doc, Array.ConvertAll(values, v => (PdfItem)new PdfInteger(v)));
        }

        private static Point[] Points(PdfArray array, PageSpace space)
        {
            float[] values = Floats(array);
            if (values == null) return new Point[0];
            Point[] points = new Point[values.Length / 2];
            for (int i = 0; i < points.Length; i++)
            {
                double x, y;
                space.ToView(values[2 * i], values[2 * i + 1], out x, out y);
                points[i] = new Point { mX = (float)x, mY = (float)y };
            }
            return points;
        }

        private static PdfArray PointArray(PdfDocument doc, Point[] points, PageSpace space)
        {
            PdfArray array = new PdfArray(doc);
            foreach (Point p in points)
            {
                double x, y;
                space.ToPdf(p.mX, p.mY, out x, out y);
                array.Elements.Add(new PdfReal(x));
                array.Elements.Add(new PdfReal(y));
            }
            return array;
        }

        /// <summary>Quadrilaterals; in the PDF each is top-left, top-right, bottom-left, bottom-right.</summary>
        private static List<Point[]> Quads(PdfArray array, PageSpace space)
        {
            Point[] points = Points(array, space);
            List<Point[]> quads = new List<Point[]>();
            for (int i = 0; i + 3 < points.Length; i += 4)
            {
                quads.Add(new[] { points[i], points[i + 1], points[i + 3], points[i + 2] });
            }
            return quads;
        }

        /// <summary>Regions given as corners in order (top-left, top-right, bottom-right, bottom-left).</summary>
        private static PdfArray QuadArray(PdfDocument doc, List<Point[]> quads, PageSpace space)
        {
            List<Point> points = new List<Point>();
            foreach (Point[] quad in quads)
            {
                if (quad.Length == 4)
                {
                    points.AddRange(new[] { quad[0], quad[1], quad[3], quad[2] });
                }
            }
            return PointArray(doc, points.ToArray(), space);
        }

        private static int Ending(string name)
        {
            int index = Array.IndexOf(Endings, name);
            return index < 0 ? 9 : index;
        }

        private static string Date(DateTime time)
        {
            return "D:" + time.ToUniversalTime().ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "Z";
        }

        private static DateTime ParseDate(string text, DateTime fallback)
        {
            if (string.IsNullOrEmpty(text)) return fallback;
            string digits = text.StartsWith("D:") ? text.Substring(2) : text;
            DateTime value;
            if (digits.Length >= 14 && DateTime.TryParseExact(digits.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out value))
            {
                return value.ToLocalTime();
            }
            return fallback;
        }
    }
}
