/*
 * Managed enumerations, plus one date-time struct, that mirror values the native PDF engine uses
 * for annotations, borders, lines, links, fonts, page ranges and similar options. The numbers are
 * explicit because values cross to native code as integers; ClrAddKind, for one, is cast to and
 * from an int in ClrWatermark.PageRange, so renumbering a member changes what the engine receives.
 */
namespace nsPDFEditor_CLR
{
	/// <summary>
	/// Stored in ClrWatermark.WatermarkPageRange.AddKind alongside the begin and end pages.
	/// </summary>
	public enum ClrAddKind
	{
		All = 0,
		Odd = 1,
		Even = 2,
	}

	/// <summary>
	/// Members are single bits, so flags combine with |: Print | ReadOnly is 4 + 64 = 68.
	/// </summary>
	public enum ClrAnnotFlagsEnum
	{
		Invisibe = 1,
		Hidden = 2,
		Print = 4,
		NoZoom = 8,
		NoRotate = 16,
		NoView = 32,
		ReadOnly = 64,
		Locked = 128,
		ToggleNoView = 256,
		LockedContents = 512,
		Unknown = 1024,
	}

	public enum ClrAnnotTypesEnum
	{
		Highlight = 0,
		Underline = 1,
		StrikeOut = 2,
		Text = 3,
		FreeText = 4,
		Link = 5,
		Line = 6,
		Square = 7,
		Circle = 8,
		Polygon = 9,
		PolyLine = 10,
		Ink = 11,
		Popup = 12,
		Stamp = 13,
		Watermark = 14,
		Squiggly = 15,
		Caret = 16,
		FileAttachement = 17,
		Sound = 18,
		Movie = 19,
		Widget = 20,
		Screen = 21,
		Printermark = 22,
		Trapnet = 23,
		Type3D = 24,
		Unknown = 25,
	}

	public enum ClrAppearanceStateEnum
	{
		Normal = 0,
		Down = 1,
		Rollover = 2,
		Unknown = 3,
	}

	public enum ClrBookmarkStyle
	{
		Regular = 0,
		Italic = 1,
		Bold = 2,
		BoldItalic = 3,
	}

	public enum ClrBorderEffectEnum
	{
		Cloudy = 0,
		NoEffect = 1,
		Unknown = 2,
	}

	public enum ClrBorderStylesEnum
	{
		Beveled = 0,
		Dashed = 1,
		Inset = 2,
		Solid = 3,
		Underline = 4,
		Unknown = 5,
	}

	public enum ClrColorSpecification
	{
		Gray = 0,
		RGB = 1,
		CMYK = 2,
		Unknown = 3,
	}

	/// <summary>
	/// Six plain int fields with no range checks; whatever values are set are kept as they are.
	/// </summary>
	public struct ClrDateTime
	{
		public int Second;
		public int Minute;
		public int Hour;
		public int Day;
		public int Month;
		public int Year;
	}

	public enum ClrDeleteCharType
	{
		BackSpace = 0,
		Del = 1,
	}

	public enum ClrElementType
	{
		Null = 0,
		Text = 1,
		Path = 2,
		Image = 3,
		Shading = 4,
	}

	/// <summary>
	/// Not bit flags: Bold | Italic gives 3, which names no member here, unlike ClrBookmarkStyle
	/// where 3 is BoldItalic.
	/// </summary>
	public enum ClrFontStyle
	{
		Regular = 0,
		Bold = 1,
		Italic = 2,
	}

	public enum ClrFreeTextIntentEnum
	{
		FreeText = 0,
		FreeTextCallout = 1,
		FreeTextWriter = 2,
		Unknown = 3,
	}

	public enum ClrFreeTextQuaddingEnum
	{
		LeftJustified = 0,
		Centered = 1,
		RightJustified = 2,
		Unknown = 3,
	}

	public enum ClrFreeTextStyle
	{
		Left = 0,
		Center = 1,
		Right = 2,
	}

	public enum ClrLineCapPosEnum
	{
		Inline = 0,
		Top = 1,
		Unknown = 2,
	}

	public enum ClrLineEndingStylesEnum
	{
		Butt = 0,
		Circle = 1,
		CloseArrow = 2,
		Diamond = 3,
		OpenArrow = 4,
		RClosedArrow = 5,
		ROpenArrow = 6,
		Slash = 7,
		Square = 8,
		None = 9,
		Unknown = 10,
	}

	public enum ClrLineIntentEnum
	{
		LineArrow = 0,
		LineDimension = 1,
		Unknown = 2,
	}

	public enum ClrLinkHighlightingModeEnum
	{
		Invert = 0,
		Outline = 1,
		Push = 2,
		None = 3,
		Unknown = 4,
	}

	public enum ClrLinkTypeEnum
	{
		Target = 0,
		URI = 1,
		EndFlag = 2,
	}

	public enum ClrMarkStateEnum
	{
		Marked = 0,
		Unmarked = 1,
		Unknown = 2,
	}

	public enum ClrMarkupExDataEnum
	{
		Markup3D = 0,
		Unknown = 1,
	}

	public enum ClrMarqueeType
	{
		OnlyString = 0,
		OnlyRegn = 1,
		StringAndRegn = 2,
	}

	public enum ClrMeasureTypeEnum
	{
		RL = 0,
		None = 1,
		Unknown = 2,
	}

	public enum ClrMigarationStateEnum
	{
		Confirmed = 0,
		NotConfirmed = 1,
		None = 2,
		Unknown = 3,
	}
}
