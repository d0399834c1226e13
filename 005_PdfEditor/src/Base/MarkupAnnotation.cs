/*
 * Narrows the base annotation wrapper to markup annotations. MarkupAnnotation and
 * FreeTextAnnotation each override ClrAnnotation, so gets and sets pass through typed properties
 * (ClrFreeTextAnnot, then ClrMarkupAnnot) down to the single field in Annotation, casting at every
 * level. Because Annotation's constructor assigns through that virtual property, a native object
 * of the wrong class throws InvalidCastException while the wrapper is still being constructed. The
 * added properties read and write native markup fields, converting dates, colors and points with
 * ClrConvertTools and taking ModifyRenderLockObject for most writes; Author and Subject also raise
 * change events when their text changes.
 */
using nsPDFEditor_CLR;
using System;
using System.Drawing;

namespace PdfEditor.Base {
    /// <summary>
    /// 标记注释
    /// </summary>
    public class MarkupAnnotation : Annotation {

        #region constuctor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type">对应的注释类型</param>
        /// <param name="annot">对应的nsPDFEditor.ClrMarkupAnnot，如果为空则会自动创建</param>
        /// <remarks>为了保证方法的兼容性，需要对关联的ClrMarkupAnnot进行重新实例化，否则非常容易出现漏方法的异常</remarks>
        protected MarkupAnnotation ( AnnotationType type, ClrMarkupAnnot annot )
            : base ( type, annot ) {
        }
        #endregion

        #region properties
        /// <summary>
        /// 对应的ClrMarkupAnnot
        /// </summary>
        public ClrMarkupAnnot ClrMarkupAnnot {
            get {
                // Casts the object held in the base field on every access; this level keeps no
                // field of its own.
                return ( ClrMarkupAnnot )base.ClrAnnotation;
            }
            set {
                base.ClrAnnotation = value;
            }
        }
        /// <summary>
        /// 覆盖基类
        /// </summary>
        public override ClrAnnotation ClrAnnotation {
            get {
                return ClrMarkupAnnot;
            }
            set {
                // The value must be a ClrMarkupAnnot or a subclass, or the cast throws; null
                // passes the cast unchanged.
                ClrMarkupAnnot = ( ClrMarkupAnnot )value;
            }
        }

        /// <summary>
        /// 获取或设置注释的作者
        /// </summary>
        public string Author {
            get {
                return ClrMarkupAnnot.Author;
            }
            set {
                if ( value != ClrMarkupAnnot.Author ) {
                    lock ( ModifyRenderLockObject ) {
                        ClrMarkupAnnot.Author = value;
                    }
                    // Raised after the lock is released, and only when the author text actually
                    // differs.
                    OnAuthorChanged ( EventArgs.Empty );
                }
            }
        }
        /// <summary>
        /// 获取或设置创建注释的日期
        /// </summary>
        public DateTime CreateDate {
            get {
                // Each read converts the native value through timet2DateTime; the private setter
                // writes the inverse conversion under the lock.
                return ClrConvertTools.timet2DateTime ( ClrMarkupAnnot.CreateDate );
            }
            private set {
                lock ( ModifyRenderLockObject ) {
                    ClrMarkupAnnot.CreateDate = ClrConvertTools.DateTime2timet ( value );
                }
            }
        }
        /// <summary>
        /// 获取或设置关于边框的保守效果
        /// </summary>
        public BorderEffect BorderEffect {
            get {
                return (BorderEffect)ClrMarkupAnnot.BorderEffect.Name;
            }
            set {
                // Builds a new effect record that keeps the current intensity and forces Valid on;
                // there is no equality check or event, so every assignment writes.
                ClrBorderEffect effect = new ClrBorderEffect ();
                effect.Name = (ClrBorderEffectEnum)value;
                effect.Intensity = ClrMarkupAnnot.BorderEffect.Intensity;
                effect.Valid = true;
                lock ( ModifyRenderLockObject ) {
                    ClrMarkupAnnot.BorderEffect = effect;
                }
            }
        }
        /// <summary>
        /// 获取或设置边框的强度
        /// </summary>
        public int BorderEffectIntensity {
            get {
                return ClrMarkupAnnot.BorderEffect.Intensity;
            }
            set {
                // Mirrors BorderEffect: keeps the current effect name, replaces the intensity and
                // marks the record valid.
                ClrBorderEffect effect = new ClrBorderEffect ();
                effect.Name = ClrMarkupAnnot.BorderEffect.Name;
                effect.Intensity = value;
                effect.Valid = true;
                lock ( ModifyRenderLockObject ) {
                    ClrMarkupAnnot.BorderEffect = effect;
                }
            }
        }
        /// <summary>
        /// 获取或设置包含从文本相关联的链接弹出窗口的富文本格式字符串
        /// </summary>
        public string RichTextPopup {
            get {
                return ClrMarkupAnnot.RichTextPopup;
            }
            set {
                lock ( ModifyRenderLockObject ) {
                    ClrMarkupAnnot.RichTextPopup = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置主题
        /// </summary>
        public string Subject {
            get {
                return ClrMarkupAnnot.Subject;
            }
            set {
                if ( value != ClrMarkupAnnot.Subject ) {
                    lock ( ModifyRenderLockObject ) {
                        ClrMarkupAnnot.Subject = value;
                    }
                    // Raised after the lock is released, only when the subject text changed.
                    OnSubjectChanged ( EventArgs.Empty );
                }
            }
        }
        /// <summary>
        /// 获取或设置内外部填充色
        /// </summary>
        public Color InnerColor {
            get {
                return ClrConvertTools.AnnotColor2Color ( ClrMarkupAnnot.InnerColor );
            }
            set {
                // No equality check or event; the color is converted before the native write.
                lock ( ModifyRenderLockObject ) {
                    ClrMarkupAnnot.InnerColor = ClrConvertTools.Color2AnnotColor ( value );
                }
            }
        }
        /// <summary>
        /// 获取或设置透明度
        /// </summary>
        public float Alpha {
            get {
                return ClrMarkupAnnot.Alpha;
            }
            set {
                // Passed through as given; the value's range is not checked here.
                lock ( ModifyRenderLockObject ) {
                    ClrMarkupAnnot.Alpha = value;
                }
            }
        }
        #endregion
        /// <summary>
        /// 作者改变时触发此事件
        /// </summary>
        public event EventHandler AuthorChanged;
        /// <summary>
        /// 主题改变时触发此事件
        /// </summary>
        public event EventHandler SubjectChanged;
        /// <summary>
        /// 激发AuthorChanged事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAuthorChanged ( EventArgs e ) {
            // Skipped when nothing is subscribed; handlers run on the thread that called the
            // setter.
            if ( AuthorChanged != null ) {
                AuthorChanged ( this, e );
            }
        }
        /// <summary>
        /// 激发SubjectChanged事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSubjectChanged ( EventArgs e ) {
            if ( SubjectChanged != null ) {
                SubjectChanged ( this, e );
            }
        }
    }
    /// <summary>
    /// 自由文本注释
    /// </summary>
    public class FreeTextAnnotation : MarkupAnnotation {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="annot">对应的nsPDFEditor.ClrFreeTextAnnot，如果为空则会自动创建</param>
        /// <remarks>为了保证方法的兼容性，需要对关联的ClrMarkupAnnot进行重新实例化，否则非常容易出现漏方法的异常</remarks>
        public FreeTextAnnotation ( ClrFreeTextAnnot annot )
            : base ( AnnotationType.FreeText, annot ) {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FreeTextAnnotation ()
            : base ( AnnotationType.FreeText, null ) { }

        /// <summary>
        /// 获取或设置对应的nsPDFEditor.ClrFreeTextAnnot
        /// </summary>
        public virtual ClrFreeTextAnnot ClrFreeTextAnnot {
            get {
                // Reads through MarkupAnnotation's ClrAnnotation, so its cast to ClrMarkupAnnot
                // runs before this narrower cast.
                return ( ClrFreeTextAnnot )base.ClrAnnotation;
            }
            set {
                base.ClrAnnotation = value;
            }
        }
        /// <summary>
        /// 覆盖基类
        /// </summary>
        public override ClrAnnotation ClrAnnotation {
            get {
                return ClrFreeTextAnnot;
            }
            set {
                // Also runs inside Annotation's constructor, so the native object created there by
                // ClrAnnotFactory for FreeText must be a ClrFreeTextAnnot or the cast throws.
                ClrFreeTextAnnot = ( ClrFreeTextAnnot )value;
            }
        }
        /// <summary>
        /// 获取或设置自由文本中文本的形式
        /// </summary>
        public FreeTextQuadding FreeTextQuadding {
            get {
                // The native property is Quarding; both enums are cast by numeric value, so their
                // members must keep matching values.
                return (FreeTextQuadding)ClrFreeTextAnnot.Quarding;
            }
            set {
                lock ( ModifyRenderLockObject ) {
                    ClrFreeTextAnnot.Quarding = (ClrFreeTextQuaddingEnum)value;
                }
            }
        }
        /// <summary>
        /// 获取或设置自由文本的意图
        /// </summary>
        public FreeTextIntent FreeTextIntent {
            get {
                return (FreeTextIntent)ClrFreeTextAnnot.Intent;
            }
            set {
                lock ( ModifyRenderLockObject ) {
                    ClrFreeTextAnnot.Intent = (ClrFreeTextIntentEnum)value;
                }
            }
        }
        /// <summary>
        /// 获取或设置默认的样式字符串，未知
        /// </summary>
        public string DefaultStyle {
            get {
                return ClrFreeTextAnnot.DefaultStyleStr;
            }
            set {
                ClrFreeTextAnnot.DefaultStyleStr = value;
            }

        }
        /// <summary>
        /// 获取默认的外观字符串，未知
        /// </summary>
        public string DefaultAppearance {
            // Read-only here; no setter writes the native appearance string.
            get {
                return ClrFreeTextAnnot.DefaultAppearanceStr;
            }
        }
        /// <summary>
        /// 获取或设置标注信息
        /// </summary>
        public PointF[] Callout {
            get {
                // Each read converts the native points through ClrConvertTools; a write converts
                // the whole array under the lock.
                return ClrConvertTools.ClrPoints2Points ( ClrFreeTextAnnot.Callout );
            }
            set {
                lock ( ModifyRenderLockObject ) {
                    ClrFreeTextAnnot.Callout = ClrConvertTools.Points2ClrPoints ( value );
                }
            }
        }
        /// <summary>
        /// 获取或设置L、E（起止点）样式
        /// </summary>
        public LineEndingStyle LineEndingStyle {
            get {
                // LE is cast by numeric value into LineEndingStyle, and back the same way on
                // write.
                return ( LineEndingStyle )ClrFreeTextAnnot.LE;
            }
            set {
                lock ( ModifyRenderLockObject ) {
                    ClrFreeTextAnnot.LE = ( ClrLineEndingStylesEnum )value;
                }
            }
        }
        /// <summary>
        /// 获取或设置文本属性
        /// </summary>
        public TextAttr TextAttr {
            // Auto-property kept only on this wrapper; it is neither read from nor written to the
            // native annotation.
            get;
            set;
        }
        /// <summary>
        /// Adds nothing to the base drawing order of fill, then content.
        /// </summary>
        protected override void OnDraw ( Graphics g ) {
            base.OnDraw ( g );
        }
    }
}
