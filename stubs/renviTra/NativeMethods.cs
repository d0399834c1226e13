// Stand-in for the native PDF engine renviTra (not available): the engine's entry points as the wrapper
// (nsPDFEditor_CLR) calls them, on the engine's structs. The work is handed to PDFsharp (document
// structure), PdfPig (text) and Docnet.Core/pdfium (rendering); see Engine/.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using PdfSharp.Pdf;
using renviTra.Engine;

namespace renviTra
{
    /// <summary>Document information as the engine reads and writes it.</summary>
    public class DocumentInformation
    {
        public string Title;
        public string Author;
        public string Subject;
        public string Keywords;
        public string Creator;
        public string Producer;
        public DateTime CreationDate;
        public DateTime ModificationDate;
        public int Version;
    }

    /// <summary>The security of a document: the /Encrypt entries and the passwords it is saved with.</summary>
    public struct SecurityInformation
    {
        public int Version;
        public int Revision;
        public int KeyLength;
        public bool Aes;
        public int Permissions;
    }

    public static unsafe partial class NativeMethods
    {
        #region strings, buffers and bitmaps

        /// <summary>
        /// Whether the permission flags allow the kind of access; ChangeingEncryptionAndAllPermissions
        /// means every permission at once.
        /// </summary>
        public static bool IsAccessAllowed(int permissions, Document.AccessPermissionType type)
        {
            if (type == Document.AccessPermissionType.ChangeingEncryptionAndAllPermissions)
            {
                const int all = (1 << 2) | (1 << 3) | (1 << 4) | (1 << 5) | (1 << 8) | (1 << 9) | (1 << 10) | (1 << 11);
                return (permissions & all) == all;
            }
            return PdfFile.Allowed(permissions, (int)type);
        }

        /// <summary>The permissions with the permission's bit set or cleared.</summary>
        public static int SetAccessAllowed(int permissions, Document.AccessPermissionType type, bool allowed)
        {
            int bit = 1 << ((int)type - 1);
            return allowed ? permissions | bit : permissions & ~bit;
        }

        public static char* CStr(NativeStd.NativeCharBuffer* buffer)
        {
            if (buffer->mData == null)
            {
                SetString(buffer, string.Empty);
            }
            return buffer->mData;
        }

        public static void SetString(NativeStd.NativeCharBuffer* buffer, string value)
        {
            FreeString(buffer);
            value = value ?? string.Empty;
            buffer->mData = (char*)Marshal.AllocHGlobal((value.Length + 1) * sizeof(char));
            for (int i = 0; i < value.Length; i++)
            {
                buffer->mData[i] = value[i];
            }
            buffer->mData[value.Length] = '\0';
            buffer->mLength = value.Length;
        }

        public static void FreeString(NativeStd.NativeCharBuffer* buffer)
        {
            if (buffer->mData != null)
            {
                Marshal.FreeHGlobal((IntPtr)buffer->mData);
                buffer->mData = null;
                buffer->mLength = 0;
            }
        }

        public static string GetString(NativeStd.NativeCharBuffer* buffer)
        {
            return buffer->mData == null ? string.Empty : new string(buffer->mData, 0, buffer->mLength);
        }

        public static void AssignString(NativeStd.NativeCharBuffer* target, NativeStd.NativeCharBuffer* source)
        {
            SetString(target, GetString(source));
        }

        public static void DeleteArray(void* array)
        {
            Native.Free(array);
        }

        public static void _invalid_parameter_noinfo()
        {
            throw new ArgumentException("invalid parameter");
        }

        /// <summary>A bitmap of 24-bit BGR rows without padding.</summary>
        public static Bitmap MakeBitmap(uint width, uint height, byte* data, uint size)
        {
            Bitmap bitmap = new Bitmap((int)width, (int)height, PixelFormat.Format24bppRgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, (int)width, (int)height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int row = 0; row < height; row++)
            {
                Buffer.MemoryCopy(data + row * width * 3, (byte*)bits.Scan0 + row * bits.Stride, bits.Stride, width * 3);
            }
            bitmap.UnlockBits(bits);
            return bitmap;
        }

        /// <summary>The scaled image; the original data of the same size is the better copy, so it is used.</summary>
        public static Bitmap MakeBitmap(uint width, uint height, byte* data, uint size, byte* original, uint originalSize)
        {
            return originalSize == width * height * 3u ? MakeBitmap(width, height, original, originalSize) : MakeBitmap(width, height, data, size);
        }

        #endregion

        #region documents

        private static PdfFile FileOf(Document* document)
        {
            return document == null ? null : Native.Get<PdfFile>(document->mHandle);
        }

        public static DocumentHolder* CreateDocument()
        {
            DocumentHolder* holder = Native.Alloc<DocumentHolder>();
            holder->mDocument = Native.Alloc<Document>();
            holder->mDocument->mHandle = Native.Register(new PdfFile());
            return holder;
        }

        public static void DeleteDocument(DocumentHolder* holder)
        {
            if (holder == null)
            {
                return;
            }
            if (holder->mDocument != null)
            {
                PdfFile file = FileOf(holder->mDocument);
                if (file != null)
                {
                    file.Close();
                }
                Native.Release(holder->mDocument->mHandle);
                Native.Free(holder->mDocument);
            }
            Native.Free(holder);
        }

        /// <summary>Looks at a file without opening it: valid PDF, encrypted, and whether opening needs a password.</summary>
        public static bool QueryFile(string path, out bool encrypted, out bool needPassword, out bool ownerOnly)
        {
            return PdfFile.Probe(path, out encrypted, out needPassword, out ownerOnly);
        }

        /// <summary>0 when opened, 1 when it is no PDF, 4 when the password is wrong.</summary>
        public static int OpenDocument(Document* document, string path, string userPassword, string ownerPassword)
        {
            return FileOf(document).Open(path, userPassword, ownerPassword);
        }

        public static int CloseDocument(Document* document)
        {
            FileOf(document).Close();
            return 0;
        }

        /// <summary>Saves to the document's file, or to path when given.</summary>
        public static int SaveDocument(Document* document, string path)
        {
            PdfFile file = FileOf(document);
            return path == null ? file.Save() : file.SaveAs(path);
        }

        public static int GetPageCount(Document* document)
        {
            PdfFile file = FileOf(document);
            return file == null || !file.IsOpen ? 0 : file.PageCount;
        }

        public static bool IsScannedDocument(Document* document)
        {
            PdfFile file = FileOf(document);
            return file != null && file.IsOpen && file.IsScanned();
        }

        public static bool HasOwnerPassword(Document* document)
        {
            return FileOf(document).HasOwnerPassword;
        }

        public static bool HasUserPassword(Document* document)
        {
            return FileOf(document).HasUserPassword;
        }

        public static bool HasOwnerRights(Document* document)
        {
            return FileOf(document).OwnerRights;
        }

        public static bool AuthenticateOwner(Document* document, string password)
        {
            return FileOf(document).AuthenticateOwner(password);
        }

        public static SecurityInformation GetSecurity(Document* document)
        {
            PdfFile.Security security = FileOf(document).Encryption;
            SecurityInformation information = new SecurityInformation();
            if (security != null)
            {
                information.Version = security.Version;
                information.Revision = security.Revision;
                information.KeyLength = security.KeyLength;
                information.Aes = security.Algorithm == "AES";
                information.Permissions = security.Permissions;
            }
            return information;
        }

        /// <summary>Sets the security the document is saved with; version 0 or no passwords remove it.</summary>
        public static bool ChangeSecurity(Document* document, SecurityInformation security, string userPassword, string ownerPassword)
        {
            return FileOf(document).ChangeSecurity(security.Version, security.Revision, security.KeyLength, security.Aes ? "AES" : "RC4", security.Permissions, userPassword, ownerPassword);
        }

        public static DocumentInformation GetDocumentInformation(Document* document)
        {
            int version;
            PdfDocumentInformation info = FileOf(document).ReadInfo(out version);
            if (info == null)
            {
                return null;
            }
            return new DocumentInformation
            {
                Title = info.Title,
                Author = info.Author,
                Subject = info.Subject,
                Keywords = info.Keywords,
                Creator = info.Creator,
                Producer = info.Producer,
                CreationDate = info.CreationDate,
                ModificationDate = info.ModificationDate,
                Version = version
            };
        }

        public static bool SetDocumentInformation(Document* document, DocumentInformation information)
        {
            return FileOf(document).WriteInfo(info =>
            {
                info.Title = information.Title ?? string.Empty;
                info.Author = information.Author ?? string.Empty;
                info.Subject = information.Subject ?? string.Empty;
                info.Keywords = information.Keywords ?? string.Empty;
                info.Creator = information.Creator ?? string.Empty;
                if (information.CreationDate != DateTime.MinValue)
                {
                    info.CreationDate = information.CreationDate;
                }
                info.ModificationDate = DateTime.Now;
            });
        }

        public static bool CanUndo(Document* document)
        {
            return FileOf(document).CanUndo;
        }

        public static bool CanRedo(Document* document)
        {
            return FileOf(document).CanRedo;
        }

        public static bool Undo(Document* document)
        {
            return FileOf(document).Undo();
        }

        public static bool Redo(Document* document)
        {
            return FileOf(document).Redo();
        }

        public static void StartOperation(Document* document)
        {
            FileOf(document).StartOperation();
        }

        public static void EndOperation(Document* document)
        {
            FileOf(document).EndOperation();
        }

        /// <summary>The document's list of changes that can be undone.</summary>
        public static OperationStack* GetOperationStack(Document* document)
        {
            OperationStack* stack = Native.Alloc<OperationStack>();
            stack->mHandle = document->mHandle;
            return stack;
        }

        public static void ClearOperations(OperationStack* stack)
        {
            PdfFile file = Native.Get<PdfFile>(stack->mHandle);
            if (file != null)
            {
                file.ClearHistory();
            }
        }

        public static Annotations* GetAnnotations(Document* document)
        {
            Annotations* annotations = Native.Alloc<Annotations>();
            annotations->mDocument = document->mHandle;
            return annotations;
        }

        #endregion

        #region pages

        /// <summary>The page at the 1-based number; it keeps pointing at that page when pages move.</summary>
        public static Page* GetPage(Document* document, int pageNumber)
        {
            Page* page = Native.Alloc<Page>();
            page->mDocument = document->mHandle;
            page->mPageId = FileOf(document).PageIdAt(pageNumber);
            return page;
        }

        public static void DeletePage(Page* page)
        {
            Native.Free(page);
        }

        /// <summary>The page's current 1-based number; 0 once it is deleted.</summary>
        public static int GetPageNumber(Page* page)
        {
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            return file == null ? 0 : file.PageNumberOf(page->mPageId);
        }

        /// <summary>
        /// The size in pixels at the resolution of the page as it shows (crop box, turned), or of
        /// the whole media box when original.
        /// </summary>
        public static bool GetPageSize(Page* page, float hDpi, float vDpi, bool original, uint* width, uint* height)
        {
            double w, h;
            if (!VisibleSize(page, original, out w, out h))
            {
                return false;
            }
            *width = (uint)Math.Round(w * hDpi / 72.0);
            *height = (uint)Math.Round(h * vDpi / 72.0);
            return true;
        }

        private static bool VisibleSize(Page* page, bool original, out double width, out double height)
        {
            width = height = 0;
            PdfRectangle media, crop;
            int rotation;
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            if (file == null || !file.GetGeometry(GetPageNumber(page), out media, out crop, out rotation))
            {
                return false;
            }
            PdfRectangle box = original ? media : crop;
            width = box.Width;
            height = box.Height;
            if (rotation == 90 || rotation == 270)
            {
                double swap = width;
                width = height;
                height = swap;
            }
            return true;
        }

        /// <summary>Where the crop box's top-left corner lies within the media box as the page shows, in pixels.</summary>
        public static void GetCropOffset(Page* page, float hDpi, float vDpi, uint* x, uint* y)
        {
            *x = *y = 0;
            PdfRectangle media, crop;
            int rotation;
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            if (file == null || !file.GetGeometry(GetPageNumber(page), out media, out crop, out rotation))
            {
                return;
            }
            double left = crop.X1 - media.X1, right = media.X2 - crop.X2, bottom = crop.Y1 - media.Y1, top = media.Y2 - crop.Y2;
            double offsetX, offsetY;
            switch (rotation)
            {
                case 90:
                    offsetX = bottom;
                    offsetY = left;
                    break;
                case 180:
                    offsetX = right;
                    offsetY = bottom;
                    break;
                case 270:
                    offsetX = top;
                    offsetY = right;
                    break;
                default:
                    offsetX = left;
                    offsetY = top;
                    break;
            }
            *x = (uint)Math.Round(Math.Max(0, offsetX) * hDpi / 72.0);
            *y = (uint)Math.Round(Math.Max(0, offsetY) * vDpi / 72.0);
        }

        public static int GetRotate(Page* page)
        {
            PdfRectangle media, crop;
            int rotation;
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            return file != null && file.GetGeometry(GetPageNumber(page), out media, out crop, out rotation) ? rotation : 0;
        }

        /// <summary>Keeps only the rectangle (points, from the top-left of the page as it shows) of the page.</summary>
        public static bool CropPage(Page* page, float left, float top, float right, float bottom)
        {
            double width, height;
            if (!VisibleSize(page, false, out width, out height))
            {
                return false;
            }
            int number = GetPageNumber(page);
            return Native.Get<PdfFile>(page->mDocument).CropPages(left, width - right, top, height - bottom, number, 1);
        }

        /// <summary>Sets margins (points, as the pages show) off count pages from beginPage.</summary>
        public static bool CropPages(Document* document, float left, float right, float top, float bottom, int beginPage, int count)
        {
            return FileOf(document).CropPages(left, right, top, bottom, beginPage, count);
        }

        /// <summary>Inserts the given pages of their documents before the 1-based position.</summary>
        public static bool InsertPages(Document* document, int position, IList<IntPtr> pages)
        {
            if (pages.Count == 0)
            {
                return false;
            }
            PdfFile target = FileOf(document);
            bool any = false;
            target.StartOperation();
            try
            {
                foreach (IGrouping<int, IntPtr> group in GroupBySource(pages))
                {
                    PdfFile source = Native.Get<PdfFile>(group.Key);
                    List<int> numbers = new List<int>();
                    foreach (IntPtr pointer in group)
                    {
                        numbers.Add(GetPageNumber((Page*)pointer));
                    }
                    if (source != null && target.InsertPages(position, source, numbers))
                    {
                        position += numbers.Count;
                        any = true;
                    }
                }
            }
            finally
            {
                target.EndOperation();
            }
            return any;
        }

        private static IEnumerable<IGrouping<int, IntPtr>> GroupBySource(IList<IntPtr> pages)
        {
            List<IGrouping<int, IntPtr>> groups = new List<IGrouping<int, IntPtr>>();
            foreach (IGrouping<int, IntPtr> group in pages.GroupBy(pointer => ((Page*)pointer)->mDocument))
            {
                groups.Add(group);
            }
            return groups;
        }

        public static bool DeletePages(Document* document, IList<int> pageNumbers)
        {
            return FileOf(document).DeletePages(pageNumbers);
        }

        /// <summary>Moves the pages before the page to, or to the end when to is null.</summary>
        public static bool MovePages(Document* document, IList<IntPtr> pages, Page* to)
        {
            List<int> ids = new List<int>();
            foreach (IntPtr pointer in pages)
            {
                ids.Add(((Page*)pointer)->mPageId);
            }
            return FileOf(document).MovePages(ids, to == null ? 0 : to->mPageId);
        }

        public static bool RotatePages(Document* document, int angle, IEnumerable<int> pageNumbers)
        {
            return FileOf(document).RotatePages(angle, pageNumbers);
        }

        public static bool CreatePage(Document* document, int position, float width, float height)
        {
            return FileOf(document).CreatePage(position, width, height);
        }

        /// <summary>Writes the pages of the ranges (1-based, inclusive) to a new file.</summary>
        public static bool ExtractPages(Document* document, IList<KeyValuePair<int, int>> ranges, string outputFile, bool bookmarks)
        {
            return FileOf(document).ExtractPages(ranges, outputFile, bookmarks);
        }

        /// <summary>
        /// Merges the page ranges of several files into one. report is told of each input that can't
        /// be read (its index) and may stop the merge by returning false; progress gets permill.
        /// </summary>
        public static bool MergeDocuments(IList<MergeInput> inputs, string outputFile, Func<int, bool> reportBadInput, Func<int, bool> progress)
        {
            return Merger.Merge(inputs, outputFile, reportBadInput, progress);
        }

        /// <summary>
        /// Renders the page at dpi: the part rect (pixels; right below 0 means the whole page), turned
        /// further by rotation (multiple of 90), the whole media box when original.
        /// </summary>
        public static Bitmap RenderPage(Page* page, float dpi, Rect rect, int rotation, bool original, bool annotations)
        {
            PdfFile file = Native.Get<PdfFile>(page->mDocument);
            int number = GetPageNumber(page);
            if (file == null || number < 1)
            {
                return null;
            }
            byte[] data = original ? file.WithoutCropBox(number) : file.Bytes;
            return Cut(Renderer.Render(data, original ? null : file.ReadPassword, number - 1, dpi, annotations), rect, rotation);
        }

        /// <summary>The rendered page turned by rotation, and its part rect (right below 0 means the whole page).</summary>
        private static Bitmap Cut(Bitmap whole, Rect rect, int rotation)
        {
            switch (((rotation % 360) + 360) % 360)
            {
                case 90:
                    whole.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 180:
                    whole.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 270:
                    whole.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }
            if (rect.mX2 < 0 || rect.mY2 < 0)
            {
                return whole;
            }
            Rectangle part = Rectangle.Intersect(Rectangle.FromLTRB((int)rect.mX1, (int)rect.mY1, (int)rect.mX2, (int)rect.mY2), new Rectangle(Point0, whole.Size));
            if (part.Width <= 0 || part.Height <= 0)
            {
                whole.Dispose();
                return null;
            }
            Bitmap result = whole.Clone(part, PixelFormat.Format32bppArgb);
            whole.Dispose();
            return result;
        }

        private static readonly System.Drawing.Point Point0 = System.Drawing.Point.Empty;

        #endregion
    }

    /// <summary>One input of a merge: file, password and 1-based page ranges (none means every page).</summary>
    public class MergeInput
    {
        public string FileName;
        public string Password;
        public List<KeyValuePair<int, int>> Ranges = new List<KeyValuePair<int, int>>();
    }
}

namespace renviTra
{
    /// <summary>A bookmark: title, destination (1-based page and a point on it), look.</summary>
    public class BookmarkInformation
    {
        public string Title;
        public int PageNumber;
        public bool HasPosition;
        public float X;
        public float Y;
        public float R;
        public float G;
        public float B;
        public bool Bold;
        public bool Italic;
        public bool Opened = true;

        public BookmarkInformation Clone()
        {
            return (BookmarkInformation)MemberwiseClone();
        }
    }

    public static unsafe partial class NativeMethods
    {
        /// <summary>The ids of the bookmarks under the parent (0 = the top level), in order.</summary>
        public static int[] GetBookmarkChildren(Document* document, int parentId)
        {
            return FileOf(document).BookmarkChildren(parentId);
        }

        public static BookmarkInformation GetBookmark(Document* document, int id, out int parentId)
        {
            return FileOf(document).Bookmark(id, out parentId);
        }

        public static int AddBookmark(Document* document, BookmarkInformation info, int parentId, int afterId)
        {
            return FileOf(document).AddBookmark(info, parentId, afterId);
        }

        public static bool ModifyBookmark(Document* document, int id, BookmarkInformation info)
        {
            return FileOf(document).ModifyBookmark(id, info);
        }

        public static bool DeleteBookmark(Document* document, int id)
        {
            return FileOf(document).DeleteBookmark(id);
        }

        public static bool MoveBookmark(Document* document, int id, int parentId, int afterId)
        {
            return FileOf(document).MoveBookmark(id, parentId, afterId);
        }
    }
}
