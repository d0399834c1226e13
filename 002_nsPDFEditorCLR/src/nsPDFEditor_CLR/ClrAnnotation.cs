using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using renviTra;
using renviTra.nsPdfEditor.Interop.detail;

namespace nsPDFEditor_CLR
{
    /// <summary>
    /// A border given as corner radii, width and dash (the annotation's /Border).
    /// </summary>
    public class ClrBorderEntry
    {
        public int HorizontalCornerRadius;
        public int VerticalConnerRadius;
        public int BorderWidth = 1;
        public int[] DashArray;
        public bool Valid;
    }

    /// <summary>
    /// A border given as style, width and dash (the annotation's /BS).
    /// </summary>
    public class ClrBorderStyle
    {
        public ClrBorderStylesEnum Style = ClrBorderStylesEnum.Solid;
        public int Width = 1;
        public int[] Dash;
        public bool Valid;

        /// <summary>
        /// The dash array is cloned because MemberwiseClone alone would leave the copy and the
        /// original sharing one array.
        /// </summary>
        public ClrBorderStyle Clone()
        {
            ClrBorderStyle copy = (ClrBorderStyle)MemberwiseClone();
            copy.Dash = Dash == null ? null : (int[])Dash.Clone();
            return copy;
        }
    }

    /// <summary>
    /// A border effect: none or cloudy, with its intensity.
    /// </summary>
    public class ClrBorderEffect
    {
        public ClrBorderEffectEnum Name = ClrBorderEffectEnum.NoEffect;
        public int Intensity;
        public bool Valid;
    }

    /// <summary>
    /// The caption of a line: shown or not, where, and its offset.
    /// </summary>
    public class ClrLineCap
    {
        public bool Cap;
        /// <summary>
        /// Starts as two zeros; the Cap setter also stores two zeros when given null.
        /// </summary>
        public int[] CapOffset = new int[2];
        public ClrLineCapPosEnum Pos = ClrLineCapPosEnum.Inline;
    }

    /// <summary>
    /// The leader lines of a line: length, extension and offset.
    /// </summary>
    public class ClrLineLeader
    {
        public int LL;
        public uint LLE;
        public uint LLO;
    }

    /// <summary>
    /// A link's web address.
    /// </summary>
    public class ClrActionURI
    {
        public string URI = string.Empty;
        public bool IsMap;
    }

    /// <summary>
    /// These numbers are cast to and from the engine's intent value, so they must keep their
    /// values.
    /// </summary>
    public enum ClrPolyIntentEnum
    {
        Polygon = 0,
        Cloud = 1,
        PolyLine = 2,
        Unknown = 3,
        PolygonCloud = 4,
    }

    /// <summary>
    /// The icon of a note.
    /// </summary>
    public enum ClrTextNameEnum
    {
        /// <summary>
        /// Member names are parsed from and written as the icon name by ClrTextAnnot.TextName, so
        /// renaming one changes what is read and written.
        /// </summary>
        Comment,
        Help,
        Insert,
        Key,
        NewParagraph,
        Note,
        Paragraph,
        Unknown
    }

    /// <summary>
    /// An annotation colour: its parts (0 to 1) in its colour space, whether it is set, and its alpha.
    /// </summary>
    public unsafe class ClrAnnotColor : OwnedAnnotColor
    {
        public class ClrAlpha : OwnedAnnotAlpha
        {
            /// <summary>
            /// ClrAnnotColor.Alpha builds a new one of these from the colour's values on each read,
            /// so it is a snapshot. Assign a whole ClrAlpha back to change the alpha.
            /// </summary>
            public ClrAlpha(float alpha, bool valid)
                : base(Native.Alloc<AnnotColor.Alpha>(), true)
            {
                GetPointer()->mValue = alpha;
                GetPointer()->mValid = valid;
            }

            public float Value { get { return GetPointer()->mValue; } }

            public bool Valid { get { return GetPointer()->mValid; } }
        }

        public ClrAnnotColor(ClrColorSpecification specification, bool valid)
            : base(Native.Alloc<AnnotColor>(), true)
        {
            GetPointer()->mSpecification = (int)specification;
            GetPointer()->mValid = valid;
        }

        public bool Valid
        {
            get { return GetPointer()->mValid; }
            set { GetPointer()->mValid = value; }
        }

        /// <summary>
        /// Up to four parts are held in fixed fields, and mCount says how many of them count.
        /// </summary>
        public float[] Color
        {
            get
            {
                AnnotColor* c = GetPointer();
                float[] parts = { c->mC0, c->mC1, c->mC2, c->mC3 };
                // The fields beyond mCount are dropped; for example, a count of 3 gives {C0, C1,
                // C2}.
                Array.Resize(ref parts, c->mCount);
                return parts;
            }
            set
            {
                AnnotColor* c = GetPointer();
                // Null gives no parts, and more than four parts keep only the first four. Unused
                // fields are zeroed so they never keep old parts.
                c->mCount = value == null ? 0 : Math.Min(4, value.Length);
                c->mC0 = c->mCount > 0 ? value[0] : 0;
                c->mC1 = c->mCount > 1 ? value[1] : 0;
                c->mC2 = c->mCount > 2 ? value[2] : 0;
                c->mC3 = c->mCount > 3 ? value[3] : 0;
            }
        }

        public ClrAlpha Alpha
        {
            get { return new ClrAlpha(GetPointer()->mAlpha.mValue, GetPointer()->mAlpha.mValid); }
            set { GetPointer()->mAlpha.mValue = value.Value; GetPointer()->mAlpha.mValid = value.Valid; }
        }

        /// <summary>
        /// The colour as RGB parts, or null when it is not set.
        /// </summary>
        internal float[] ToRgb()
        {
            float[] parts = Color;
            // A colour that is not set, or has no parts, gives null, which the Color setters store
            // as no colour.
            if (!Valid || parts.Length == 0) return null;
            // One part is gray, repeated for R, G and B.
            if (parts.Length == 1) return new[] { parts[0], parts[0], parts[0] };
            // Four parts are CMYK, with each channel being (1 - ink) * (1 - K). For example, C 0.2
            // and K 0.5 give R = 0.8 * 0.5 = 0.4.
            if (parts.Length == 4) return new[] { (1 - parts[0]) * (1 - parts[3]), (1 - parts[1]) * (1 - parts[3]), (1 - parts[2]) * (1 - parts[3]) };
            return new[] { parts[0], parts[1], parts[2] };
        }

        internal static ClrAnnotColor FromRgb(float[] rgb, float alpha)
        {
            // A null rgb gives an RGB colour with no parts that is marked not set; the alpha is
            // always marked set.
            ClrAnnotColor colour = new ClrAnnotColor(ClrColorSpecification.RGB, rgb != null);
            colour.Color = rgb ?? new float[0];
            colour.Alpha = new ClrAlpha(alpha, true);
            return colour;
        }
    }

    /// <summary>
    /// An annotation. Its values live in the engine; changing them takes effect in the document
    /// when the page modifies the annotation.
    /// </summary>
    public unsafe class ClrAnnotation : IDisposable
    {
        protected void* mAnnot;
        protected ClrAnnotations mOwner;
        private ClrPage mParentPage;

        public ClrAnnotation(void* annot, ClrAnnotations owner)
        {
            mAnnot = annot;
            mOwner = owner;
        }

        /// <summary>
        /// Each property reads and writes through this. Where several fields are used together, the
        /// data is fetched once into a local.
        /// </summary>
        internal AnnotationData Data { get { return NativeMethods.GetAnnotationData(mAnnot); } }

        internal ClrAnnotations Owner { set { mOwner = value; } }

        public ClrAnnotTypesEnum Type { get { return (ClrAnnotTypesEnum)Data.Type; } }

        public ClrRect Rect
        {
            get { Rect r = Data.Rect; return new ClrRect(r.mX1, r.mY1, r.mX2, r.mY2); }
            set { Data.Rect = value; }
        }

        public ClrAnnotFlagsEnum Flags
        {
            get { return (ClrAnnotFlagsEnum)Data.Flags; }
            set { Data.Flags = (int)value; }
        }

        public string Contents
        {
            get { return Data.Contents; }
            // Null is stored as an empty string; the same holds for the other string setters here.
            set { Data.Contents = value ?? string.Empty; }
        }

        public string Name { get { return Data.Name; } }

        public ClrAnnotColor Color
        {
            // This is a new colour on each read, so editing it changes nothing until it is
            // assigned back.
            get { return ClrAnnotColor.FromRgb(Data.Color, Data.Alpha); }
            // Only RGB is stored, with gray and CMYK converted. The given colour's alpha is not
            // stored here; opacity goes through ClrMarkupAnnot.Alpha.
            set { Data.Color = value == null ? null : value.ToRgb(); }
        }

        public ClrBorderEntry Border
        {
            get
            {
                // This is a copy; assign a whole ClrBorderEntry back to change the border.
                AnnotationData d = Data;
                ClrBorderEntry border = new ClrBorderEntry();
                border.Valid = d.HasBorder;
                border.HorizontalCornerRadius = d.HorizontalRadius;
                border.VerticalConnerRadius = d.VerticalRadius;
                border.BorderWidth = d.BorderWidth;
                border.DashArray = d.BorderDash;
                return border;
            }
            set
            {
                AnnotationData d = Data;
                d.HasBorder = value.Valid;
                d.HorizontalRadius = value.HorizontalCornerRadius;
                d.VerticalRadius = value.VerticalConnerRadius;
                d.BorderWidth = value.BorderWidth;
                d.BorderDash = value.DashArray;
            }
        }

        public ClrBorderStyle BorderStyle
        {
            get
            {
                AnnotationData d = Data;
                ClrBorderStyle style = new ClrBorderStyle();
                style.Valid = d.HasBorderStyle;
                style.Style = (ClrBorderStylesEnum)d.BorderStyle;
                style.Width = d.BorderStyleWidth;
                style.Dash = d.BorderStyleDash;
                return style;
            }
            set
            {
                AnnotationData d = Data;
                d.HasBorderStyle = value.Valid;
                d.BorderStyle = (int)value.Style;
                d.BorderStyleWidth = value.Width;
                d.BorderStyleDash = value.Dash;
            }
        }

        /// <summary>
        /// Seconds since 1970-01-01 (UTC).
        /// </summary>
        public long ModifiedDate
        {
            get { return ToTimeT(Data.Modified); }
            set { Data.Modified = FromTimeT(value); }
        }

        internal static long ToTimeT(DateTime time)
        {
            // The time is moved to UTC before subtracting, with unspecified kinds taken as local.
            // Fractions of a second are cut toward zero, so 90.7 seconds after the epoch gives 90
            // and -1.5 gives -1.
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        internal static DateTime FromTimeT(long seconds)
        {
            // The result is local time, which ToTimeT turns back into the same seconds.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>
        /// The page the annotation is on; setting it says where it is to be added.
        /// </summary>
        public ClrPage ParentPage
        {
            get
            {
                // The page is looked up once and cached. A PageId of 0 means the annotation is on
                // no page, and with no owner nothing can be looked up, so both cases give null.
                if (mParentPage == null && mOwner != null && Data.PageId != 0)
                {
                    mParentPage = mOwner.PageOf(Data);
                }
                return mParentPage;
            }
            set
            {
                mParentPage = value;
                // The engine keeps only the page id, and 0 marks no page.
                Data.PageId = value == null ? 0 : ((renviTra.Page*)value)->mPageId;
            }
        }

        /// <summary>
        /// True for the same annotation of the document (the same name).
        /// </summary>
        public bool Equals(ClrAnnotation other)
        {
            // Identity is the name alone, so two wrappers of one annotation are equal. Two
            // annotations with null names are equal too.
            return (object)other != null && other.Name == Name;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ClrAnnotation);
        }

        public override int GetHashCode()
        {
            // This matches Equals: equal names give equal hashes.
            return Name == null ? 0 : Name.GetHashCode();
        }

        public static bool operator ==(ClrAnnotation left, ClrAnnotation right)
        {
            // Both sides are cast to object so the null checks do not call this operator again.
            return (object)left == null ? (object)right == null : left.Equals(right);
        }

        public static bool operator !=(ClrAnnotation left, ClrAnnotation right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The annotations of an engine list, each in its own wrapper type.
        /// </summary>
        public static ICollection<ClrAnnotation> GetCollection(NativeStd.NativeHandleList* list)
        {
            List<ClrAnnotation> result = new List<ClrAnnotation>();
            for (int i = 0; i < list->mCount; i++)
            {
                AnnotationData data = Native.Get<AnnotationData>(list->mItems[i]);
                // Handles the engine does not know give null and are skipped. The wrappers have no
                // owner, so their ParentPage stays null unless it is set.
                if (data != null) result.Add(Wrap(data, null));
            }
            return result;
        }

        /// <summary>
        /// A wrapper of the type the annotation's kind calls for.
        /// </summary>
        internal static ClrAnnotation Wrap(AnnotationData data, ClrAnnotations owner)
        {
            void* annot = NativeMethods.WrapAnnotation(data);
            switch (data.Type)
            {
                case AnnotTypesEnum.ATE_Highlight:
                case AnnotTypesEnum.ATE_Underline:
                case AnnotTypesEnum.ATE_StrikeOut:
                case AnnotTypesEnum.ATE_Squiggly:
                    // The four text markup kinds share one wrapper, and Type tells them apart.
                    return new ClrTextMarkupAnnot((TextMarkupAnnot*)annot, owner);
                case AnnotTypesEnum.ATE_Text:
                    return new ClrTextAnnot((TextAnnot*)annot, owner);
                case AnnotTypesEnum.ATE_FreeText:
                    return new ClrFreeTextAnnot((FreeTextAnnot*)annot, owner);
                case AnnotTypesEnum.ATE_Link:
                    return new ClrLinkAnnot((LinkAnnot*)annot, owner);
                case AnnotTypesEnum.ATE_Line:
                    return new ClrLineAnnot((LineAnnot*)annot, owner);
                case AnnotTypesEnum.ATE_Square:
                case AnnotTypesEnum.ATE_Circle:
                    return new ClrSquareCircleAnnot((SquareCircleAnnot*)annot, owner);
                case AnnotTypesEnum.ATE_Polygon:
                case AnnotTypesEnum.ATE_PolyLine:
                    return new ClrPolyAnnot((PolyAnnot*)annot, owner);
                case AnnotTypesEnum.ATE_Ink:
                    return new ClrInkAnnot((InkAnnot*)annot, owner);
                case AnnotTypesEnum.ATE_Popup:
                    return new ClrPopupAnnot((PopupAnnot*)annot, owner);
                // Kinds not listed get the plain wrapper, without any markup properties.
                default:
                    return new ClrAnnotation(annot, owner);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (mAnnot != null)
            {
                // The pointer is cleared after deleting, so a second Dispose deletes nothing.
                NativeMethods.DeleteAnnot(mAnnot);
                mAnnot = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// An annotation with an author, subject, opacity and inner colour.
    /// </summary>
    public unsafe class ClrMarkupAnnot : ClrAnnotation
    {
        public ClrMarkupAnnot(void* annot, ClrAnnotations owner) : base(annot, owner) { }

        public string Author { get { return Data.Author; } set { Data.Author = value ?? string.Empty; } }

        public string Subject { get { return Data.Subject; } set { Data.Subject = value ?? string.Empty; } }

        /// <summary>
        /// Opacity from 0 to 1.
        /// </summary>
        public float Alpha { get { return Data.Alpha; } set { Data.Alpha = value; } }

        public long CreateDate { get { return ToTimeT(Data.Created); } set { Data.Created = FromTimeT(value); } }

        public ClrAnnotColor InnerColor
        {
            // This is read with alpha 1, whatever Alpha holds.
            get { return ClrAnnotColor.FromRgb(Data.InnerColor, 1); }
            set { Data.InnerColor = value == null ? null : value.ToRgb(); }
        }

        public string RichTextPopup { get { return Data.RichText; } set { Data.RichText = value ?? string.Empty; } }

        public ClrBorderEffect BorderEffect
        {
            get
            {
                AnnotationData d = Data;
                ClrBorderEffect effect = new ClrBorderEffect();
                effect.Valid = d.HasBorderEffect;
                effect.Name = (ClrBorderEffectEnum)d.BorderEffect;
                effect.Intensity = d.BorderEffectIntensity;
                return effect;
            }
            set
            {
                AnnotationData d = Data;
                d.HasBorderEffect = value.Valid;
                d.BorderEffect = (int)value.Name;
                d.BorderEffectIntensity = value.Intensity;
            }
        }
    }

    /// <summary>
    /// A markup annotation that can open a popup; its shape as a path of page points.
    /// </summary>
    public unsafe class ClrMarkupAnnotWithPopup : ClrMarkupAnnot
    {
        public ClrMarkupAnnotWithPopup(void* annot, ClrAnnotations owner) : base(annot, owner) { }

        /// <summary>
        /// The popup; one is made when the annotation has none, and is added with it.
        /// </summary>
        public ClrPopupAnnot Popup
        {
            get
            {
                AnnotationData d = Data;
                if (d.Popup == null)
                {
                    // A new popup gets a fresh name, the parent's page and the parent's name as
                    // ParentName, so the popup's Valid is true.
                    d.Popup = new AnnotationData { Type = AnnotTypesEnum.ATE_Popup, Name = Guid.NewGuid().ToString("N"), PageId = d.PageId, ParentName = d.Name };
                    // The popup sits to the right of the annotation, 180 wide and 120 tall. For
                    // example, rect (10,20,50,60) gives (50,20,230,140).
                    d.Popup.Rect = new Rect { mX1 = d.Rect.mX2, mY1 = d.Rect.mY1, mX2 = d.Rect.mX2 + 180, mY2 = d.Rect.mY1 + 120 };
                }
                // The popup data stays attached to this annotation's data, so later reads give the
                // same popup.
                return new ClrPopupAnnot((PopupAnnot*)NativeMethods.WrapAnnotation(d.Popup), mOwner);
            }
        }

        /// <summary>
        /// This hides the base property, so it runs only when called through this type or a
        /// subclass.
        /// </summary>
        public new ClrPage ParentPage
        {
            get { return base.ParentPage; }
            set
            {
                base.ParentPage = value;
                // The popup follows its parent to the new page.
                if (Data.Popup != null) Data.Popup.PageId = Data.PageId;
            }
        }

        /// <summary>
        /// The shape: the strokes of ink, the vertices of a polygon or polyline, the line, or
        /// the rectangle.
        /// </summary>
        public GraphicsPath Path
        {
            get
            {
                AnnotationData d = Data;
                GraphicsPath path = new GraphicsPath();
                switch (d.Type)
                {
                    case AnnotTypesEnum.ATE_Ink:
                        foreach (renviTra.Point[] stroke in d.InkList)
                        {
                            // Strokes of a single point are left out, since a figure needs two
                            // points.
                            if (stroke.Length > 1) { path.StartFigure(); path.AddLines(Array.ConvertAll(stroke, p => new PointF(p.mX, p.mY))); }
                        }
                        break;
                    case AnnotTypesEnum.ATE_Polygon:
                    case AnnotTypesEnum.ATE_PolyLine:
                        if (d.Vertices.Length > 1) path.AddLines(Array.ConvertAll(d.Vertices, p => new PointF(p.mX, p.mY)));
                        // A polygon is closed; a polyline is left open.
                        if (d.Type == AnnotTypesEnum.ATE_Polygon) path.CloseFigure();
                        break;
                    case AnnotTypesEnum.ATE_Line:
                        // A line uses its first two line points.
                        path.AddLine(d.LinePoints[0].mX, d.LinePoints[0].mY, d.LinePoints[1].mX, d.LinePoints[1].mY);
                        break;
                    default:
                        // Square, circle and every other kind give their rectangle.
                        Rect r = d.Rect;
                        path.AddRectangle(RectangleF.FromLTRB(r.mX1, r.mY1, r.mX2, r.mY2));
                        break;
                }
                return path;
            }
            set
            {
                AnnotationData d = Data;
                // Fewer than two points leave the shape unchanged.
                if (value == null || value.PointCount < 2) return;
                List<List<renviTra.Point>> figures = new List<List<renviTra.Point>>();
                PointF[] points = value.PathPoints;
                byte[] types = value.PathTypes;
                // This counts the Bezier points of the current run; any other point resets it to
                // 0.
                int bezier = 0;
                for (int i = 0; i < points.Length; i++)
                {
                    // Zero in the low three type bits marks the start of a figure; the first point
                    // always opens one.
                    if ((types[i] & 7) == 0 || figures.Count == 0) figures.Add(new List<renviTra.Point>());
                    // Of a run of Bezier points only each third lies on the curve (the two before it
                    // steer it): the shape keeps those, so a curve through the points gives them back.
                    bezier = (types[i] & 7) == 3 ? bezier + 1 : 0;
                    // For example, a start point followed by six Bezier points gives counts 0 to 6
                    // and keeps the start, the third and the sixth.
                    if (bezier % 3 != 0) continue;
                    figures[figures.Count - 1].Add(new renviTra.Point { mX = points[i].X, mY = points[i].Y });
                }
                // Only ink, polygon, polyline and line take a path; for other kinds the shape is
                // unchanged.
                switch (d.Type)
                {
                    case AnnotTypesEnum.ATE_Ink:
                        d.InkList = figures.ConvertAll(f => f.ToArray());
                        break;
                    case AnnotTypesEnum.ATE_Polygon:
                    case AnnotTypesEnum.ATE_PolyLine:
                        // Polygons and polylines keep only the first figure.
                        d.Vertices = figures[0].ToArray();
                        break;
                    case AnnotTypesEnum.ATE_Line:
                        // A line keeps the first and last kept points of the first figure.
                        d.LinePoints = new[] { figures[0][0], figures[0][figures[0].Count - 1] };
                        break;
                }
            }
        }
    }

    public unsafe class ClrTextMarkupAnnot : ClrMarkupAnnotWithPopup
    {
        public ClrTextMarkupAnnot(TextMarkupAnnot* annot, ClrAnnotations owner) : base(annot, owner) { }

        /// <summary>
        /// The marked regions, each with four corners in order (top-left, top-right,
        /// bottom-right, bottom-left).
        /// </summary>
        public List<ClrRegn> QuardPoints
        {
            get { return ToRegions(Data.QuadPoints); }
            set { Data.QuadPoints = FromRegions(value); }
        }

        internal static List<ClrRegn> ToRegions(List<renviTra.Point[]> quads)
        {
            // Each quad needs four points, and they are taken in their stored order.
            return quads.ConvertAll(q => new ClrRegn(q[0].mX, q[0].mY, q[1].mX, q[1].mY, q[2].mX, q[2].mY, q[3].mX, q[3].mY));
        }

        internal static List<renviTra.Point[]> FromRegions(IEnumerable<ClrRegn> regions)
        {
            List<renviTra.Point[]> quads = new List<renviTra.Point[]>();
            // Null gives an empty list, which clears the regions.
            if (regions != null)
            {
                foreach (ClrRegn regn in regions)
                {
                    quads.Add(Array.ConvertAll(regn.RegnPoints, p => (renviTra.Point)p));
                }
            }
            return quads;
        }
    }

    public unsafe class ClrTextAnnot : ClrMarkupAnnotWithPopup
    {
        public ClrTextAnnot(TextAnnot* annot, ClrAnnotations owner) : base(annot, owner) { }

        public bool IsOpen { get { return Data.IsOpen; } set { Data.IsOpen = value; } }

        public ClrTextNameEnum TextName
        {
            get
            {
                ClrTextNameEnum name;
                // Icon names that are not in the enum read as Unknown.
                return Enum.TryParse(Data.IconName, out name) ? name : ClrTextNameEnum.Unknown;
            }
            // Unknown is written as "Note", so it reads back as Note, not as Unknown.
            set { Data.IconName = value == ClrTextNameEnum.Unknown ? "Note" : value.ToString(); }
        }
    }

    public unsafe class ClrPopupAnnot : ClrAnnotation
    {
        public ClrPopupAnnot(PopupAnnot* annot, ClrAnnotations owner) : base(annot, owner) { }

        public bool IsOpen { get { return Data.IsOpen; } set { Data.IsOpen = value; } }

        /// <summary>
        /// Whether the popup is in use.
        /// </summary>
        public bool Valid { get { return Data.ParentName != null; } set { if (!value) Data.ParentName = null; } }
    }

    public unsafe class ClrFreeTextAnnot : ClrMarkupAnnot
    {
        public ClrFreeTextAnnot(FreeTextAnnot* annot, ClrAnnotations owner) : base(annot, owner) { }

        public ClrPoint[] Callout
        {
            get { return Array.ConvertAll(Data.Callout, p => new ClrPoint(p.mX, p.mY)); }
            // Null stores no callout points.
            set { Data.Callout = value == null ? new renviTra.Point[0] : Array.ConvertAll(value, p => (renviTra.Point)p); }
        }

        /// <summary>
        /// The default style string (/DS).
        /// </summary>
        public string DefaultStyleStr { get { return Data.DefaultStyle; } set { Data.DefaultStyle = value ?? string.Empty; } }

        /// <summary>
        /// The default appearance string (/DA): font, size and colour operators.
        /// </summary>
        public string DefaultAppearanceStr { get { return Data.DefaultAppearance; } set { Data.DefaultAppearance = value ?? string.Empty; } }

        public ClrFreeTextIntentEnum Intent { get { return (ClrFreeTextIntentEnum)Data.Intent; } set { Data.Intent = (int)value; } }

        public ClrLineEndingStylesEnum LE { get { return (ClrLineEndingStylesEnum)Data.LineEnding; } set { Data.LineEnding = (int)value; } }

        public ClrFreeTextQuaddingEnum Quarding { get { return (ClrFreeTextQuaddingEnum)Data.Quadding; } set { Data.Quadding = (int)value; } }
    }

    public unsafe class ClrLinkAnnot : ClrAnnotation
    {
        public ClrLinkAnnot(LinkAnnot* annot, ClrAnnotations owner) : base(annot, owner) { }

        /// <summary>
        /// The page (1-based) and point the link leads to.
        /// </summary>
        public ClrTarget Target
        {
            get { AnnotationData d = Data; return new ClrTarget(d.TargetPage, new ClrPoint(d.TargetPosition.mX, d.TargetPosition.mY)); }
            set { Data.TargetPage = value.PageNumber; Data.TargetPosition = value.Position; }
        }

        public ClrActionURI ActionURI
        {
            get { ClrActionURI action = new ClrActionURI(); action.URI = Data.Uri; action.IsMap = Data.IsMap; return action; }
            // Null clears both the address and the map flag.
            set { Data.Uri = value == null ? string.Empty : value.URI; Data.IsMap = value != null && value.IsMap; }
        }

        public ClrLinkTypeEnum LinkType { get { return (ClrLinkTypeEnum)Data.LinkType; } set { Data.LinkType = (int)value; } }

        public ClrLinkHighlightingModeEnum HighlightMode { get { return (ClrLinkHighlightingModeEnum)Data.HighlightMode; } set { Data.HighlightMode = (int)value; } }

        public List<ClrRegn> QuardPoints
        {
            get { return ClrTextMarkupAnnot.ToRegions(Data.QuadPoints); }
            set { Data.QuadPoints = ClrTextMarkupAnnot.FromRegions(value); }
        }
    }

    public unsafe class ClrLineAnnot : ClrMarkupAnnotWithPopup
    {
        public ClrLineAnnot(LineAnnot* annot, ClrAnnotations owner) : base(annot, owner) { }

        public ClrPoint[] BeginEndPoints
        {
            get { return Array.ConvertAll(Data.LinePoints, p => new ClrPoint(p.mX, p.mY)); }
            set { Data.LinePoints = Array.ConvertAll(value, p => (renviTra.Point)p); }
        }

        public ClrLineEndingStylesEnum[] EndingStyle
        {
            get { return Array.ConvertAll(Data.LineEndings, e => (ClrLineEndingStylesEnum)e); }
            set { Data.LineEndings = Array.ConvertAll(value, e => (int)e); }
        }

        public ClrLineCap Cap
        {
            // The offset is a copy, so editing it does not change the annotation.
            get { AnnotationData d = Data; ClrLineCap cap = new ClrLineCap(); cap.Cap = d.Caption; cap.CapOffset = (int[])d.CaptionOffset.Clone(); cap.Pos = (ClrLineCapPosEnum)d.CaptionPosition; return cap; }
            set { AnnotationData d = Data; d.Caption = value.Cap; d.CaptionOffset = value.CapOffset ?? new int[2]; d.CaptionPosition = (int)value.Pos; }
        }

        public ClrLineLeader LineLeader
        {
            get { AnnotationData d = Data; ClrLineLeader leader = new ClrLineLeader(); leader.LL = d.LeaderLength; leader.LLE = d.LeaderExtension; leader.LLO = d.LeaderOffset; return leader; }
            set { AnnotationData d = Data; d.LeaderLength = value.LL; d.LeaderExtension = value.LLE; d.LeaderOffset = value.LLO; }
        }

        public ClrLineIntentEnum Intent { get { return (ClrLineIntentEnum)Data.Intent; } set { Data.Intent = (int)value; } }
    }

    public unsafe class ClrSquareCircleAnnot : ClrMarkupAnnotWithPopup
    {
        public ClrSquareCircleAnnot(SquareCircleAnnot* annot, ClrAnnotations owner) : base(annot, owner) { }

        /// <summary>
        /// How far the drawn shape lies inside the rectangle on each side.
        /// </summary>
        public float[] RectDifferences { get { return (float[])Data.RectDifferences.Clone(); } set { Data.RectDifferences = value ?? new float[4]; } }
    }

    public unsafe class ClrPolyAnnot : ClrMarkupAnnotWithPopup
    {
        public ClrPolyAnnot(PolyAnnot* annot, ClrAnnotations owner) : base(annot, owner) { }

        public ClrPoint[] Vertices
        {
            get { return Array.ConvertAll(Data.Vertices, p => new ClrPoint(p.mX, p.mY)); }
            set
            {
                renviTra.Point[] points = value == null ? new renviTra.Point[0] : Array.ConvertAll(value, p => (renviTra.Point)p);
                // An empty or null list stores no vertices and keeps the old rectangle.
                Data.Vertices = points;
                // The rectangle holds the vertices, with room for the border.
                if (points.Length > 0)
                {
                    float border = Data.BorderWidth;
                    // For example, vertices (10,20) and (40,5) with a border of 2 give
                    // (8,3,42,22).
                    Data.Rect = new Rect { mX1 = points.Min(p => p.mX) - border, mY1 = points.Min(p => p.mY) - border, mX2 = points.Max(p => p.mX) + border, mY2 = points.Max(p => p.mY) + border };
                }
            }
        }

        public ClrLineEndingStylesEnum[] LineEndingStyle
        {
            get { return Array.ConvertAll(Data.LineEndings, e => (ClrLineEndingStylesEnum)e); }
            set { Data.LineEndings = Array.ConvertAll(value, e => (int)e); }
        }

        public ClrPolyIntentEnum Intent { get { return (ClrPolyIntentEnum)Data.Intent; } set { Data.Intent = (int)value; } }
    }

    public unsafe class ClrInkAnnot : ClrMarkupAnnotWithPopup
    {
        public ClrInkAnnot(InkAnnot* annot, ClrAnnotations owner) : base(annot, owner) { }

        /// <summary>
        /// The strokes, each a list of page points.
        /// </summary>
        public List<List<ClrPoint>> InkList
        {
            get { return Data.InkList.ConvertAll(stroke => new List<ClrPoint>(Array.ConvertAll(stroke, p => new ClrPoint(p.mX, p.mY)))); }
            // Null stores no strokes.
            set { Data.InkList = value == null ? new List<renviTra.Point[]>() : value.ConvertAll(stroke => stroke.ConvertAll(p => (renviTra.Point)p).ToArray()); }
        }
    }
}
