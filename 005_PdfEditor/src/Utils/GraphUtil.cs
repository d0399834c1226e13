/*
 * Static geometry helpers for System.Drawing points, sizes and rectangles: making rectangles from
 * corners or point sets, scaling about the origin or about a pivot, distances from a point to a
 * line, a segment or a rectangle, the turn direction of three points, and segment intersection.
 * Many operations have an int overload and a float overload, and the int ones truncate fractional
 * results toward zero through casts or integer division. The distance and hit tests build on each
 * other: DistancePointToRect and PointOnLine call DistancePointToSegment, which calls
 * DistancePointToPoint, while IsIntersect and IsDeasil rest on the cross product in Mulpti, and
 * GetPointOfIntersection calls IsIntersect first. The class keeps no state, and its collection
 * overloads return new collections without changing their inputs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
namespace PdfEditor.Utils
{
    public class GraphUtil
    {
     
        /// <summary>
        /// 点到直线的距离
        /// </summary>
        /// <param name="p">点</param>
        /// <param name="linePoint1">直线上的点1</param>
        /// <param name="linePoint2">直线上另外一个点2</param>
        public static double Dot2LineDistance(PointF p, PointF linePoint1, PointF linePoint2)
        {
            // Puts p into the implicit line equation (y2−y1)x + (x1−x2)y + (x2·y1 − x1·y2) and
            // divides its absolute value by the length of the direction vector, so the line runs
            // on past both points. Example: p (0,5) and a line through (0,0) and (10,0) give a
            // numerator of |−10·5| = 50 and a denominator of 10, so the result is 5. If the two
            // line points coincide, the numerator and denominator are both 0 and the result is
            // NaN.
            return (Math.Abs((linePoint2.Y - linePoint1.Y) * p.X + (linePoint1.X - linePoint2.X) * p.Y + linePoint2.X * linePoint1.Y - linePoint1.X * linePoint2.Y) / (Math.Sqrt(Math.Pow(linePoint2.Y - linePoint1.Y, 2) + Math.Pow((linePoint2.X - linePoint1.X), 2))));
        }

        /// <summary>
        /// 画矩形
        /// </summary>
        /// <param name="g">绘图上下文</param>
        /// <param name="pen">画笔</param>
        /// <param name="rect">矩形</param>
        public static void DrawRectangle(Graphics g, Pen pen, RectangleF rect)
        {
            // Passes the float rectangle to the Graphics.DrawRectangle overload that takes four
            // float values.
            g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
        }
        /// <summary>
        /// 画矩形
        /// </summary>
        /// <param name="g">绘图上下文</param>
        /// <param name="pen">画笔</param>
        /// <param name="rect">矩形</param>
        public static void DrawRectangle(Graphics g, Pen pen, Rectangle rect)
        {
            g.DrawRectangle(pen, rect);
        }

        /// <summary>
        /// 根据两点坐标生成矩形
        /// </summary>
        /// <param name="p1">坐标点1</param>
        /// <param name="p2">坐标点2</param>
        public static RectangleF DoublePoint2Rect(PointF p1, PointF p2)
        {
            // Sorts each coordinate pair so the two points may be any opposite corners. Example:
            // (10,2) and (4,8) give left 4, top 2, right 10 and bottom 8, a 6×6 rectangle at
            // (4,2). Equal coordinates give zero width or height.
            float top = p1.Y < p2.Y ? p1.Y : p2.Y;
            float bottom = p1.Y > p2.Y ? p1.Y : p2.Y;
            float left = p1.X < p2.X ? p1.X : p2.X;
            float right = p1.X > p2.X ? p1.X : p2.X;
 
            return RectangleF.FromLTRB(left, top, right, bottom);
        }
        /// <summary>
        /// 根据中心点生成矩形(直径为为参数：diameter)
        /// </summary>
        /// <param name="pt">中心坐标点</param>
        /// <param name="diameter">直径</param>
        public static Rectangle Point2Rect(Point pt, float diameter)
        {
            // Radius and side are truncated separately, so an odd or fractional diameter leaves
            // the square off centre. Diameter 5 gives r 2 and side 5, so the square spans pt.X−2
            // to pt.X+3.
            int r = (int)(diameter / 2);
            int d = (int)(diameter);
            return new Rectangle(pt.X - r, pt.Y - r, d, d);
        }
        /// <summary>
        /// 根据中心点生成矩形(直径为为参数：diameter)
        /// </summary>
        /// <param name="pt">中心坐标点</param>
        /// <param name="diameter">直径</param>
        public static RectangleF Point2Rect(PointF pt, float diameter)
        {
            // Nothing is rounded here, so the square is centred exactly on pt: diameter 5 spans
            // pt.X−2.5 to pt.X+2.5.
            float r = diameter / 2;
            return new RectangleF(pt.X - r, pt.Y - r, diameter, diameter);
        }

        /// <summary>
        /// 根据点数组生成外切矩形
        /// </summary>
        /// <param name="pts">点数组</param>
        /// <returns></returns>
        public static Rectangle Points2Rect(Point[] pts)
        {
            // Null or empty input gives Rectangle.Empty, which has all four values zero and so
            // equals a zero-size box at the origin. A single point gives a zero-size box at that
            // point.
            if (pts == null || pts.Length == 0)
            {
                return Rectangle.Empty;
            }

            //生成矩形对象的左边界、右边界、上边界和下边界
            int Left = pts[0].X;
            // Seeding all four bounds from the first point lets the loop start at index 1, and
            // Left ≤ Right and Top ≤ Bottom hold throughout.
            int Right = Left;
            int Top = pts[0].Y;
            int Bottom = Top;

            //比较各点坐标以得到矩形边界
            for (int i = 1; i < pts.Length; i++)
            {
                if (pts[i].X < Left)
                {
                    Left = pts[i].X;
                }
                if (pts[i].X > Right)
                {
                    Right = pts[i].X;
                }

                if (pts[i].Y < Top)
                {
                    Top = pts[i].Y;
                }
                if (pts[i].Y > Bottom)
                {
                    Bottom = pts[i].Y;
                }
            }

            // Example: (3,7), (1,9) and (5,2) give Left 1, Top 2, Right 5 and Bottom 9, a 4×7
            // rectangle at (1,2).
            return Rectangle.FromLTRB(Left, Top, Right, Bottom);
        }
        /// <summary>
        /// 根据点数组生成外切矩形
        /// </summary>
        /// <param name="pts">点数组</param>
        /// <returns></returns>
        public static RectangleF Points2Rect(PointF[] pts)
        {
            // Same bounding-box scan as the int overload, over float points. Null or empty input
            // gives RectangleF.Empty.
            if (pts == null || pts.Length == 0)
            {
                return RectangleF.Empty;
            }

            //生成矩形对象的左边界、右边界、上边界和下边界
            float Left = pts[0].X;
            float Right = Left;
            float Top = pts[0].Y;
            float Bottom = Top;

            //比较各点坐标以得到矩形边界
            for (int i = 1; i < pts.Length; i++)
            {
                if (pts[i].X < Left)
                {
                    Left = pts[i].X;
                }
                if (pts[i].X > Right)
                {
                    Right = pts[i].X;
                }

                if (pts[i].Y < Top)
                {
                    Top = pts[i].Y;
                }
                if (pts[i].Y > Bottom)
                {
                    Bottom = pts[i].Y;
                }
            }

            return RectangleF.FromLTRB(Left, Top, Right, Bottom);
        }

        /// <summary>
        /// 根据两点坐标生成矩形
        /// </summary>
        /// <param name="p1">坐标点1</param>
        /// <param name="p2">坐标点2</param>
        public static Rectangle DoublePoint2Rect(Point p1, Point p2)
        {
            // Integer counterpart of the float DoublePoint2Rect. Right and Bottom equal the larger
            // coordinates, so the width is right − left with no extra pixel: (2,3) and (5,1) give
            // a 3×2 rectangle at (2,1).
            int top = p1.Y < p2.Y ? p1.Y : p2.Y;
            int bottom = p1.Y > p2.Y ? p1.Y : p2.Y;
            int left = p1.X < p2.X ? p1.X : p2.X;
            int right = p1.X > p2.X ? p1.X : p2.X;

            return Rectangle.FromLTRB(left, top, right, bottom);
        }
        /// <summary>
        /// 点到矩形的最小距离:如果点在矩形内，距离为0
        /// </summary>
        /// <param name="pt">点</param>
        /// <param name="rect">矩形</param>
        /// <returns></returns>
        public static float DistancePointToRect(PointF pt, RectangleF rect)
        {
            // RectangleF.Contains includes the left and top edges but not the right and bottom
            // ones. A point on the right or bottom edge therefore goes on to the edge tests below,
            // which give 0 for it.
            if (rect.Contains(pt)) return 0;
            // Each edge is measured as a segment and the smallest value is kept, so outside a
            // corner the result is the distance to that corner. Example: rectangle (0,0,10,10) and
            // point (13,14) have the corner (10,10) as nearest point, at distance 5.
            double dist1 = DistancePointToSegment(pt, RectLeftTop(rect), RectRightTop(rect));
            double dist2 = DistancePointToSegment(pt, RectLeftTop(rect), RectLeftBottom(rect));
            double dist3 = DistancePointToSegment(pt, RectRightBottom(rect), RectRightTop(rect));
            double dist4 = DistancePointToSegment(pt, RectRightBottom(rect), RectLeftBottom(rect));
            double dist12 = Math.Min(dist1, dist2);
            double dist34 = Math.Min(dist3, dist4);
            return (float)Math.Min(dist12, dist34);
        }
        /// <summary>
        /// Corner and edge-midpoint accessors. Right and Bottom are X+Width and Y+Height, so with a
        /// positive size the left-top corner is the rectangle's Location.
        /// </summary>
        public static PointF RectLeftTop(RectangleF rect)
        {
            return rect.Location;
        }
        public static PointF RectLeftBottom(RectangleF rect)
        {
            return new PointF(rect.Left, rect.Bottom);
        }
        public static PointF RectRightTop(RectangleF rect)
        {
            return new PointF(rect.Right, rect.Top);
        }
        public static PointF RectRightBottom(RectangleF rect)
        {
            return new PointF(rect.Right, rect.Bottom);
        }
        public static PointF RectMidLeft(RectangleF rect)
        {
            // Midpoints average two opposite edges, e.g. Top 0 and Bottom 5 give Y 2.5.
            return new PointF(rect.Left, (rect.Top + rect.Bottom) / 2);
        }
        public static PointF RectMidRight(RectangleF rect)
        {
            return new PointF(rect.Right, (rect.Top + rect.Bottom) / 2);
        }
        public static PointF RectMidTop(RectangleF rect)
        {
            return new PointF((rect.Left + rect.Right) / 2, rect.Top);
        }
        public static PointF RectMidBottom(RectangleF rect)
        {
            return new PointF((rect.Left + rect.Right) / 2, rect.Bottom);
        }

        /// <summary>
        /// Integer versions of the float corner and midpoint accessors above.
        /// </summary>
        public static Point RectLeftTop(Rectangle rect)
        {
            return rect.Location;
        }
        public static Point RectLeftBottom(Rectangle rect)
        {
            return new Point(rect.Left, rect.Bottom);
        }
        public static Point RectRightTop(Rectangle rect)
        {
            return new Point(rect.Right, rect.Top);
        }
        public static Point RectRightBottom(Rectangle rect)
        {
            return new Point(rect.Right, rect.Bottom);
        }
        public static Point RectMidLeft(Rectangle rect)
        {
            // Integer division truncates toward zero: Top 1 and Bottom 4 give Y 2, and Top −3 and
            // Bottom 0 give −1.
            return new Point(rect.Left, (rect.Top + rect.Bottom) / 2);
        }
        public static Point RectMidRight(Rectangle rect)
        {
            return new Point(rect.Right, (rect.Top + rect.Bottom) / 2);
        }
        public static Point RectMidTop(Rectangle rect)
        {
            return new Point((rect.Left + rect.Right) / 2, rect.Top);
        }
        public static Point RectMidBottom(Rectangle rect)
        {
            return new Point((rect.Left + rect.Right) / 2, rect.Bottom);
        }

        public static PointF RectMiddlePoint(RectangleF rect)
        {
            // Location plus half the size, which is the same point as averaging the opposite
            // edges.
            PointF pt = rect.Location;
            return new PointF(pt.X + rect.Size.Width / 2, rect.Location.Y + rect.Size.Height / 2);
        }

        /// <summary>
        /// 判断两个窗体的大小 在 arrowErr 的误差范围内是否相等
        /// </summary>
        /// <param name="size1"></param>
        /// <param name="size2"></param>
        /// <param name="arrowErr">误差范围</param>
        /// <returns></returns>
        public static bool EqualSize(Size size1, Size size2, int arrowErr)
        {
            // A tolerance of zero means exact equality. A negative tolerance never passes the
            // Math.Abs checks below, so it returns false even for identical sizes.
            if (arrowErr == 0)
            {
                return size1 == size2;
            }
            // Width and height are each checked against the tolerance. (100,50) and (102,49) count
            // as equal with tolerance 2 but not with tolerance 1.
            return Math.Abs(size1.Width - size2.Width) <= arrowErr
                && Math.Abs(size1.Height - size2.Height) <= arrowErr;
        }

        /// <summary>
        /// 判断两个窗体的大小 在 arrowErr 的误差范围内是否相等
        /// </summary>
        /// <param name="size1"></param>
        /// <param name="size2"></param>
        /// <param name="arrowErr">误差范围</param>
        /// <returns></returns>
        public static bool EqualSize(SizeF size1, SizeF size2, float arrowErr)
        {
            // Any tolerance below 0.000001, zero and negative values included, falls back to exact
            // equality of both float dimensions.
            if (arrowErr < 0.000001)
            {
                return size1 == size2;
            }
            return Math.Abs(size1.Width - size2.Width) <= arrowErr
                && Math.Abs(size1.Height - size2.Height) <= arrowErr;
        }

        /// <summary>
        /// 两点线段的中点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static PointF MidleLine(PointF p1, PointF p2)
        {
            // Averages each coordinate. GetMidpoint computes the same value.
            return new PointF((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
        }


        public static Point CenterRect(RectangleF rect)
        {
            // The int cast applies to the float sum before the integer division: Left 1.5 and
            // Right 4 give (int)5.5 = 5, then 5 / 2 = 2.
            return new Point((int)(rect.Left + rect.Right) / 2, (int)(rect.Top + rect.Bottom) / 2);
        }

        /// <summary>
        /// 对指定点按zoom倍数进行放大
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static PointF ZoomPoint(PointF pt, float zoom)
        {
            // Scales about the origin (0,0), not about the point itself. ScalePoint scales about a
            // chosen pivot instead.
            return new PointF(pt.X * zoom, pt.Y * zoom);
        }

        /// <summary>
        /// 对指定点按zoom倍数进行放大
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static Point ZoomPoint(Point pt, float zoom)
        {
            // Each scaled coordinate is truncated toward zero: (3,−3) at zoom 0.5 gives (1,−1).
            return new Point((int)(pt.X * zoom), (int)(pt.Y * zoom));
        }

        /// <summary>
        /// 对矩形点列进行放大
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static List<PointF> ZoomPoints(List<PointF> pts, float zoom)
        {
            // Builds a new list of the same length and leaves pts unchanged. A null pts throws in
            // the foreach, whereas ScalePoints returns null for null input.
            List<PointF> ptsNew = new List<PointF>();
            foreach (PointF pt in pts)
            {
                ptsNew.Add(ZoomPoint(pt, zoom));
            }
            return ptsNew;
        }
        /// <summary>
        /// 对矩形点列进行放大
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static List<Point> ZoomPoints(List<Point> pts, float zoom)
        {
            List<Point> ptsNew = new List<Point>();
            foreach (Point pt in pts)
            {
                ptsNew.Add(ZoomPoint(pt, zoom));
            }
            return ptsNew;
        }

        /// <summary>
        /// 对矩形点列进行放大
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static PointF[] ZoomPoints(PointF[] pts, float zoom)
        {
            // Array overloads collect into a list and then copy it out with ToArray, so the result
            // is a new array.
            List<PointF> ptsNew = new List<PointF>();
            foreach (PointF pt in pts)
            {
                ptsNew.Add(ZoomPoint(pt, zoom));
            }
            return ptsNew.ToArray();
        }
        /// <summary>
        /// 对矩形点列进行放大
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static Point[] ZoomPoints(Point[] pts, float zoom)
        {
            List<Point> ptsNew = new List<Point>();
            foreach (Point pt in pts)
            {
                ptsNew.Add(ZoomPoint(pt, zoom));
            }
            return ptsNew.ToArray();
        }

        /// <summary>
        /// 对矩形点列进行放大
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static List<List<Point>> ZoomPoints(List<List<Point>> pts, float zoom)
        {
            // Each inner list is zoomed through the single-list overload, so the inner lists are
            // new as well as the outer one. A null inner list throws.
            List<List<Point>> ptsNew = new List<List<Point>>();
            foreach (List<Point> pt in pts)
            {
                ptsNew.Add(ZoomPoints(pt, zoom));
            }
            return ptsNew;
        }
        /// <summary>
        /// 对矩形点列进行放大
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static List<List<PointF>> ZoomPoints(List<List<PointF>> pts, float zoom)
        {
            List<List<PointF>> ptsNew = new List<List<PointF>>();
            foreach (List<PointF> pt in pts)
            {
                ptsNew.Add(ZoomPoints(pt, zoom));
            }
            return ptsNew;
        }
        /// <summary>
        /// 对尺寸进行比例放大
        /// </summary>
        /// <param name="size"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static SizeF ZoomSize(SizeF size, float zoom)
        {
            // Width and height are scaled by the same factor, so a negative zoom gives negative
            // dimensions.
            return new SizeF(size.Width * zoom, size.Height * zoom);
        }
        /// <summary>
        /// 对尺寸进行比例放大
        /// </summary>
        /// <param name="size"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static Size ZoomSize(Size size, float zoom)
        {
            // Each dimension is truncated toward zero, e.g. 5×3 at zoom 1.5 gives 7×4.
            return new Size((int)(size.Width * zoom), (int)(size.Height * zoom));
        }


        /// <summary>
        /// 对矩形进行比例放大
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static RectangleF ZoomRect(RectangleF rect, float zoom)
        {
            // Location and size are zoomed separately, which for floats is the same as zooming
            // every corner about the origin.
            return new RectangleF(ZoomPoint(rect.Location, zoom), ZoomSize(rect.Size, zoom));
        }
        /// <summary>
        /// 对矩形进行比例放大
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static Rectangle ZoomRect(Rectangle rect, float zoom)
        {
            // Location and size are truncated separately, so the right edge can differ from the
            // scaled right edge. X 1 and Width 1 at zoom 1.5 give X 1 and Width 1 (right edge 2),
            // although the scaled right edge is 2 × 1.5 = 3.
            return new Rectangle(ZoomPoint(rect.Location, zoom), ZoomSize(rect.Size, zoom));
        }
        /// <summary>
        /// 对矩形数组进行比例放大
        /// </summary>
        /// <param name="rects"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static List<RectangleF> ZoomRects(List<RectangleF> rects, float zoom)
        {
            // Returns a new list holding ZoomRect of each element, in input order.
            List<RectangleF> newRects = new List<RectangleF>();
            foreach (RectangleF rect in rects)
            {
                newRects.Add(ZoomRect(rect, zoom));
            }
            return newRects;
        }
        /// <summary>
        /// 对矩形数组进行比例放大
        /// </summary>
        /// <param name="rects"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static List<Rectangle> ZoomRects(List<Rectangle> rects, float zoom)
        {
            List<Rectangle> newRects = new List<Rectangle>();
            foreach (Rectangle rect in rects)
            {
                newRects.Add(ZoomRect(rect, zoom));
            }
            return newRects;
        }

        /// <summary>
        /// 对矩形数组进行比例放大
        /// </summary>
        /// <param name="rects"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static RectangleF[] ZoomRects(RectangleF[] rects, float zoom)
        {
            // Array versions collect through a list and return a new array in input order.
            List<RectangleF> newRects = new List<RectangleF>();
            foreach (RectangleF rect in rects)
            {
                newRects.Add(ZoomRect(rect, zoom));
            }
            return newRects.ToArray();
        }
        /// <summary>
        /// 对矩形数组进行比例放大
        /// </summary>
        /// <param name="rects"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static Rectangle[] ZoomRects(Rectangle[] rects, float zoom)
        {
            List<Rectangle> newRects = new List<Rectangle>();
            foreach (Rectangle rect in rects)
            {
                newRects.Add(ZoomRect(rect, zoom));
            }
            return newRects.ToArray();
        }

        /// <summary>
        /// 对指定的矩形进行放大缩小
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="scalePt">放大或缩小的中心</param>
        /// <param name="sX">放大倍数</param>
        /// <param name="sY">放大倍数</param>
        /// <returns></returns>
        public static Rectangle ScaleRect(Rectangle rect, Point scalePt, float sX, float sY)
        {
            // Each edge moves to pivot + (edge − pivot) × factor, so the pivot stays fixed, and
            // each offset is truncated toward zero. Example: Left 10, Right 20, pivot X 0 and sX 2
            // give 20 and 40.
            int left = scalePt.X + (int)((rect.Left - scalePt.X) * sX);
            int right = scalePt.X + (int)((rect.Right - scalePt.X) * sX);
            int top = scalePt.Y + (int)((rect.Top - scalePt.Y) * sY);
            int bottom = scalePt.Y + (int)((rect.Bottom - scalePt.Y) * sY);

            //如果为负，需要调换顺序
            int temp = 0;
            // A negative factor mirrors the rectangle across the pivot, which puts the old right
            // edge on the left. Swapping restores left ≤ right before FromLTRB. Example: Left 10,
            // Right 20, pivot 0 and sX −1 give −10 and −20, which are swapped to −20 and −10.
            if (sX < 0)
            {
                temp = left;
                left = right;
                right = temp;
            }
            if (sY < 0)
            {
                temp = top;
                top = bottom;
                bottom = temp;
            }
            // A zero factor collapses that dimension onto the pivot, giving zero width or height.
            return Rectangle.FromLTRB(left, top, right, bottom);
        }
        /// <summary>
        /// 对指定的矩形进行放大缩小
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="scalePt">放大或缩小的中心</param>
        /// <param name="sX">放大倍数</param>
        /// <param name="sY">放大倍数</param>
        /// <returns></returns>
        public static RectangleF ScaleRect(RectangleF rect, PointF scalePt, float sX, float sY)
        {
            // Same pivot scaling as the int overload but without truncation, followed by the same
            // swap for negative factors.
            float left = scalePt.X + (rect.Left - scalePt.X) * sX;
            float right = scalePt.X + (rect.Right - scalePt.X) * sX;
            float top = scalePt.Y + (rect.Top - scalePt.Y) * sY;
            float bottom = scalePt.Y + (rect.Bottom - scalePt.Y) * sY;

            //如果为负，需要调换顺序
            float temp = 0;
            if (sX < 0)
            {
                temp = left;
                left = right;
                right = temp;
            }
            if (sY < 0)
            {
                temp = top;
                top = bottom;
                bottom = temp;
            }
            return RectangleF.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// 对指定的点进行按一定比例进行放大缩小
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="scalePt"></param>
        /// <param name="sX"></param>
        /// <param name="sY"></param>
        /// <returns></returns>
        public static Point ScalePoint(Point pt, Point scalePt, float sX, float sY)
        {
            // Moves pt along the line from scalePt so that its offset is multiplied by sX and sY,
            // with the offset truncated toward zero. Example: pt (12,5), pivot (10,5) and sX 3
            // give (16,5).
            int x = scalePt.X + (int)((pt.X - scalePt.X) * sX);
            int y = scalePt.Y + (int)((pt.Y - scalePt.Y) * sY);
            return new Point(x, y);
        }
        /// <summary>
        /// 对指定的点进行按一定比例进行放大缩小
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="scalePt"></param>
        /// <param name="sX"></param>
        /// <param name="sY"></param>
        /// <returns></returns>
        public static PointF ScalePoint(PointF pt, PointF scalePt, float sX, float sY)
        {
            float x = scalePt.X + (int)((pt.X - scalePt.X) * sX);
            float y = scalePt.Y + (int)((pt.Y - scalePt.Y) * sY);
            return new PointF(x, y);
        }
        /// <summary>
        /// 对指定的点进行按一定比例进行放大缩小
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="scalePt"></param>
        /// <param name="sX"></param>
        /// <param name="sY"></param>
        /// <returns></returns>
        public static List<Point> ScalePoints(List<Point> pts, Point scalePt, float sX, float sY)
        {
            // Null input returns null rather than an empty list. An empty list returns a new empty
            // list.
            if (pts == null)
            {
                return null;
            }
            List<Point> ptsNews = new List<Point>();
            if (pts.Count > 0)
            {
                // Each point is scaled about the same pivot through ScalePoint, and the result
                // keeps the input order.
                for (int i = 0; i < pts.Count; i++)
                {
                    ptsNews.Add(ScalePoint(pts[i], scalePt, sX, sY));
                }
            }
            return ptsNews;
        }
        /// <summary>
        /// 对指定的点进行按一定比例进行放大缩小
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="scalePt"></param>
        /// <param name="sX"></param>
        /// <param name="sY"></param>
        /// <returns></returns>
        public static List<PointF> ScalePoints(List<PointF> pts, PointF scalePt, float sX, float sY)
        {
            // Float version: null gives null, and any other list gives a new list of scaled
            // points.
            if (pts == null)
            {
                return null;
            }
            List<PointF> ptsNews = new List<PointF>();
            if (pts.Count > 0)
            {
                for (int i = 0; i < pts.Count; i++)
                {
                    ptsNews.Add(ScalePoint(pts[i], scalePt, sX, sY));
                }
            }
            return ptsNews;
        }
        /// <summary>
        /// 对指定的点进行按一定比例进行放大缩小
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="scalePt"></param>
        /// <param name="sX"></param>
        /// <param name="sY"></param>
        /// <returns></returns>
        public static List<List<Point>> ScalePoints(List<List<Point>> pts, Point scalePt, float sX, float sY)
        {
            // Each inner list is scaled through the single-list overload, so a null inner list
            // becomes a null entry in the result.
            if (pts == null)
            {
                return null;
            }
            List<List<Point>> ptsNews = new List<List<Point>>();
            if (pts.Count > 0)
            {
                for (int i = 0; i < pts.Count; i++)
                {
                    ptsNews.Add(ScalePoints(pts[i], scalePt, sX, sY));
                }
            }
            return ptsNews;
        }
        /// <summary>
        /// 对指定的点进行按一定比例进行放大缩小
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="scalePt"></param>
        /// <param name="sX"></param>
        /// <param name="sY"></param>
        /// <returns></returns>
        public static List<List<PointF>> ScalePoints(List<List<PointF>> pts, PointF scalePt, float sX, float sY)
        {
            if (pts == null)
            {
                return null;
            }
            List<List<PointF>> ptsNews = new List<List<PointF>>();
            if (pts.Count > 0)
            {
                for (int i = 0; i < pts.Count; i++)
                {
                    ptsNews.Add(ScalePoints(pts[i], scalePt, sX, sY));
                }
            }
            return ptsNews;
        }

        /// <summary>
        /// 度 转弧度  
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Double Angle2Radian(Double angle)
        {
            // Example: 180 degrees gives π and 90 gives π/2.
            return angle * Math.PI / 180;
        }
        /// <summary>
        /// 弧度 转 度
        /// </summary>
        /// <param name="radian"></param>
        /// <returns></returns>
        public static Double Radian2Angle(Double radian)
        {
            // Inverse of Angle2Radian: π gives 180.
            return radian * 180 / Math.PI;
        }

        public static Rectangle MergeRect(Rectangle rect1, Rectangle rect2)
        {
            // When either argument equals Rectangle.Empty (all four values zero), the other is
            // returned unchanged, so a running union can start from Empty. A zero-size rectangle
            // at the origin counts as Empty here too.
            if (rect1 == Rectangle.Empty) return rect2;
            if (rect2 == Rectangle.Empty) return rect1;

            // Otherwise the result is the smallest rectangle covering both: (0,0,10,10) and
            // (5,5,10,10) give left 0, top 0, right 15 and bottom 15.
            int left = rect1.Left < rect2.Left ? rect1.Left : rect2.Left;
            int right = rect1.Right > rect2.Right ? rect1.Right : rect2.Right;
            int top = rect1.Top < rect2.Top ? rect1.Top : rect2.Top;
            int bottom = rect1.Bottom > rect2.Bottom ? rect1.Bottom : rect2.Bottom;
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        public static RectangleF MergeRect(RectangleF rect1, RectangleF rect2)
        {
            // Rectangle.Empty is converted to RectangleF for the comparison, so only an all-zero
            // rectangle is skipped.
            if (rect1 == Rectangle.Empty) return rect2;
            if (rect2 == Rectangle.Empty) return rect1;

            float left = rect1.Left < rect2.Left ? rect1.Left : rect2.Left;
            float right = rect1.Right > rect2.Right ? rect1.Right : rect2.Right;
            float top = rect1.Top < rect2.Top ? rect1.Top : rect2.Top;
            float bottom = rect1.Bottom > rect2.Bottom ? rect1.Bottom : rect2.Bottom;
            return RectangleF.FromLTRB(left, top, right, bottom);
        }

        public static Rectangle GetPointsRect(List<Point> pts)
        {
            // Null or empty input gives Rectangle.Empty. Otherwise the result is the same bounding
            // box Points2Rect gives for the same points.
            if (pts == null || pts.Count == 0)
            {
                return Rectangle.Empty;
            }

            //生成矩形对象的左边界、右边界、上边界和下边界
            int Left = pts[0].X;
            // The loop visits pts[0] again, which changes nothing. Since Left ≤ Right holds from
            // the start, a value below Left cannot also be above Right, so the else-if misses no
            // update.
            int Right = Left;
            int Top = pts[0].Y;
            int Bottom = Top;

            //比较各点坐标以得到矩形边界
            foreach (Point pt in pts)
            {
                if (pt.X < Left)
                {
                    Left = pt.X;
                }
                else if (pt.X > Right)
                {
                    Right = pt.X;
                }

                if (pt.Y < Top)
                {
                    Top = pt.Y;
                }
                else if (pt.Y > Bottom)
                {
                    Bottom = pt.Y;
                }
            }
            return Rectangle.FromLTRB(Left, Top, Right, Bottom);
        }

        public static RectangleF GetPointsRect(List<PointF> pts)
        {
            // Float version of the same bounding-box scan. Null or empty input gives
            // RectangleF.Empty.
            if (pts == null || pts.Count == 0)
            {
                return RectangleF.Empty;
            }

            //生成矩形对象的左边界、右边界、上边界和下边界
            float Left = pts[0].X;
            float Right = Left;
            float Top = pts[0].Y;
            float Bottom = Top;

            //比较各点坐标以得到矩形边界
            foreach (PointF pt in pts)
            {
                if (pt.X < Left)
                {
                    Left = pt.X;
                }
                else if (pt.X > Right)
                {
                    Right = pt.X;
                }

                if (pt.Y < Top)
                {
                    Top = pt.Y;
                }
                else if (pt.Y > Bottom)
                {
                    Bottom = pt.Y;
                }
            }
            return RectangleF.FromLTRB(Left, Top, Right, Bottom);
        }

        /// <summary>
        /// 判断两线段是否是按顺时针画的弯线。
        /// 如果直线有一条垂直、一条水平，或直线AB的斜率和直线BC的斜率相乘等于-1时，
        /// 返回false。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns>bool</returns>		
        public static bool IsBulge(Point a, Point b, Point c)
        {
            //如果直线有一条垂直、一条水平，返回false。
            if ((c.X - b.X == 0 && b.Y - a.Y == 0) || (c.Y - b.Y == 0 && b.X - a.X == 0)) return false;

            //直线斜率相乘等于-1，返回false
            if ((c.X - b.X != 0 && b.X - a.X != 0) && ((float)(c.Y - b.Y) / (float)(c.X - b.X) * (float)(b.Y - a.Y) / (float)(b.X - a.X) == -1)) return false;

            //三点不符合上面两种情况的。。。
            int S = (a.X - c.X) * (b.Y - c.Y) - (a.Y - c.Y) * (b.X - c.X);
            // S is twice the signed area of triangle a-b-c and is positive exactly when IsDeasil
            // is true. Its sign is flipped, so a clockwise bend gives a negative value.
            S = -S;
            // Once past the two early exits, this returns true exactly when IsDeasil(a, b, c)
            // would, and returns false for collinear points, where S is 0. Example: a (0,0), b
            // (2,0) and c (3,1) give S = (−3)(−1) − (−1)(−1) = 2, which is flipped to −2, so the
            // result is true. Mulpti gives −2 for the same points. The early exits return false
            // for a vertical-plus-horizontal bend, or for slopes whose float product is exactly
            // −1, whatever the turn direction.
            if (S < 0) return true;
            else return false;
        }

        /// <summary>
        /// 判断两线段是否是按顺时针画的弯线。
        /// 如果直线有一条垂直、一条水平，或直线AB的斜率和直线BC的斜率相乘等于-1时，
        /// 返回false。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns>bool</returns>		
        public static bool IsBulge(PointF a, PointF b, PointF c, ref float S)
        {
            // S is zeroed first, so both early exits report 0.
            S = 0;
            //如果直线有一条垂直、一条水平，返回false。
            if ((c.X - b.X == 0 && b.Y - a.Y == 0) || (c.Y - b.Y == 0 && b.X - a.X == 0)) return false;

            //直线斜率相乘等于-1，返回false
            if ((c.X - b.X != 0 && b.X - a.X != 0) && ((float)(c.Y - b.Y) / (float)(c.X - b.X) * (float)(b.Y - a.Y) / (float)(b.X - a.X) == -1)) return false;

            //三点不符合上面两种情况的。。。
            S = (a.X - c.X) * (b.Y - c.Y) - (a.Y - c.Y) * (b.X - c.X);
            S = -S;
            // On every path past the early exits, S ends non-negative and equals twice the area of
            // triangle a-b-c. On true it is flipped back; on false it already holds a value ≥ 0.
            // Example: a (0,0), b (2,0) and c (3,1) return true with S 2.
            if (S < 0)
            {
                S = -S;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 判断两条相连直线是否是按顺时针画的弯线
        /// </summary>
        /// <param name="a">点a</param>
        /// <param name="b">点b</param>
        /// <param name="c">点c</param>
        /// <returns>bool</returns>		
        public static bool IsDeasil(PointF a, PointF b, PointF c)
        {
            // True only when the cross product is negative. Collinear points (product 0) and the
            // opposite turn both give false.
            return Mulpti(a, b, c) < 0;
        }

        /// <summary>
        /// 计算叉乘
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns>叉积</returns>		
        public static double Mulpti(PointF a, PointF b, PointF c)
        {
            // Cross product of the vectors b→a and b→c, computed in float and widened to double.
            // It is zero when the three points are collinear, and its sign gives the turn
            // direction of a→b→c. Example: a (0,0), b (2,0) and c (3,1) give (−2)(1) − (0)(1) =
            // −2.
            return ((a.X - b.X) * (c.Y - b.Y) - (a.Y - b.Y) * (c.X - b.X));
        }


        public static float Cross(PointF a, PointF b)
        {
            // 2D cross product of two vectors, e.g. (1,0) × (0,1) = 1. Unlike Mulpti, it takes
            // vectors rather than three points.
            return a.X * b.Y - a.Y * b.X;
        }


        /// <summary> 
        /// 判断线段是否相交
        /// </summary> 
        /// <param name="p1">p1</param> 
        /// <param name="p2">p2</param> 
        /// <param name="p3">p3</param> 
        /// <param name="p4">p4</param> 
        /// <returns>bool</returns>
        public static bool IsIntersect(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            // The segments' bounding boxes are compared first to reject distant pairs. Then each
            // segment must straddle or touch the other's line: the two endpoint cross products
            // must have opposite signs, or one of them must be zero. Touching endpoints and
            // overlapping collinear segments count as intersecting. Example: for (0,0)-(4,4) and
            // (0,4)-(4,0), Mulpti gives 16 and −16 for one pair and −16 and 16 for the other, so
            // the result is true.
            if (Math.Max(p1.X, p2.X) >= Math.Min(p3.X, p4.X) && Math.Max(p3.X, p4.X) >= Math.Min(p1.X, p2.X) && Math.Max(p1.Y, p2.Y) >= Math.Min(p3.Y, p4.Y) && Math.Max(p3.Y, p4.Y) >= Math.Min(p1.Y, p2.Y) && Mulpti(p1, p3, p4) * Mulpti(p2, p3, p4) <= 0 && Mulpti(p3, p1, p2) * Mulpti(p4, p1, p2) <= 0)
                return true;
            return false;

        }
        /// <summary>
        /// 求两条线段的交点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        /// <returns></returns>
        public static PointF GetPointOfIntersection(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            // Segments that do not intersect return PointF.Empty, which is (0,0), the same value
            // as a real crossing at the origin.
            if (IsIntersect(p1, p2, p3, p4))
            {
                float x = 0;
                float y = 0;

                // Two vertical segments that pass IsIntersect share the same X and overlap, so
                // there is no single crossing point and Empty is returned.
                if (p2.X == p1.X && p3.X == p4.X)
                {
                    return PointF.Empty;
                }

                // With AB vertical, the crossing X is AB's X, and Y comes from CD's
                // slope-intercept form. The next branch mirrors this for a vertical CD.
                if (p2.X == p1.X)
                {
                    //求线段CD的斜率和纵截距
                    float k1 = (p4.Y - p3.Y) / (p4.X - p3.X);
                    float b1 = p3.Y - (k1 * p3.X);

                    x = p1.X;
                    y = k1 * x + b1;
                }
                else if (p3.X == p4.X)
                {
                    //求线段AB的斜率和纵截距
                    float k1 = (p2.Y - p1.Y) / (p2.X - p1.X);
                    float b1 = p1.Y - (k1 * p1.X);

                    x = p3.X;
                    y = k1 * x + b1;
                }
                else
                {
                    //求线段AB的斜率和纵截距
                    float k1 = (p2.Y - p1.Y) / (p2.X - p1.X);
                    float b1 = p1.Y - (k1 * p1.X);
                    //求线段CD的斜率和纵截距
                    float k2 = (p4.Y - p3.Y) / (p4.X - p3.X);
                    float b2 = p3.Y - (k2 * p3.X);

                    // x comes from solving k1·x + b1 = k2·x + b2. Example: (0,0)-(4,4) and
                    // (0,4)-(4,0) give k1 1, b1 0, k2 −1 and b2 4, so x = 4 / 2 = 2 and y = 2.
                    x = (b2 - b1) / (k1 - k2);
                    y = k2 * x + b2;
                }

                return new PointF(x, y);
            }
            return PointF.Empty;
        }

        /// <summary>
        /// 求两个点连成线的中点
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns></returns>
        public static PointF GetMidpoint(PointF pt1, PointF pt2)
        {
            // Same value as MidleLine.
            return new PointF((pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2);
        }

        /// <summary>
        /// 判断两条线是否为相同的线(pt1pt2和pt2pt1视为相同的线)
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l2"></param>
        /// <returns></returns>
        public static bool IsSameLine(Line l1, Line l2)
        {
            //只要Pt1和Pt2相同或者Pt1==Pt2并且Pt2==Pt1，那么我们就可以判断出为相同的line对象
            return l1 != null && l2 != null && ((l1.pt1 == l2.pt1 && l1.pt2 == l2.pt2) || (l1.pt2 == l2.pt1 && l1.pt1 == l2.pt2));
        }

        //判断点ptCurr是否在线段ptStart、ptEnd上
        public static bool PointOnLine(PointF ptCurr, PointF ptStart, PointF ptEnd, double allowError)
        {
            // A ptCurr within allowError of ptEnd on both axes counts as on the segment before any
            // other test runs. Points near ptStart are caught by the later tests.
            if (Math.Abs(ptEnd.X - ptCurr.X) <= allowError && Math.Abs(ptEnd.Y - ptCurr.Y) <= allowError)
            {
                return true;
            }

            // The bounding-box test is inclusive and widened by allowError.
            if (Math.Min(ptStart.X, ptEnd.X) - allowError <= ptCurr.X && Math.Min(ptStart.Y, ptEnd.Y) - allowError <= ptCurr.Y &&
                Math.Max(ptStart.X, ptEnd.X) + allowError >= ptCurr.X && Math.Max(ptStart.Y, ptEnd.Y) + allowError >= ptCurr.Y)
            {
                // A near-zero tolerance switches to an exact collinearity test: the cross product
                // of curr→end and start→curr must be within 1e-8 of zero, while the box test above
                // keeps the point between the ends. Example: start (0,0), end (4,4) and curr (1,1)
                // give p (3,3) and d (1,1), whose cross product is 0, so the result is true.
                if (Math.Abs(allowError - 0) <= 0.0001)
                {
                    PointF p = new PointF(ptEnd.X - ptCurr.X, ptEnd.Y - ptCurr.Y);
                    PointF d = new PointF(ptCurr.X - ptStart.X, ptCurr.Y - ptStart.Y);
                    if (Math.Abs(Math.Abs(p.X * d.Y - d.X * p.Y) - 0) <= 1e-8)
                    {
                        return true;
                    }
                }
                else
                {
                    // A near-vertical segment accepts any point whose X is within allowError of
                    // the end's X, with Y already limited by the widened box. The next test does
                    // the same for a near-horizontal segment.
                    if (Math.Abs(ptEnd.X - ptStart.X) <= allowError && Math.Abs(ptEnd.X - ptCurr.X) <= allowError)
                        return true;
                    if (Math.Abs(ptEnd.Y - ptStart.Y) <= allowError && Math.Abs(ptEnd.Y - ptCurr.Y) <= allowError)
                        return true;
                    // The general case accepts points within allowError of the segment itself, not
                    // of the infinite line. Example: start (0,0), end (10,10), curr (5,7) and
                    // allowError 2 pass at a distance of about 1.41.
                    if (DistancePointToSegment(ptCurr, ptStart, ptEnd) <= allowError)
                        return true;

                    if (DistancePointToSegment(ptCurr, ptStart, ptEnd) <= allowError)
                        return true;
                }
            }
            // Points outside the widened box, or points that fail every test, are treated as off
            // the segment.
            return false;
        }


        // 判断点P到线段AB的距离
        public static double DistancePointToSegment(PointF P, PointF A, PointF B)
        {
            double r = 0;
            double s = 0;

            // r is the segment length. When A equals B it is 0, so t and s divide by zero and the
            // result is NaN.
            r = DistancePointToPoint(A, B);
            // t is the projection of P onto AB as a fraction of its length: 0 at A and 1 at B.
            double t = ((P.X - A.X) * (B.X - A.X) + (P.Y - A.Y) * (B.Y - A.Y)) / (r * r);
            // A projection before A or past B is clamped to the nearer endpoint. Example: A (0,0),
            // B (10,0) and P (−3,4) give t −0.3 and a distance of 5.
            if (t <= 0) return DistancePointToPoint(P, A);
            if (t >= 1) return DistancePointToPoint(P, B);
            // s is the signed cross product divided by r², so |s·r| is the perpendicular distance
            // |cross| / r. Example: A (0,0), B (10,0) and P (5,3) give t 0.5 and s = (−3·10)/100 =
            // −0.3, so the distance is 3.
            s = ((A.Y - P.Y) * (B.X - A.X) - (A.X - P.X) * (B.Y - A.Y)) / (r * r);
            return Math.Abs(s * r);
        }

        public static double DistancePointToPoint(PointF ptA, PointF ptB)
        {
            // Euclidean distance, e.g. (0,0) to (3,4) is 5.
            return Math.Sqrt(Math.Pow(ptA.X - ptB.X, 2) + Math.Pow(ptA.Y - ptB.Y, 2));
        }
    }
}
