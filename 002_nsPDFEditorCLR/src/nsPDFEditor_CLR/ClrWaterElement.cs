using System;

using renviTra;

namespace nsPDFEditor_CLR
{
	/// <summary>
	/// The kind of a watermark's element. TEXT, IMG and FILE are the names the watermark settings use.
	/// </summary>
	public enum ClrWaterElementType
	{
		Text = 0,
		Image = 1,
		Path = 2,
		FILE = 3,
		TEXT = Text,
		IMG = Image,
	}

	public enum ClrWaterFileType
	{
		PDF = 0,
	}

	public enum ClrWaterImageType
	{
		ClrWaterImageFile = 0,
	}

	public enum ClrWaterTextStyleType
	{
	}

	/// <summary>
	/// Where a watermark is placed along one side of the page: from its start (top or left), its
	/// middle, or its end (bottom or right).
	/// </summary>
	public enum ClrPosKind
	{
		TOP = 0,
		LEFT = 0,
		MIDDLE = 1,
		CENTER = 1,
		BOTTOM = 2,
		RIGHT = 2,
	}

	/// <summary>
	/// The element of a watermark: text, an image or a page of a file. A new element owns its native
	/// struct; an element read from a watermark owns the copy it was given.
	/// </summary>
	public abstract unsafe class ClrWaterElement : IDisposable
	{
		private void* mPointer;

		protected ClrWaterElement(void* element, ClrWaterElementType type) {
			mPointer = element != null ? element : NativeMethods.CreateWaterElement((WaterElementType)type);
		}

		~ClrWaterElement() { Dispose(false); }

		public ClrWaterElementType Type { get { return (ClrWaterElementType)((WaterElement*)mPointer)->mType; } }

		protected internal void* GetPointer() { return mPointer; }

		protected void* GetReference() { return mPointer; }

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			if (mPointer != null) {
				NativeMethods.DeleteWaterElement(mPointer);
				mPointer = null;
			}
		}

		internal static ClrWaterElement Wrap(void* element) {
			switch (((WaterElement*)element)->mType) {
				case WaterElementType.Text: return new ClrWaterText(element);
				case WaterElementType.Image: return new ClrWaterImage(element);
				default: return new ClrWaterFile(element);
			}
		}
	}

	/// <summary>
	/// The font of a text watermark: its own, or a view of the one inside a text element.
	/// </summary>
	public unsafe class ClrWaterFont : renviTra.nsPdfEditor.Interop.detail.NativeFontHandle
	{
		public ClrWaterFont() { }
		internal ClrWaterFont(WaterFont* font) : base(font) { }

		public string Name { get { return NativeMethods.GetString(&GetReference()->FontName); } set { NativeMethods.SetString(&GetReference()->FontName, value); } }
		public ClrFontStyle Style { get { return (ClrFontStyle)GetReference()->FontStyle; } set { GetReference()->FontStyle = (int)value; } }
		public float Size { get { return GetReference()->FontSize; } set { GetReference()->FontSize = value; } }
	}

	/// <summary>
	/// The colour of a text watermark, parts from 0 to 1: its own, or a view of the one inside a text
	/// element.
	/// </summary>
	public unsafe class ClrWaterColor
	{
		private WaterColor* mColor;
		private bool mNeedRelease;

		public ClrWaterColor() {
			mColor = Native.Alloc<WaterColor>();
			mNeedRelease = true;
		}
		internal ClrWaterColor(WaterColor* color) { mColor = color; }
		~ClrWaterColor() { if (mNeedRelease) Native.Free(mColor); }

		public float Alpha { get { return mColor->Alpha; } set { mColor->Alpha = value; } }
		public float R { get { return mColor->R; } set { mColor->R = value; } }
		public float G { get { return mColor->G; } set { mColor->G = value; } }
		public float B { get { return mColor->B; } set { mColor->B = value; } }
		public WaterColor* op_Implicit() { return mColor; }
	}
}
