/*
 * Wraps native renviTra structures (elements, drawing attributes, text attributes, text readers
 * and pages) in managed classes that each keep one raw pointer, set by a constructor and handed
 * back by an implicit conversion, so a wrapper can be passed wherever the native pointer is
 * expected. Properties read and write the native fields directly and translate native cap and join
 * enums to and from System.Drawing.Drawing2D types. Geometry and colour cross over through ClrRect
 * and ClrColor. Element and text-reader wrappers only drop their pointer on Dispose.
 * ClrGenericAttributes and ClrTextAttr free memory through Module1, but only while their
 * mNeedRelease flag is true: ClrTextAttr takes that flag from its caller, and ClrGenericAttributes
 * sets it false.
 */
using System;
using System.Drawing;

namespace nsPDFEditor_CLR
{
    /// <summary>
    /// 图元基类
    /// </summary>
    public partial class ClrElement : IDisposable
    {
        #region 变量
        /// <summary>
        /// 图元指针
        /// </summary>
        protected unsafe renviTra.Element* handle;
        #endregion

        #region 构造函数、析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ins"></param>
        unsafe public ClrElement(renviTra.Element* ins)
        {
            // The pointer is stored as given and is never freed by this class, so the native
            // element stays owned elsewhere; Rect and RectangleF read through it, so it must point
            // at a live element whenever they are used.
            handle = ins;       
        }
        #endregion

        #region 几个属性
        /// <summary>
        /// 图元位置大小
        /// </summary>
        unsafe public ClrRect Rect
        {
            get
            {
                // Native corners become edges: mX1/mY1 give left/top and mX2/mY2 give
                // right/bottom. For example, a native rect (10, 20, 110, 70) gives width 100 and
                // height 50. A fresh ClrRect is built on each read, so editing it does not move
                // the element.
                return new ClrRect(handle->Rect.mX1, handle->Rect.mY1, handle->Rect.mX2, handle->Rect.mY2);
            }
        }
        /// <summary>
        /// 图元位置大小
        /// </summary>
        unsafe public System.Drawing.RectangleF RectangleF
        {
            get
            {
                // Uses the same conversion as Rect, returned as a RectangleF: (10, 20, 110, 70)
                // gives X 10, Y 20, Width 100, Height 50.
                return new ClrRect(handle->Rect.mX1, handle->Rect.mY1, handle->Rect.mX2, handle->Rect.mY2).RectangleF;
            }
        }
        #endregion

        #region 几个方法
        /// <summary>
        /// operator Element*
        /// </summary>
        unsafe public static implicit operator renviTra.Element*(ClrElement a)
        {
            // Returns the stored pointer; a must not be null, and after Dispose the result is
            // null.
            return a.handle;
        }

        /// <summary>
        /// Equality means the same native element: two wrappers built from one pointer compare
        /// equal. The casts to object compare references, so the null checks do not call this
        /// operator again; two nulls are equal and a single null is not.
        /// </summary>
        unsafe public static bool operator ==(ClrElement lins, ClrElement rins)
        {
            if (null == (object)lins)
            {
                return (null == (object)rins);
            }

            return (null == (object)rins) ? false : lins.handle == rins.handle;
        }
        unsafe public override int GetHashCode()
        {
            // The hash comes from the pointer value, so wrappers that operator == calls equal also
            // give the same hash.
            return (int)handle;
        }
        unsafe public static bool operator !=(ClrElement lins, ClrElement rins)
        {
            // This is the negation of ==: both null gives false, exactly one null gives true, and
            // otherwise the two pointers are compared.
            return ((null == (object)lins) ? ((null != (object)rins) ? true : false) : (null == (object)rins) ? true : (lins.handle != rins.handle));
        }
        /// <summary>
        /// Applies the same rule as operator ==, as a named static method.
        /// </summary>
        unsafe public static bool IsSameElement(ClrElement e1, ClrElement e2)
        {
            if (null == (object)e1)
            {
                return (null == (object)e2);
            }
            return (null == (object)e2)? false: e1.handle == e2.handle;
        }
        #endregion

        

        #region IDispose成员
        unsafe protected virtual void Dispose(bool a)
        {
            // Only the reference is dropped and the native element is not deleted, so other
            // wrappers holding the same pointer keep working.
            handle = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// 图元一般属性
    /// </summary>
    public class ClrGenericAttributes : IDisposable
    {
        #region 变量
        /// <summary>
        /// 是否在析构函数中释放指针
        /// </summary>
        protected bool mNeedRelease;
        /// <summary>
        /// 图元一般属性指针
        /// </summary>
        protected unsafe renviTra.GenericAttributes* handle;
        #endregion

        #region 构造函数、析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        unsafe public ClrGenericAttributes(renviTra.GenericAttributes* ins)
        {
            // Wrappers made here do not own the attributes: with mNeedRelease false,
            // ReleaseReference leaves the pointer untouched.
            mNeedRelease = false;
            handle = ins;
        }
        unsafe private void ReleaseReference()
        {
            renviTra.GenericAttributes* mInscopy;
            // Freeing needs both a non-null pointer and ownership. The dash pattern inside the
            // block goes to Module1.abr before the block itself goes to Module1.delete, and handle
            // is then nulled so a second call does nothing.
            if (null != (mInscopy = handle) && mNeedRelease)
            {
                Module1.abr(&mInscopy->mLineDashPattern);
                Module1.delete(mInscopy);
                handle = null;
            }
        }
        #endregion

        #region 几个属性
        #region 与PDFEditor相关
        /// <summary>
        /// 默认线端点样式
        /// </summary>
        unsafe private static renviTra.GenericAttributes.LineCapStyle DefaultLineCapStyle
        {
            get
            {
                // Reads an int at the address Module1.vq and casts it to the native cap enum.
                // LineCap, StartCap and EndCap store this value when a GDI+ cap has no native
                // match.
                return (renviTra.GenericAttributes.LineCapStyle)(*(int*)Module1.vq);
            }
        }

        /// <summary>
        /// 默认线连接样式
        /// </summary>
        unsafe private static renviTra.GenericAttributes.LineJoinStyle DefaultLineJoinStyle
        {
            get
            {
                // Reads an int at the address Module1.vn and casts it to the native join enum.
                // LineJoin stores this value when a GDI+ join has no native match.
                return (renviTra.GenericAttributes.LineJoinStyle)(*(int*)Module1.vn);
            }
        }

        /// <summary>
        /// 默认矩形线端点类型
        /// </summary>
        unsafe public static System.Drawing.Drawing2D.LineCap DefaultLineCap
        {
            get
            {
                // ROUND_CAP maps to Round and SQUARE_CAP to Square; every other native value,
                // BUTT_CAP included, maps to Flat.
                return (DefaultLineCapStyle == renviTra.GenericAttributes.LineCapStyle.ROUND_CAP) ? System.Drawing.Drawing2D.LineCap.Round : ((DefaultLineCapStyle == renviTra.GenericAttributes.LineCapStyle.SQUARE_CAP)? System.Drawing.Drawing2D.LineCap.Square : System.Drawing.Drawing2D.LineCap.Flat);
            }
        }

        /// <summary>
        /// 默认线连接类型
        /// </summary>
        unsafe public static System.Drawing.Drawing2D.LineJoin DefaultLineJoin
        {
            get
            {
                // ROUND_JOIN maps to Round and BEVEL_JOIN to Bevel; any other native value maps to
                // Miter.
                return (DefaultLineJoinStyle == renviTra.GenericAttributes.LineJoinStyle.ROUND_JOIN) ? System.Drawing.Drawing2D.LineJoin.Round : ((DefaultLineJoinStyle == renviTra.GenericAttributes.LineJoinStyle.BEVEL_JOIN)? System.Drawing.Drawing2D.LineJoin.Bevel : System.Drawing.Drawing2D.LineJoin.Miter);
            }
        }

        /// <summary>
        /// 画笔对齐方式
        /// </summary>
        public System.Drawing.Drawing2D.PenAlignment Alignment
        {
            get
            {
                // Always Center; nothing is read from the native attributes.
                return System.Drawing.Drawing2D.PenAlignment.Center;
            }
        }
        unsafe public float LineWidth
        {
            get
            {
                // Uses the same native field as Width, so the two properties always agree.
                return handle->mLineWidth;
            }

            set
            {
                handle->mLineWidth = value;
            }
        }
        unsafe public System.Drawing.Drawing2D.LineCap LineCap
        {
            get
            {
                return (handle->mLineCapStyle == renviTra.GenericAttributes.LineCapStyle.ROUND_CAP) ? System.Drawing.Drawing2D.LineCap.Round : ((handle->mLineCapStyle == renviTra.GenericAttributes.LineCapStyle.SQUARE_CAP)? System.Drawing.Drawing2D.LineCap.Square : System.Drawing.Drawing2D.LineCap.Flat);
            }

            set
            {
                renviTra.GenericAttributes.LineCapStyle a;
                // Flat, Round and Square map directly. Any other GDI+ cap, such as Triangle or
                // ArrowAnchor, stores the native default instead, so reading the property back
                // gives that default's GDI+ form and not the value that was set.
                if (value == System.Drawing.Drawing2D.LineCap.Flat) a = renviTra.GenericAttributes.LineCapStyle.BUTT_CAP;
                else if (value == System.Drawing.Drawing2D.LineCap.Round) a = renviTra.GenericAttributes.LineCapStyle.ROUND_CAP;
                else if (value == System.Drawing.Drawing2D.LineCap.Square) a = renviTra.GenericAttributes.LineCapStyle.SQUARE_CAP;
                else a = DefaultLineCapStyle;
                // LineCap, StartCap and EndCap all write this one field, so setting any of them
                // changes what the other two report.
                handle->mLineCapStyle = a;
            }
        }
        unsafe public System.Drawing.Drawing2D.DashCap DashCap
        {
            get
            {
                // A round native cap gives a Round dash cap; square and butt caps both give Flat.
                return (handle->mLineCapStyle == renviTra.GenericAttributes.LineCapStyle.ROUND_CAP)? System.Drawing.Drawing2D.DashCap.Round: System.Drawing.Drawing2D.DashCap.Flat;
            }
        }
        unsafe public float DashOffset
        {
            get
            {
                // This is the phase of the native dash pattern, the offset where dashing starts
                // along the line.
                return handle->mLineDashPattern.mDashPhase;
            }

            set
            {
                handle->mLineDashPattern.mDashPhase = value;
            }
        }
        unsafe public System.Drawing.Drawing2D.DashStyle DashStyle
        {
            get
            {
                // Solid when the native dash array's mFirst and mLast are equal, Custom otherwise;
                // the dash lengths themselves are not read here.
                return (handle->mLineDashPattern.mDashArray.mFirst == handle->mLineDashPattern.mDashArray.mLast) ? System.Drawing.Drawing2D.DashStyle.Solid : System.Drawing.Drawing2D.DashStyle.Custom;
            }
        }

        unsafe public System.Drawing.Drawing2D.LineCap EndCap
        {
            get
            {
                // Reads the same field with the same mapping as StartCap, so the start and end
                // caps are always equal.
                return (handle->mLineCapStyle == renviTra.GenericAttributes.LineCapStyle.ROUND_CAP)? System.Drawing.Drawing2D.LineCap.Round: ((handle->mLineCapStyle == renviTra.GenericAttributes.LineCapStyle.SQUARE_CAP)? System.Drawing.Drawing2D.LineCap.Square: System.Drawing.Drawing2D.LineCap.Flat);
            }

        set
            {
                renviTra.GenericAttributes.LineCapStyle a;
                if (value == System.Drawing.Drawing2D.LineCap.Flat) a = renviTra.GenericAttributes.LineCapStyle.BUTT_CAP;
                else if (value == System.Drawing.Drawing2D.LineCap.Round) a = renviTra.GenericAttributes.LineCapStyle.ROUND_CAP;
                else if (value == System.Drawing.Drawing2D.LineCap.Square) a = renviTra.GenericAttributes.LineCapStyle.SQUARE_CAP;
                else a = DefaultLineCapStyle;
                handle->mLineCapStyle = a;

            }
        }
        unsafe public System.Drawing.Drawing2D.LineCap StartCap
        {
            get
            {
                return (handle->mLineCapStyle == renviTra.GenericAttributes.LineCapStyle.ROUND_CAP) ? System.Drawing.Drawing2D.LineCap.Round : ((handle->mLineCapStyle == renviTra.GenericAttributes.LineCapStyle.SQUARE_CAP) ? System.Drawing.Drawing2D.LineCap.Square : System.Drawing.Drawing2D.LineCap.Flat);
            }

            set
            {
                renviTra.GenericAttributes.LineCapStyle a;
                if (value == System.Drawing.Drawing2D.LineCap.Flat) a = renviTra.GenericAttributes.LineCapStyle.BUTT_CAP;
                else if (value == System.Drawing.Drawing2D.LineCap.Round) a = renviTra.GenericAttributes.LineCapStyle.ROUND_CAP;
                else if (value == System.Drawing.Drawing2D.LineCap.Square) a = renviTra.GenericAttributes.LineCapStyle.SQUARE_CAP;
                else a = DefaultLineCapStyle;
                handle->mLineCapStyle = a;
            }
        }
        public System.Drawing.Drawing2D.Matrix Transform
        {
            get
            {
                // Always returns a new identity matrix and reads no transform from the native
                // attributes. Each read allocates a Matrix, which is IDisposable.
                return new System.Drawing.Drawing2D.Matrix();
            }
        }
        unsafe public float Width
        {
            get
            {
                float res = handle->mLineWidth;
                return res;
            }

            set
            {
                handle->mLineWidth = value;
            }
        }
        #endregion
        #region 与GDI+相关
        unsafe public System.Drawing.Drawing2D.LineJoin LineJoin
        {
            get
            {
                return (handle->mLineJoinStyle == renviTra.GenericAttributes.LineJoinStyle.ROUND_JOIN) ? System.Drawing.Drawing2D.LineJoin.Round : ((handle->mLineJoinStyle == renviTra.GenericAttributes.LineJoinStyle.BEVEL_JOIN)? System.Drawing.Drawing2D.LineJoin.Bevel : System.Drawing.Drawing2D.LineJoin.Miter);
            }

            set
            {
                renviTra.GenericAttributes.LineJoinStyle a;
                // Miter, Bevel and Round map directly; MiterClipped or any other value stores the
                // default read from Module1.vn.
                if (value == System.Drawing.Drawing2D.LineJoin.Miter) a = renviTra.GenericAttributes.LineJoinStyle.MITER_JOIN;
                else if (value == System.Drawing.Drawing2D.LineJoin.Bevel) a = renviTra.GenericAttributes.LineJoinStyle.BEVEL_JOIN;
                else if (value == System.Drawing.Drawing2D.LineJoin.Round) a = renviTra.GenericAttributes.LineJoinStyle.ROUND_JOIN;
                else a = DefaultLineJoinStyle;
                handle->mLineJoinStyle = a;
            }
        }
        unsafe public float MiterLimit
        {
            get
            {
                return handle->mLineMiterLimit;
            }

            set
            {
                handle->mLineMiterLimit = value;
            }
        }
        unsafe public ClrGenericAttributes.ClrLineDashPattern LineDashPattern
        {
            get
            {
                // Module1.amz builds the managed pattern from the address of the native
                // mLineDashPattern.
                return Module1.amz(&handle->mLineDashPattern);
            }
        }
        #endregion
        #endregion

        #region 几个方法
        /// <summary>
        /// operator GenericAttributes*
        /// </summary>
        unsafe public static implicit operator renviTra.GenericAttributes*(ClrGenericAttributes a)
        {
            // Returns the pointer given to the constructor, or null after a Dispose that freed the
            // attributes.
            return a.handle;
        }
        #endregion

        #region IDispose成员
        protected virtual void Dispose(bool a)
        {
            // ReleaseReference clears handle once it has freed the block, so a later Dispose frees
            // nothing more.
            this.ReleaseReference();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// 图元线型(包含虚线信息)
        /// </summary>
        public class ClrLineDashPattern
        {
            #region 变量
            /// <summary>
            /// 起点处的虚线间隔偏移量。
            /// </summary>
            private float mDashPhase;
            /// <summary>
            /// 虚线描述数组<(线长, 间隔长)>
            /// </summary>
            private System.Collections.Generic.List<float> mDashArray;
            #endregion

            #region 构造函数
            /// <summary>
            /// 构造函数
            /// </summary>
            public ClrLineDashPattern()
            {
                // A new pattern starts solid, with phase 0 and no dash values.
                mDashPhase = 0f;
                mDashArray = new System.Collections.Generic.List<float>();
            }
            #endregion

            #region 几个属性
            /// <summary>
            /// 线型相对于起点的偏移量
            /// </summary>
            public float DashOffset
            {
                get
                {
                    return this.mDashPhase;
                }

                set
                {
                    mDashPhase = value;
                }
            }
            /// <summary>
            /// 虚线画笔样式(只与PDF中虚线描述数组是否为空有关)
            /// </summary>
            public System.Drawing.Drawing2D.DashStyle DashStyle
            {
                get
                {
                    // Solid only when the list is empty; for example, the dash values {3, 2} give
                    // Custom.
                    return (null == mDashArray.ToArray() || 0 == mDashArray.ToArray().Length)? System.Drawing.Drawing2D.DashStyle.Solid: System.Drawing.Drawing2D.DashStyle.Custom;
                }
            }

            /// <summary>
            /// 虚线画笔样式描述(与PDF中虚线描述数组保持长度一致)
            /// </summary>
            public float[] DashPattern
            {
                get
                {
                    // An alias of DashArray, so an empty pattern reads as null here as well.
                    return this.DashArray;
                }

                set
                {
                    this.DashArray = value;
                }
            }

            /// <summary>
            /// PDF中的虚线描述数组
            /// </summary>
            public float[] DashArray
            {
                get
                {
                    // An empty list gives null, not an empty array. Otherwise ToArray returns a
                    // new copy, so editing the returned array leaves the pattern unchanged.
                    return (mDashArray.ToArray().Length > 0)? mDashArray.ToArray(): null;
                }

                set
                {
                    // Replaces every dash value. The elements are copied into the list, so later
                    // changes to the caller's array have no effect.
                    mDashArray.Clear();
                    mDashArray.AddRange(value);
                }
            }
            #endregion
        }
    }

    public partial class ClrTextAttr : IDisposable
    {
        #region 属性
        unsafe public string FontName
        {
            get
            {
                // The attribute pointer is treated as a NativeStd.NativeCharBuffer*, the same view
                // ReleaseReference passes to Module1.awp. A new managed string is built from
                // Module1.awr's result on each read.
                return new string(Module1.awr((NativeStd.NativeCharBuffer*)mTextAttr));
            }
            set
            {
                // Writes into that same buffer view through renviTra.NativeMethods.SetString.
                renviTra.NativeMethods.SetString((NativeStd.NativeCharBuffer*)mTextAttr, value);
            }
        }
        unsafe public ClrFontStyle Style
        {
            get
            {
                // The style is cast to and from int without checks, so ClrFontStyle numbers must
                // match the native font style numbers.
                return (ClrFontStyle)(mTextAttr->mFontStyle);
            }

            set
            {
                mTextAttr->mFontStyle = (int)value;
            }
        }
        unsafe public float FontSize
        {
            get
            {
                return mTextAttr->mFontSize;
            }
            set
            {
                mTextAttr->mFontSize = value;
            }
        }
        unsafe public ClrColor Color
        {
            get
            {
                // This reads the attribute's colour, the text's (its one colour field, named
                // mBackColor), into a copy, so changing the returned ClrColor does not alter the
                // native attribute.
                return new ClrColor(&mTextAttr->mBackColor);
            }
            set
            {
                // ClrColor's implicit operator builds a new native Color from R, G, B, Alpha and
                // the pattern type, and that value is stored in mBackColor.
                mTextAttr->mBackColor = value;
            }
        }
        #endregion

        /// <summary>
        /// Points at the native text attributes. ReleaseReference frees them only if the
        /// constructor was given needRelease true.
        /// </summary>
        private unsafe renviTra.TextAttr* mTextAttr;
        private bool mNeedRelease;

        unsafe public ClrTextAttr(renviTra.TextAttr* textAttr, bool needRelease)
        {
            mTextAttr = textAttr;
            // Passing needRelease true gives this wrapper ownership, so Dispose will free the
            // attributes; with false, the caller stays responsible for them.
            mNeedRelease = needRelease;
        }
        unsafe private void ReleaseReference()
        {
            // Without ownership nothing happens and the pointer is kept, so the wrapper still
            // works after Dispose. With ownership, the pointer and the flag are both cleared, so a
            // second Dispose is a no-op.
            if (mNeedRelease)
            {
                renviTra.TextAttr* textAttr = mTextAttr;
                if (null != textAttr)
                {
                    // The buffer is handed to Module1.awp while the block is still allocated,
                    // before delete frees it.
                    Module1.awp((NativeStd.NativeCharBuffer*)textAttr);

                    Module1.delete(textAttr);
                }
                mTextAttr = null;
                mNeedRelease = false;
            }
        }
        #region 几个方法
        /// <summary>
        /// operator TextAttr*
        /// </summary>
        unsafe public static implicit operator renviTra.TextAttr*(ClrTextAttr a)
        {
            return a.mTextAttr;
        }
        #endregion

        #region IDispose成员
        protected virtual void Dispose(bool a)
        {
            this.ReleaseReference();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    /// <summary>
    /// 图元文本
    /// </summary>
    public partial class ClrTextElement : ClrElement
    {
        unsafe public ClrTextElement(renviTra.TextElement* ins): base((renviTra.Element*)ins)
        {
            return;
        }

        #region 几个方法
        /// <summary>
        /// operator TextElement*
        /// </summary>
        unsafe public static implicit operator renviTra.TextElement*(ClrTextElement a)
        {
            // Goes through ClrElement's conversion first and then reinterprets the pointer; this
            // relies on the handle having come from a TextElement* in this class's constructor.
            return (renviTra.TextElement*)(renviTra.Element*)a;
        }
        #endregion
    }
    /// <summary>
    /// 图像图元
    /// </summary>
    public partial class ClrImageElement : ClrElement
    {
        unsafe public ClrImageElement(renviTra.ImageElement* ins): base((renviTra.Element*)ins)
        {
        }

        unsafe private renviTra.ImageElement* mImageElement
        {
            get
            {
                // Reinterprets the base handle as an ImageElement*; the constructor took it as
                // one, so the cast gives that same element back.
                return (renviTra.ImageElement*)handle;
            }
        }
    }

    /// <summary>
    /// 文本对象
    /// </summary>
    public partial class ClrTextReader : IDisposable
    {
        #region 变量
        /// <summary>
        /// 文本对象指针
        /// </summary>
        protected unsafe renviTra.TextReader* handle;
        #endregion

        #region 构造函数、析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        unsafe public ClrTextReader(renviTra.TextReader* ins)
        {
            handle = ins;
        }

        /// <summary>
        /// Leaves handle null, so ClrTextLayout's conversion then yields null.
        /// </summary>
        protected ClrTextReader()
        {
        }
        #endregion

        #region IDispose成员
        unsafe protected virtual void Dispose(bool a)
        {
            // Nothing is freed here; only the reference is dropped.
            handle = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// 文本布局对象
    /// </summary>
    public partial class ClrTextLayout : ClrTextReader
    {
        #region 几个方法
        /// <summary>
        /// operator TextLayout*
        /// </summary>
        unsafe public static implicit operator renviTra.TextLayout*(ClrTextLayout a)
        {
            // Reinterprets the reader pointer as a TextLayout*; the result is only meaningful if
            // that is what the reader points at.
            return (renviTra.TextLayout*)a.handle;
        }
        #endregion
    }

    public class ClrPencilEraserResult
    {
    }

    public partial class ClrPage: IDisposable
    {
        #region 几个方法
        /// <summary>
        /// operator Page*
        /// </summary>
        unsafe public static implicit operator renviTra.Page*(ClrPage a)
        {
            // The native Page is reached through the PageBlock in mIns, so mIns must be set before
            // this conversion is used.
            return (renviTra.Page*)a.mIns->mPage;
        }
        #endregion

        #region 几个属性
        unsafe private renviTra.Page* mPage
        {
            get
            {
                return mIns->mPage;
            }
        }
        #endregion

        #region 变量
        /// <summary>
        /// The PageBlock whose mPage both the implicit conversion and the mPage property read.
        /// </summary>
        private unsafe renviTra.PageBlock* mIns;
        #endregion

        #region IDispose成员
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
