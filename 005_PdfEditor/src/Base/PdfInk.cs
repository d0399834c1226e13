/*
 * Holds a freehand ink mark as a list of arcs, each arc an ordered polyline of points, and draws,
 * erases, scales and moves it. Erase passes each arc to EraseArc. EraseArc walks the arc's
 * segments, classifies each end point against the eraser circle with PtWithCircle, and uses
 * IntersectionSegment2Circle to cut segments where they cross the circle's boundary. The result is
 * the pieces of the arc that lie outside the circle. Erase, Scale and Offset build a new arc list,
 * store it through the Arcs setter and then raise VectorChanged so listeners can react. The static
 * helpers are plain geometry and share no state with the instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfEditor.Utils;
using Common.Utils;

namespace PdfEditor.Base {

    /// <summary>
    /// 手绘符。
    /// </summary>
    public class PdfInk {

        #region fields

        /// <summary>
        /// Backing list for Arcs. The setter never reassigns this field; it hands the field to
        /// CommonTools.CopyList together with the incoming list, so the field holds the same list
        /// object for the life of the instance.
        /// </summary>
        private List<List<PointF>> innerArcs = new List<List<PointF>>();
        /// <summary>
        /// Backing delegate for VectorChanged. It is null until a handler is added, which is why
        /// OnVectorChanged checks it before invoking.
        /// </summary>
        private EventHandler vectorChanged;

        #endregion

        #region ctors

        public PdfInk() {}

        /// <summary>
        /// The given arcs go through the Arcs setter, so construction takes the same CopyList path
        /// as any later assignment.
        /// </summary>
        public PdfInk(List<List<PointF>> arcPts) {
            Arcs = arcPts;
        }

        #endregion

        #region properties

        /// <summary>
        /// The getter returns the live inner list, so edits made through it do not raise
        /// VectorChanged. The setter skips the copy when it is handed the inner list itself.
        /// </summary>
        public List<List<PointF>> Arcs {
            get {
                return innerArcs;
            }
            set {
                if (value != innerArcs) {
                    CommonTools.CopyList<PointF>(innerArcs, value);
                }
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Explicit accessors add and remove subscriptions on the private vectorChanged delegate.
        /// </summary>
        public event EventHandler VectorChanged {
            add {
                vectorChanged += value;
            }
            remove {
                vectorChanged -= value;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// 画。
        /// </summary>
        public void Draw(Graphics g, Pen pen) {
            foreach (List<PointF> arc in innerArcs) {
                // Each arc is drawn as one polyline. Arcs with fewer than two points are
                // skipped.
                if (arc.Count > 1) {
                    g.DrawLines(pen, arc.ToArray());
                }
            }
        }

        /// <summary>
        /// 擦。
        /// </summary>
        public void Erase(PointF erasePoint, float eraseRadius) {

            // Each arc is split by EraseArc, and only pieces with at least two points are kept, so
            // pieces the eraser reduces to one point or to nothing disappear. For example, an arc
            // whose first point lies inside the circle yields an empty first piece, which is
            // dropped here.
            List<List<PointF>> newInnerArcs = new List<List<PointF>>();
            List<List<PointF>> eraseArcs = null;

            foreach (List<PointF> arc in Arcs) {
                eraseArcs = EraseArc(arc, erasePoint, eraseRadius);
                if (eraseArcs != null && eraseArcs.Count > 0) {
                    foreach (List<PointF> eraseArc in eraseArcs) {
                        if (eraseArc != null && eraseArc.Count > 1) {
                            newInnerArcs.Add(eraseArc);
                        }
                    }
                }
            }

            // The rebuilt list becomes the new arcs, and listeners are told through VectorChanged.
            if (Arcs != newInnerArcs) {
                Arcs = newInnerArcs;
                OnVectorChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Each point moves away from fixPoint by the scale factors, so fixPoint itself stays put.
        /// With fixPoint (10,10) and scaleX 2, the point (12,10) becomes (10 + 2*2, 10) = (14,10).
        /// Null or empty arcs are left out of the result, and VectorChanged fires on every call.
        /// </summary>
        public void Scale(float scaleX, float scaleY, PointF fixPoint) {

            List<List<PointF>> newInnerArcs = new List<List<PointF>>();
            List<PointF> innerArc = null;

            foreach (List<PointF> arc in Arcs) {
                if (arc != null && arc.Count > 0) {
                    innerArc = new List<PointF>();
                    foreach (PointF pt in arc) {
                        innerArc.Add(new PointF(fixPoint.X + (pt.X - fixPoint.X) * scaleX,
                                                fixPoint.Y + (pt.Y - fixPoint.Y) * scaleY)
                                    );
                    }
                    newInnerArcs.Add(innerArc);
                }
            }

            Arcs = newInnerArcs;
            OnVectorChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Shifts every point by (x, y). Null or empty arcs are left out of the result, and
        /// VectorChanged fires afterwards even when there was nothing to move.
        /// </summary>
        public void Offset(float x, float y) {

            List<List<PointF>> newInnerArcs = new List<List<PointF>>();
            List<PointF> innerArc = null;

            foreach (List<PointF> arc in Arcs) {
                if (arc != null && arc.Count > 0) {
                    innerArc = new List<PointF>();
                    foreach (PointF pt in arc) {
                        innerArc.Add(new PointF(pt.X + x, pt.Y + y));
                    }
                    newInnerArcs.Add(innerArc);
                }
            }

            Arcs = newInnerArcs;
            OnVectorChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Builds one line per arc: the text Arc(i): followed by each point's own ToString text
        /// with no separator, then CR LF.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < innerArcs.Count; i++) {
                sb.Append(string.Format("Arc({0}):", i));
                for (int j = 0; j < innerArcs[i].Count; j++) {
                    sb.Append(innerArcs[i][j].ToString());
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Raises VectorChanged with this instance as the sender. Because the method is virtual, an
        /// override must call the base method or the event stops firing.
        /// </summary>
        protected virtual void OnVectorChanged(EventArgs e) {
            if (vectorChanged != null) {
                vectorChanged(this, e);
            }
        }

        #endregion

        #region static methods

        public static double DistancePoint2Point(PointF pt1, PointF pt2) {
            float deltaX = pt1.X - pt2.X;
            float deltaY = pt1.Y - pt2.Y;
            return Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
        }

        public static double DistancePoint2Segment(PointF pt, PointF segPt1, PointF segPt2) {
            return PdfEditor.Utils.GraphUtil.DistancePointToSegment(pt, segPt1, segPt2);
        }

        public static double Quad(double x) {
            return x * x;
        }

        public static double Sqrt(double x) {
            return Math.Sqrt(x);
        }

        /// <summary>
        /// Absolute tolerance of 0.0001. The position and intersection tests use it so that values
        /// within rounding noise of the radius or of a segment's bounds count as equal.
        /// </summary>
        public static bool FloatEqual(float f1, float f2) {
            return (Math.Abs(f1 - f2) < 0.0001f);
        }

        /// <summary>
        /// Classifies a point by its distance from the centre. A distance within FloatEqual
        /// tolerance of the radius means on the circle; otherwise the point is inside or outside.
        /// Example: centre (0,0), radius 5 and point (3,4) give distance 5, so the result is
        /// PtOnCircle.
        /// </summary>
        public static PositionWithCircle PtWithCircle(PointF pt, PointF circleCenter, float circleRadius) {
            float ptCirDist = (float)DistancePoint2Point(pt, circleCenter);
            if (FloatEqual(ptCirDist, circleRadius)) {
                return PositionWithCircle.PtOnCircle;
            } else if (ptCirDist < circleRadius) {
                return PositionWithCircle.PtInCircle;
            } else {
                return PositionWithCircle.PtOutCircle;
            }
        }

        /// <summary>
        /// 圆和线段的交点
        /// </summary>
        public static PointF[] IntersectionSegment2Circle(PointF linePt1, PointF linePt2, PointF cirleCenter, float circleRadius) {

            // Solves the infinite line through the two points against the circle, then keeps only
            // the solutions inside the segment's bounding box. It returns null when the line
            // misses the circle, an empty array when the line meets the circle only beyond the
            // segment, and otherwise one or two points. When both points qualify, solution 1 comes
            // before solution 2.
            float linePt1X = linePt1.X;
            float linePt1Y = linePt1.Y;
            float linePt2X = linePt2.X;
            float linePt2Y = linePt2.Y;
            float circleCenterX = cirleCenter.X;
            float circleCenterY = cirleCenter.Y;
            float circleR = circleRadius;

            float yMin = Math.Min(linePt1Y, linePt2Y);
            float yMax = Math.Max(linePt1Y, linePt2Y);
            float xMin = Math.Min(linePt1X, linePt2X);
            float xMax = Math.Max(linePt1X, linePt2X);

            float intersX1 = 0;
            float intersX2 = 0;
            float intersY1 = 0;
            float intersY2 = 0;

            bool intersectInCircle1 = false;
            bool intersectInCircle2 = false;

            // A vertical segment would make the slope divide by zero, so x is fixed and y = cy ±
            // sqrt(r² - (x - cx)²). A negative radicand means the line misses the circle.
            if (FloatEqual(linePt1X, linePt2X)) {
                intersX1 = intersX2 = linePt1X;
                double circleR2WithPtX = Quad(circleR) - Quad(linePt1X - circleCenterX);
                if (circleR2WithPtX < 0) {
                    return null;
                } else {
                    circleR2WithPtX = Sqrt(circleR2WithPtX);
                    intersY1 = (float)(circleCenterY + circleR2WithPtX);
                    intersY2 = (float)(circleCenterY - circleR2WithPtX);
                }
            } else {
                // Otherwise the line is y = kx + b. Substituting it into (x - cx)² + (y - cy)² =
                // r², with bFixed = b - cy, gives A x² + B x + C = 0 with the coefficients below.
                float k = (linePt2Y - linePt1Y) / (linePt2X - linePt1X);
                float b = linePt1Y - k * linePt1X;
                float bFixed = b - circleCenterY;

                double A = Quad(k) + 1f;
                double B = 2 * k * (bFixed) - 2 * circleCenterX;
                double C = Quad(circleCenterX) + Quad(bFixed) - Quad(circleR);

                // This is the discriminant of the quadratic. Example: the segment (0,0)-(10,0) and
                // a circle with centre (5,0) and radius 2 give k 0, A 1, B -10, C 21 and a
                // discriminant of 16. That yields x = 7 and x = 3, both with y 0.
                double circleRSqrt = Quad(B) - 4 * A * C;
                if (circleRSqrt < 0) {//无交线
                    return null;
                } else {
                    
                    circleRSqrt = Sqrt(circleRSqrt);
                    intersX1 = (float)((-B + circleRSqrt) / (2 * A));
                    intersX2 = (float)((-B - circleRSqrt) / (2 * A));
                    intersY1 = linePt1Y + k * (intersX1 - linePt1X);
                    intersY2 = linePt1Y + k * (intersX2 - linePt1X);                                       
                }
            }
            // 判断(inters1, 和inters2)是不是交点
            intersectInCircle1 = ((intersX1 >= xMin || FloatEqual(intersX1, xMin)) &&
                                    (intersX1 <= xMax || FloatEqual(intersX1, xMax)) &&
                                    (intersY1 >= yMin || FloatEqual(intersY1, yMin)) &&
                                    (intersY1 <= yMax || FloatEqual(intersY1, yMax)));

            // Both candidates get the same box test, with FloatEqual slack on each edge. For a
            // horizontal or vertical segment the box has zero height or width, so a computed
            // coordinate would otherwise have to match the bound exactly.
            intersectInCircle2 = ((intersX2 >= xMin || FloatEqual(intersX2, xMin)) &&
                                    (intersX2 <= xMax || FloatEqual(intersX2, xMax)) &&
                                    (intersY2 >= yMin || FloatEqual(intersY2, yMin)) &&
                                    (intersY2 <= yMax || FloatEqual(intersY2, yMax)));

            // In the example above, both (7,0) and (3,0) lie in the box x 0..10, y 0..0, so both
            // are returned in that order.
            if (intersectInCircle1 && intersectInCircle2) {
                return new PointF[] { new PointF(intersX1, intersY1), new PointF(intersX2, intersY2) };
            } else if (intersectInCircle1) {
                return new PointF[] { new PointF(intersX1, intersY1) };
            } else if (intersectInCircle2) {
                return new PointF[] { new PointF(intersX2, intersY2) };
            } else {
                return new PointF[0];
            }
        }

        /// <summary>
        /// 一个弧和一个圆的交点，直接按照交点分解弧，返回的多个弧。
        /// 按照弧的顺序。
        /// </summary>
        public static List<List<PointF>> EraseArc(List<PointF> arc, PointF erasePoint, float eraseRadius) {

            // A null or empty arc gives null, which Erase skips.
            if (arc == null || arc.Count == 0) {
                return null;
            }

            // The list always starts with one piece. That piece stays empty if the arc begins
            // inside the circle, and a new piece is opened each time the walk comes back out to
            // the boundary.
            List<List<PointF>> subArcs = new List<List<PointF>>();
            List<PointF> subArc = new List<PointF>();
            subArcs.Add(subArc);

            // The first point is kept only if it is outside or on the circle. From here on, each
            // segment is handled by the pair (class of the previous distinct point, class of the
            // current point).
            PositionWithCircle lastPosWithCircle = PtWithCircle(arc[0], erasePoint, eraseRadius);
            PositionWithCircle posWithCircle = PositionWithCircle.PtOnCircle;
            if (lastPosWithCircle == PositionWithCircle.PtOutCircle
                    || lastPosWithCircle == PositionWithCircle.PtOnCircle) {
                subArc.Add(arc[0]);
            }

            PointF[] intersections;
            float distanceSeg2Pt;
            float dist2Pt1;
            float dist2Pt2;
            for (int i = 1; i < arc.Count; i++) {
                // A repeated consecutive point is skipped without updating lastPosWithCircle, so
                // the next distinct point is paired with the last distinct one. This also keeps
                // zero-length segments out of the intersection code.
                if (arc[i] == arc[i - 1]) {
                    continue;
                }
                posWithCircle = PtWithCircle(arc[i], erasePoint, eraseRadius);
                switch (lastPosWithCircle) {
                    case PositionWithCircle.PtInCircle://线段起点在圆内
                        switch (posWithCircle) {
                            case PositionWithCircle.PtInCircle://线段终点在圆内
                                break;
                            case PositionWithCircle.PtOnCircle://线段终点在圆上
                                // Reaching the boundary from inside opens a new piece that starts
                                // at that boundary point.
                                subArc = new List<PointF>();
                                subArcs.Add(subArc);
                                subArc.Add(arc[i]);
                                break;
                            case PositionWithCircle.PtOutCircle://线段终点在圆外
                                // Leaving the circle: the crossing point starts a new piece,
                                // followed by the outside end point.
                                intersections = IntersectionSegment2Circle(arc[i - 1], arc[i], erasePoint, eraseRadius);
                                subArc = new List<PointF>();
                                subArcs.Add(subArc);
                                subArc.Add(intersections[0]);
                                subArc.Add(arc[i]);
                                break;
                        }
                        break;
                    case PositionWithCircle.PtOnCircle://线段起点在圆上
                        switch (posWithCircle) {
                            case PositionWithCircle.PtInCircle://线段起点在圆上, 线段终点在圆内
                                // Moving into the circle from the boundary ends the current piece
                                // at the boundary point it already holds.
                                break;
                            case PositionWithCircle.PtOnCircle://线段起点在圆上, 线段终点在圆上
                                // Two consecutive boundary points: the segment between them is
                                // dropped, and a new piece starts at the second point.
                                subArc = new List<PointF>();
                                subArcs.Add(subArc);
                                subArc.Add(arc[i]);
                                break;
                            case PositionWithCircle.PtOutCircle://线段起点在圆上, 线段终点在圆外
                                // Leaving from the boundary: the current piece already ends at the
                                // boundary point, so the outside point simply extends it.
                                subArc.Add(arc[i]);
                                break;
                        }
                        break;
                    case PositionWithCircle.PtOutCircle://线段起点在圆外
                        switch (posWithCircle) {
                            case PositionWithCircle.PtInCircle://线段起点在圆外, 线段终点在圆内
                                // Entering the circle closes the current piece at the crossing
                                // point. Later points inside add nothing until the walk leaves the
                                // circle again.
                                intersections = IntersectionSegment2Circle(arc[i - 1], arc[i], erasePoint, eraseRadius);
                                subArc.Add(intersections[0]);
                                break;
                            case PositionWithCircle.PtOnCircle://线段起点在圆外, 线段终点在圆上
                                subArc.Add(arc[i]);
                                break;
                            case PositionWithCircle.PtOutCircle://线段起点在圆外, 线段终点在圆外
                                // Both ends are outside. If the segment stays at least a radius
                                // away from the centre, it is kept whole; otherwise it may pass
                                // through the circle and is cut at the crossings.
                                distanceSeg2Pt = (float)DistancePoint2Segment(erasePoint, arc[i - 1], arc[i]);
                                if (distanceSeg2Pt >= eraseRadius || FloatEqual(distanceSeg2Pt, eraseRadius)) {
                                    subArc.Add(arc[i]);
                                } else {
                                    intersections = IntersectionSegment2Circle(arc[i - 1], arc[i], erasePoint, eraseRadius);
                                    if (intersections != null) {
                                        if (intersections.Length == 0) {//线段不与圆相交
                                            subArc.Add(arc[i]);
                                        } else if (intersections.Length == 2) {//线段与圆的两个交点
                                            dist2Pt1 = (float)DistancePoint2Point(arc[i - 1], intersections[0]);
                                            dist2Pt2 = (float)DistancePoint2Point(arc[i - 1], intersections[1]);
                                            // Of the two crossings, the one nearer the segment's
                                            // start ends the current piece, and the farther one
                                            // starts the next piece. In the earlier example,
                                            // walking from (0,0), the crossing (3,0) ends the
                                            // piece and a new piece runs from (7,0) to (10,0).
                                            if (dist2Pt1 <= dist2Pt2) {
                                                subArc.Add(intersections[0]);
                                                subArc = new List<PointF>();
                                                subArcs.Add(subArc);
                                                subArc.Add(intersections[1]);
                                                subArc.Add(arc[i]);
                                            } else {
                                                subArc.Add(intersections[1]);
                                                subArc = new List<PointF>();
                                                subArcs.Add(subArc);
                                                subArc.Add(intersections[0]);
                                                subArc.Add(arc[i]);
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                }
                lastPosWithCircle = posWithCircle;
            }

            // Pieces come back in walk order and may include empty or one-point pieces, which
            // Erase filters out.
            return subArcs;
        }


        /// <summary>
        /// Result of PtWithCircle. PtOnCircle covers the FloatEqual band around the radius.
        /// </summary>
        public enum PositionWithCircle {
            PtInCircle = 0,
            PtOnCircle = 1,
            PtOutCircle = 2
        }
        #endregion
    }
}
