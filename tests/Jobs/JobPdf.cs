using System;
using System.IO;
using System.Linq;
using PdfEditor.BLL;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using UglyToad.PdfPig;

namespace PdfEditor.Tests.Jobs
{
    /// <summary>Small PDFs the job tests make (PDFsharp), opened as the editor opens them, and their saved text (PdfPig).</summary>
    internal static class JobPdf
    {
        public static string TempFile(string extension = ".pdf")
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
        }

        /// <summary>Letter pages, each showing its text at (72, 72) from the top-left corner in 20-point type.</summary>
        public static string Create(params string[] texts)
        {
            return CreateSecured(null, null, texts);
        }

        /// <summary>The same, saved with an open and a permissions password when they are given.</summary>
        public static string CreateSecured(string userPassword, string ownerPassword, params string[] texts)
        {
            nsPDFEditor_CLR.ClrDocument.GetInstance().Dispose();
            PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument();
            foreach (string text in texts)
            {
                PdfPage page = doc.AddPage();
                page.Width = XUnit.FromPoint(612);
                page.Height = XUnit.FromPoint(792);
                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                {
                    graphics.DrawString(text, new XFont("DejaVu Sans", 20), XBrushes.Black, new XPoint(72, 72 + 20));
                }
            }
            if (userPassword != null)
            {
                doc.SecuritySettings.UserPassword = userPassword;
                doc.SecuritySettings.OwnerPassword = ownerPassword;
            }
            string path = TempFile();
            doc.Save(path);
            return path;
        }

        /// <summary>The file opened as the editor opens it (EditorProj.LoadFile).</summary>
        public static EditorProj Open(string path, string password = "")
        {
            EditorProj proj = new EditorProj();
            int result = proj.LoadFile(path, password, false);
            if (result != 0)
            {
                throw new InvalidOperationException("open failed: " + result);
            }
            return proj;
        }

        /// <summary>Saves the project as a new file (without reopening it) and gives that file's path.</summary>
        public static string SaveAs(EditorProj proj)
        {
            string path = TempFile();
            if (proj.SaveAsFile(path, false) != 0)
            {
                throw new InvalidOperationException("save failed");
            }
            return path;
        }

        /// <summary>The text of each page of the file.</summary>
        public static string[] Text(string path, string password = "")
        {
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(path, new ParsingOptions { Password = password }))
            {
                return doc.GetPages().Select(page => page.Text).ToArray();
            }
        }
    }
}
