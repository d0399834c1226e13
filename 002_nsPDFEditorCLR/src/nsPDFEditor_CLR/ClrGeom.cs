/*
 * Managed holders for colours, points, rectangles, four-corner regions and page targets, each
 * linked to a matching renviTra struct. Constructors that take a native pointer copy its fields
 * in, and implicit operators build a new native struct from the managed fields, so the managed
 * object and native memory never stay tied together. ClrPoint and ClrRect wrap a System.Drawing
 * PointF or RectangleF and expose its parts. Clone goes through each copy constructor, and ClrRegn
 * also copies every point it holds. ClrTarget is a value type that keeps a page number and a
 * PointF.
 */
using System;
using System.Drawing;

namespace nsPDFEditor_CLR
{
    /// <summary>
    /// Holds a colour as float components in the 0 to 1 range, with a pattern type alongside, in
    /// the same layout as the native Color.
    /// </summary>
    public class ClrColor : ICloneable
    {
        /// <summary>
        /// 类型
        /// </summary>
        public ClrPatternType Type;
        /// <summary>
        /// 红色分量
        /// </summary>
        public float R;
        /// <summary>
        /// 绿色分量
        /// </summary>
        public float G;
        /// <summary>
        /// 蓝色分量
        /// </summary>
        public float B;
        /// <summary>
        /// 透明度
        /// </summary>
        public float Alpha;
        #region 几个构造函数
        /// <summary>
        /// copy构造函数
        /// </summary>
        public ClrColor(ClrColor color)
        {
            Type = color.Type;
            R = color.R;
            G = color.G;
            B = color.B;
            Alpha = color.Alpha;
        }

        /// <summary>
        /// copy构造函数
        /// </summary>
        public unsafe ClrColor(renviTra.Color* color)
        {
            // mType is cast to ClrPatternType without checks, so an unknown native number becomes
            // an unnamed enum value.
            Type = (ClrPatternType)color->mType;
            R = color->mR;
            G = color->mG;
            B = color->mB;
            Alpha = color->mAlpha;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClrColor(ClrPatternType type, float r, float g, float b, float a)
        {
            Type = type;
            R = r;
            G = g;
            B = b;
            Alpha = a;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClrColor()
        {
            Type = ClrPatternType.PatternNone;
            R = 0.0f;
            G = 0.0f;
            B = 0.0f;
            // The default is opaque black with no pattern.
            Alpha = 1.0f;
        }

        #endregion

        #region 几个属性
        /// <summary>
        /// 颜色
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                // Each component is scaled by 255 and truncated: R 0.5 gives 127.5, which becomes
                // 127, and Alpha 1.0 gives 255. The pattern type plays no part.
                return System.Drawing.Color.FromArgb((byte)(uint)(Alpha * 255.0), (byte)(uint)(R * 255.0), (byte)(uint)(G * 255.0), (byte)(uint)(B * 255.0));
            }
            set
            {
                // Setting a GDI+ colour resets the pattern type. Bytes are divided by 255, so 127
                // becomes about 0.498, and a round trip starting from 0.5 ends slightly below it.
                Type = ClrPatternType.PatternNone;
                R = value.R / (float)(255);
                G = value.G / (float)(255);
                B = value.B / (float)(255);
                Alpha = value.A / (float)(255);
            }
        }
        #endregion

        #region cast operator
        /// <summary>
        /// These numbers pass to and from the native mType as plain ints, so they must stay the
        /// same as the native values.
        /// </summary>
        public enum ClrPatternType
        {
            PatternNone = 0,
            ColouredTiling = 1,
            UncolouredTiling = 2,
            Shading = 3
        }

        /// <summary>
        /// ClrColor to nsPDFEditor
        /// </summary>
        public static implicit operator renviTra.Color(ClrColor a)
        {
            // A new native value is filled field by field on each conversion, so later changes to
            // this ClrColor do not reach it.
            renviTra.Color color = new renviTra.Color();
            color.mR = a.R;
            color.mG = a.G;
            color.mB = a.B;
            color.mAlpha = a.Alpha;
            color.mType = (int)a.Type;
            return color;
        }
        #endregion

        #region Clone
        public ClrColor Clone()
        {
            return new ClrColor(this);
        }

        public virtual Object CloneObject()
        {
            return new ClrColor(this);
        }

        #region ICloneable 成员
        Object ICloneable.Clone()
        {
            // The explicit ICloneable member calls the virtual CloneObject, so an override of
            // CloneObject changes what ICloneable callers get, while Clone still returns a
            // ClrColor copy.
            return CloneObject();
        }
        #endregion
        #endregion
    }

    public class ClrPoint : ICloneable
    {
        #region 变量

        /// <summary>
        /// PointF is a struct, so every assignment to or from mIns copies it, and the X and Y
        /// setters change this field in place.
        /// </summary>
        PointF mIns = new PointF();

        #endregion
        #region 属性
        /// <summary>
        /// PointF.X
        /// </summary>
        public float X
        {
            get
            {
                return mIns.X;
            }
            set
            {
                mIns.X = value;
            }
        }

        /// <summary>
        /// PointF.Y
        /// </summary>
        public float Y
        {
            get
            {
                return mIns.Y;
            }
            set
            {
                mIns.Y = value;
            }
        }

        /// <summary>
        /// PointF
        /// </summary>
        public PointF PointF
        {
            get
            {
                // Returns a copy, so changing the X of the returned PointF does not move this
                // point.
                return mIns;
            }
            set
            {
                mIns = value;
            }
        }
        #endregion

        #region 几个构造函数
        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        public ClrPoint(ClrPoint pt)
        {
            // Copies the struct value, so the new point and the source change independently.
            mIns = pt.mIns;
        }

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        public ClrPoint(PointF pt)
        {
            mIns = pt;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClrPoint()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClrPoint(float x, float y)
        {
            mIns = new PointF(x, y);
        }

        /// <summary>
        /// copy构造函数
        /// </summary>
        unsafe public ClrPoint(renviTra.Point* pt)
        {
            // Reads mX and mY from the native point and keeps no link to it.
            mIns = new PointF(pt->mX, pt->mY);
        }
        #endregion

        #region pdf Implicit
        /// <summary>
        /// ClrPoint to nsPDFEditor::Point
        /// </summary>
        public static implicit operator renviTra.Point(ClrPoint a)
        {
            renviTra.Point point = new renviTra.Point();
            point.mX = a.mIns.X;
            point.mY = a.mIns.Y;
            return point;
        }
        #endregion

        #region Clone
        public ClrPoint Clone()
        {
            return new ClrPoint(this);
        }

        public virtual Object CloneObject()
        {
            return new ClrPoint(this);
        }

        #region ICloneable 成员
        Object ICloneable.Clone()
        {
            return CloneObject();
        }
        #endregion
        #endregion
    }

    public class ClrRect : ICloneable
    {
        #region 变量

        /// <summary>
        /// RectangleF
        /// </summary>
        RectangleF mRect;

        #endregion

        #region 属性
        /// <summary>
        /// Setting Left moves X and keeps Width, so Right moves too. For example, with Left 10 and
        /// Right 50, setting Left to 20 gives Right 60.
        /// </summary>
        public float Left
        {
            get
            {
                return mRect.Left;
            }
            set
            {
                mRect.X = value;
            }
        }

        /// <summary>
        /// Setting Top moves Y and keeps Height, so Bottom moves by the same amount.
        /// </summary>
        public float Top
        {
            get
            {
                return mRect.Top;
            }
            set
            {
                mRect.Y = value;
            }
        }
        public float Right
        {
            get
            {
                return mRect.Right;
            }
            set
            {
                // Keeps Left and resizes the width: with Left 20, setting Right to 30 gives Width
                // 10, and a value below Left gives a negative width.
                mRect.Width = value - mRect.Left;
            }
        }
        public float Bottom
        {
            get
            {
                return mRect.Bottom;
            }
            set
            {
                // Keeps Top and resizes the height, in the same way as Right.
                mRect.Height = value - mRect.Top;
            }
        }

        public RectangleF RectangleF
        {
            get
            {
                return mRect;
            }
            set
            {
                mRect = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// copy构造函数
        /// </summary>
        public ClrRect(ClrRect rect)
        {
            mRect = rect.mRect;
        }

        /// <summary>
        /// 构造函数: the edges, so a right below left gives a negative width
        /// </summary>
        public ClrRect(float left, float top, float right, float bottom)
        {
            mRect = RectangleF.FromLTRB(left, top, right, bottom);
        }

        #endregion

        #region ClrRect To nsPDFEditor::Rect
        /// <summary>
        /// ClrRect to nsPDFEditor::Rect
        /// </summary>
        public static implicit operator renviTra.Rect(ClrRect a)
        {
            renviTra.Rect rect = new renviTra.Rect();
            // Left/Top go to mX1/mY1 and Right/Bottom to mX2/mY2, the reverse of the mapping
            // ClrElement.Rect uses when it reads a native rect.
            rect.mX1 = a.mRect.Left;
            rect.mY1 = a.mRect.Top;
            rect.mX2 = a.mRect.Right;
            rect.mY2 = a.mRect.Bottom;
            return rect;
        }
        #endregion

        #region Clone
        public ClrRect Clone()
        {
            return new ClrRect(this);
        }

        public virtual Object CloneObject()
        {
            return new ClrRect(this);
        }

        #region ICloneable 成员

        Object ICloneable.Clone()
        {
            return CloneObject();
        }

        #endregion
        #endregion
    }

    public class ClrRegn : ICloneable
    {
        #region 变量
        /// <summary>
        /// The array exists before any constructor body runs, and every constructor fills all four
        /// slots.
        /// </summary>
        public ClrPoint[] RegnPoints = new ClrPoint[4];
        #endregion

        #region 几个构造函数
        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        public ClrRegn(ClrRegn regn)
        {
            // Each point is copied, so changing a point's X or Y through one region does not
            // show in the other.
            for (int i = 0; i < RegnPoints.Length; i++)
            {
                RegnPoints[i] = new ClrPoint(regn.RegnPoints[i]);
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClrRegn(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            RegnPoints[0] = new ClrPoint(new PointF(x1, y1));
            RegnPoints[1] = new ClrPoint(new PointF(x2, y2));
            RegnPoints[2] = new ClrPoint(new PointF(x3, y3));
            RegnPoints[3] = new ClrPoint(new PointF(x4, y4));
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClrRegn(ClrPoint p1, ClrPoint p2, ClrPoint p3, ClrPoint p4)
        {
            // Each point is copied, so the region does not share ClrPoint objects with the caller.
            RegnPoints[0] = new ClrPoint(p1);
            RegnPoints[1] = new ClrPoint(p2);
            RegnPoints[2] = new ClrPoint(p3);
            RegnPoints[3] = new ClrPoint(p4);
        }

        unsafe public ClrRegn(renviTra.Regn* regn)
        {
            // Native corners 1 to 4 go into slots 0 to 3, in order.
            RegnPoints[0] = new ClrPoint(new PointF(regn->mX1, regn->mY1));
            RegnPoints[1] = new ClrPoint(new PointF(regn->mX2, regn->mY2));
            RegnPoints[2] = new ClrPoint(new PointF(regn->mX3, regn->mY3));
            RegnPoints[3] = new ClrPoint(new PointF(regn->mX4, regn->mY4));
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClrRegn()
        {
            RegnPoints[0] = new ClrPoint(new PointF());
            RegnPoints[1] = new ClrPoint(new PointF());
            RegnPoints[2] = new ClrPoint(new PointF());
            RegnPoints[3] = new ClrPoint(new PointF());
        }
        #endregion

        #region Clone
        public ClrRegn Clone()
        {
            return new ClrRegn(this);
        }

        public virtual Object CloneObject()
        {
            return new ClrRegn(this);
        }

        #region ICloneable 成员
        Object ICloneable.Clone()
        {
            return CloneObject();
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// As a struct, assigning a ClrTarget copies both the page and the position. The default value
    /// is page 0 at (0, 0).
    /// </summary>
    public struct ClrTarget
    {
        #region 变量
        /// <summary>
        /// 所在页码
        /// </summary>
        private int mPageNumber;
        /// <summary>
        /// 位置
        /// </summary>
        private PointF mPosition;
        #endregion

        #region 几个构造函数
        unsafe public ClrTarget(renviTra.Target* ins)
        {
            mPageNumber = ins->PageNumber;
            // The native point is read through a temporary ClrPoint, and only its PointF is kept.
            mPosition = new ClrPoint(&ins->Position).PointF;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="position"></param>
        public ClrTarget(int pageNumber, ClrPoint position)
        {
            mPageNumber = pageNumber;
            // Stores the PointF value rather than the ClrPoint, so later changes to position do
            // not affect this target.
            mPosition = position.PointF;
        }
        #endregion

        #region 几个方法、属性

        /// <summary>
        /// 所在页码
        /// </summary>
        public int PageNumber
        {
            get
            {
                return mPageNumber;
            }
            set
            {
                mPageNumber = value;
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public ClrPoint Position
        {
            get
            {
                // Each read builds a new ClrPoint, so changing its X or Y does not move the
                // target; assign Position to change it.
                return new ClrPoint(mPosition);
            }
            set
            {
                mPosition = value.PointF;
            }
        }
        #endregion
    }
}
