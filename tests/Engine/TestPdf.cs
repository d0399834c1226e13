using System;
using System.Drawing;
using System.IO;
using nsPDFEditor_CLR;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PdfEditor.Tests.Engine
{
    /// <summary>Small PDFs for the engine tests, written with PDFsharp, and a notification that records.</summary>
    internal static class TestPdf
    {
        static TestPdf()
        {
            // The engine installs its font resolver when it is first used.
            ClrDocument.GetInstance().Dispose();
        }

        public static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
        }

        /// <summary>One page of each size (points); page n says "Page n" at (72, 72) from its top-left corner.</summary>
        public static string Create(params XSize[] sizes)
        {
            PdfDocument doc = new PdfDocument();
            for (int i = 0; i < sizes.Length; i++)
            {
                PdfPage page = doc.AddPage();
                page.Width = XUnit.FromPoint(sizes[i].Width);
                page.Height = XUnit.FromPoint(sizes[i].Height);
                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                {
                    graphics.DrawString("Page " + (i + 1), new XFont("DejaVu Sans", 36), XBrushes.Black, new XPoint(72, 72 + 36));
                }
            }
            string path = TempFile();
            doc.Save(path);
            return path;
        }

        /// <summary>A4 pages, each showing its text at (72, 72) from the top-left corner in 20-point type.</summary>
        public static string CreateWithText(params string[] texts)
        {
            PdfDocument doc = new PdfDocument();
            foreach (string text in texts)
            {
                PdfPage page = doc.AddPage();
                page.Width = XUnit.FromPoint(595);
                page.Height = XUnit.FromPoint(842);
                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                {
                    graphics.DrawString(text, new XFont("DejaVu Sans", 20), XBrushes.Black, new XPoint(72, 72 + 20));
                }
            }
            string path = TempFile();
            doc.Save(path);
            return path;
        }

        public static ClrDocument Open(string path, string password = "")
        {
            ClrDocument document = ClrDocument.GetInstance();
            int result = document.Open(path, password, password);
            if (result != 0)
            {
                throw new InvalidOperationException("open failed: " + result);
            }
            return document;
        }

        /// <summary>The size of page n (1-based) in points.</summary>
        public static Size PageSize(ClrDocument document, int pageNumber)
        {
            uint width = 0, height = 0;
            document.GetPage(pageNumber).GetPageSize(72, 72, ref width, ref height);
            return new Size((int)width, (int)height);
        }
    }

    internal class RecordingNotification : ClrNotification
    {
        public readonly System.Collections.Generic.List<Type> Types = new System.Collections.Generic.List<Type>();
        public readonly System.Collections.Generic.List<object> Data = new System.Collections.Generic.List<object>();
        public Func<Type, object, object> OnNotify;

        public override void Notify(Type notifyType, object notifyData)
        {
            lock (Types)
            {
                Types.Add(notifyType);
                Data.Add(OnNotify == null ? notifyData : OnNotify(notifyType, notifyData));
                System.Threading.Monitor.PulseAll(Types);
            }
        }
    }
}
