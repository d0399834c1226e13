/*
 * Wraps a native line annotation so the editor can read and change its two endpoints, caption,
 * intent, ending styles and leader-line values, and draws it either as a plain segment or as an
 * arrow. Each setter builds the new native value and assigns it while holding
 * ModifyRenderLockObject. The endpoint setters then recompute Rect so the bounding box follows the
 * line. OnDraw runs the base drawing and then picks segment or arrow from LineIntent. The static
 * DrawArrow computes the two barb ends from application settings.
 */
using System;
using System.Drawing;
using nsPDFEditor_CLR;
using PdfEditor.BLL;
using PdfEditor.Utils;

namespace PdfEditor.Base
{
    /// <summary>
    /// Line类型批注
    /// </summary>
    public class LineAnnotation : MarkupAnnotWithPopup
    {
        public LineAnnotation(ClrLineAnnot annot)
            : base(AnnotationType.Line, annot)
        {
        }

        public LineAnnotation()
            : base(AnnotationType.Line, null)
        {
        }

        public ClrLineAnnot ClrLineAnnot
        {
            // Goes through base.ClrAnnotation explicitly, because the ClrAnnotation override below
            // reads this property and calling it here would recurse.
            get { return (ClrLineAnnot)base.ClrAnnotation; }
            set { base.ClrAnnotation = value; }
        }

        public override ClrAnnotation ClrAnnotation
        {
            // Assigning any object that is not a ClrLineAnnot fails on the cast in the setter.
            get { return ClrLineAnnot; }
            set { ClrLineAnnot = (ClrLineAnnot)value; }
        }

        public PointF StartPoint
        {
            get { return ClrConvertTools.ClrPoint2Point(ClrLineAnnot.BeginEndPoints[0]); }
            set
            {
                // The end point is copied from the current array so only the start moves, and the
                // whole two-element array is replaced in one assignment.
                var body = new ClrPoint[] { this.ClrConvertTools.Point2ClrPoint(value), ClrLineAnnot.BeginEndPoints[1] };
                lock (ModifyRenderLockObject) { ClrLineAnnot.BeginEndPoints = body; }
                // Rect is rebuilt from both endpoints after every move, outside the lock.
                ReCalcRect();
            }
        }

        public PointF EndPoint
        {
            get { return ClrConvertTools.ClrPoint2Point(ClrLineAnnot.BeginEndPoints[1]); }
            set
            {
                var body = new ClrPoint[] { ClrLineAnnot.BeginEndPoints[0], this.ClrConvertTools.Point2ClrPoint(value) };
                lock (ModifyRenderLockObject) { ClrLineAnnot.BeginEndPoints = body; }
                ReCalcRect();
            }
        }

        public bool HasCaption
        {
            get { return ClrLineAnnot.Cap.Cap; }
            set
            {
                // Each caption setter builds a fresh ClrLineCap and copies the two fields it does
                // not change, so setting one field never resets the others.
                var cap = new ClrLineCap();
                cap.Cap = value;
                cap.CapOffset = ClrLineAnnot.Cap.CapOffset;
                cap.Pos = ClrLineAnnot.Cap.Pos;
                lock (ModifyRenderLockObject) { ClrLineAnnot.Cap = cap; }
            }
        }

        public LineCaptionPosition CaptionPosition
        {
            get { return (LineCaptionPosition)ClrLineAnnot.Cap.Pos; }
            set
            {
                var cap = new ClrLineCap();
                cap.Cap = ClrLineAnnot.Cap.Cap;
                cap.CapOffset = ClrLineAnnot.Cap.CapOffset;
                cap.Pos = (ClrLineCapPosEnum)value;
                lock (ModifyRenderLockObject) { ClrLineAnnot.Cap = cap; }
            }
        }

        public Size CaptionOffset
        {
            // CapOffset is read as two ints: index 0 becomes the width and index 1 the height of
            // the returned Size.
            get { return new Size(ClrLineAnnot.Cap.CapOffset[0], ClrLineAnnot.Cap.CapOffset[1]); }
            set
            {
                var cap = new ClrLineCap();
                cap.Cap = ClrLineAnnot.Cap.Cap;
                cap.CapOffset = ClrLineAnnot.Cap.CapOffset = new int[] { value.Width, value.Height };
                cap.Pos = ClrLineAnnot.Cap.Pos;
                lock (ModifyRenderLockObject) { ClrLineAnnot.Cap = cap; }
            }
        }

        public LineIntent LineIntent
        {
            get { return (LineIntent)ClrLineAnnot.Intent; }
            set
            {
                lock (ModifyRenderLockObject) { ClrLineAnnot.Intent = (ClrLineIntentEnum)value; }
            }
        }

        public LineEndingStyle StartEndingStyle
        {
            get { return (LineEndingStyle)ClrLineAnnot.EndingStyle[0]; }
            set
            {
                var endStyel = new ClrLineEndingStylesEnum[] { (ClrLineEndingStylesEnum)value, ClrLineAnnot.EndingStyle[1] };
                lock (ModifyRenderLockObject) { ClrLineAnnot.EndingStyle = endStyel; }
            }
        }

        public LineEndingStyle EndEndingStyle
        {
            get { return (LineEndingStyle)ClrLineAnnot.EndingStyle[1]; }
            set
            {
                var endStyel = new ClrLineEndingStylesEnum[] { ClrLineAnnot.EndingStyle[0], (ClrLineEndingStylesEnum)value };
                lock (ModifyRenderLockObject) { ClrLineAnnot.EndingStyle = endStyel; }
            }
        }

        public LineEndingStyle[] LineEndingStyles
        {
            get { return new LineEndingStyle[] { (LineEndingStyle)ClrLineAnnot.EndingStyle[0], (LineEndingStyle)ClrLineAnnot.EndingStyle[1] }; }
            // Only value[0] and value[1] are read; index 0 is the start style and index 1 the end
            // style.
            set { lock (ModifyRenderLockObject) { ClrLineAnnot.EndingStyle = new ClrLineEndingStylesEnum[] { (ClrLineEndingStylesEnum)value[0], (ClrLineEndingStylesEnum)value[1] }; } }
        }

        public int LineLeader_LL
        {
            get { return ClrLineAnnot.LineLeader.LL; }
            set
            {
                ClrLineLeader leader;
                lock (ModifyRenderLockObject)
                {
                    // The leader is read, one field changed and the result assigned back all
                    // inside the lock, so the other two leader fields keep their current values.
                    leader = ClrLineAnnot.LineLeader;
                    leader.LL = value;
                    ClrLineAnnot.LineLeader = leader;
                }
            }
        }

        public uint LineLeader_LLE
        {
            get { return ClrLineAnnot.LineLeader.LLE; }
            set
            {
                ClrLineLeader leader;
                lock (ModifyRenderLockObject)
                {
                    leader = ClrLineAnnot.LineLeader;
                    leader.LLE = value;
                    ClrLineAnnot.LineLeader = leader;
                }
            }
        }

        public uint LineLeader_LLO
        {
            get { return ClrLineAnnot.LineLeader.LLO; }
            set
            {
                ClrLineLeader leader;
                lock (ModifyRenderLockObject)
                {
                    leader = ClrLineAnnot.LineLeader;
                    leader.LLO = value;
                    ClrLineAnnot.LineLeader = leader;
                }
            }
        }

        public override void Offset(float dx, float dy)
        {
            base.Offset(dx, dy);
            // Moving each endpoint through its setter recomputes Rect after each move, so after
            // the shift Rect matches the moved line.
            var d = new SizeF(dx, dy);
            StartPoint += d;
            EndPoint += d;
        }

        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
            DrawLine(g);
        }

        private void DrawLine(Graphics g)
        {
            // Nothing is drawn while no native annotation is attached.
            if (ClrLineAnnot != null)
            {
                using (var pen = new Pen(InnerColor))
                {
                    // Only the dimension and arrow intents are drawable; any other LineIntent
                    // throws ArgumentOutOfRangeException from inside the draw call.
                    switch (LineIntent)
                    {
                        case LineIntent.LineDimension:
                            DrawLine(g, pen);
                            break;
                        case LineIntent.LineArrow:
                            DrawArrow(g, pen);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("LineIntent");
                    }
                }
            }
        }

        private void DrawArrow(Graphics g, Pen pen)
        {
            // StartPoint is passed as the head, so the barbs sit at the start and the shaft runs
            // to EndPoint.
            DrawArrow(g, pen, StartPoint, EndPoint);
        }

        private void DrawLine(Graphics g, Pen pen)
        {
            g.DrawLine(pen, StartPoint, EndPoint);
        }

        private void ReCalcRect()
        {
            Rect = GraphUtil.DoublePoint2Rect(StartPoint, EndPoint);
        }

        /// <summary>
        /// Draws the shaft from head to tail plus two barbs from the head. Each barb base lies
        /// ArrowHeadLength times cos(corner) back along the shaft from the head. Each barb end is
        /// shifted sideways from that base by the length times sin(corner). Several intermediate
        /// values are truncated to whole units by the int casts.
        /// </summary>
        public static void DrawArrow(Graphics graphics, Pen pen, PointF head, PointF tail)
        {
            int len = AppSetting.Insance.ArrowHeadLength;
            double corner = GraphUtil.Angle2Radian(AppSetting.Insance.ArrowCorner);

            float x = tail.X;
            float y = tail.Y;
            float x2 = head.X;
            float y2 = head.Y;
            float x3, x4, y3, y4, td;

            float distance = (float)GraphUtil.DistancePointToPoint(head, tail);
            // A zero-length arrow has no direction, so nothing is drawn, not even the shaft.
            if (distance == 0) return;

            // Vertical and horizontal shafts get their own branches because the general branch
            // divides by x2 - x and by y2 - y.
            if (x == x2)
            {
                // Example: len 10 and a 45 degree corner give td = (int)7.07 = 7 and a back offset
                // of 7. Head (0,20) and tail (0,0) then give barb ends (7,13) and (-7,13).
                td = (int)(len * Math.Sin(corner));
                x3 = x + td;
                x4 = x - td;
                y4 = y2 - (int)(len * Math.Cos(corner));
                if (y2 < y) y4 = y2 + (int)(len * Math.Cos(corner));
                y3 = y4;
            }
            else if (y == y2)
            {
                td = (int)(len * Math.Sin(corner));
                x4 = x2 - (int)(len * Math.Cos(corner));
                if (x2 < x) x4 = x2 + (int)(len * Math.Cos(corner));
                x3 = x4;
                y3 = y2 + td;
                y4 = y2 - td;
            }
            else
            {
                // td is the x component of len times cos(corner) along the shaft. Of x2 + td and
                // x2 - td, the code keeps the one strictly between the two x values, stepping from
                // the head toward the tail. The matching y on the line gives the base point (x5,
                // y5).
                td = (int)(len * (x2 - x) * Math.Cos(corner) / distance);
                var tx = x2 + td;
                float x5;
                if (tx > Math.Min(x, x2) && tx < Math.Max(x, x2)) x5 = tx;
                else
                {
                    var tx2 = x2 - td;
                    x5 = tx2;
                }

                var y5 = y2 - (y2 - y) * (x2 - x5) / (x2 - x);

                // Example: head (30,40), tail (0,0), distance 50, len 10, corner 45 degrees. The
                // first td is (int)4.24 = 4, and 34 lies outside (0,30), so x5 = 26 and y5 = 40 -
                // 40*4/30 ≈ 34.67. Here td = (int)5.66 = 5, giving x3 = 31 and x4 = 21.
                td = (int)(len * Math.Sin(corner) * (y2 - y) / distance);
                x3 = x5 + td;
                x4 = x5 - td;
                // The barb ends lie on the perpendicular through (x5, y5), whose slope is (x -
                // x2)/(y2 - y). In the example this gives y3 ≈ 30.92 and y4 ≈ 38.42.
                y3 = y5 + (x - x2) * (x3 - x5) / (y2 - y);
                y4 = y5 + (x - x2) * (x4 - x5) / (y2 - y);
            }

            graphics.DrawLine(pen, head, tail);
            graphics.DrawLine(pen, head.X, head.Y, x3, y3);
            graphics.DrawLine(pen, head.X, head.Y, x4, y4);
        }
    }
}
