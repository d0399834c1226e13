/*
 * Narrows the native text layout held by TextLayout to the free-text kind and adds typed access to
 * its style and text attributes. Both properties go through ClrFreeTextLayout, which casts the
 * reader held by the base, so the base view and the free-text view refer to one native object.
 */
using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    /// <summary>
    /// 自由文本输入行的封闭对象。
    /// </summary>
    public class FreeTextLayout : TextLayout
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="clrTextLayout"></param>
        public FreeTextLayout(ClrFreeTextLayout clrTextLayout)
            : base(clrTextLayout)
        {
        }

        public ClrFreeTextLayout ClrFreeTextLayout
        {
            get
            {
                return (ClrFreeTextLayout)base.ClrTextLayout;
            }
            set
            {
                base.ClrTextLayout = value;
            }
        }
        /// <summary>
        /// Setting a layout that is not a ClrFreeTextLayout throws InvalidCastException in this
        /// setter. Null passes the cast, which TextLayout.Dispose relies on when it clears
        /// ClrTextLayout.
        /// </summary>
        public override ClrTextLayout ClrTextLayout
        {
            get
            {
                return ClrFreeTextLayout;
            }
            set
            {
                ClrFreeTextLayout = (ClrFreeTextLayout)value;
            }
        }
        public FreeTextStyle FreeTextStyle
        {
            get
            {
                return (FreeTextStyle)ClrFreeTextLayout.Style;
            }
            set
            {
                // The style is written under the shared render lock, so it cannot interleave with
                // other native calls that take the same lock.
                lock (ModifyRenderLockObject)
                {
                    ClrFreeTextLayout.Style = (ClrFreeTextStyle)value;
                }
            }
        }
        public TextAttr TextAttr
        {
            get
            {
                return ClrConvertTools.ClrTextAttr2TextAttr(ClrFreeTextLayout.TextAttributes);
            }
            set
            {
                // The native attributes are rewritten only when value != TextAttr is true.
                if (value != TextAttr)
                {
                    ClrFreeTextLayout.TextAttributes = ClrConvertTools.TextAttr2ClrTextAttr(value);
                }
            }
        }
    }
}
