// Stand-in for the PDF-to-Office converter (not available): its writer plug-ins. Each writes the registration
// notice the editor hands in, then the text of the pages converted in reading order: .docx, .xlsx and .pptx
// through DocumentFormat.OpenXml, .xls through NPOI, EPUB through SharpZipLib (its mimetype must be stored, which
// System.IO.Compression under Mono can't), HTML, RTF and plain text directly; the image writer
// saves each page as the engine stand-in renders it, or the pictures the pages hold. Of the editor's options
// they follow: the Excel writers a sheet a page unless pages are combined (OPTION_EXCEL_COMBINEPAGES 1), the
// image writer OPTION_JPEG_PROCESS_ALL_IMAGES_IN_PDF, the EPUB writer pages as pictures (the reader's
// OPTION_PDF_TO_EPUB_IMAGECONTENT) and a cover picture (OPTION_EPUB_COVER_IMAGE). Word 97-2003 (.doc) and
// PowerPoint 97-2003 (.ppt) have no writer here, so a conversion to them is refused.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace renviTra.nsPdfConverter.Interop
{
    internal static class Writers
    {
        internal const string Word = "word documents iterator";
        internal const string Rtf = "Rtf documents iterator";
        internal const string Xlsx = "xlsx documents iterator";
        internal const string Xls = "Excel documents iterator";
        internal const string Ppt = "Ppt documents iterator";
        internal const string Html = "Html documents iterator";
        internal const string Image = "image documents iterator";
        internal const string Epub = "epub documents iterator";

        /// <summary>The image types in the order of the editor's FileFormatImageType: JPG, BMP, PNG, GIF, TIFF.</summary>
        private static readonly ImageFormat[] ImageFormats = { ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Png, ImageFormat.Gif, ImageFormat.Tiff };
        private static readonly string[] ImageExtensions = { ".jpg", ".bmp", ".png", ".gif", ".tif" };

        private const string PresentationNs = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        private const string EmptyShapeTree = "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";

        /// <summary>Whether the writer plug-in writes the file; the image writer writes into a folder.</summary>
        public static bool CanWrite(string plugin, string file)
        {
            string extension = Path.GetExtension(file).ToLowerInvariant();
            return plugin == EnumCtrlClass.TextWriter || plugin == Rtf || plugin == Xlsx || plugin == Xls || plugin == Html
                || plugin == Image || plugin == Epub || (plugin == Word && extension != ".doc") || (plugin == Ppt && extension != ".ppt");
        }

        /// <summary>
        /// Whether the writer writes into a folder of that path: the image writer always, the HTML
        /// writer when the editor gives it a folder (named after the document) and not an HTML file.
        /// </summary>
        public static bool InFolder(string plugin, string file)
        {
            string extension = Path.GetExtension(file).ToLowerInvariant();
            return plugin == Image || (plugin == Html && extension != ".html" && extension != ".htm");
        }

        /// <summary>Writes the notice and the pages the writer converted into the file in its format.</summary>
        public static void Write(DocObjectClass writer, string file, string notice)
        {
            List<string> pages = writer.Pages;
            List<string[]> lines = pages.Select(Lines).ToList();
            string[] noticeLines = Lines(notice);
            List<IEnumerable<string>> sheets = writer.Setting<int>(DocObjectClass.ControlId.OPTION_EXCEL_COMBINEPAGES) == 1
                ? new List<IEnumerable<string>> { noticeLines.Concat(lines.SelectMany(page => page)) }
                : lines.Select((page, i) => i == 0 ? noticeLines.Concat(page) : page).ToList();
            switch (writer.Name)
            {
                case Word:
                    WriteDocx(file, noticeLines, lines);
                    break;
                case Xlsx:
                    WriteXlsx(file, sheets);
                    break;
                case Xls:
                    WriteXls(file, sheets);
                    break;
                case Ppt:
                    WritePptx(file, noticeLines, lines);
                    break;
                case Html:
                    File.WriteAllText(file, "<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"/><title>" + Xml(Path.GetFileNameWithoutExtension(file)) + "</title></head>\n<body>\n"
                        + Paragraphs(noticeLines) + string.Concat(lines.Select(page => "<div class=\"page\">\n" + Paragraphs(page) + "</div>\n<hr/>\n")) + "</body>\n</html>\n");
                    break;
                case Rtf:
                    File.WriteAllText(file, "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Helvetica;}}\\f0\\fs22\n" + RtfLines(noticeLines)
                        + string.Join("\\page\n", lines.Select(RtfLines)) + "}\n", Encoding.ASCII);
                    break;
                case Epub:
                    DocObjectClass.FileNamePath cover = writer.Setting<DocObjectClass.FileNamePath>(DocObjectClass.ControlId.OPTION_EPUB_COVER_IMAGE);
                    WriteEpub(file, noticeLines, lines, writer.PageImages, cover == null ? null : cover.FullPath);
                    break;
                default:
                    StringBuilder text = new StringBuilder(notice);
                    foreach (string page in pages)
                    {
                        text.AppendLine(page);
                        text.AppendLine();
                    }
                    File.WriteAllText(file, text.ToString());
                    break;
            }
        }

        /// <summary>Saves the page as rendered, or a picture, in the image type asked for, with the notice along its top.</summary>
        public static void SaveImage(Bitmap page, string folder, string name, int pageNumber, int imageType, string notice)
        {
            int type = imageType >= 0 && imageType < ImageFormats.Length ? imageType : 0;
            Stamp(page, notice);
            page.Save(Path.Combine(folder, name + "_" + pageNumber + ImageExtensions[type]), ImageFormats[type]);
        }

        /// <summary>The page as rendered, with the notice along its top, as a PNG file's bytes.</summary>
        public static byte[] Png(Bitmap page, string notice)
        {
            Stamp(page, notice);
            using (MemoryStream png = new MemoryStream())
            {
                page.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        private static void Stamp(Bitmap page, string notice)
        {
            if (notice.Length > 0)
            {
                using (Graphics graphics = Graphics.FromImage(page))
                using (Font font = new Font(System.Drawing.FontFamily.GenericSansSerif, 10))
                {
                    graphics.DrawString(notice, font, Brushes.Red, 4, 4);
                }
            }
        }

        private static string[] Lines(string text)
        {
            return (text ?? string.Empty).Split('\n').Select(line => line.TrimEnd('\r')).Where(line => line.Trim().Length > 0).ToArray();
        }

        private static string Xml(string text)
        {
            return SecurityElement.Escape(text);
        }

        private static string Paragraphs(IEnumerable<string> lines)
        {
            return string.Concat(lines.Select(line => "<p>" + Xml(line) + "</p>\n"));
        }

        private static string RtfLines(IEnumerable<string> lines)
        {
            StringBuilder rtf = new StringBuilder();
            foreach (string line in lines)
            {
                foreach (char c in line)
                {
                    rtf.Append(c == '\\' || c == '{' || c == '}' ? "\\" + c : c > 127 ? "\\u" + (short)c + "?" : c.ToString());
                }
                rtf.Append("\\par\n");
            }
            return rtf.ToString();
        }

        /// <summary>A paragraph a line, the notice first, and a page break between pages.</summary>
        private static void WriteDocx(string file, string[] notice, List<string[]> pages)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Create(file, WordprocessingDocumentType.Document))
            {
                W.Body body = new W.Body();
                for (int i = 0; i < pages.Count; i++)
                {
                    if (i > 0)
                    {
                        body.Append(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })));
                    }
                    foreach (string line in i == 0 ? notice.Concat(pages[i]) : pages[i])
                    {
                        body.Append(new W.Paragraph(new W.Run(new W.Text(line) { Space = SpaceProcessingModeValues.Preserve })));
                    }
                }
                document.AddMainDocumentPart().Document = new W.Document(body);
            }
        }

        /// <summary>A sheet of rows, a row a line, for each list of lines.</summary>
        private static void WriteXlsx(string file, List<IEnumerable<string>> sheets)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(file, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = document.AddWorkbookPart();
                S.Sheets list = new S.Sheets();
                for (int i = 0; i < sheets.Count; i++)
                {
                    WorksheetPart worksheet = workbook.AddNewPart<WorksheetPart>();
                    S.SheetData data = new S.SheetData();
                    foreach (string row in sheets[i])
                    {
                        data.Append(new S.Row(new S.Cell { DataType = S.CellValues.InlineString, InlineString = new S.InlineString(new S.Text(row)) }));
                    }
                    worksheet.Worksheet = new S.Worksheet(data);
                    list.Append(new S.Sheet { Id = workbook.GetIdOfPart(worksheet), SheetId = (uint)(i + 1), Name = "Sheet" + (i + 1) });
                }
                workbook.Workbook = new S.Workbook(list);
            }
        }

        private static void WriteXls(string file, List<IEnumerable<string>> sheets)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            for (int i = 0; i < sheets.Count; i++)
            {
                ISheet sheet = workbook.CreateSheet("Sheet" + (i + 1));
                int index = 0;
                foreach (string row in sheets[i])
                {
                    sheet.CreateRow(index++).CreateCell(0).SetCellValue(row);
                }
            }
            using (FileStream stream = File.Create(file))
            {
                workbook.Write(stream);
            }
        }

        /// <summary>A slide a page, its lines in one text box; the notice heads the first.</summary>
        private static void WritePptx(string file, string[] notice, List<string[]> pages)
        {
            using (PresentationDocument document = PresentationDocument.Create(file, PresentationDocumentType.Presentation))
            {
                PresentationPart presentation = document.AddPresentationPart();
                SlideMasterPart master = presentation.AddNewPart<SlideMasterPart>();
                ThemePart theme = master.AddNewPart<ThemePart>();
                SlideLayoutPart layout = master.AddNewPart<SlideLayoutPart>();
                layout.AddPart(master);
                Feed(theme, "<a:theme xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" name=\"Plain\"><a:themeElements><a:clrScheme name=\"Plain\">"
                    + "<a:dk1><a:srgbClr val=\"000000\"/></a:dk1><a:lt1><a:srgbClr val=\"FFFFFF\"/></a:lt1><a:dk2><a:srgbClr val=\"1F1F1F\"/></a:dk2><a:lt2><a:srgbClr val=\"EEEEEE\"/></a:lt2>"
                    + "<a:accent1><a:srgbClr val=\"4472C4\"/></a:accent1><a:accent2><a:srgbClr val=\"ED7D31\"/></a:accent2><a:accent3><a:srgbClr val=\"A5A5A5\"/></a:accent3>"
                    + "<a:accent4><a:srgbClr val=\"FFC000\"/></a:accent4><a:accent5><a:srgbClr val=\"5B9BD5\"/></a:accent5><a:accent6><a:srgbClr val=\"70AD47\"/></a:accent6>"
                    + "<a:hlink><a:srgbClr val=\"0563C1\"/></a:hlink><a:folHlink><a:srgbClr val=\"954F72\"/></a:folHlink></a:clrScheme>"
                    + "<a:fontScheme name=\"Plain\"><a:majorFont><a:latin typeface=\"Arial\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:majorFont><a:minorFont><a:latin typeface=\"Arial\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:minorFont></a:fontScheme>"
                    + "<a:fmtScheme name=\"Plain\"><a:fillStyleLst>" + Repeat("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>") + "</a:fillStyleLst>"
                    + "<a:lnStyleLst>" + Repeat("<a:ln w=\"9525\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln>") + "</a:lnStyleLst>"
                    + "<a:effectStyleLst>" + Repeat("<a:effectStyle><a:effectLst/></a:effectStyle>") + "</a:effectStyleLst>"
                    + "<a:bgFillStyleLst>" + Repeat("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>") + "</a:bgFillStyleLst></a:fmtScheme></a:themeElements></a:theme>");
                Feed(layout, "<p:sldLayout " + PresentationNs + "><p:cSld><p:spTree>" + EmptyShapeTree + "</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sldLayout>");
                Feed(master, "<p:sldMaster " + PresentationNs + "><p:cSld><p:spTree>" + EmptyShapeTree + "</p:spTree></p:cSld>"
                    + "<p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>"
                    + "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"" + master.GetIdOfPart(layout) + "\"/></p:sldLayoutIdLst></p:sldMaster>");
                StringBuilder slides = new StringBuilder();
                for (int i = 0; i < pages.Count; i++)
                {
                    SlidePart slide = presentation.AddNewPart<SlidePart>();
                    slide.AddPart(layout);
                    string text = string.Concat((i == 0 ? notice.Concat(pages[i]) : pages[i]).Select(line => "<a:p><a:r><a:rPr lang=\"en-US\"/><a:t>" + Xml(line) + "</a:t></a:r></a:p>"));
                    Feed(slide, "<p:sld " + PresentationNs + "><p:cSld><p:spTree>" + EmptyShapeTree
                        + "<p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"Text\"/><p:cNvSpPr txBox=\"1\"/><p:nvPr/></p:nvSpPr><p:spPr><a:xfrm><a:off x=\"457200\" y=\"457200\"/><a:ext cx=\"8229600\" cy=\"5943600\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr>"
                        + "<p:txBody><a:bodyPr/><a:lstStyle/>" + (text.Length > 0 ? text : "<a:p/>") + "</p:txBody></p:sp></p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sld>");
                    slides.Append("<p:sldId id=\"" + (256 + i) + "\" r:id=\"" + presentation.GetIdOfPart(slide) + "\"/>");
                }
                Feed(presentation, "<p:presentation " + PresentationNs + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"" + presentation.GetIdOfPart(master) + "\"/></p:sldMasterIdLst>"
                    + "<p:sldIdLst>" + slides + "</p:sldIdLst><p:sldSz cx=\"9144000\" cy=\"6858000\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
            }
        }

        private static string Repeat(string style)
        {
            return style + style + style;
        }

        private static void Feed(OpenXmlPart part, string xml)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                part.FeedData(stream);
            }
        }

        /// <summary>
        /// An EPUB 2 book: its container, package and table of contents, and an XHTML chapter a page,
        /// which shows the page's picture when there are page pictures; a cover picture goes in as the
        /// book's cover, in PNG.
        /// </summary>
        private static void WriteEpub(string file, string[] notice, List<string[]> pages, List<byte[]> pageImages, string coverPath)
        {
            string title = Xml(Path.GetFileNameWithoutExtension(file));
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(file)) { UseZip64 = UseZip64.Off })
            {
                Entry(zip, "mimetype", "application/epub+zip", true);
                Entry(zip, "META-INF/container.xml", "<?xml version=\"1.0\"?>\n<container version=\"1.0\" xmlns=\"urn:oasis:names:tc:opendocument:xmlns:container\"><rootfiles><rootfile full-path=\"OEBPS/content.opf\" media-type=\"application/oebps-package+xml\"/></rootfiles></container>\n");
                StringBuilder manifest = new StringBuilder();
                StringBuilder spine = new StringBuilder();
                StringBuilder navigation = new StringBuilder();
                string coverMeta = string.Empty;
                if (!string.IsNullOrEmpty(coverPath))
                {
                    using (System.Drawing.Image cover = System.Drawing.Image.FromFile(coverPath))
                    using (MemoryStream png = new MemoryStream())
                    {
                        cover.Save(png, ImageFormat.Png);
                        Entry(zip, "OEBPS/cover.png", png.ToArray());
                    }
                    Entry(zip, "OEBPS/cover.xhtml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>" + title + "</title></head><body>\n<img src=\"cover.png\" alt=\"cover\"/></body></html>\n");
                    manifest.Append("<item id=\"cover-image\" href=\"cover.png\" media-type=\"image/png\"/><item id=\"cover\" href=\"cover.xhtml\" media-type=\"application/xhtml+xml\"/>");
                    spine.Append("<itemref idref=\"cover\"/>");
                    coverMeta = "<meta name=\"cover\" content=\"cover-image\"/>";
                }
                for (int i = 0; i < pages.Count; i++)
                {
                    string name = "page" + (i + 1);
                    string body = Paragraphs(i == 0 ? notice.Concat(pages[i]) : pages[i]);
                    if (i < pageImages.Count)
                    {
                        Entry(zip, "OEBPS/" + name + ".png", pageImages[i]);
                        manifest.Append("<item id=\"" + name + "-image\" href=\"" + name + ".png\" media-type=\"image/png\"/>");
                        body = Paragraphs(i == 0 ? notice : new string[0]) + "<img src=\"" + name + ".png\" alt=\"Page " + (i + 1) + "\"/>\n";
                    }
                    Entry(zip, "OEBPS/" + name + ".xhtml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>" + title + "</title></head><body>\n"
                        + body + "</body></html>\n");
                    manifest.Append("<item id=\"" + name + "\" href=\"" + name + ".xhtml\" media-type=\"application/xhtml+xml\"/>");
                    spine.Append("<itemref idref=\"" + name + "\"/>");
                    navigation.Append("<navPoint id=\"" + name + "\" playOrder=\"" + (i + 1) + "\"><navLabel><text>Page " + (i + 1) + "</text></navLabel><content src=\"" + name + ".xhtml\"/></navPoint>");
                }
                Entry(zip, "OEBPS/content.opf", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<package xmlns=\"http://www.idpf.org/2007/opf\" version=\"2.0\" unique-identifier=\"id\"><metadata xmlns:dc=\"http://purl.org/dc/elements/1.1/\">"
                    + "<dc:title>" + title + "</dc:title><dc:language>en</dc:language><dc:identifier id=\"id\">urn:uuid:" + Guid.NewGuid() + "</dc:identifier>" + coverMeta + "</metadata>"
                    + "<manifest><item id=\"ncx\" href=\"toc.ncx\" media-type=\"application/x-dtbncx+xml\"/>" + manifest + "</manifest><spine toc=\"ncx\">" + spine + "</spine></package>\n");
                Entry(zip, "OEBPS/toc.ncx", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ncx xmlns=\"http://www.daisy.org/z3986/2005/ncx/\" version=\"2005-1\"><head/><docTitle><text>" + title + "</text></docTitle><navMap>" + navigation + "</navMap></ncx>\n");
            }
        }

        private static void Entry(ZipOutputStream zip, string name, string content, bool stored = false)
        {
            Entry(zip, name, new UTF8Encoding(false).GetBytes(content), stored);
        }

        private static void Entry(ZipOutputStream zip, string name, byte[] data, bool stored = false)
        {
            ZipEntry entry = new ZipEntry(name) { Size = data.Length };
            if (stored)
            {
                Crc32 crc = new Crc32();
                crc.Update(data);
                entry.CompressionMethod = CompressionMethod.Stored;
                entry.CompressedSize = data.Length;
                entry.Crc = crc.Value;
            }
            zip.PutNextEntry(entry);
            zip.Write(data, 0, data.Length);
            zip.CloseEntry();
        }
    }
}
