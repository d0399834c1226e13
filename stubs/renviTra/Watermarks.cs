// Stand-in for the native PDF engine renviTra (not available): watermarks. A watermark struct holds a handle
// to its WatermarkData; its element (text, image or a page of a PDF file) is handed over in the element
// structs below, whose fields the wrapper reads and writes. The document draws them on its pages
// (Engine/PdfFile.Watermarks.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using renviTra.Engine;

namespace renviTra
{
    public enum WaterElementType { Text, Image, Path, File }

    public enum WaterTextStyleType { }

    public enum WaterFileType { PDF }

    public enum WaterImageType { WaterImageFile }

    public struct Watermarks { public int mDocument; }

    public struct Watermark { public int mHandle; }

    public struct WaterFont
    {
        public NativeStd.NativeCharBuffer FontName;
        public int FontStyle;
        public float FontSize;
    }

    public struct WaterColor
    {
        public float Alpha;
        public float R;
        public float G;
        public float B;
    }

    /// <summary>What every element struct starts with: its kind.</summary>
    public struct WaterElement { public WaterElementType mType; }

    public struct WaterText
    {
        public WaterElementType mType;
        public WaterTextStyleType TextStyle;
        public NativeStd.NativeCharBuffer Text;
        public WaterFont Font;
        public WaterColor Color;
        public bool Underline;
    }

    public struct WaterFile
    {
        public WaterElementType mType;
        public NativeStd.NativeCharBuffer FilePath;
        public int PageNumber;
        public WaterFileType FileType;
    }

    /// <summary>An image of 24-bit BGR rows without padding; the data is freed with the struct when mOwnsData.</summary>
    public struct WaterImageElement
    {
        public WaterElementType mType;
        public WaterImageType ImageType;
        public int Width;
        public int Height;
        public int BitsPerPixel;
        public int BitsPerComponent;
        public int BytesPerRow;
        public NativeStd.NativeVectorRange ImageData;
        public NativeStd.NativeVectorRange OriginalImageData;
        public int OriginalWidth;
        public int OriginalHeight;
        public bool mOwnsData;
    }

    public static unsafe partial class NativeMethods
    {
        public static void* NewArray(int size)
        {
            return (void*)Marshal.AllocHGlobal(Math.Max(size, 1));
        }

        public static WaterFont* CreateWaterFont()
        {
            return Native.Alloc<WaterFont>();
        }

        public static void DeleteWaterFont(WaterFont* font)
        {
            FreeString(&font->FontName);
            Native.Free(font);
        }

        /// <summary>An empty element of the kind.</summary>
        public static void* CreateWaterElement(WaterElementType type)
        {
            void* element;
            switch (type)
            {
                case WaterElementType.Text:
                    element = Native.Alloc<WaterText>();
                    break;
                case WaterElementType.Image:
                    element = Native.Alloc<WaterImageElement>();
                    break;
                default:
                    element = Native.Alloc<WaterFile>();
                    break;
            }
            ((WaterElement*)element)->mType = type;
            return element;
        }

        public static void DeleteWaterElement(void* element)
        {
            switch (((WaterElement*)element)->mType)
            {
                case WaterElementType.Text:
                    FreeString(&((WaterText*)element)->Text);
                    FreeString(&((WaterText*)element)->Font.FontName);
                    break;
                case WaterElementType.Image:
                    WaterImageElement* image = (WaterImageElement*)element;
                    if (image->mOwnsData)
                    {
                        Native.Free(image->ImageData.First);
                    }
                    break;
                default:
                    FreeString(&((WaterFile*)element)->FilePath);
                    break;
            }
            Native.Free(element);
        }

        /// <summary>Points the image element at 24-bit BGR rows that the caller keeps.</summary>
        public static void SetWaterImage(WaterImageElement* image, Bitmap bitmap, byte* buffer)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            using (Bitmap rgb = bitmap.Clone(new Rectangle(0, 0, width, height), PixelFormat.Format24bppRgb))
            {
                BitmapData bits = rgb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int row = 0; row < height; row++)
                {
                    Buffer.MemoryCopy((byte*)bits.Scan0 + row * bits.Stride, buffer + row * width * 3, width * 3, width * 3);
                }
                rgb.UnlockBits(bits);
            }
            if (image->mOwnsData)
            {
                Native.Free(image->ImageData.First);
            }
            image->mOwnsData = false;
            image->ImageType = WaterImageType.WaterImageFile;
            image->Width = image->OriginalWidth = width;
            image->Height = image->OriginalHeight = height;
            image->BitsPerPixel = 24;
            image->BitsPerComponent = 8;
            image->BytesPerRow = width * 3;
            image->ImageData.First = buffer;
            image->ImageData.Last = buffer + width * height * 3;
            image->OriginalImageData = default(NativeStd.NativeVectorRange);
        }

        public static Watermarks* GetWatermarks(Document* document)
        {
            Watermarks* watermarks = Native.Alloc<Watermarks>();
            watermarks->mDocument = document->mHandle;
            return watermarks;
        }

        public static Watermark* CreateWatermark(Watermarks* watermarks)
        {
            return WrapWatermark(new WatermarkData());
        }

        private static Watermark* WrapWatermark(WatermarkData data)
        {
            Watermark* watermark = Native.Alloc<Watermark>();
            watermark->mHandle = Native.Register(data);
            return watermark;
        }

        public static void DeleteWatermark(Watermark* watermark)
        {
            Native.Release(watermark->mHandle);
            Native.Free(watermark);
        }

        public static WatermarkData GetWatermarkData(Watermark* watermark)
        {
            return Native.Get<WatermarkData>(watermark->mHandle);
        }

        /// <summary>Copies the element into the watermark.</summary>
        public static void SetWatermarkElement(Watermark* watermark, void* element)
        {
            WatermarkData data = GetWatermarkData(watermark);
            data.Kind = ((WaterElement*)element)->mType;
            switch (data.Kind)
            {
                case WaterElementType.Text:
                    WaterText* text = (WaterText*)element;
                    data.Text = GetString(&text->Text);
                    data.FontName = GetString(&text->Font.FontName);
                    data.FontStyle = text->Font.FontStyle;
                    data.FontSize = text->Font.FontSize;
                    data.Color = new[] { text->Color.Alpha, text->Color.R, text->Color.G, text->Color.B };
                    data.Underline = text->Underline;
                    break;
                case WaterElementType.Image:
                    WaterImageElement* image = (WaterImageElement*)element;
                    data.Image = null;
                    if (image->ImageData.First != null)
                    {
                        using (Bitmap bitmap = MakeBitmap((uint)image->Width, (uint)image->Height, image->ImageData.First, (uint)(image->ImageData.Last - image->ImageData.First)))
                        using (MemoryStream png = new MemoryStream())
                        {
                            bitmap.Save(png, ImageFormat.Png);
                            data.Image = png.ToArray();
                        }
                    }
                    break;
                default:
                    WaterFile* file = (WaterFile*)element;
                    data.FilePath = GetString(&file->FilePath);
                    data.FilePage = file->PageNumber;
                    data.File = System.IO.File.Exists(data.FilePath) ? System.IO.File.ReadAllBytes(data.FilePath) : null;
                    break;
            }
        }

        /// <summary>A new element holding a copy of the watermark's element.</summary>
        public static void* GetWatermarkElement(Watermark* watermark)
        {
            WatermarkData data = GetWatermarkData(watermark);
            void* element = CreateWaterElement(data.Kind);
            switch (data.Kind)
            {
                case WaterElementType.Text:
                    WaterText* text = (WaterText*)element;
                    SetString(&text->Text, data.Text);
                    SetString(&text->Font.FontName, data.FontName);
                    text->Font.FontStyle = data.FontStyle;
                    text->Font.FontSize = data.FontSize;
                    text->Color = new WaterColor { Alpha = data.Color[0], R = data.Color[1], G = data.Color[2], B = data.Color[3] };
                    text->Underline = data.Underline;
                    break;
                case WaterElementType.Image:
                    if (data.Image != null)
                    {
                        using (Bitmap bitmap = new Bitmap(new MemoryStream(data.Image)))
                        {
                            byte* buffer = (byte*)NewArray(bitmap.Width * bitmap.Height * 3);
                            SetWaterImage((WaterImageElement*)element, bitmap, buffer);
                            ((WaterImageElement*)element)->mOwnsData = true;
                        }
                    }
                    break;
                default:
                    WaterFile* file = (WaterFile*)element;
                    SetString(&file->FilePath, data.FilePath);
                    file->PageNumber = data.FilePage;
                    file->FileType = WaterFileType.PDF;
                    break;
            }
            return element;
        }

        /// <summary>The document's own watermarks (not the register watermark), in the order added.</summary>
        public static List<WatermarkData> GetWatermarkList(Watermarks* watermarks)
        {
            PdfFile file = Native.Get<PdfFile>(watermarks->mDocument);
            return file == null ? new List<WatermarkData>() : file.Watermarks().FindAll(w => !w.Register);
        }

        public static Watermark* GetWatermark(Watermarks* watermarks, int index)
        {
            List<WatermarkData> list = GetWatermarkList(watermarks);
            return index >= 0 && index < list.Count ? WrapWatermark(list[index]) : null;
        }

        /// <summary>Removes the watermarks and draws the new ones on their pages, as one change.</summary>
        public static bool ChangeWatermarks(Watermarks* watermarks, IEnumerable<WatermarkData> removed, IEnumerable<WatermarkData> added)
        {
            PdfFile file = Native.Get<PdfFile>(watermarks->mDocument);
            return file != null && file.ChangeWatermarks(removed, added);
        }

        public static bool ChangeWatermarks(Document* document, IEnumerable<WatermarkData> removed, IEnumerable<WatermarkData> added)
        {
            PdfFile file = FileOf(document);
            return file != null && file.ChangeWatermarks(removed, added);
        }

        public static List<WatermarkData> GetRegisterWatermarks(Document* document)
        {
            PdfFile file = FileOf(document);
            return file == null ? new List<WatermarkData>() : file.Watermarks().FindAll(w => w.Register);
        }

        /// <summary>The page rendered as RenderPage does, with the watermarks removed and the new one drawn on it.</summary>
        public static Bitmap PreviewWatermark(Page* page, IEnumerable<WatermarkData> removed, WatermarkData added, float dpi, Rect rect, int rotation)
        {
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            int number = GetPageNumber(page);
            byte[] data = file == null || number < 1 ? null : file.PreviewWatermark(number, removed, added);
            return data == null ? null : Cut(Renderer.Render(data, file.ReadPassword, number - 1, dpi, true), rect, rotation);
        }
    }
}
