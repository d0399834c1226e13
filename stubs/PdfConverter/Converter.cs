// Stand-in for the PDF-to-Office converter (not available): its plug-in enumerator, documents and
// conversion. It finds no plug-ins, so the editor finds no converter for a format; the conversion job
// itself is not done here.
using System;
using System.Collections.Generic;
using System.Drawing;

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

    /// <summary>Enumerates the plug-in documents (readers and writers of file formats) of a folder.</summary>
    public class EnumCtrlClass : IDisposable
    {
        private readonly List<DocObjectClass> documents = new List<DocObjectClass>();
        private readonly List<DocObjectClass.Info> attributes = new List<DocObjectClass.Info>();

        /// <summary>Looks for plug-ins in the folder; their number (none here).</summary>
        public int Reset(string folder)
        {
            documents.Clear();
            attributes.Clear();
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

        /// <summary>A conversion from the input document to the output one; none without plug-ins.</summary>
        public void Convert(DocObjectClass input, DocObjectClass output, out OperationCtrlClass operation)
        {
            operation = null;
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
            public Point Point;
            public Size Size;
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
        private string path;

        /// <summary>Opens the file for reading or writing; below 0 when it can't.</summary>
        public int Open(string file, Capability capability)
        {
            path = file;
            return -1;
        }

        public void Close()
        {
            path = null;
        }

        public void ControlIn<T>(ControlId id, T value)
        {
            settings[id] = value;
        }

        public void ControlInOut<T>(ControlId id, ref T value)
        {
            settings[id] = value;
        }

        public void Control<T>(ControlId id, ref T value)
        {
            settings[id] = value;
        }
    }

    /// <summary>A running conversion: started page by page, paused, cancelled; it reports through Notify.</summary>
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

        public void Start(int firstPage, int lastPage)
        {
            if (Notify != null)
            {
                Notify(NotifyType.Error, new NotifyData());
            }
        }

        public void Pause()
        {
        }

        public void Cancel()
        {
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
