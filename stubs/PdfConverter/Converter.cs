// Stand-in for the PDF-to-Office converter (not available): its plug-in enumerator, documents and
// conversion. Its plug-ins are those the editor names: the PDF reader reads the pages' text and pictures
// through PdfPig, and the writers (Writers.cs) write them, or the rendered pages, in their formats, as the
// options the editor sets ask.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace renviTra.nsPdfConverter.Interop
{
    public static class Factory
    {
        /// <summary>The enumerator of the converter plug-ins, given the enumerator library's path.</summary>
        public static EnumCtrlClass CreateEnumCtrl(string path)
        {
            return new EnumCtrlClass();
        }
    }

    /// <summary>Enumerates the plug-in documents (readers and writers of file formats).</summary>
    public class EnumCtrlClass : IDisposable
    {
        internal const string PdfReader = "PDF documents iterator";
        internal const string TextWriter = "text document iterator";

        private static readonly string[] Plugins =
        {
            PdfReader, TextWriter, Writers.Word, Writers.Rtf, Writers.Xlsx, Writers.Xls, Writers.Ppt, Writers.Html, Writers.Image, Writers.Epub
        };

        private readonly List<DocObjectClass> documents = new List<DocObjectClass>();
        private readonly List<DocObjectClass.Info> attributes = new List<DocObjectClass.Info>();

        /// <summary>Loads the plug-ins (the folder's are the ones built in here); their number.</summary>
        public int Reset(string folder)
        {
            documents.Clear();
            attributes.Clear();
            foreach (string name in Plugins)
            {
                documents.Add(new DocObjectClass(name));
                attributes.Add(new DocObjectClass.Info { Name = name, FileType = name.Split(' ')[0], FileVersion = "1.0" });
            }
            return documents.Count;
        }

        public ICollection<int> EnumDocuments()
        {
            List<int> indexes = new List<int>();
            for (int i = 0; i < documents.Count; i++)
            {
                indexes.Add(i);
            }
            return indexes;
        }

        public DocObjectClass.Info Attrib(int index)
        {
            return attributes[index];
        }

        public DocObjectClass this[int index]
        {
            get { return documents[index]; }
        }

        /// <summary>A conversion from the input document to the output one, or none when no plug-in pair does it.</summary>
        public void Convert(DocObjectClass input, DocObjectClass output, out OperationCtrlClass operation)
        {
            operation = input.Name == PdfReader && output.CanWrite ? new OperationCtrlClass(input, output) : null;
        }

        public void Dispose()
        {
            documents.Clear();
        }
    }

    /// <summary>A document of a plug-in, read or written, and the settings passed to it.</summary>
    public class DocObjectClass
    {
        public enum Capability { Read, Write }

        public enum ControlId
        {
            Background, DocumentPage, OPTION_EPUB_COVER_IMAGE, OPTION_EXCEL_COMBINEPAGES, OPTION_EXCEL_TEXT_TABLES_ONLY,
            OPTION_EXCEL_TYPE, OPTION_FILEFORMAT_IMAGE_TYPE, OPTION_HYPERLINKS_MODE, OPTION_JPEG_PROCESS_ALL_IMAGES_IN_PDF,
            OPTION_PDF_TO_EPUB_IMAGECONTENT, OPTION_PDF_TO_HTML_REMOVE_GRAPHICS, OcrInitialize, OcrRecognizeLanguages,
            OcrUninitialize, OpenOcr, PasswordInfo, RegisterInformation, Watermark
        }

        public struct Info
        {
            public string Name;
            public string FileType;
            public string FileVersion;
        }

        public struct PasswordInfo
        {
            public string FilePath;
            public string OwnerPassword;
            public string UserPassword;
            public int PageCount;
        }

        public struct RegisterInformation
        {
            public string FontName;
            public System.Drawing.Point Point;
            public System.Drawing.Size Size;
            public string Content;
        }

        public class DocumentPage
        {
            public string FileName;
            public int PageCount;
        }

        public class FileNamePath
        {
            public string FullPath;
        }

        public struct OcrInitParam
        {
            public bool Result;
        }

        public struct OcrUninitResult
        {
            public bool Result;
        }

        public class OcrRecognizeLanguages
        {
            public int[] Languages;
        }

        private readonly Dictionary<ControlId, object> settings = new Dictionary<ControlId, object>();
        private readonly List<string> notices = new List<string>();
        private string password = string.Empty;
        private PdfDocument pdf;

        internal DocObjectClass(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }
        internal string Path { get; private set; }
        internal string Password { get { return password; } }
        internal PdfDocument Pdf { get { return pdf; } }
        /// <summary>A writer that writes the file it opened.</summary>
        internal bool CanWrite { get; private set; }
        /// <summary>The text of each page converted, which a writer writes when it closes.</summary>
        internal readonly List<string> Pages = new List<string>();
        /// <summary>Each page converted as a PNG picture, for an EPUB of page pictures.</summary>
        internal readonly List<byte[]> PageImages = new List<byte[]>();

        /// <summary>The name of the files written into a folder: the source document's.</summary>
        internal string OutputName
        {
            get
            {
                DocumentPage document = Setting<DocumentPage>(ControlId.DocumentPage);
                return document != null ? System.IO.Path.GetFileNameWithoutExtension(document.FileName) : "page";
            }
        }

        internal T Setting<T>(ControlId id)
        {
            object value;
            return settings.TryGetValue(id, out value) && value is T ? (T)value : default(T);
        }

        /// <summary>
        /// Opens the file for reading (the PDF reader) or writing (a writer that writes its type; the
        /// image writer's file is a folder); below 0 when it can't.
        /// </summary>
        public int Open(string file, Capability capability)
        {
            Path = file;
            try
            {
                if (Name == EnumCtrlClass.PdfReader && capability == Capability.Read)
                {
                    pdf = PdfDocument.Open(file, new ParsingOptions { Password = password });
                    return 0;
                }
                if (capability == Capability.Write && Writers.CanWrite(Name, file))
                {
                    if (Writers.InFolder(Name, file))
                    {
                        Directory.CreateDirectory(file);
                    }
                    else
                    {
                        File.WriteAllText(file, string.Empty);
                    }
                    Pages.Clear();
                    PageImages.Clear();
                    CanWrite = true;
                    return 0;
                }
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>Closes the reader, or writes the notice and the pages converted into the writer's file.</summary>
        public void Close()
        {
            if (pdf != null)
            {
                pdf.Dispose();
                pdf = null;
            }
            try
            {
                if (CanWrite && Name != Writers.Image)
                {
                    Writers.Write(this, Writers.InFolder(Name, Path) ? System.IO.Path.Combine(Path, OutputName + ".html") : Path, TakeNotices());
                }
            }
            catch (Exception)
            {
                // A file that could not be written is not left behind half written.
                File.Delete(Path);
            }
            CanWrite = false;
        }

        /// <summary>Keeps a setting; a registration notice is written at the head of the output.</summary>
        public void ControlIn<T>(ControlId id, T value)
        {
            settings[id] = value;
            if (value is RegisterInformation)
            {
                notices.Add(((RegisterInformation)(object)value).Content);
            }
        }

        public void ControlInOut<T>(ControlId id, ref T value)
        {
            settings[id] = value;
        }

        /// <summary>For PasswordInfo, the reader takes the password and answers the page count (-1 when the file can't be read).</summary>
        public void Control<T>(ControlId id, ref T value)
        {
            settings[id] = value;
            if (value is PasswordInfo)
            {
                PasswordInfo info = (PasswordInfo)(object)value;
                password = info.UserPassword ?? string.Empty;
                try
                {
                    using (PdfDocument document = PdfDocument.Open(info.FilePath, new ParsingOptions { Password = password }))
                    {
                        info.PageCount = document.NumberOfPages;
                    }
                }
                catch (Exception)
                {
                    info.PageCount = -1;
                }
                value = (T)(object)info;
            }
        }

        /// <summary>The notices, one a line.</summary>
        internal string Notices
        {
            get { return string.Join(Environment.NewLine, notices); }
        }

        /// <summary>The notices not yet written, taken once.</summary>
        internal string TakeNotices()
        {
            string text = notices.Count > 0 ? Notices + Environment.NewLine : string.Empty;
            notices.Clear();
            return text;
        }
    }

    /// <summary>
    /// A running conversion, started page by page; it reports each page's end (0x240), a cancel (0x250)
    /// or an error through Notify.
    /// </summary>
    public class OperationCtrlClass : IDisposable
    {
        public enum NotifyType { Begin, Level, End, Error }

        public struct NotifyData
        {
            public int Info;
            public double Level;
        }

        public delegate void RevNotifyHandler(NotifyType type, NotifyData data);

        public event RevNotifyHandler Notify;

        private readonly DocObjectClass input;
        private readonly DocObjectClass output;

        internal OperationCtrlClass(DocObjectClass input, DocObjectClass output)
        {
            this.input = input;
            this.output = output;
        }

        /// <summary>
        /// Converts the pages (1-based): the output keeps their text in reading order, and an EPUB of
        /// page pictures the rendered pages too; the image writer saves each rendered page, or with
        /// OPTION_JPEG_PROCESS_ALL_IMAGES_IN_PDF the pictures the pages hold.
        /// </summary>
        public void Start(int firstPage, int lastPage)
        {
            try
            {
                int imageType = output.Setting<int>(DocObjectClass.ControlId.OPTION_FILEFORMAT_IMAGE_TYPE);
                for (int page = firstPage; page <= lastPage; page++)
                {
                    if (output.Name == Writers.Image && output.Setting<bool>(DocObjectClass.ControlId.OPTION_JPEG_PROCESS_ALL_IMAGES_IN_PDF))
                    {
                        int index = 0;
                        foreach (IPdfImage picture in input.Pdf.GetPage(page).GetImages())
                        {
                            byte[] data;
                            using (Image decoded = Image.FromStream(new MemoryStream(picture.TryGetPng(out data) ? data : picture.RawMemory.ToArray())))
                            using (Bitmap image = new Bitmap(decoded))
                            {
                                Writers.SaveImage(image, output.Path, output.OutputName + "_" + page, ++index, imageType, output.Notices);
                            }
                        }
                    }
                    else if (output.Name == Writers.Image)
                    {
                        using (Bitmap image = Render(page))
                        {
                            Writers.SaveImage(image, output.Path, output.OutputName, page, imageType, output.Notices);
                        }
                    }
                    else
                    {
                        output.Pages.Add(ContentOrderTextExtractor.GetText(input.Pdf.GetPage(page)));
                        if (output.Name == Writers.Epub && input.Setting<bool>(DocObjectClass.ControlId.OPTION_PDF_TO_EPUB_IMAGECONTENT))
                        {
                            using (Bitmap image = Render(page))
                            {
                                output.PageImages.Add(Writers.Png(image, output.Notices));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                Raise(NotifyType.Error, 0, 0);
                return;
            }
            Raise(NotifyType.Level, 0, 100);
            Raise(NotifyType.End, 0x240, 100);
        }

        private Bitmap Render(int page)
        {
            return renviTra.Engine.Renderer.Render(File.ReadAllBytes(input.Path), input.Password.Length > 0 ? input.Password : null, page - 1, 150, true);
        }

        public void Pause()
        {
        }

        public void Cancel()
        {
            Raise(NotifyType.End, 0x250, 0);
        }

        private void Raise(NotifyType type, int info, double level)
        {
            if (Notify != null)
            {
                Notify(type, new NotifyData { Info = info, Level = level });
            }
        }

        public void Dispose()
        {
            Notify = null;
        }
    }
}

namespace libPdfConverter.Interop
{
    /// <summary>The converter's progress events, as the editor's converter passes them on.</summary>
    public static class ConverterEvent
    {
        public const int EVT_PROCESS_RUNNING = 0;
        public const int EVT_PROCESS_FAILED = 2;
        public const int EVT_PROCESS_FINISHED = 3;
        public const int EVT_PROCESS_CANCELED = 4;
    }
}
