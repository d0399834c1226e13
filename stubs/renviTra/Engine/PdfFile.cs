// Stand-in for the native PDF engine renviTra (not available): one open document. The document's current
// content is kept as PDF bytes; every change opens them with PDFsharp, changes them and saves them again,
// since a PDFsharp document can be saved only once. The bytes before each change are kept for undo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;

namespace renviTra.Engine
{
    internal sealed partial class PdfFile
    {
        public const int Success = 0;
        public const int Failed = 1;
        public const int PasswordFailed = 4;
        public const int OperationNotAllowed = 8;

        /// <summary>The security of the file as opened; applied again when it is saved.</summary>
        internal sealed class Security
        {
            public int Version;
            public int Revision;
            public int KeyLength;
            public int Permissions = -1;
            public string UserPassword = string.Empty;
            public string OwnerPassword = string.Empty;

            /// <summary>RC4 or AES, for version 4 (crypt filters).</summary>
            public string Algorithm = "RC4";

            public bool Encrypted
            {
                get { return Version > 0; }
            }
        }

        private sealed class Snapshot
        {
            public byte[] Bytes;
            public List<int> PageIds;
        }

        private readonly object sync = new object();
        private readonly Stack<Snapshot> undo = new Stack<Snapshot>();
        private readonly Stack<Snapshot> redo = new Stack<Snapshot>();
        private byte[] bytes;
        private List<int> pageIds = new List<int>();
        private int nextPageId;
        private int operationDepth;
        private bool operationRecorded;

        static PdfFile()
        {
            DejaVuFontResolver.Install();
        }

        public string FileName { get; private set; }
        public bool IsOpen { get; private set; }

        /// <summary>True when the file is not encrypted or was opened with its owner password.</summary>
        public bool OwnerRights { get; private set; }
        public bool HasUserPassword { get; private set; }
        public bool HasOwnerPassword { get; private set; }

        /// <summary>The password the current bytes still need (only when opened with the user password).</summary>
        public string ReadPassword { get; private set; }

        /// <summary>The original file bytes, kept for AuthenticateOwner.</summary>
        private byte[] original;

        public Security Encryption { get; private set; }

        /// <summary>Bumped by every change, so that readers of the bytes (text, renders) know to reload.</summary>
        public int Revision { get; private set; }

        public byte[] Bytes
        {
            get
            {
                lock (sync)
                {
                    return bytes;
                }
            }
        }

        #region open and save

        /// <summary>Whether the file is a PDF, whether it is encrypted and whether it needs a password to open.</summary>
        public static bool Probe(string path, out bool encrypted, out bool needPassword, out bool ownerOnly)
        {
            encrypted = needPassword = ownerOnly = false;
            byte[] data;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                return false;
            }
            try
            {
                PdfDocument doc = PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Import);
                encrypted = doc.SecuritySettings.IsEncrypted || doc.SecurityHandler.Elements.GetInteger("/V") > 0;
                ownerOnly = encrypted;
                return true;
            }
            catch (PdfReaderException e)
            {
                if (IsPasswordError(e))
                {
                    encrypted = needPassword = true;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool IsPasswordError(Exception e)
        {
            string message = e.Message.ToLowerInvariant();
            return message.Contains("password");
        }

        /// <summary>
        /// Opens the file with the given passwords. The owner password gives full rights; the user
        /// password opens the file read-only.
        /// </summary>
        public int Open(string path, string userPassword, string ownerPassword)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                return Failed;
            }
            lock (sync)
            {
                int result;
                try
                {
                    result = Load(data, userPassword, ownerPassword);
                }
                catch (Exception e)
                {
                    NativeMethods.Report(ErrorMessageType.Warning, Failed, "open " + path + ": " + e.Message);
                    return Failed;
                }
                if (result == Success)
                {
                    FileName = path;
                    IsOpen = true;
                }
                return result;
            }
        }

        private int Load(byte[] data, string userPassword, string ownerPassword)
        {
            PdfDocument doc = null;
            Security security = new Security();
            // Without a password first: that opens unencrypted files and files with an owner password only.
            foreach (string password in new[] { null, ownerPassword, userPassword })
            {
                try
                {
                    doc = password == null
                        ? PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Modify)
                        : PdfReader.Open(new MemoryStream(data), password, PdfDocumentOpenMode.Modify);
                    if (password != null)
                    {
                        security.OwnerPassword = password;
                    }
                    break;
                }
                catch (PdfReaderException e)
                {
                    if (!IsPasswordError(e))
                    {
                        return Failed;
                    }
                }
                catch (Exception)
                {
                    return Failed;
                }
            }

            original = data;
            int pageCount = 0;
            undo.Clear();
            redo.Clear();
            if (doc != null)
            {
                ReadSecurity(doc, security);
                HasOwnerPassword = security.Encrypted;
                HasUserPassword = security.Encrypted && !OpensWithout(data);
                if (HasUserPassword && string.IsNullOrEmpty(security.UserPassword))
                {
                    security.UserPassword = UserPasswordOf(data, security.OwnerPassword) ?? security.OwnerPassword;
                }
                OwnerRights = true;
                ReadPassword = null;
                Encryption = security;
                if (security.Encrypted)
                {
                    doc.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
                }
                NameAnnotations(doc);
                pageCount = doc.PageCount;
                bytes = SaveToBytes(doc);
            }
            else
            {
                // Only the user password fits: the document can be read but not changed.
                string password = string.IsNullOrEmpty(userPassword) ? ownerPassword : userPassword;
                try
                {
                    doc = PdfReader.Open(new MemoryStream(data), password, PdfDocumentOpenMode.Import);
                }
                catch (PdfReaderException e)
                {
                    return IsPasswordError(e) ? PasswordFailed : Failed;
                }
                catch (Exception)
                {
                    return Failed;
                }
                ReadSecurity(doc, security);
                security.UserPassword = password;
                HasOwnerPassword = true;
                HasUserPassword = true;
                OwnerRights = false;
                ReadPassword = password;
                Encryption = security;
                pageCount = doc.PageCount;
                bytes = data;
            }
            pageIds = Enumerable.Range(1, pageCount).ToList();
            nextPageId = pageCount;
            Revision++;
            ContentReplaced();
            return Success;
        }

        private static void ReadSecurity(PdfDocument doc, Security security)
        {
            PdfDictionary.DictionaryElements elements = doc.SecurityHandler.Elements;
            security.Version = elements.GetInteger("/V");
            security.Revision = elements.GetInteger("/R");
            security.KeyLength = elements.GetInteger("/Length");
            security.Permissions = security.Version > 0 ? elements.GetInteger("/P") : -1;
            PdfDictionary filters = elements.GetDictionary("/CF");
            PdfDictionary standard = filters == null ? null : filters.Elements.GetDictionary("/StdCF");
            security.Algorithm = standard != null && standard.Elements.GetName("/CFM").StartsWith("/AES") ? "AES" : "RC4";
        }

        private static bool OpensWithout(byte[] data)
        {
            try
            {
                PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Import);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The user password of a file opened with its owner password, read from the /O entry with
        /// the standard security handler's algorithm (revisions 2 to 4); null when it can't be had.
        /// </summary>
        private static string UserPasswordOf(byte[] data, string ownerPassword)
        {
            try
            {
                PdfDocument doc = PdfReader.Open(new MemoryStream(data), ownerPassword, PdfDocumentOpenMode.InformationOnly);
                return StandardSecurity.UserPasswordFromOwner(doc.SecurityHandler.Elements, ownerPassword);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Checks an owner password; a document opened with the user password then gets full rights.</summary>
        public bool AuthenticateOwner(string password)
        {
            lock (sync)
            {
                if (original == null)
                {
                    return false;
                }
                if (OwnerRights)
                {
                    return !HasOwnerPassword || password == Encryption.OwnerPassword || OpensWithPassword(original, password, PdfDocumentOpenMode.Modify);
                }
                string userPassword = ReadPassword;
                if (!OpensWithPassword(original, password, PdfDocumentOpenMode.Modify) || Load(original, userPassword, password) != Success || !OwnerRights)
                {
                    return false;
                }
                if (HasUserPassword)
                {
                    Encryption.UserPassword = userPassword;
                }
                return true;
            }
        }

        private static bool OpensWithPassword(byte[] data, string password, PdfDocumentOpenMode mode)
        {
            try
            {
                PdfReader.Open(new MemoryStream(data), password, mode);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Close()
        {
            lock (sync)
            {
                IsOpen = false;
                bytes = null;
                original = null;
                pageIds.Clear();
                undo.Clear();
                redo.Clear();
            }
        }

        public int Save()
        {
            return SaveAs(FileName);
        }

        /// <summary>Writes the document, with its security, to the file; later saves go to that file.</summary>
        public int SaveAs(string path)
        {
            lock (sync)
            {
                if (!IsOpen || string.IsNullOrEmpty(path))
                {
                    return Failed;
                }
                if (!OwnerRights)
                {
                    if (path == FileName)
                    {
                        return OperationNotAllowed;
                    }
                    File.WriteAllBytes(path, bytes);
                    FileName = path;
                    return Success;
                }
                try
                {
                    PdfDocument doc = OpenModify();
                    ApplySecurity(doc, Encryption);
                    byte[] output = SaveToBytes(doc);
                    File.WriteAllBytes(path, output);
                }
                catch (Exception)
                {
                    return Failed;
                }
                FileName = path;
                return Success;
            }
        }

        private static void ApplySecurity(PdfDocument doc, Security security)
        {
            if (!security.Encrypted)
            {
                return;
            }
            PdfSecuritySettings settings = doc.SecuritySettings;
            settings.OwnerPassword = string.IsNullOrEmpty(security.OwnerPassword) ? Guid.NewGuid().ToString("N") : security.OwnerPassword;
            settings.UserPassword = security.UserPassword ?? string.Empty;
            int p = security.Permissions;
            settings.PermitPrint = Allowed(p, 3);
            settings.PermitModifyDocument = Allowed(p, 4);
            settings.PermitExtractContent = Allowed(p, 5);
            settings.PermitAnnotations = Allowed(p, 6);
            settings.PermitFormsFill = Allowed(p, 9);
            settings.PermitAssembleDocument = Allowed(p, 11);
            settings.PermitFullQualityPrint = Allowed(p, 12);
            PdfDefaultEncryption encryption;
            if (security.Version >= 5)
            {
                encryption = PdfDefaultEncryption.V5;
            }
            else if (security.Version == 4)
            {
                encryption = security.Algorithm == "AES" ? PdfDefaultEncryption.V4UsingAES : PdfDefaultEncryption.V4UsingRC4;
            }
            else if (security.Version == 1 || security.KeyLength <= 40)
            {
                encryption = PdfDefaultEncryption.V2With40Bits;
            }
            else
            {
                encryption = PdfDefaultEncryption.V2With128Bits;
            }
            doc.SecurityHandler.SetEncryption(encryption);
        }

        /// <summary>Bit n of the permission flags, counted from 1 as in the PDF reference.</summary>
        public static bool Allowed(int permissions, int bit)
        {
            return (permissions & (1 << (bit - 1))) != 0;
        }

        #endregion

        #region pages

        public int PageCount
        {
            get
            {
                lock (sync)
                {
                    return pageIds.Count;
                }
            }
        }

        /// <summary>The 1-based number of the page with this id, 0 when it is gone.</summary>
        public int PageNumberOf(int pageId)
        {
            lock (sync)
            {
                return pageIds.IndexOf(pageId) + 1;
            }
        }

        public int PageIdAt(int pageNumber)
        {
            lock (sync)
            {
                return pageNumber >= 1 && pageNumber <= pageIds.Count ? pageIds[pageNumber - 1] : 0;
            }
        }

        /// <summary>The page's geometry: media box, effective crop box (in PDF points) and rotation.</summary>
        public bool GetGeometry(int pageNumber, out PdfRectangle media, out PdfRectangle crop, out int rotation)
        {
            media = crop = null;
            rotation = 0;
            lock (sync)
            {
                PdfDocument doc = OpenRead();
                if (doc == null || pageNumber < 1 || pageNumber > doc.PageCount)
                {
                    return false;
                }
                PdfPage page = doc.Pages[pageNumber - 1];
                media = page.MediaBox;
                crop = page.HasCropBox ? Intersect(page.CropBox, media) : media;
                rotation = ((page.Rotate % 360) + 360) % 360;
                return true;
            }
        }

        private static PdfRectangle Intersect(PdfRectangle a, PdfRectangle b)
        {
            double x1 = Math.Max(Math.Min(a.X1, a.X2), Math.Min(b.X1, b.X2));
            double y1 = Math.Max(Math.Min(a.Y1, a.Y2), Math.Min(b.Y1, b.Y2));
            double x2 = Math.Min(Math.Max(a.X1, a.X2), Math.Max(b.X1, b.X2));
            double y2 = Math.Min(Math.Max(a.Y1, a.Y2), Math.Max(b.Y1, b.Y2));
            if (x2 <= x1 || y2 <= y1)
            {
                return b;
            }
            return new PdfRectangle(new PdfSharp.Drawing.XPoint(x1, y1), new PdfSharp.Drawing.XPoint(x2, y2));
        }

        /// <summary>Inserts pages of another document before position (1-based; past the end appends).</summary>
        public bool InsertPages(int position, PdfFile source, IList<int> sourcePageNumbers)
        {
            byte[] sourceBytes = source.Bytes;
            string sourcePassword = source.ReadPassword;
            return Edit(doc =>
            {
                PdfDocument from = sourcePassword == null
                    ? PdfReader.Open(new MemoryStream(sourceBytes), PdfDocumentOpenMode.Import)
                    : PdfReader.Open(new MemoryStream(sourceBytes), sourcePassword, PdfDocumentOpenMode.Import);
                int index = Math.Max(0, Math.Min(position - 1, doc.PageCount));
                foreach (int number in sourcePageNumbers)
                {
                    doc.Pages.Insert(index, from.Pages[number - 1]);
                    pageIds.Insert(index, ++nextPageId);
                    index++;
                }
                return sourcePageNumbers.Count > 0;
            });
        }

        /// <summary>Deletes the pages with these 1-based numbers; the last page can't go.</summary>
        public bool DeletePages(IList<int> pageNumbers)
        {
            return Edit(doc =>
            {
                List<int> numbers = pageNumbers.Distinct().Where(n => n >= 1 && n <= doc.PageCount).OrderByDescending(n => n).ToList();
                if (numbers.Count == 0 || numbers.Count >= doc.PageCount)
                {
                    return false;
                }
                foreach (int number in numbers)
                {
                    doc.Pages.RemoveAt(number - 1);
                    pageIds.RemoveAt(number - 1);
                }
                return true;
            });
        }

        /// <summary>Moves the pages with these ids before the page with id beforeId, or to the end when it is 0.</summary>
        public bool MovePages(IList<int> movedIds, int beforeId)
        {
            return Edit(doc =>
            {
                List<int> moving = pageIds.Where(movedIds.Contains).ToList();
                if (moving.Count == 0 || moving.Contains(beforeId))
                {
                    return false;
                }
                List<int> order = pageIds.Where(id => !moving.Contains(id)).ToList();
                int at = beforeId == 0 ? order.Count : order.IndexOf(beforeId);
                if (at < 0)
                {
                    return false;
                }
                order.InsertRange(at, moving);
                for (int target = 0; target < order.Count; target++)
                {
                    int from = pageIds.IndexOf(order[target]);
                    if (from != target)
                    {
                        doc.Pages.MovePage(from, target);
                        pageIds.RemoveAt(from);
                        pageIds.Insert(target, order[target]);
                    }
                }
                return true;
            });
        }

        /// <summary>Turns the pages with these 1-based numbers by the angle (a multiple of 90, clockwise).</summary>
        public bool RotatePages(int angle, IEnumerable<int> pageNumbers)
        {
            return Edit(doc =>
            {
                bool any = false;
                foreach (int number in pageNumbers.Distinct())
                {
                    if (number >= 1 && number <= doc.PageCount)
                    {
                        PdfPage page = doc.Pages[number - 1];
                        page.Rotate = (((page.Rotate + angle) % 360) + 360) % 360;
                        any = true;
                    }
                }
                return any;
            });
        }

        /// <summary>Inserts a blank page of the size in points at position (1-based).</summary>
        public bool CreatePage(int position, double width, double height)
        {
            return Edit(doc =>
            {
                int index = Math.Max(0, Math.Min(position - 1, doc.PageCount));
                PdfPage page = doc.Pages.Insert(index);
                page.MediaBox = new PdfRectangle(new PdfSharp.Drawing.XPoint(0, 0), new PdfSharp.Drawing.XPoint(width, height));
                pageIds.Insert(index, ++nextPageId);
                return true;
            });
        }

        /// <summary>
        /// Sets the crop box of pages: the visible page less the margins, given in points as the page
        /// shows (so a turned page takes its margins turned with it).
        /// </summary>
        public bool CropPages(double left, double right, double top, double bottom, int beginPage, int count)
        {
            return Edit(doc =>
            {
                bool any = false;
                for (int number = beginPage; number < beginPage + count && number <= doc.PageCount; number++)
                {
                    if (number < 1)
                    {
                        continue;
                    }
                    PdfPage page = doc.Pages[number - 1];
                    PdfRectangle current = page.HasCropBox ? Intersect(page.CropBox, page.MediaBox) : page.MediaBox;
                    double[] m = UnrotateMargins(left, top, right, bottom, page.Rotate);
                    double x1 = Math.Min(current.X1, current.X2) + m[0];
                    double y2 = Math.Max(current.Y1, current.Y2) - m[1];
                    double x2 = Math.Max(current.X1, current.X2) - m[2];
                    double y1 = Math.Min(current.Y1, current.Y2) + m[3];
                    if (x2 - x1 < 1 || y2 - y1 < 1)
                    {
                        continue;
                    }
                    page.CropBox = new PdfRectangle(new PdfSharp.Drawing.XPoint(x1, y1), new PdfSharp.Drawing.XPoint(x2, y2));
                    any = true;
                }
                return any;
            });
        }

        /// <summary>
        /// Margins given as the page shows (left, top, right, bottom) in the page's own unturned
        /// order (left, top, right, bottom of the PDF page).
        /// </summary>
        private static double[] UnrotateMargins(double left, double top, double right, double bottom, int rotate)
        {
            switch (((rotate % 360) + 360) % 360)
            {
                case 90:
                    return new[] { top, right, bottom, left };
                case 180:
                    return new[] { right, bottom, left, top };
                case 270:
                    return new[] { bottom, left, top, right };
                default:
                    return new[] { left, top, right, bottom };
            }
        }

        /// <summary>Writes the pages of the 1-based ranges (inclusive, either order) to a new file.</summary>
        public bool ExtractPages(IList<KeyValuePair<int, int>> ranges, string outputFile, bool withBookmarks)
        {
            byte[] data;
            string password;
            lock (sync)
            {
                data = bytes;
                password = ReadPassword;
            }
            try
            {
                PdfDocument from = password == null
                    ? PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Import)
                    : PdfReader.Open(new MemoryStream(data), password, PdfDocumentOpenMode.Import);
                PdfDocument output = new PdfDocument();
                Merger.AddPages(output, from, ranges);
                if (output.PageCount == 0)
                {
                    return false;
                }
                output.Save(outputFile);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The content with the page's crop box set to its media box, for showing the whole page.</summary>
        public byte[] WithoutCropBox(int pageNumber)
        {
            lock (sync)
            {
                PdfDocument doc = OpenModify();
                PdfPage page = doc.Pages[pageNumber - 1];
                page.CropBox = page.MediaBox;
                return SaveToBytes(doc);
            }
        }

        #endregion

        #region document information and security

        public PdfDocumentInformation ReadInfo(out int version)
        {
            lock (sync)
            {
                PdfDocument doc = OpenRead();
                version = doc == null ? 0 : doc.Version;
                return doc == null ? null : doc.Info;
            }
        }

        public bool WriteInfo(Action<PdfDocumentInformation> change)
        {
            return Edit(doc =>
            {
                change(doc.Info);
                return true;
            });
        }

        /// <summary>
        /// Replaces the security the document will be saved with: algorithm version and key length,
        /// permission flags and passwords (empty passwords and no algorithm remove it).
        /// </summary>
        public bool ChangeSecurity(int version, int revision, int keyLength, string algorithm, int permissions, string userPassword, string ownerPassword)
        {
            lock (sync)
            {
                if (!OwnerRights)
                {
                    return false;
                }
                PushUndo();
                Security security = new Security();
                if (version > 0 && (!string.IsNullOrEmpty(userPassword) || !string.IsNullOrEmpty(ownerPassword)))
                {
                    security.Version = version;
                    security.Revision = revision;
                    security.KeyLength = keyLength;
                    security.Algorithm = algorithm;
                    security.Permissions = permissions;
                    security.UserPassword = userPassword ?? string.Empty;
                    security.OwnerPassword = string.IsNullOrEmpty(ownerPassword) ? userPassword : ownerPassword;
                }
                Encryption = security;
                HasUserPassword = !string.IsNullOrEmpty(security.UserPassword);
                HasOwnerPassword = security.Encrypted;
                Revision++;
                return true;
            }
        }

        #endregion

        #region undo and redo

        public void StartOperation()
        {
            lock (sync)
            {
                if (operationDepth++ == 0)
                {
                    operationRecorded = false;
                }
            }
        }

        public void EndOperation()
        {
            lock (sync)
            {
                if (operationDepth > 0)
                {
                    operationDepth--;
                }
            }
        }

        public bool CanUndo
        {
            get
            {
                lock (sync)
                {
                    return undo.Count > 0;
                }
            }
        }

        public bool CanRedo
        {
            get
            {
                lock (sync)
                {
                    return redo.Count > 0;
                }
            }
        }

        public bool Undo()
        {
            return Step(undo, redo);
        }

        public bool Redo()
        {
            return Step(redo, undo);
        }

        public void ClearHistory()
        {
            lock (sync)
            {
                undo.Clear();
                redo.Clear();
            }
        }

        private bool Step(Stack<Snapshot> from, Stack<Snapshot> to)
        {
            lock (sync)
            {
                if (from.Count == 0)
                {
                    return false;
                }
                to.Push(TakeSnapshot());
                Snapshot snapshot = from.Pop();
                bytes = snapshot.Bytes;
                pageIds = snapshot.PageIds;
                Revision++;
                ContentReplaced();
                return true;
            }
        }

        /// <summary>Forgets what was read from the content, after it was replaced as a whole.</summary>
        private void ContentReplaced()
        {
            bookmarks = null;
        }

        private Snapshot TakeSnapshot()
        {
            return new Snapshot { Bytes = bytes, PageIds = new List<int>(pageIds) };
        }

        /// <summary>Keeps the content before a change; within an operation only its first change is kept.</summary>
        private void PushUndo()
        {
            if (operationDepth > 0 && operationRecorded)
            {
                return;
            }
            operationRecorded = operationDepth > 0;
            undo.Push(TakeSnapshot());
            redo.Clear();
        }

        #endregion

        #region PDFsharp access

        /// <summary>
        /// Runs a change on the current content. When it reports success the changed content
        /// replaces the bytes and, unless recordUndo is false, the old content goes to undo;
        /// otherwise nothing changes.
        /// </summary>
        public bool Edit(Func<PdfDocument, bool> change, bool recordUndo = true)
        {
            lock (sync)
            {
                if (!IsOpen || !OwnerRights)
                {
                    return false;
                }
                List<int> savedIds = new List<int>(pageIds);
                int savedNext = nextPageId;
                try
                {
                    PdfDocument doc = OpenModify();
                    if (!change(doc))
                    {
                        pageIds = savedIds;
                        nextPageId = savedNext;
                        return false;
                    }
                    byte[] changed = SaveToBytes(doc);
                    List<int> changedIds = pageIds;
                    pageIds = savedIds;
                    if (recordUndo)
                    {
                        PushUndo();
                    }
                    bytes = changed;
                    pageIds = changedIds;
                    Revision++;
                    return true;
                }
                catch (Exception)
                {
                    pageIds = savedIds;
                    nextPageId = savedNext;
                    return false;
                }
            }
        }

        private PdfDocument OpenModify()
        {
            return PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
        }

        /// <summary>The current content for reading, or null when nothing is open.</summary>
        public PdfDocument OpenRead()
        {
            if (bytes == null)
            {
                return null;
            }
            return ReadPassword == null
                ? PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import)
                : PdfReader.Open(new MemoryStream(bytes), ReadPassword, PdfDocumentOpenMode.Import);
        }

        private static byte[] SaveToBytes(PdfDocument doc)
        {
            MemoryStream stream = new MemoryStream();
            doc.Save(stream, false);
            return stream.ToArray();
        }

        #endregion
    }
}
