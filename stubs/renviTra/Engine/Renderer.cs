// Stand-in for the native PDF engine renviTra (not available): page rendering, handed to pdfium through
// Docnet.Core (its libpdfium.so sits beside the program).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Docnet.Core;
using Docnet.Core.Models;
using Docnet.Core.Readers;

namespace renviTra.Engine
{
    public static class Renderer
    {
        private static readonly object renderLock = new object();

        /// <summary>
        /// The page (0-based) at the resolution, on white, as pdfium draws it: the crop box, turned
        /// by the page's rotation.
        /// </summary>
        public static Bitmap Render(byte[] pdf, string password, int pageIndex, double dpi, bool annotations)
        {
            lock (renderLock)
            {
                PageDimensions dimensions = new PageDimensions(dpi / 72.0);
                using (IDocReader reader = password == null ? DocLib.Instance.GetDocReader(pdf, dimensions) : DocLib.Instance.GetDocReader(pdf, password, dimensions))
                using (IPageReader page = reader.GetPageReader(pageIndex))
                {
                    int width = page.GetPageWidth();
                    int height = page.GetPageHeight();
                    byte[] pixels = annotations ? page.GetImage(RenderFlags.RenderAnnotations) : page.GetImage();
                    using (Bitmap drawn = new Bitmap(width, height, PixelFormat.Format32bppArgb))
                    {
                        BitmapData data = drawn.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                        for (int row = 0; row < height; row++)
                        {
                            Marshal.Copy(pixels, row * width * 4, new IntPtr(data.Scan0.ToInt64() + row * data.Stride), width * 4);
                        }
                        drawn.UnlockBits(data);
                        Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                        using (Graphics graphics = Graphics.FromImage(result))
                        {
                            graphics.Clear(System.Drawing.Color.White);
                            graphics.DrawImageUnscaled(drawn, 0, 0);
                        }
                        return result;
                    }
                }
            }
        }
    }
}
