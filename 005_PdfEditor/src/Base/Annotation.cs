/*
 * Wraps a native nsPDFEditor_CLR annotation in .NET types. Two static factories build the matching
 * subclass, either from an existing native annotation or from an AnnotationType. Most properties
 * read and write straight through to the held ClrAnnotation, converting rectangles, colors and
 * dates with one shared ClrConvertTools instance. Most writes lock that same instance, exposed as
 * ModifyRenderLockObject, so other code can serialize with them by locking it too. The flag
 * booleans are single bits of Flag; border settings are changed by copying the native border
 * record, editing the copy and assigning it back; Rect, Content and Color setters raise change
 * events after writing.
 */
using nsPDFEditor_CLR;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace PdfEditor.Base {
    /// <summary>
    /// 注释基类
    /// </summary>
    public class Annotation {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type">注释类型，除了Link与Popup外都可</param>
        /// <param name="annot">对应的nsPDFEditor.ClrAnnotation，如果为空，则会自动创建注释</param>
        protected Annotation ( AnnotationType type, ClrAnnotation annot ) {
            // Must be created first: the Invisibe assignment below goes through Flag, which locks
            // on ModifyRenderLockObject, that is on this instance, and locking on null would
            // throw.
            clrConvertTools = new ClrConvertTools ();
            AnnotType = type;
            if ( annot == null ) {
                // With no native annotation given, one is created from the type; AnnotationType is
                // cast to ClrAnnotTypesEnum by numeric value, so the two enums must keep matching
                // values, as FromClrAnnotation relies on the reverse cast.
                annot = ClrAnnotFactory.GetAnnot ( ( ClrAnnotTypesEnum )type );
            }
            // Goes through the virtual ClrAnnotation property, so a subclass override runs here,
            // before the subclass constructor body, and may cast the value to its own native type.
            ClrAnnotation = annot;
            // Clears the invisible bit through the toggling Invisibe setter; on a passed-in
            // annotation that already has the bit set this turns it off, and when the bit is clear
            // nothing is written.
            Invisibe = false;
        }

        /// <summary>
        /// 通过nsPDFEditor的注释生成注释
        /// </summary>
        /// <param name="annot"></param>
        /// <returns></returns>
        public static Annotation FromClrAnnotation ( ClrAnnotation annot ) {
            // A null native annotation yields null rather than an exception.
            Annotation ret = null;
            if ( annot != null ) {
                // Dispatches on the native Type cast by numeric value to AnnotationType; each case
                // casts the native object to the class its wrapper expects, so a mismatch between
                // Type and the object's runtime class throws InvalidCastException.
                switch ( ( AnnotationType )annot.Type ) {
                    case AnnotationType.FreeText:
                        ret = new FreeTextAnnotation ( ( ClrFreeTextAnnot )annot ); break;
                    case AnnotationType.Ink:
                        ret = new InkAnnotation ( ( ClrInkAnnot )annot ); break;
                    case AnnotationType.Line:
                        ret = new LineAnnotation ( ( ClrLineAnnot )annot ); break;
                    case AnnotationType.Link:
                        ret = new LinkAnnotation ( ( ClrLinkAnnot )annot ); break;
                    // Polygon and PolyLine share one wrapper class and one native class.
                    case AnnotationType.Polygon:
                    case AnnotationType.PolyLine:
                        ret = new PolygonAnnotation ( ( ClrPolyAnnot )annot ); break;
                    case AnnotationType.Popup:
                        ret = new PopupAnnotation ( ( ClrPopupAnnot )annot ); break;
                    // Square and Circle share the native ClrSquareCircleAnnot class but get
                    // different wrappers.
                    case AnnotationType.Square:
                        ret = new RectangleAnnotation ( ( ClrSquareCircleAnnot )annot ); break;
                    case AnnotationType.Circle:
                        ret = new EllipesAnnotation ( ( ClrSquareCircleAnnot )annot ); break;
                    case AnnotationType.Text:
                        ret = new TextAnnotation ( ( ClrTextAnnot )annot ); break;
                    // The three text markup kinds all take ClrTextMarkupAnnot.
                    case AnnotationType.Highlight:
                        ret = new HighlightAnnotation ( ( ClrTextMarkupAnnot )annot ); break;
                    case AnnotationType.Underline:
                        ret = new UnderLineAnnotation ( ( ClrTextMarkupAnnot )annot ); break;
                    case AnnotationType.StrikeOut:
                        ret = new StrikeOutAnnotation ( ( ClrTextMarkupAnnot )annot ); break;
                    // Any type without a case here throws, even if the native enum defines it.
                    default: throw new ArgumentOutOfRangeException ( "AnnotationType" );
                }
            }
            return ret;
        }

        /// <summary>
        /// 通过枚举类型创建注释
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Annotation FromAnnotationType ( AnnotationType type ) {
            Annotation ret = null;
            // Each case calls a parameterless constructor except PolygonAnnotation, which receives
            // the type because one class stands for both Polygon and PolyLine; unlisted values
            // throw ArgumentOutOfRangeException.
            switch ( type ) {
                case AnnotationType.FreeText:
                    ret = new FreeTextAnnotation (); break;
                case AnnotationType.Ink:
                    ret = new InkAnnotation (); break;
                case AnnotationType.Line:
                    ret = new LineAnnotation (); break;
                case AnnotationType.Link:
                    ret = new LinkAnnotation (); break;
                case AnnotationType.Polygon:
                case AnnotationType.PolyLine:
                    ret = new PolygonAnnotation ( type ); break;
                case AnnotationType.Popup:
                    ret = new PopupAnnotation (); break;
                case AnnotationType.Square:
                    ret = new RectangleAnnotation (); break;
                case AnnotationType.Circle:
                    ret = new EllipesAnnotation (); break;
                case AnnotationType.Text:
                    ret = new TextAnnotation (); break;
                case AnnotationType.Highlight:
                    ret = new HighlightAnnotation (); break;
                case AnnotationType.Underline:
                    ret = new UnderLineAnnotation (); break;
                case AnnotationType.StrikeOut:
                    ret = new StrikeOutAnnotation (); break;
                default: throw new ArgumentOutOfRangeException ( "AnnotationType" );
            }
            return ret;
        }

        /// <summary>
        /// 获取注释类型
        /// </summary>
        public AnnotationType AnnotType {
            // Set once in the constructor to the requested type; it is not re-read from the native
            // object afterwards.
            get;
            private set;
        }

        /// <summary>
        /// 获取或设置父页面。设置父页面后需要刷新的话自已手工刷新
        /// </summary>
        public ClrPage ParentPage {
            get {
                return ClrAnnotation.ParentPage;
            }
            set {
                ClrAnnotation.ParentPage = value;
                // Assigns again through the derived ClrMarkupAnnotWithPopup type, which reaches
                // that type's own ParentPage member if it declares one; no repaint or event
                // follows either assignment.
                if ( ClrAnnotation is ClrMarkupAnnotWithPopup ) {
                    ( ( ClrMarkupAnnotWithPopup )ClrAnnotation ).ParentPage = value;
                }
            }
        }
        /// <summary>
        /// Backing store for the native object; subclass overrides of ClrAnnotation narrow its type
        /// but all read and write this one field.
        /// </summary>
        private ClrAnnotation clrAnnotation;

        /// <summary>
        /// 对应的nsPDFEditor_CLR.ClrAnnotation
        /// </summary>
        public virtual ClrAnnotation ClrAnnotation {
            get {
                return clrAnnotation;
            }
            set {
                // Only a different reference is stored, and replacing it raises no event.
                if ( value != clrAnnotation ) {
                    clrAnnotation = value;
                }
            }
        }
        /// <summary>
        /// Converts between native and .NET value types and also serves as the lock object for
        /// writes.
        /// </summary>
        private ClrConvertTools clrConvertTools;

        /// <summary>
        /// 获取或设置类型转换工具，除特殊情况外不用不需手工设置此属性
        /// </summary>
        public virtual ClrConvertTools ClrConvertTools {
            get {
                return clrConvertTools;
            }
            set {
                // Replacing this instance also replaces the object ModifyRenderLockObject returns,
                // so a lock held on the old instance does not exclude writers that lock the new
                // one.
                if ( value != clrConvertTools ) {
                    clrConvertTools = value;
                }
            }
        }
        /// <summary>
        /// 比较注释是否相同
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals ( object obj ) {
            if ( obj == null ) {
                return false;
            }
            // Wrappers of different runtime classes are never equal, even around the same native
            // annotation; otherwise equality is delegated to the native objects' Equals.
            if ( GetType () != obj.GetType () ) {
                return false;
            }
            return ClrAnnotation.Equals ( ( ( Annotation )obj ).ClrAnnotation );
        }

        /// <summary>
        /// 获取哈希代码
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode () {
            // Built from the native annotation that Equals compares, so equal wrappers hash alike.
            return ClrAnnotation.GetHashCode ();
        }

        /// <summary>
        /// 绘制透明过的内容
        /// </summary>
        protected virtual void OnDraw ( Graphics g ) {
            // The fill is drawn first so the content painted afterwards lies on top of it.
            OnDrawFillRegn ( g );
            OnDrawContent ( g );
        }

        /// <summary>
        /// 处理绘制时的锁定对象
        /// 具体原因这样的：在libpdf与.net中同一个点击，直线等点数组它们的内存结构是不同的，需要进行相应的转换。
        /// 主线程与绘制线程共享此实例，处理时需要注意
        /// 在访问Rect、Color等需要类型转换时，如果有其它地方对这些属性进行设置，则需要考虑到同步问题：自已手工锁定它！
        /// 不知道的话不要设置任何属性
        /// 具体访问方式如下：
        /// lock(modifyRenderLockObject){//在这里设置属性}
        /// 如果确保没有其它地方在设置Annotation的属性，则不用进行相应的处理
        /// </summary>
        public object ModifyRenderLockObject {
            // Returns the ClrConvertTools instance itself, so every setter here and any outside
            // caller locking this object share one monitor per ClrConvertTools instance.
            get { return ClrConvertTools; }
        }
        /// <summary>
        /// 获取或设置注释的矩形区域
        /// </summary>
        public RectangleF Rect {
            get {
                // Converted on every read into a RectangleF struct copy; to change the rectangle,
                // edit the copy and assign it back, as Offset does.
                return ClrConvertTools.ClrRect2Rect ( ClrAnnotation.Rect );
            }
            set {
                // Compares against the converted current value; an equal rectangle is neither
                // written nor reported through RectChanged.
                if ( value != Rect ) {
                    lock ( ModifyRenderLockObject ) {
                        clrAnnotation.Rect = ClrConvertTools.Rect2ClrRect ( value );
                    }
                    // Raised after the lock is released, so handlers run without holding it.
                    OnRectChanged ( EventArgs.Empty );
                }
            }
        }
        /// <summary>
        /// 获取或设置注释标记
        /// </summary>
        public AnnotationFlag Flag {
            get {
                // Reads take no lock; only writes take ModifyRenderLockObject.
                return (AnnotationFlag)clrAnnotation.Flags;
            }
            set {
                lock ( ModifyRenderLockObject ) {
                    clrAnnotation.Flags = (ClrAnnotFlagsEnum)value;
                }
            }
        }
        /// <summary>
        /// 绘制内容
        /// </summary>
        /// <param name="g"></param>
        protected virtual void OnDrawContent ( Graphics g ) {
        }
        /// <summary>
        /// 是否设置了不可见属性
        /// </summary>
        public bool Invisibe {
            get {
                // Each flag property tests one bit of Flag, and its setter toggles that bit with
                // XOR only when the requested value differs, so XOR both sets and clears. Example:
                // with Flag = Print, Hidden = true gives Print|Hidden, and a second Hidden = true
                // writes nothing.
                return !( ( Flag & AnnotationFlag.Invisibe ) == 0 );
            }
            set {
                if ( value != Invisibe ) {
                    Flag ^= AnnotationFlag.Invisibe;
                }
            }
        }
        /// <summary>
        /// 是否不可见
        /// </summary>
        public bool Hidden {
            get {
                return !( ( Flag & AnnotationFlag.Hidden ) == 0 );
            }
            set {
                if ( value != Hidden ) {
                    Flag ^= AnnotationFlag.Hidden;
                }
            }
        }
        /// <summary>
        /// 获取或设置应用是否知道要打印此表
        /// </summary>
        public bool Print {
            get {
                return !( ( Flag & AnnotationFlag.Print ) == 0 );
            }
            set {
                if ( value != Print ) {
                    Flag ^= AnnotationFlag.Print;
                }
            }
        }
        /// <summary>
        /// 获取或设置是否不缩放
        /// </summary>
        public bool NoZoom {
            get {
                return !( ( Flag & AnnotationFlag.NoZoom ) == 0 );
            }
            set {
                if ( value != NoZoom ) {
                    Flag ^= AnnotationFlag.NoZoom;
                }
            }
        }
        /// <summary>
        /// 获取或设置是否不旋转
        /// </summary>
        public bool NoRotate {
            get {
                return !( ( Flag & AnnotationFlag.NoRotate ) == 0 );
            }
            set {
                if ( value != NoRotate ) {
                    Flag ^= AnnotationFlag.NoRotate;
                }
            }
        }
        /// <summary>
        /// 获取或设置是否不显示
        /// </summary>
        public bool NoView {
            get {
                return !( ( Flag & AnnotationFlag.NoView ) == 0 );
            }
            set {
                if ( value != NoView ) {
                    Flag ^= AnnotationFlag.NoView;
                }
            }
        }
        /// <summary>
        /// 注释是否为只读
        /// </summary>
        public bool ReadOnly {
            get {
                return !( ( Flag & AnnotationFlag.ReadOnly ) == 0 );
            }
            set {
                if ( value != ReadOnly ) {
                    Flag ^= AnnotationFlag.ReadOnly;
                }
            }
        }
        /// <summary>
        /// 注释是否被锁定
        /// </summary>
        public bool Locked {
            get {
                return !( ( Flag & AnnotationFlag.Locked ) == 0 );
            }
            set {
                if ( value != Locked ) {
                    Flag ^= AnnotationFlag.Locked;
                }
            }
        }
        /// <summary>
        /// 获取或设置是否有清楚标记
        /// </summary>
        public bool ToggleNoView {
            get {
                return !( ( Flag & AnnotationFlag.ToggleNoView ) == 0 );
            }
            set {
                if ( value != ToggleNoView ) {
                    Flag ^= AnnotationFlag.ToggleNoView;
                }
            }
        }
        /// <summary>
        /// 获取或设置是否锁定内容
        /// </summary>
        public bool LockedContents {
            get {
                return !( ( Flag & AnnotationFlag.LockedContents ) == 0 );
            }
            set {
                if ( value != LockedContents ) {
                    Flag ^= AnnotationFlag.LockedContents;
                }
            }
        }
        /// <summary>
        /// 获取或设置结束标记
        /// </summary>
        public bool EndFlag {
            get {
                // Tests and toggles the AnnotationFlag.Unknown bit in the same way as the other
                // flag properties.
                return !( ( Flag & AnnotationFlag.Unknown ) == 0 );
            }
            set {
                if ( value != EndFlag ) {
                    Flag ^= AnnotationFlag.Unknown;
                }
            }
        }
        /// <summary>
        /// 获取或设置文本内容
        /// </summary>
        public string Content {
            get {
                return clrAnnotation.Contents;
            }
            set {
                // Strings compare by value, so assigning the same text again neither writes nor
                // raises ContentChanged.
                if ( value != clrAnnotation.Contents ) {
                    lock ( ModifyRenderLockObject ) {
                        clrAnnotation.Contents = value;
                    }
                    OnContentChanged ( EventArgs.Empty );
                }
            }
        }
        /// <summary>
        /// 获取注释名称
        /// </summary>
        public string Name {
            get {
                return clrAnnotation.Name;
            }
        }

        /// <summary>
        /// 获取或设置边框颜色
        /// </summary>
        public virtual Color Color {
            get {
                return ClrConvertTools.AnnotColor2Color ( clrAnnotation.Color );
            }
            set {
                // Compared with the current native color after conversion; only a different value
                // is written and reported through ColorChanged.
                if ( value != Color ) {
                    lock ( ModifyRenderLockObject ) {
                        clrAnnotation.Color = ClrConvertTools.Color2AnnotColor ( value );
                    }
                    OnColorChanged ( EventArgs.Empty );
                }
            }
        }
        /// <summary>
        /// 获取或设置边框水平圆角半径
        /// </summary>
        public int BorderEntryHorizontalCornerRadius {
            get {
                return ClrAnnotation.Border.HorizontalCornerRadius;
            }
            set {
                if ( value != BorderEntryHorizontalCornerRadius ) {
                    // The border entry is copied and edited outside the lock, then assigned whole,
                    // so the native annotation receives the change as one Border assignment made
                    // under the lock.
                    ClrBorderEntry newBorderEntry = CloneBorderEntry ( ClrAnnotation.Border );
                    newBorderEntry.HorizontalCornerRadius = value;
                    lock ( ModifyRenderLockObject ) {
                        ClrAnnotation.Border = newBorderEntry;
                    }
                }
            }
        }
        /// <summary>
        /// 获取或设置边框垂线圆角半径
        /// </summary>
        public int BorderEntryVerticalConnerRadius {
            get {
                return ClrAnnotation.Border.VerticalConnerRadius;
            }
            set {
                if ( value != BorderEntryVerticalConnerRadius ) {
                    // Same copy, edit and assign steps as the horizontal radius; Monitor locks are
                    // reentrant, so the nested lock on the same object does not block.
                    ClrBorderEntry newBorderEntry = CloneBorderEntry ( ClrAnnotation.Border );
                    newBorderEntry.VerticalConnerRadius = value;
                    lock ( ModifyRenderLockObject ) {
                        lock ( ModifyRenderLockObject ) {
                            ClrAnnotation.Border = newBorderEntry;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取或设置边框宽度
        /// </summary>
        public int BorderEntryBorderWidth {
            get {
                return ClrAnnotation.Border.BorderWidth;
            }
            set {
                if ( value != BorderEntryBorderWidth ) {
                    ClrBorderEntry newBorderEntry = CloneBorderEntry ( ClrAnnotation.Border );
                    newBorderEntry.BorderWidth = value;
                    lock ( ModifyRenderLockObject ) {
                        ClrAnnotation.Border = newBorderEntry;
                    }
                }
            }
        }
        /// <summary>
        /// 获取或设置边框样式虚线部分
        /// </summary>
        public int[] BorderEntryDashArray {
            get {
                return clrAnnotation.Border.DashArray;
            }
            set {
                // Unlike the numeric border setters there is no equality check, so every
                // assignment writes a new border entry; the array is passed on as given, null
                // included.
                ClrBorderEntry newBorderEntry = CloneBorderEntry ( clrAnnotation.Border );
                newBorderEntry.DashArray = value;
                lock ( ModifyRenderLockObject ) {
                    clrAnnotation.Border = newBorderEntry;
                }
            }
        }
        /// <summary>
        /// 获取或设置边框类型
        /// </summary>
        public BorderStyleType BorderStyleType {
            get {
                return (BorderStyleType)ClrAnnotation.BorderStyle.Style;
            }
            set {
                if ( value != BorderStyleType ) {
                    // Copied with the native Clone before editing, so the other style fields carry
                    // over.
                    ClrBorderStyle newBorderStyle = CloneBorderStyle ( ClrAnnotation.BorderStyle );
                    newBorderStyle.Style = (ClrBorderStylesEnum)value;
                    // A style of Unknown marks the border style invalid and any other style marks
                    // it valid, so choosing a real style also switches an invalid record on.
                    if ( newBorderStyle.Style == ClrBorderStylesEnum.Unknown ) {
                        newBorderStyle.Valid = false;
                    } else {
                        newBorderStyle.Valid = true;
                    }

                    lock ( ModifyRenderLockObject ) {
                        ClrAnnotation.BorderStyle = newBorderStyle;
                    }
                }
            }
        }
        /// <summary>
        ///  获取或设置边框区域的粗细程度
        /// </summary>
        public int BorderStyleWidth {
            get {
                return ClrAnnotation.BorderStyle.Width;
            }
            set {
                if ( value != BorderStyleWidth ) {
                    ClrBorderStyle newBorderStyle = CloneBorderStyle ( ClrAnnotation.BorderStyle );
                    // Setting a width always marks the style valid, even when the style itself is
                    // Unknown.
                    newBorderStyle.Valid = true;
                    newBorderStyle.Width = value;
                    lock ( ModifyRenderLockObject ) {
                        ClrAnnotation.BorderStyle = newBorderStyle;
                    }
                    // Calls an overridable hook rather than an event; the base hook does nothing.
                    OnBrderStyleWidthChanged ( EventArgs.Empty );
                }
            }
        }
        /// <summary>
        /// 获取或设置边框类型为虚线时，虚线的循环段及中断
        /// </summary>
        public int[] BorderStyleDash {
            get {
                return ClrAnnotation.BorderStyle.Dash;
            }
            set {
                // No equality check, so each assignment writes, and the style is marked valid.
                ClrBorderStyle newBorderStyle = CloneBorderStyle ( ClrAnnotation.BorderStyle );
                newBorderStyle.Valid = true;
                // A null dash pattern is stored as an empty array.
                newBorderStyle.Dash = value == null ? new int[0] : value;
                lock ( ModifyRenderLockObject ) {
                    ClrAnnotation.BorderStyle = newBorderStyle;
                }
            }
        }
        /// <summary>
        /// 获取或设置修改过的时间
        /// </summary>
        public DateTime ModifiedDate {
            get {
                // Each read converts through timet2DateTime; the setter uses the inverse
                // DateTime2timet under the lock.
                return ClrConvertTools.timet2DateTime ( clrAnnotation.ModifiedDate );
            }
            set {
                lock ( ModifyRenderLockObject ) {
                    clrAnnotation.ModifiedDate = ClrConvertTools.DateTime2timet ( value );
                }
            }
        }
        /// <summary>
        /// 通过GDI+绘图
        /// </summary>
        /// <param name="g"></param>
        public void Draw ( Graphics g ) {
        }
        /// <summary>
        /// 偏移量
        /// </summary>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        public virtual void Offset ( float dx, float dy ) {
            // Example: Rect (10, 20, 100, 50) with Offset(5, -3) becomes (15, 17, 100, 50), and
            // writing through Rect raises RectChanged; Offset(0, 0) leaves the rectangle equal, so
            // nothing is written or raised.
            RectangleF rf = Rect;
            rf.Offset ( dx, dy );
            Rect = rf;
        }
        /// <summary>
        /// 当设置矩阵区域后会觉发此事件
        /// </summary>
        public event EventHandler RectChanged;
        /// <summary>
        /// 当设置内容信息后触发此事件
        /// </summary>
        public event EventHandler ContentChanged;
        /// <summary>
        /// 当设置颜色信息后触发此事件
        /// </summary>
        public event EventHandler ColorChanged;
        /// <summary>
        /// 绘制需要填充的区域
        /// </summary>
        /// <param name="g"></param>
        protected virtual void OnDrawFillRegn ( Graphics g ) {

        }


        /// <summary>
        /// 绘制注释边框
        /// </summary>
        /// <param name="g"></param>
        protected virtual void OnDrawBorder ( Graphics g ) {
            // Gated on the Border entry's Valid flag, not on BorderStyle; the pen uses the
            // converted Color, outlines Rect, and is disposed after drawing.
            if ( clrAnnotation.Border.Valid ) {
                using ( Pen p = new Pen ( Color ) ) {
                    RectangleF rf = Rect;
                    g.DrawRectangle ( p, rf.X, rf.Y, rf.Width, rf.Height );
                }
            }
        }
        /// <summary>
        /// 在矩阵区域改变后触发相关的处理
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnRectChanged ( EventArgs e ) {
            // Skipped when nothing is subscribed; the same null check guards ContentChanged and
            // ColorChanged.
            if ( RectChanged != null ) {
                RectChanged ( this, e );
            }
        }
        /// <summary>
        /// 激发ContentChanged事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnContentChanged ( EventArgs e ) {
            if ( ContentChanged != null ) {
                ContentChanged ( this, e );
            }
        }
        /// <summary>
        /// 激发ColorChanged事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnColorChanged ( EventArgs e ) {
            if ( ColorChanged != null ) {
                ColorChanged ( this, e );
            }
        }
        /// <summary>
        /// 复制边框信息
        /// </summary>
        /// <param name="borderEntry"></param>
        /// <returns></returns>
        private ClrBorderEntry CloneBorderEntry ( ClrBorderEntry borderEntry ) {
            // Builds a new entry field by field; DashArray is assigned by reference, so the copy
            // and the source share whatever array the getter returned.
            ClrBorderEntry ret = new ClrBorderEntry ();
            ret.BorderWidth = borderEntry.BorderWidth;
            ret.DashArray = borderEntry.DashArray;
            ret.HorizontalCornerRadius = borderEntry.HorizontalCornerRadius;
            ret.VerticalConnerRadius = borderEntry.VerticalConnerRadius;
            if ( borderEntry.Valid ) {
                ret.Valid = true;
            } else {
                ret.Valid = false;
            }
            return ret;
        }
        /// <summary>
        /// 复制边框样式信息
        /// </summary>
        /// <param name="borderStyle"></param>
        /// <returns></returns>
        private ClrBorderStyle CloneBorderStyle ( ClrBorderStyle borderStyle ) {
            // Delegates to the native Clone, unlike CloneBorderEntry, which copies fields by hand.
            return borderStyle.Clone ();
        }
        /// <summary>
        /// 当线宽改变后触发此事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnBrderStyleWidthChanged ( EventArgs e ) { }
    }
}
