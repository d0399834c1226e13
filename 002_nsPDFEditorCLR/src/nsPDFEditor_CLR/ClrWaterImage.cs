/*
 * Exposes a native image watermark element to managed code: size and format fields are read
 * through the element pointer, and Bitmap converts between System.Drawing bitmaps and the
 * element's pixel data. Reading builds a bitmap only for file images at 24 bits per pixel, and
 * returns null for anything else; it uses the current data or, when an original of the same size
 * exists, both buffers. Writing allocates a native 24-bit buffer that this object owns until the
 * next assignment or disposal, when Dispose(bool) frees it before the base class cleans up.
 */
using renviTra;

namespace nsPDFEditor_CLR
{
	public class ClrWaterImage : ClrWaterElement
	{
		/// <summary>
		/// Native buffer last handed to SetWaterImage; owned by this object, freed with
		/// NativeMethods.DeleteArray, and null when nothing has been assigned.
		/// </summary>
		unsafe sbyte* dataBuffer;

		System.Drawing.Bitmap mBitmap;

		public unsafe ClrWaterImage() : this(null) { }
		internal unsafe ClrWaterImage(void* element) : base(element, ClrWaterElementType.Image) { }

		private unsafe void ReleaseOnFinalize() {
			if (dataBuffer != null) {
				NativeMethods.DeleteArray((void*)dataBuffer);
				dataBuffer = null;
			}
		}
		private unsafe void ReleaseOnDispose() {
			if (dataBuffer != null) {
				NativeMethods.DeleteArray((void*)dataBuffer);
				dataBuffer = null;
			}
		}

		public unsafe ClrWaterImageType ImageType { get { return (ClrWaterImageType)ImageWatermark->ImageType; } }
		public unsafe int Width { get { return ImageWatermark->Width; } }
		public unsafe int Height { get { return ImageWatermark->Height; } }
		public unsafe int BitsPerPixel { get { return ImageWatermark->BitsPerPixel; } }
		public unsafe int BitsPerComponent { get { return ImageWatermark->BitsPerComponent; } }
		public unsafe int BytesPerRow { get { return ImageWatermark->BytesPerRow; } }
		public unsafe System.Drawing.Bitmap Bitmap {
			get {
				if (ClrWaterImageType.ClrWaterImageFile == ImageType && 24 == ImageWatermark->BitsPerPixel) {
					NativeStd.NativeVectorRange* imgData = &ImageWatermark->ImageData;
					NativeStd.NativeVectorRange* origData = &ImageWatermark->OriginalImageData;
					bool bHaveScaled = VectorSize(origData) != 0;
					uint width = (uint)ImageWatermark->Width;
					uint height = (uint)ImageWatermark->Height;
					// Original data is used only when the current size equals the original size: a
					// 200x100 image with a 200x100 original passes both buffers, while a 100x50
					// image against a 200x100 original falls through to the current data alone.
					if (bHaveScaled && ImageWatermark->Width == ImageWatermark->OriginalWidth && ImageWatermark->Height == ImageWatermark->OriginalHeight) {
						uint origSize = VectorSize(origData);
						byte* origBytes = VectorData(origData);
						uint imgSize = VectorSize(imgData);
						byte* imgBytes = VectorData(imgData);
						return NativeMethods.MakeBitmap(width, height, imgBytes, imgSize, origBytes, origSize);
					}
					uint size = VectorSize(imgData);
					byte* bytes = VectorData(imgData);
					// The current data must hold exactly three bytes per pixel: 100x50 needs 15000
					// bytes, and any other size gives null.
					if (size != width * height * 3u)
						return null;
					return NativeMethods.MakeBitmap(width, height, bytes, size);
				}
				return null;
			}
			set {
				// The pixels go into a buffer of this element as 24-bit rows; the previous buffer is freed.
				sbyte* buffer = (sbyte*)NativeMethods.NewArray(value.Width * value.Height * 3);
				NativeMethods.SetWaterImage(ImageWatermark, value, (byte*)buffer);
				// The old buffer is freed only after SetWaterImage has taken the new one.
				ReleaseOnDispose();
				dataBuffer = buffer;
				mBitmap = value;
			}
		}

		public unsafe renviTra.WaterImageElement* op_Implicit() { return (renviTra.WaterImageElement*)GetPointer(); }
		
		private unsafe renviTra.WaterImageElement* ImageWatermark { get { return (renviTra.WaterImageElement*)GetReference(); } }

		private static unsafe uint VectorSize(NativeStd.NativeVectorRange* range) {
			return (uint)(range->Last - range->First);
		}

		private static unsafe byte* VectorData(NativeStd.NativeVectorRange* range) {
			// An empty range reaches NativeMethods._invalid_parameter_noinfo before First is
			// returned.
			if (0u >= VectorSize(range))
				NativeMethods._invalid_parameter_noinfo();
			return range->First;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// base.Dispose runs in finally so the element's own cleanup happens even if
				// freeing the buffer throws.
				try {
					ReleaseOnDispose();
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				try {
					ReleaseOnFinalize();
				}
				finally {
					base.Dispose(false);
				}
			}
		}
	}
}
