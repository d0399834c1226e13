/*
 * Converts between the editor's managed types and the nsPDFEditor_CLR types, in both directions.
 * Points, rectangles and sizes are scaled by Zoom. Native-to-managed conversions multiply by it
 * and managed-to-native conversions divide by it, so a round trip only returns the input when the
 * same Zoom is in effect for both legs. Element, layout, annotation, region and reader conversions
 * build a new wrapper around the native object and give it this instance through its
 * ClrConvertTools property. The static reverse methods just return the native object that a
 * wrapper holds. Colors map between 0–255 bytes and 0–1 floats, and time_t seconds map to local
 * DateTime values.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using nsPDFEditor_CLR;
using System.Diagnostics;
namespace PdfEditor.Base
{
    /// <summary>
    /// The class is serializable, and zoom is its only instance state.
    /// </summary>
    [Serializable]
    public class ClrConvertTools
    {
        /// <summary>
        /// This is the scale from native units to managed units. With the default of 96/72 (about
        /// 1.333), the native point (72, 36) becomes (96, 48). Every method reads it through Zoom
        /// at call time, so a change affects all later conversions made through this instance.
        /// </summary>
        private float zoom = 96.0f / 72.0f;
        public ClrConvertTools()
        {
        }

        public float Zoom
        {
            get
            {
                return zoom;
            }
            // There is no range check. A value of zero makes the managed-to-native methods divide
            // by zero, which for float gives infinity or NaN rather than an exception.
            set
            {
                if (value != zoom)
                {
                    zoom = value;
                }
            }
        }
        #region  convert point
        /// <summary>
        /// Divides by Zoom, so with the default factor (96, 48) becomes (72, 36). PointF is a
        /// struct, so unlike the reverse method there is no null case.
        /// </summary>
        public ClrPoint Point2ClrPoint(PointF pt)
        {
            return new ClrPoint(pt.X / Zoom, pt.Y / Zoom);
        }
        public PointF ClrPoint2Point(ClrPoint clrPt)
        {
            // The cast to object forces a reference test that bypasses any == operator ClrPoint
            // may define. A null gives PointF.Empty, which is the same value as a real (0, 0).
            if ((object)clrPt == null)
                return PointF.Empty;
            return new PointF(clrPt.X * Zoom, clrPt.Y * Zoom);
        }
        #endregion
        #region   convert rect
        /// <summary>
        /// Each edge is scaled on its own and the ClrRect is built from edges, not a size. A
        /// RectangleF at (96, 96) sized 48 x 48 gives left and top 72, right and bottom 108 (144 /
        /// 1.333).
        /// </summary>
        public ClrRect Rect2ClrRect(RectangleF rect)
        {
            return new ClrRect(rect.Left / Zoom,
                rect.Top / Zoom, rect.Right / Zoom, rect.Bottom / Zoom);
        }
        public RectangleF ClrRect2Rect(ClrRect clrRect)
        {
            if ((object)clrRect == null)
                return RectangleF.Empty;
            // FromLTRB rebuilds the size after scaling, as right minus left and bottom minus top.
            return RectangleF.FromLTRB(clrRect.Left * Zoom, clrRect.Top * Zoom,
                clrRect.Right * Zoom, clrRect.Bottom * Zoom);
        }
        #endregion
        #region convert ClrPoint[] to PointF[]
        /// <summary>
        /// Null entries are dropped, so the output can be shorter than the input and indices no
        /// longer line up. A null array makes foreach throw NullReferenceException.
        /// </summary>
        public PointF[] ClrPoints2Points(ClrPoint[] clrPts)
        {
            List<PointF> pts = new List<PointF>();
            foreach (ClrPoint clrPt in clrPts)
            {
                if ((object)clrPt != null)
                    pts.Add(ClrPoint2Point(clrPt));
            }
            return pts.ToArray();
        }
        /// <summary>
        /// Same filtering as the array overload, but it returns a new list.
        /// </summary>
        public List<PointF> ClrPoints2Points(List<ClrPoint> clrPts)
        {
            List<PointF> pts = new List<PointF>();
            foreach (ClrPoint clrPt in clrPts)
            {
                if ((object)clrPt != null)
                    pts.Add(ClrPoint2Point(clrPt));
            }
            return pts;
        }
        /// <summary>
        /// Inner lists that are null or empty are dropped whole, so three rings with one empty give
        /// two. Null points inside the rest are dropped by the list overload.
        /// </summary>
        public List<List<PointF>> ClrPoints2Points(List<List<ClrPoint>> clrPts)
        {
            List<List<PointF>> pts = new List<List<PointF>>();
            foreach (List<ClrPoint> clrPtss in clrPts)
            {
                if (clrPtss != null && clrPtss.Count != 0)
                    pts.Add(ClrPoints2Points(clrPtss));
            }
            return pts;
        }
        #endregion
        #region convert PointF[] to ClrPoint[]

        /// <summary>
        /// PointF is a value type, so nothing is filtered and the output length always equals the
        /// input length. A null array still throws.
        /// </summary>
        public ClrPoint[] Points2ClrPoints(PointF[] pts)
        {
            List<ClrPoint> clrPts = new List<ClrPoint>();
            foreach (PointF pt in pts)
            {
                clrPts.Add(Point2ClrPoint(pt));
            }
            return clrPts.ToArray();
        }
        public List<ClrPoint> Points2ClrPoints(List<PointF> pts)
        {
            List<ClrPoint> clrPts = new List<ClrPoint>();
            foreach (PointF pt in pts)
            {
                clrPts.Add(Point2ClrPoint(pt));
            }
            return clrPts;
        }
        /// <summary>
        /// Null or empty inner lists are skipped here as well, so the result can have fewer rings
        /// than the input.
        /// </summary>
        public List<List<ClrPoint>> Points2ClrPoints(List<List<PointF>> pts)
        {
            List<List<ClrPoint>> clrPts = new List<List<ClrPoint>>();
            foreach (List<PointF> ptss in pts)
            {
                if (ptss != null && ptss.Count != 0)
                    clrPts.Add(Points2ClrPoints(ptss));
            }
            return clrPts;
        }
        #endregion
        #region convert SizeF to Size

        public SizeF ClrSize2Size(float clrWidth, float clrHeight)
        {
            return new SizeF(clrWidth * Zoom, clrHeight * Zoom);
        }
        /// <summary>
        /// Each product is truncated toward zero. A size of 100 x 50 at the default factor gives
        /// 133 x 66 (133.33 and 66.67 cut down).
        /// </summary>
        public Size ClrSize2Size(int clrWidth, int clrHeight)
        {
            return new Size((int)(clrWidth * Zoom), (int)(clrHeight * Zoom));
        }

        #endregion
        #region convert Element
        #region converter between ClrElement to Element
        /// <summary>
        /// A new wrapper is created on every call, so converting the same native element twice
        /// yields two distinct Element objects.
        /// </summary>
        public Element ClrElement2Element(ClrElement clrElement)
        {
            if (clrElement == (ClrElement)null)
                return null;
            // The value from the native object's GetType() is cast to ElementType and chooses the
            // wrapper. Text and Image get their typed subclasses, and every other value falls back
            // to a plain Element.
            ElementType type = (ElementType)clrElement.GetType();
            switch (type)
            {
                case ElementType.Text:
                    return new TextElement((ClrTextElement)clrElement)
                    {
                        ClrConvertTools = this
                    };
                case ElementType.Image:
                    return new ImageElement((ClrImageElement)clrElement)
                    {
                        ClrConvertTools = this
                    };

                default:
                    return new Element(clrElement)
                    {
                        ClrConvertTools = this
                    };

            }

        }
        /// <summary>
        /// Static because no scaling is involved: it returns the wrapper's ClrElement property and
        /// builds nothing.
        /// </summary>
        public static nsPDFEditor_CLR.ClrElement Element2ClrElement(Element element)
        {
            if (element == null)
                return null;
            return element.ClrElement;
            
        }
        #endregion
        #region converter between ClrTextElement to TextElement

        /// <summary>
        /// Unlike ClrElement2Element, no type check is made here; the argument is always wrapped as
        /// a TextElement.
        /// </summary>
        public TextElement ClrTextElement2TextElement(ClrTextElement clrTextElement)
        {
            if (clrTextElement == (ClrElement)null)
                return null;
            return new TextElement(clrTextElement)
            {
                ClrConvertTools = this
            };
        }
        public static ClrTextElement TextElement2ClrTextElement(TextElement textElement)
        {
            if (textElement == null)
                return null;

            return textElement.ClrTextElement;
            
        }
        #endregion
        #region converter between ClrImageElement to ImageElement

        public ImageElement ClrImageElement2ImageElement(ClrImageElement clrImageElement)
        {
            if (clrImageElement == (ClrElement)null)
                return null;
            return new ImageElement(clrImageElement)
            {
                ClrConvertTools = this
            };
        }
        public static ClrImageElement ImageElement2ClrImageElement(ImageElement imageElement)
        {
            if (imageElement == null)
                return null;
            return imageElement.ClrImageElement;

        }
        #endregion
        /// <summary>
        /// The filter is on the wrapper, not on the result. A non-null wrapper whose ClrElement is
        /// null still adds a null entry. A null list throws.
        /// </summary>
        public static List<ClrElement> Elements2ClrElements(List<Element> elements)
        {
            List<ClrElement> clrElements = new List<ClrElement>();
            foreach(Element element in elements)
            {
                if (element != null)
                clrElements.Add(Element2ClrElement(element));
            }
            return clrElements;
        }
        public static ClrElement[] Elements2ClrElements(Element[] elements)
        {
            List<ClrElement> clrElements = new List<ClrElement>();
            foreach (Element element in elements)
            {
                if (element != null)
                clrElements.Add(Element2ClrElement(element));
            }
            return clrElements.ToArray();
        }
        
        /// <summary>
        /// Null entries are skipped, and each remaining one gets a fresh wrapper through
        /// ClrElement2Element, so its subclass is chosen by type. The output follows the
        /// collection's enumeration order.
        /// </summary>
        public List<Element> ClrElements2Elements(ICollection<ClrElement> clrElements)
        {
            List<Element> elements = new List<Element>();
            foreach (ClrElement clrElement in clrElements)
            {
                if (clrElement!=(ClrElement)null)
                    elements.Add(ClrElement2Element(clrElement));
            }
            return elements;
        }
        public Element[] ClrElements2Elements(ClrElement[] clrElements)
        {
            List<Element> elements = new List<Element>();
            foreach (ClrElement clrElement in clrElements)
            {
                if (clrElement != (ClrElement)null)
                    elements.Add(ClrElement2Element(clrElement));
            }
            return elements.ToArray();
        }

        #endregion
        #region converter between ClrTextLayout and TextLayout
        /// <summary>
        /// Follows the element pattern: a new TextLayout that shares this converter. The static
        /// reverse method returns the native object it holds.
        /// </summary>
        public TextLayout ClrTextLayout2TextLayout(ClrTextLayout clrTextLayout)
        {
            if ((object)clrTextLayout==null )
                return null;
            return new TextLayout(clrTextLayout)
            {
                ClrConvertTools = this
            };

        }

        public static ClrTextLayout TextLayout2ClrTextLayout(TextLayout textLayout)
        {
            if (textLayout==null )
                return null;
            return textLayout.ClrTextLayout;
        }
        #endregion
        #region converter between ClrFreeTextLayout and FreeTextLayout
        public FreeTextLayout ClrFreeTextLayout2FreeTextLayout(ClrFreeTextLayout clrFreeTextLayout)
        {
            if ((object)clrFreeTextLayout == null)
                return null;
            return new FreeTextLayout(clrFreeTextLayout)
            {
                ClrConvertTools = this
            };

        }
        public static ClrFreeTextLayout FreeTextLayout2ClrFreeTextLayout(FreeTextLayout freeTextLayout)
        {
            if (freeTextLayout == null)
                return null;
            return freeTextLayout.ClrFreeTextLayout;
        }
        #endregion

#region convert Annotation
        /// <summary>
        /// Annotation.FromClrAnnotation picks the annotation subclass. A null from it is passed
        /// through, and only a non-null result is given this converter.
        /// </summary>
        public Annotation ClrAnnot2Annot(ClrAnnotation clrAnnot)
        {
            if (clrAnnot == (ClrAnnotation)null)
                return null;
            Annotation annot = Annotation.FromClrAnnotation(clrAnnot);
            if (annot != null)
            {
                annot.ClrConvertTools = this;
            }
            return annot;
        }
        public static ClrAnnotation Annot2ClrAnnot(Annotation annot)
        {
            if (annot == null)
                return null;
            return annot.ClrAnnotation;
        }
        /// <summary>
        /// Unlike the element and region list methods, a null collection returns null instead of
        /// throwing.
        /// </summary>
        public List<Annotation> ClrAnnots2Annots(ICollection<ClrAnnotation> clrAnnotations)
        {
            if (clrAnnotations == null)
                return null;
            List<Annotation> annotations = new List<Annotation>();
            Annotation annot;
            foreach (ClrAnnotation clrAnnot in clrAnnotations)
            {
                // The check is on the result, so a null returned by the factory is not added to
                // the list.
                annot = ClrAnnot2Annot(clrAnnot);
                if (annot != null)
                {
                    annotations.Add(annot);
                }
            }
            return annotations;
        }
        /// <summary>
        /// A null list returns null, and null annotations are skipped. Each remaining entry
        /// contributes its ClrAnnotation as returned.
        /// </summary>
        public static List<ClrAnnotation> Annots2ClrAnnots(List<Annotation> annotations)
        {
            if (annotations == null)
                return null;
            List<ClrAnnotation> clrAnnotations = new List<ClrAnnotation>();
            foreach (Annotation annot in annotations)
            {
                if (annot != null)
                    clrAnnotations.Add(Annot2ClrAnnot(annot));
            }
            return clrAnnotations;
        }

        #endregion

        #region converter between ClrRegn and Regn
        /// <summary>
        /// Follows the element pattern. The list and array overloads below skip null entries and
        /// throw on a null container.
        /// </summary>
        public Regn ClrRegn2Regn(ClrRegn clrRegn)
        {
            if ((object)clrRegn == null)
                return null;
            return new Regn(clrRegn)
            {
                ClrConvertTools = this
            };
        }
        public static ClrRegn Regn2ClrRegn(Regn regn)
        {
            if (regn == null)
                return null;
            return regn.ClrRegn;
        }
        public Regn[] ClrRegns2Regns(ClrRegn[] clrRegns)
        {
            List<Regn> regns = new List<Regn>();
            foreach (ClrRegn clrRegn in clrRegns)
            {
                if ((object)clrRegn != null)
                    regns.Add(ClrRegn2Regn(clrRegn));
            }
            return regns.ToArray();
        }
        public List<Regn> ClrRegns2Regns(ICollection<ClrRegn> clrRegns)
        {
            List<Regn> regns = new List<Regn>();
            foreach (ClrRegn clrRegn in clrRegns)
            {
                if ((object)clrRegn != null)
                    regns.Add(ClrRegn2Regn(clrRegn));
            }
            return regns;
        }
        public static ClrRegn[] Regns2ClrRegns(Regn[] regns)
        {
            List<ClrRegn> clrRegns= new List<ClrRegn>();
            foreach (Regn regn in regns)
            {
                if (regn != null)
                    clrRegns.Add(Regn2ClrRegn(regn));
            }
            return clrRegns.ToArray();
        }
        public static List<ClrRegn> Regns2ClrRegns(List<Regn> regns)
        {
            List<ClrRegn> clrRegns = new List<ClrRegn>();
            foreach (Regn regn in regns)
            {
                if (regn != null)
                    clrRegns.Add(Regn2ClrRegn(regn));
            }
            return clrRegns;
        }
        #endregion
        #region converter between ClrTextReader and TextReader
        /// <summary>
        /// TextReader here is not System.IO.TextReader: that namespace is not imported, and this
        /// type carries a ClrTextReader member.
        /// </summary>
        public static ClrTextReader TextReader2ClrTextReader(TextReader textReader)
        {
            if (textReader == null)
                return null;
            return textReader.ClrTextReader;
        }
        public TextReader ClrTextReader2TextReader(ClrTextReader clrTextReader)
        {
            if ((object)clrTextReader == null)
                return null;
            return new TextReader(clrTextReader)
            {
                ClrConvertTools = this
            };
        }
        #endregion
        #region Color and ClrColor
        /// <summary>
        /// Each byte becomes a fraction of 255, so R = 51 becomes 0.2. The pattern type is always
        /// set to PatternNone.
        /// </summary>
        public static ClrColor Color2ClrColor(System.Drawing.Color color)
        {
            return new ClrColor()
            {
                Alpha = color.A / (float)255,
                R = color.R / (float)255,
                G = color.G / (float)255,
                B = color.B / (float)255,
                Type=ClrColor.ClrPatternType.PatternNone
            };
        }
        public static System.Drawing.Color ClrColor2Color(ClrColor clrColor)
        {
            // Each component is multiplied by 255 and truncated, so 0.5 gives 127, not 128.
            // Components are expected to lie in 0 to 1, because the unchecked int-to-byte cast
            // keeps only the low eight bits.
            byte alpha = (byte)((int)(clrColor.Alpha * 255));
            byte red = (byte)((int)(clrColor.R * 255));
            byte green = (byte)((int)(clrColor.G * 255));
            byte blue = (byte)((int)(clrColor.B * 255));
            return System.Drawing.Color.FromArgb(alpha, red, green, blue);
        }
        #endregion

        #region Color and ClrAnnotColor

        public static System.Drawing.Color AnnotColor2Color(ClrAnnotColor annotColor)
        {
            // Converts only a non-null, valid color with a non-null component array, reading its
            // first three entries as red, green and blue; fewer than three entries throws. Alpha
            // is always 255, any separate alpha is not read, and every other case returns
            // Color.Transparent.
            if ((object)annotColor != null &&
                annotColor.Color!=null &&
                annotColor.Valid == true)
                return System.Drawing.Color.FromArgb(255,
                    (int)(annotColor.Color[0]*255),
                    (int)(annotColor.Color[1] * 255),
                    (int)(annotColor.Color[2] * 255));
            return System.Drawing.Color.Transparent;
        }

        public static ClrAnnotColor Color2AnnotColor(System.Drawing.Color color)
        {
            // Always builds an RGB specification with three components in 0 to 1. The byte alpha
            // goes into a separate ClrAlpha value.
            return new ClrAnnotColor(
                ClrColorSpecification.RGB, true)
            {
                Color = new float[]
                {
                    color.R/(float)255,color.G/(float)255,color.B/(float)255
                },
                Alpha = new ClrAnnotColor.ClrAlpha(
                    color.A / (float)255, true)
            };

        }
        #endregion
        #region TextAttr and ClrTextAttr

        /// <summary>
        /// These methods are static because a TextAttr wrapper gets no converter instance. Null
        /// lists give null, and null entries are skipped.
        /// </summary>
        public static ClrTextAttr TextAttr2ClrTextAttr(TextAttr textAttr)
        {
            if (textAttr == null)
                return null;
            return textAttr.ClrTextAttr;
        }
        public static TextAttr ClrTextAttr2TextAttr(ClrTextAttr clrTextAttr)
        {
            if ((object)clrTextAttr == null)
                return null;
            return new TextAttr(clrTextAttr);
        }
        public static List<ClrTextAttr> TextAttrs2ClrTextAttrs(List<TextAttr> textAttrs)
        {
            if (textAttrs == null)
                return null;
            List<ClrTextAttr> clrTextAttrs = new List<ClrTextAttr>();
            foreach (TextAttr textAttr in textAttrs)
            {
                if (textAttr != null)
                    clrTextAttrs.Add(TextAttr2ClrTextAttr(textAttr));
            }
            return clrTextAttrs;
        }
        public static List<TextAttr> ClrTextAttrs2TextAttrs(List<ClrTextAttr> clrTextAttrs)
        {
            if (clrTextAttrs == null)
                return null;
            List<TextAttr> textAttrs = new List<TextAttr>();
            foreach (ClrTextAttr clrTextAttr in  clrTextAttrs)
            {
                if ((object)clrTextAttr != null)
                    textAttrs.Add(ClrTextAttr2TextAttr(clrTextAttr));
            }
            return textAttrs;
        }

        #endregion
        #region TimeT and DataTime

        /// <summary>
        /// Reads the value as seconds after the Unix epoch in UTC. The epoch DateTime has
        /// Unspecified kind, which TimeZone.ToLocalTime converts as UTC, so 0 comes back as the
        /// epoch shifted by the local offset.
        /// </summary>
        public static DateTime timet2DateTime(Int64 timt_t)
        {
            try
            {
                double dt = Convert.ToDouble(timt_t);
                DateTime d = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(dt);
                return TimeZone.CurrentTimeZone.ToLocalTime(d);
            }
            catch (Exception ex)
            {
                // A value outside the DateTime range makes AddSeconds throw
                // ArgumentOutOfRangeException. That exception is only traced, and the current
                // local time is returned instead.
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
            return DateTime.Now;

        }
        public static Int64 DateTime2timet(DateTime dateTime)
        {
            // Expects a local input. The epoch is converted to local time before subtracting, and
            // Convert.ToInt64 rounds the seconds to the nearest whole number, ties to even.
            return Convert.ToInt64((dateTime - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0))).TotalSeconds);
        }

        #endregion
    }
}
