/*
 * Wraps a native ClrRegn whose first four RegnPoints are the corners of a quadrilateral,
 * converting between native points and PointF through ClrConvertTools. The constructor does not
 * set the ClrConvertTools property, so it must be assigned before P1 to P4 are set. Static helpers
 * compute bounding rectangles and point-in-region tests for one region or an array of them.
 */
using System;
using nsPDFEditor_CLR;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PdfEditor.Base
{
    public class Regn
    {
        private ClrRegn innerRegn;

        public Regn(ClrRegn clrRegn)
        {
            this.ClrRegn = clrRegn;
        }

        public ClrRegn ClrRegn
        {
            get
            {
                return this.innerRegn;
            }
            set
            {
                if (value != this.innerRegn)
                {
                    this.innerRegn = value;
                }
            }
        }

        public ClrConvertTools ClrConvertTools
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the same object as the ClrConvertTools property, so it is null until that
        /// property is assigned.
        /// </summary>
        public Object ModifyRenderLockObject
        {
            get { return this.ClrConvertTools; }
        }

        /// <summary>
        /// The corners map to RegnPoints indexes 0 to 3, so the wrapped region must hold at least
        /// four points; each setter reads the current corner and writes only when the new value
        /// differs.
        /// </summary>
        public PointF P1
        {
            get {
                return ClrConvertTools.ClrPoint2Point(this.innerRegn.RegnPoints[0]); 
            }
            set {
                if (value != this.P1)
                {
                    this.innerRegn.RegnPoints[0] = this.ClrConvertTools.Point2ClrPoint(value);  
                }
            }
        }

        public PointF P2
        {
            get
            {
                return ClrConvertTools.ClrPoint2Point(this.innerRegn.RegnPoints[1]);   
            }
            set
            {
                if (value != this.P2)
                {
                    this.innerRegn.RegnPoints[1] = this.ClrConvertTools.Point2ClrPoint(value);  
                }
            }
        }

        public PointF P3
        {
            get
            {
                return ClrConvertTools.ClrPoint2Point(this.innerRegn.RegnPoints[2]);    
            }
            set
            {
                if (value != this.P3)
                {
                    this.innerRegn.RegnPoints[2] = this.ClrConvertTools.Point2ClrPoint(value);  
                }
            }
        }

        public PointF P4
        {
            get
            {
                return ClrConvertTools.ClrPoint2Point(this.innerRegn.RegnPoints[3]); 
            }
            set
            {
                if (value != this.P4)
                {
                    this.innerRegn.RegnPoints[3] = this.ClrConvertTools.Point2ClrPoint(value);  
                }
            }
        }

        public PointF[] RegnPoints
        {
            get
            {
                return ClrConvertTools.ClrPoints2Points(this.innerRegn.RegnPoints);
            }
            set
            {
                this.innerRegn.RegnPoints = ClrConvertTools.Points2ClrPoints(value);
            }
        }

        /// <summary>
        /// Returns five points with the first repeated at the end, so drawing them as lines closes
        /// the outline; e.g. corners A, B, C, D give A, B, C, D, A.
        /// </summary>
        public PointF[] ClosedRegnPoints
        {
            get
            {
                PointF[] points = this.RegnPoints;
                return new PointF[] { points[0],points[1],points[2],points[3],points[0]};
            }
        }

        /// <summary>
        /// Builds a closed path P1, P2, P3, P4, P1 and tests the point against the filled region;
        /// for corners (0,0), (10,0), (10,10), (0,10), the point (5,5) is inside and (15,5) is not.
        /// </summary>
        public Boolean Contains(PointF pt)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLines(new PointF[] {this.P1,this.P2,this.P3,this.P4,this.P1});
            Region region = new Region(gp);
            return region.IsVisible(pt);
        }

        /// <summary>
        /// Axis-aligned bounding box, seeded from P1 and widened over every entry of RegnPoints;
        /// e.g. (2,5), (8,1), (9,6), (3,9) give left 2, top 1, right 9, bottom 9, a 7 by 8
        /// rectangle at (2,1). A null region yields RectangleF.Empty.
        /// </summary>
        public static RectangleF GetRegnRect(Regn regn)
        {
            if (regn == null) return RectangleF.Empty;
            float top, left, bottom, right;
            top = regn.P1.Y;
            left = regn.P1.X;
            bottom = regn.P1.Y;
            right = regn.P1.X;
            foreach (PointF pt in regn.RegnPoints)
            {
                if (pt.Y < top)
                {
                    top = pt.Y;
                }
                if (pt.Y > bottom)
                {
                    bottom = pt.Y;
                }
                if (pt.X < left)
                {
                    left = pt.X;
                }
                if (pt.X > right)
                {
                    right = pt.X;
                }
            }
            return RectangleF.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// The same bounding-box scan across all regions, seeded from the first region's P1; a null
        /// or empty array yields RectangleF.Empty.
        /// </summary>
        public static RectangleF GetRegnsRect(Regn[] regns)
        {
            if (regns == null || regns.Length == 0) return RectangleF.Empty;
            float top, left, bottom, right;
            top = regns[0].P1.Y;
            left = regns[0].P1.X;
            bottom = regns[0].P1.Y;
            right = regns[0].P1.X;
            foreach (Regn regn in regns)
            {
                foreach (PointF pt in regn.RegnPoints)
                {
                    if (pt.Y < top)
                    {
                        top = pt.Y;
                    }
                    if (pt.Y > bottom)
                    {
                        bottom = pt.Y;
                    }
                    if (pt.X < left)
                    {
                        left = pt.X;
                    }
                    if (pt.X > right)
                    {
                        right = pt.X;
                    }
                }
            }
            return RectangleF.FromLTRB(left, top, right, bottom);
        }


        public static Boolean IsPointInRegn(Regn regn, PointF pt)
        {
            return regn != null ? regn.Contains(pt) : false;
        }

        /// <summary>
        /// Returns true at the first region containing the point; null entries count as not
        /// containing it, because IsPointInRegn returns false for them.
        /// </summary>
        public static Boolean IsPointInRegns(Regn[] regns, PointF pt)
        {
            if (regns != null && regns.Length > 0)
            {
                foreach (Regn regn in regns)
                {
                    if (Regn.IsPointInRegn(regn, pt))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
