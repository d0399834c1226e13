/*
 * Holds a segment as two public endpoints with equality that ignores direction: Equals, == and !=
 * treat (a,b) and (b,a) as the same line, and two null references compare equal.
 */
using System;
using System.Drawing;

namespace PdfEditor.Utils
{
    public class Line
    {
        public PointF pt1;
        public PointF pt2;

        public override bool Equals(object obj)
        {
            if (obj != null && obj is Line)
            {
                Line c = (Line)obj;
                return (this.pt1 == c.pt1 && this.pt2 == c.pt2) || (this.pt1 == c.pt2 && this.pt2 == c.pt1);
            }
            return false;
        }
        public override int GetHashCode()
        {
            // XOR does not depend on order, so reversed endpoints hash alike, as Equals requires.
            return pt1.GetHashCode() ^ pt2.GetHashCode();
        }
        public static bool operator ==(Line l1, Line l2)
        {
            if (ReferenceEquals(l1, null))
            {
                return ReferenceEquals(l2, null);
            }
            return l1.Equals(l2);
        }
        public static bool operator !=(Line l1, Line l2)
        {
            return !(l1 == l2);
        }
    }
}
