// Stand-in for the native PDF engine renviTra (not available): the page coordinates the wrapper uses.
// They are points from the top-left corner of the page as it shows (crop box, turned by the page's
// rotation), y downwards; PDF user space has its origin at the bottom left.
using System;
using PdfSharp.Pdf;

namespace renviTra.Engine
{
    internal struct PageSpace
    {
        private readonly double left;
        private readonly double bottom;
        private readonly double right;
        private readonly double top;
        private readonly int rotation;

        public PageSpace(PdfRectangle crop, int rotation)
        {
            left = Math.Min(crop.X1, crop.X2);
            right = Math.Max(crop.X1, crop.X2);
            bottom = Math.Min(crop.Y1, crop.Y2);
            top = Math.Max(crop.Y1, crop.Y2);
            this.rotation = ((rotation % 360) + 360) % 360;
        }

        public static PageSpace Of(PdfPage page)
        {
            PdfRectangle media = page.MediaBox;
            PdfRectangle crop = page.HasCropBox ? page.CropBox : media;
            return new PageSpace(crop, page.Rotate);
        }

        public void ToPdf(double x, double y, out double pdfX, out double pdfY)
        {
            switch (rotation)
            {
                case 90:
                    pdfX = left + y;
                    pdfY = bottom + x;
                    break;
                case 180:
                    pdfX = right - x;
                    pdfY = bottom + y;
                    break;
                case 270:
                    pdfX = right - y;
                    pdfY = top - x;
                    break;
                default:
                    pdfX = left + x;
                    pdfY = top - y;
                    break;
            }
        }

        public void ToView(double pdfX, double pdfY, out double x, out double y)
        {
            switch (rotation)
            {
                case 90:
                    x = pdfY - bottom;
                    y = pdfX - left;
                    break;
                case 180:
                    x = right - pdfX;
                    y = pdfY - bottom;
                    break;
                case 270:
                    x = top - pdfY;
                    y = right - pdfX;
                    break;
                default:
                    x = pdfX - left;
                    y = top - pdfY;
                    break;
            }
        }

        /// <summary>A page rectangle (two corners) in PDF space, normalized.</summary>
        public PdfRectangle ToPdf(Rect rect)
        {
            double x1, y1, x2, y2;
            ToPdf(rect.mX1, rect.mY1, out x1, out y1);
            ToPdf(rect.mX2, rect.mY2, out x2, out y2);
            return new PdfRectangle(new PdfSharp.Drawing.XPoint(Math.Min(x1, x2), Math.Min(y1, y2)), new PdfSharp.Drawing.XPoint(Math.Max(x1, x2), Math.Max(y1, y2)));
        }

        /// <summary>A PDF rectangle as page coordinates, left/top first.</summary>
        public Rect ToView(PdfRectangle rect)
        {
            double x1, y1, x2, y2;
            ToView(rect.X1, rect.Y1, out x1, out y1);
            ToView(rect.X2, rect.Y2, out x2, out y2);
            return new Rect { mX1 = (float)Math.Min(x1, x2), mY1 = (float)Math.Min(y1, y2), mX2 = (float)Math.Max(x1, x2), mY2 = (float)Math.Max(y1, y2) };
        }
    }
}
