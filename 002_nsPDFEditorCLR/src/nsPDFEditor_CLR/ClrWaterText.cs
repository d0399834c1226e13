/*
 * Exposes a native text watermark element: style, text, underline, font and color are read and
 * written through the element pointer. The font and color wrappers are built once, pointing into
 * the element's own Font and Color fields, and their getters always return those same objects.
 */
using renviTra;

namespace nsPDFEditor_CLR
{
	public class ClrWaterText : ClrWaterElement
	{
		ClrWaterFont mFont;
		ClrWaterColor mColor;
		public unsafe ClrWaterText() : this(null) { }
		internal unsafe ClrWaterText(void* element) : base(element, ClrWaterElementType.Text) {
			mFont = new ClrWaterFont(&TextWatermark->Font);
			mColor = new ClrWaterColor(&TextWatermark->Color);
		}
		public unsafe ClrWaterTextStyleType TextStyle { get { return (ClrWaterTextStyleType)TextWatermark->TextStyle; } set { TextWatermark->TextStyle = (renviTra.WaterTextStyleType)value; } }
		public unsafe string Text { get { return new string(NativeMethods.CStr(&TextWatermark->Text)); } set { NativeMethods.SetString(&TextWatermark->Text, value); } }
		public unsafe ClrWaterFont Font {
			get {
				return mFont;
			}
			set {
				// Assigning a font copies its name, style and size into this element's font field,
				// so the wrapper the getter returns keeps its address.
				renviTra.WaterFont* pWaterFont = ((renviTra.nsPdfEditor.Interop.detail.NativeFontHandle)value).op_Implicit();
				renviTra.WaterFont* pFont = &TextWatermark->Font;
				NativeMethods.AssignString(&pFont->FontName, &pWaterFont->FontName);
				pFont->FontStyle = pWaterFont->FontStyle;
				pFont->FontSize = pWaterFont->FontSize;
			}
		}
		public unsafe bool Underline { get { return TextWatermark->Underline; } set { TextWatermark->Underline = value; } }
		/// <summary>
		/// The color is copied by value from the given color's native struct into the element.
		/// </summary>
		public unsafe ClrWaterColor Color { get { return mColor; } set { TextWatermark->Color = *value.op_Implicit(); } }
		public unsafe renviTra.WaterText * op_Implicit() { return (renviTra.WaterText*)GetPointer(); }
		private unsafe renviTra.WaterText* TextWatermark { get { return (renviTra.WaterText*)GetReference(); } }
	}
}
