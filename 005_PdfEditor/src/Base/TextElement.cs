/*
 * Element subclass over a native ClrTextElement. Both the ClrElement override and ClrTextElement
 * store the value in the base ClrElement and cast it on the way, so assigning a non-text
 * ClrElement throws InvalidCastException. TextAttr and Text query the native element on every
 * read.
 */
using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    public class TextElement : Element
    {
        public TextElement(ClrTextElement clrTextElement)
            : base(clrTextElement)
        {
        }

        public override nsPDFEditor_CLR.ClrElement ClrElement
        {
            get
            {
                return this.ClrTextElement;
            }
            set
            {
                this.ClrTextElement = (ClrTextElement)value;
            }
        }

        public ClrTextElement ClrTextElement
        {
            get
            {
                return (ClrTextElement)base.ClrElement;
            }
            set { base.ClrElement = value; }
        }

        public TextAttr TextAttr
        {
            get { return ClrConvertTools.ClrTextAttr2TextAttr(this.ClrTextElement.GetTextAttr()); }    
        }

        public string Text
        {
            get
            {
                return ClrTextElement.GetTextString(); 
            }
        }

    }
}
