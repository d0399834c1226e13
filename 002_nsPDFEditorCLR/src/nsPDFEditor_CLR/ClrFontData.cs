/*
 * Plain record of one font family's name and which of four styles (regular, italic, bold,
 * bold-italic) it offers, as filled by ClrFontMgr.GetInstalledFonts.
 */
namespace nsPDFEditor_CLR
{
	public class ClrFontData
	{
		public string FontName;
		public bool CanNormal;
		public bool CanItalic;
		public bool CanBold;
		public bool CanItalicBold;

		public ClrFontData(string fontName, bool canNormal, bool canItalic, bool canBold, bool canItalicBold)
		{
			FontName = fontName;
			CanNormal = canNormal;
			CanItalic = canItalic;
			CanBold = canBold;
			CanItalicBold = canItalicBold;
		}

		public ClrFontData()
		{
		}
	}
}
