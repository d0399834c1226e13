/*
 * Builds a cloud-shaped outline around a polygon as one GraphicsPath of circular arcs. Each edge
 * gets a row of arcs of radius CloudRadius, centred at steps of 2(R − CloudSmallDistance) that
 * start on the edge's first vertex. GenerateCloudPath picks the bulge side once with
 * GetNeedReserved and hands each vertex to AppendFirstCloudArc or AppendMiddleCloudArc. Each
 * edge's first arc is trimmed to start where it meets the last circle of the previous edge. Angles
 * are in degrees, as GraphicsPath.AddArc takes them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace PdfEditor.Base
{
    public class PdfCloud2
    {
        /// <summary>
        /// The radius of every circle. Together with CloudBeginAngle it fixes the spacing of arc
        /// centres.
        /// </summary>
        private float cloudRadius = 20.0f;
        /// <summary>
        /// The angle, in degrees from the edge direction, at which each arc starts and the last arc
        /// on an edge ends.
        /// </summary>
        private float cloudBeginAngle = 45.0f;
        /// <summary>
        /// The angle in degrees that ends every arc but the last on an edge. It is exposed as
        /// EndAngle.
        /// </summary>
        private float cloudEndAngle = 20.0f;
        /// <summary>
        /// When false, the last counted vertex gets no arcs, and vertex 0 starts without joining a
        /// previous edge.
        /// </summary>
        private bool isComplete = true;

        private List<PointF> polygonPts = new List<PointF>();
        /// <summary>
        /// The points are appended to a new list, so later changes to the caller's list don't reach
        /// this object. PolygonPoints exposes that internal list itself.
        /// </summary>
        public PdfCloud2(System.Collections.Generic.IList<PointF> polygonPoints,bool bComplete)
        {
            CopyList<PointF>(polygonPts, polygonPoints);
            isComplete = bComplete;
            
        }
        public System.Collections.Generic.List<PointF> PolygonPoints
        {
            get { return polygonPts; }
        }

        #region pro
        public float CloudRadius
        {
            get
            {
                return cloudRadius;
            }
            set
            {
                cloudRadius = value;
            }
           
        }
        public float CloudBeginAngle
        {
            get
            {
                return cloudBeginAngle;
            }
            set
            {
                cloudBeginAngle=value;
            }
        }
        public float EndAngle
        {
            get
            {
                return cloudEndAngle;
            }
            set
            {
                cloudEndAngle = value;
            }
        }
        /// <summary>
        /// True when the first point is repeated at the end. PrePoint uses this to skip the
        /// duplicate.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                return polygonPts.Count > 1 &&
                    polygonPts[0] == polygonPts[polygonPts.Count - 1];
            }
        }

        /// <summary>
        /// Equals R(1 − cos CloudBeginAngle), so R minus it is R cos CloudBeginAngle. With the
        /// defaults of 20 and 45 degrees it is 5.86, which leaves centres 28.28 apart.
        /// </summary>
        public float CloudSmallDistance
        {
            get
            {
                return CloudRadius * (float)(1-Math.Cos(Angle2Radian(CloudBeginAngle)));
            }
        }
        #endregion
        #region 
        /// <summary>
        /// An empty point list throws on polygonPts[0]. ptCount drops a repeated closing point,
        /// then one more vertex when incomplete: a closed square of five points gives four edges,
        /// or three.
        /// </summary>
        public GraphicsPath GenerateCloudPath()
        {
            // Winding mode makes areas where the path crosses itself fill instead of alternating,
            // as they would under the default Alternate mode.
            GraphicsPath path = new GraphicsPath(FillMode.Winding);
            // Decided once for the whole polygon, so every edge bulges to the same side.
            bool bReversed = GetNeedReserved(this.polygonPts);
            PointF startPt = PointF.Empty;
            PointF beginPt = PointF.Empty;
            PointF endPt = PointF.Empty;
            int ptCount = (polygonPts[0] == polygonPts[polygonPts.Count - 1]) ?
                polygonPts.Count - 1 : polygonPts.Count;
            if (!isComplete)
                ptCount--;
            for (int i = 0; i < ptCount; i++)
            {
                beginPt = polygonPts[i];
                endPt = NextPoint(i);
                startPt = PrePoint(i);
                if (i == 0)
                    AppendFirstCloudArc(path, beginPt, endPt, startPt, isComplete, bReversed);
                else
                    AppendMiddleCloudArc(path, beginPt, endPt, startPt, bReversed);
            }
            return path;
        }
        #region

        /// <summary>
        /// Returns the number of arcs added. An open cloud's first edge has no predecessor, so on a
        /// horizontal edge each arc runs from -135 to -20 degrees and the last to -45. A complete
        /// cloud treats vertex 0 like any other vertex.
        /// </summary>
        public int AppendFirstCloudArc(GraphicsPath path,
            PointF beginPoint, PointF endPoint, PointF preBeginPoint,
            bool bComplete, bool bReversed)
        {
            int count = 0;
            if (!bComplete)
            {
                PointF centerPt = PointF.Empty;
                float startAngle = 0;
                float endAngle = 0;
                float distance = Points2Distance(beginPoint, endPoint);
                float radian = Points2Radian(beginPoint, endPoint);
                float angle = Radian2Angle(radian);
                count = Distance2CircleNum(distance);
                for (int i = 0; i < count; i++)
                {
                    startAngle = angle + CloudBeginAngle - 180;
                    endAngle = angle - EndAngle;
                    if (i == count - 1 || count == 1)
                    {
                        endAngle = angle - CloudBeginAngle;
                    }
                    centerPt = GetCenterPoint(beginPoint, radian, i);
                    float dAngle = endAngle - startAngle;
                    // When reversed, the arc starts at endAngle + 180 with the sweep negated. This
                    // is the same arc turned half a circle, so -135..-20 becomes 160 sweeping back
                    // to 45, putting the bumps on the other side of the edge.
                    path.AddArc(
                        Point2Rect(centerPt, CloudRadius),
                        bReversed ? (endAngle + 180) : startAngle,
                        bReversed ? -dAngle : (dAngle));

                }

            }
            else
            {
                count = AppendMiddleCloudArc(path, beginPoint, endPoint, preBeginPoint, bReversed);
            }
            return count;
        }

        /// <summary>
        /// Returns the arc count for the edge from beginPoint to endPoint. Its first circle is
        /// centred on beginPoint. preBeginCenterPoint is the previous edge's last centre, found
        /// with the same count formula, so the first arc can begin where those two circles meet.
        /// </summary>
        public int AppendMiddleCloudArc(GraphicsPath path,
            PointF beginPoint, PointF endPoint, PointF preBeginPoint, bool bReversed)
        {
            int count = 0;
            int preBeginCount = 0;
            PointF centerPt = PointF.Empty;
            PointF preBeginCenterPoint = PointF.Empty;
            float startAngle = 0;
            float endAngle = 0;
            float radian = 0;
            float angle = 0;
            float hypAngle = 0;
            float preBeginAngle = 0;
            radian = Points2Radian(beginPoint, endPoint);
            angle = Radian2Angle(radian);
            count = Distance2CircleNum(Points2Distance(beginPoint, endPoint));
            preBeginAngle = Points2Angle(preBeginPoint, beginPoint);
            preBeginCount = Distance2CircleNum(Points2Distance(preBeginPoint, beginPoint));
            preBeginCenterPoint = GetCenterPoint(preBeginPoint, Angle2Radian(preBeginAngle), preBeginCount - 1);
            for (int i = 0; i < count; i++)
            {
                startAngle = angle + CloudBeginAngle - 180;
                endAngle = angle - EndAngle;
                if (i == 0)
                {
                    // Two circles of radius R whose centres are d apart cross at acos(d/2R) from
                    // the line joining the centres. Here d is the previous edge's leftover after
                    // its last full step, which is below 2R, so acos stays defined. For example, d
                    // = 10 and R = 20 give 75.5 degrees.
                    hypAngle = Radian2Angle((float)Math.Acos(
                        Points2Distance(beginPoint, preBeginCenterPoint) / (2 * CloudRadius)));
                    if (!bReversed)
                    {
                        startAngle = hypAngle + preBeginAngle - 180;

                        if (count == 1)
                            endAngle = angle - CloudBeginAngle;

                    }
                    else
                    {
                        startAngle = angle + CloudBeginAngle - 180;
                        // When reversed, the end is moved to the mirrored crossing instead. The
                        // extra -180 is offset by the +180 added when drawing.
                        endAngle = preBeginAngle - hypAngle - 180 - 180;
                    }
                }
                else if (i == count - 1)
                {
                    endAngle = angle - CloudBeginAngle;
                }
                // C#'s % keeps the dividend's sign, so -30 % 360 stays -30. The call below adds
                // 360 to make a 330-degree sweep, and negates it when reversed.
                float dAngle = (endAngle - startAngle) % 360;
                centerPt = GetCenterPoint(beginPoint, radian, i);
                path.AddArc(
                    Point2Rect(centerPt, CloudRadius),
                    bReversed ? (endAngle + 180) : startAngle,
                    bReversed ? ((-(dAngle < 0 ? (360 + dAngle) : (dAngle)))) :
                    dAngle < 0 ? (dAngle + 360) : (dAngle));
            }
            return count;

        }

        #endregion

        /// <summary>
        /// Circle 0 sits on basePoint, and each later circle is 2(R − CloudSmallDistance) further
        /// along the edge. With the defaults, circle 2 on a horizontal edge from (0, 0) is at
        /// (56.57, 0).
        /// </summary>
        public PointF GetCenterPoint(PointF basePoint, float radian, int circleNum)
        {
            float x = basePoint.X + 2 * circleNum * Radian2CircleDeltaX(radian);
            float y = basePoint.Y + 2 * circleNum * Radian2CircleDeltaY(radian);
            return new PointF(x, y);
        }
        #region

        /// <summary>
        /// For vertex 0 the predecessor wraps to the last point, or to the point before it when the
        /// last repeats the first.
        /// </summary>
        public PointF PrePoint(int index)
        {
            if (index == 0)
            {
                if (!IsClosed)
                    return polygonPts[polygonPts.Count - 1];
                else
                    return polygonPts[polygonPts.Count - 2];
            }
            else
                return polygonPts[index - 1];
        }

        /// <summary>
        /// Wraps from the last index to 0. With a repeated closing point, the vertex before it
        /// reaches the duplicate, which lies on point 0.
        /// </summary>
        public PointF NextPoint(int index)
        {
            if (index == (polygonPts.Count - 1))
                return polygonPts[0];
            else
                return polygonPts[index + 1];
        }
        #endregion
        #region

        /// <summary>
        /// Picks the bulge side from which way the outline mostly turns, and needs at least one
        /// point. The first two points are appended so the turns at both ends count. For each
        /// triple, the triangle's area goes to area1 when the new direction lies within 180 degrees
        /// after the previous one, and to area2 otherwise. A previous direction of exactly 0
        /// degrees always counts toward area2.
        /// </summary>
        public bool GetNeedReserved(IList<PointF> points)
        {
            bool bReversed = false;
            int count = points.Count;
            List<PointF> tempPoints = new List<PointF>();
            CopyList<PointF>(tempPoints, points);
            tempPoints.Add(tempPoints[0]);
            tempPoints.Add(tempPoints[1]);
            float area1 = 0;
            float area2 = 0;

            float angle = Points2Angle(tempPoints[0], tempPoints[1]);
            float angle2 = 0;
            float angle3 = 0;
            PointF pt1 = PointF.Empty;
            PointF pt2 = PointF.Empty;
            PointF pt3 = PointF.Empty;
            count = tempPoints.Count;
            for (int i = 1; i < count - 1; i++)
            {
                pt1 = tempPoints[i - 1];
                pt2 = tempPoints[i];
                pt3 = tempPoints[i + 1];
                angle2 = Points2Angle(pt2, pt3);
                angle3 = angle < 0 ? (angle + 180) : (angle - 180);


                if ((angle < 0 && angle2 > angle && angle2 < angle3) ||
                    ((angle > 0) && (angle2 > angle || angle2 < angle3)))
                {
                    area1 += Points2Area(pt1, pt2, pt3);
                }
                else
                    area2 += Points2Area(pt1, pt2, pt3);
                angle = angle2;

            }
            bReversed = area1 < area2;
            return bReversed;
        }
        /// <summary>
        /// Always at least 1. With the defaults it is floor(d / 28.28) + 1, so 0 gives 1 and 100
        /// gives 4.
        /// </summary>
        public int Distance2CircleNum(float distance)
        {
            return (int)(distance / (2 * (CloudRadius - CloudSmallDistance))) + 1;
        }
        public float Radian2CircleDeltaX(float radian)
        {
            return (CloudRadius - CloudSmallDistance) * (float)Math.Cos(radian);
        }
        public float Radian2CircleDeltaY(float radian)
        {
            return (CloudRadius - CloudSmallDistance) * (float)Math.Sin(radian);
        }

        #region
        public static float Points2Distance(PointF pt1, PointF pt2)
        {
            float dx = pt1.X - pt2.X;
            float dy = pt1.Y - pt2.Y;
            return (float)Math.Sqrt(dx*dx + dy*dy);
        }
        /// <summary>
        /// The Atan2 result in degrees, from -180 to 180.
        /// </summary>
        public static float Points2Angle(PointF pt1,PointF pt2)
        {
            return Radian2Angle(Points2Radian(pt1, pt2) );
        }

        public static float Points2Radian(PointF pt1, PointF pt2)
        {
            return (float)Math.Atan2(pt2.Y - pt1.Y, pt2.X - pt1.X);
        }

        public static float Angle2Radian(float angle)
        {
            return (float)(angle * Math.PI / 180.0);
        }
        public static float Radian2Angle(float radian)
        {
            
            return (float)(radian * 180 / Math.PI);
        }
        /// <summary>
        /// Heron's formula on the three side lengths, which gives zero for collinear points.
        /// </summary>
        public static float Points2Area(PointF ptA, PointF ptB, PointF ptC)
        {
            float dArea = 0;
            float a, b, c;
            a = Points2Distance(ptA, ptB);
            b = Points2Distance(ptA, ptC);
            c = Points2Distance(ptB, ptC);
            float p = (a + c + b) / 2;
            dArea = (float)Math.Sqrt(p * (p - a) * (p - b) * (p - c));
            return dArea;
        }

        /// <summary>
        /// The bounding square that AddArc needs for a circle of this radius.
        /// </summary>
        public static RectangleF Point2Rect(PointF centerPt, float radius)
        {
            return new RectangleF(centerPt.X - radius, centerPt.Y - radius, 2 * radius, 2 * radius);
        }

        /// <summary>
        /// Appends only, so items already in listTo are kept.
        /// </summary>
        public static void CopyList<T>(IList<T> listTo, IList<T> listFrom)
        {
            foreach (T t in listFrom)
                listTo.Add(t);
        }
        #endregion
        #endregion
        #endregion
    }
}
