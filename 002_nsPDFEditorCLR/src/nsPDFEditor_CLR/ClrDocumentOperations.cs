using System;
using System.Collections.Generic;

using renviTra;

namespace nsPDFEditor_CLR {
    /// <summary>
    /// The document's operations. Each one runs in the engine and then reports to the given
    /// notification, whose listeners refresh the pages.
    /// </summary>
    public unsafe partial class ClrDocument
    {
        /// <summary>
        /// A new, empty document of the engine; Open fills it.
        /// </summary>
        public static ClrDocument GetInstance() { return new ClrDocument(NativeMethods.CreateDocument()); }

        /// <summary>
        /// Looks at a file without opening it. EncryptUser means opening needs a password;
        /// EncryptOwner means only changing it does.
        /// </summary>
        public static ClrFileInformation FileInfo(string fileName) {
            bool encrypted, needPassword, ownerOnly;
            ClrFileInformation info = new ClrFileInformation(NativeMethods.QueryFile(fileName, out encrypted, out needPassword, out ownerOnly));
            info.Encrypted = encrypted;
            info.NeedPassword = needPassword;
            info.EncryptType = needPassword ? ClrFileInformation.ClrEncryptType.EncryptUser : ClrFileInformation.ClrEncryptType.EncryptOwner;
            return info;
        }

        /// <summary>
        /// 0 when opened; 1 when the file can't be read as PDF; 4 when no password fits.
        /// </summary>
        public int Open(string fileName, string userPassword, string ownerPassword) { return NativeMethods.OpenDocument(mDocument, fileName, userPassword, ownerPassword); }

        public int Close(ClrNotification notify, bool saveChanges, bool releaseRender, bool keepFile) { return NativeMethods.CloseDocument(mDocument); }

        public int Save(ClrNotification notify, bool incremental, bool linearize) { return NativeMethods.SaveDocument(mDocument, null); }

        /// <summary>
        /// Writes the document to the file, which later saves then use.
        /// </summary>
        public int SaveAs(string fileName, ClrNotification notify, bool linearize) { return NativeMethods.SaveDocument(mDocument, fileName); }

        public int GetPageCount() { return NativeMethods.GetPageCount(mDocument); }

        public bool HasOwnerPassword() { return NativeMethods.HasOwnerPassword(mDocument); }

        public bool HasUserPassword() { return NativeMethods.HasUserPassword(mDocument); }

        /// <summary>
        /// True when the password is the owner password; the document then has the owner's rights.
        /// </summary>
        public bool AuthenticateOwner(string ownerPassword) { return NativeMethods.AuthenticateOwner(mDocument, ownerPassword); }

        /// <summary>
        /// NotLimited for a document without security, OwnerPermission when it was opened (or
        /// authenticated) with the owner password, UserPermission otherwise.
        /// </summary>
        public ClrPermissionType GetPermissionType() {
            if (!NativeMethods.HasOwnerPassword(mDocument)) return ClrPermissionType.NotLimited;
            return NativeMethods.HasOwnerRights(mDocument) ? ClrPermissionType.OwnerPermission : ClrPermissionType.UserPermission;
        }

        /// <summary>
        /// What the kind of user may do. Without security everyone may do everything; else the user
        /// what the document's permission flags allow, and the owner everything once the document
        /// was opened with its permissions password, or the flags as long as it was not.
        /// </summary>
        public ClrAccessPermissions GetAccessPermissions(ClrPermissionType type) {
            SecurityInformation security = NativeMethods.GetSecurity(mDocument);
            if (security.Version > 0 && (type == ClrPermissionType.UserPermission || !NativeMethods.HasOwnerRights(mDocument)))
                return new ClrAccessPermissions(security.Permissions, false);
            return new ClrAccessPermissions(-1, true);
        }

        public ClrEncryptInfo GetEncryptInfo() {
            SecurityInformation security = NativeMethods.GetSecurity(mDocument);
            ClrEncryptInfo info = new ClrEncryptInfo();
            info.Algorithm = security.Version == 0 ? ClrEncryptionAlgorithm.None : security.Aes || security.Version >= 5 ? ClrEncryptionAlgorithm.AES : ClrEncryptionAlgorithm.RC4;
            info.AlgorithmVersion = security.Version;
            info.KeyLength = security.Version >= 5 ? ClrEncryptionKeyLength.Bit256 : security.KeyLength > 0 && security.KeyLength <= 40 ? ClrEncryptionKeyLength.Bit40 : ClrEncryptionKeyLength.Bit128;
            info.AccessPermissions = security.Version == 0 ? -1 : security.Permissions;
            return info;
        }

        /// <summary>
        /// Sets the security the document is saved with. No algorithm, or no passwords, saves it
        /// without security.
        /// </summary>
        public bool ChangeEncryption(ClrEncryptInfo info, string userPassword, string ownerPassword, ClrNotification notify) {
            SecurityInformation security = new SecurityInformation();
            security.Permissions = info.AccessPermissions;
            if (info.Algorithm == ClrEncryptionAlgorithm.AES) {
                security.Aes = true;
                security.Version = info.KeyLength == ClrEncryptionKeyLength.Bit256 ? 5 : 4;
                security.Revision = security.Version == 5 ? 6 : 4;
                security.KeyLength = (int)info.KeyLength;
            } else if (info.Algorithm == ClrEncryptionAlgorithm.RC4) {
                security.Version = info.KeyLength == ClrEncryptionKeyLength.Bit40 ? 1 : 2;
                security.Revision = security.Version == 1 ? 2 : 3;
                security.KeyLength = info.KeyLength == ClrEncryptionKeyLength.Bit40 ? 40 : 128;
            }
            return NativeMethods.ChangeSecurity(mDocument, security, userPassword, ownerPassword);
        }

        public ClrInformation GetDocumentInfo() {
            DocumentInformation source = NativeMethods.GetDocumentInformation(mDocument);
            ClrInformation info = new ClrInformation();
            if (source == null) return info;
            info.Title = source.Title;
            info.Author = source.Author;
            info.Subject = source.Subject;
            info.Keywords = source.Keywords;
            info.Creator = source.Creator;
            info.Producer = source.Producer;
            info.CreationDate = ToClrDateTime(source.CreationDate);
            info.ModDate = ToClrDateTime(source.ModificationDate);
            info.Version = string.Format("{0}.{1}", source.Version / 10, source.Version % 10);
            return info;
        }

        public bool SetDocumentInfo(ClrInformation info, ClrNotification notify) {
            DocumentInformation target = new DocumentInformation();
            target.Title = info.Title;
            target.Author = info.Author;
            target.Subject = info.Subject;
            target.Keywords = info.Keywords;
            target.Creator = info.Creator;
            target.CreationDate = info.CreationDate.Year > 0 ? new DateTime(info.CreationDate.Year, info.CreationDate.Month, info.CreationDate.Day, info.CreationDate.Hour, info.CreationDate.Minute, info.CreationDate.Second) : DateTime.MinValue;
            return NativeMethods.SetDocumentInformation(mDocument, target);
        }

        private static ClrDateTime ToClrDateTime(DateTime time) {
            ClrDateTime result = new ClrDateTime();
            if (time == DateTime.MinValue) return result;
            result.Year = time.Year; result.Month = time.Month; result.Day = time.Day;
            result.Hour = time.Hour; result.Minute = time.Minute; result.Second = time.Second;
            return result;
        }

        /// <summary>
        /// Inserts the pages (of this or another open document) so that the first one becomes
        /// page pagePos.
        /// </summary>
        public bool InsertPages(int pagePos, List<ClrPage> pages, ClrNotification notify) {
            List<IntPtr> list = new List<IntPtr>();
            foreach (ClrPage page in pages) list.Add((IntPtr)(Page*)page);
            return Reported(NativeMethods.InsertPages(mDocument, pagePos, list), ClrNotification.Type.Insert_Page, notify);
        }

        /// <summary>
        /// Deletes the pages with these 1-based numbers; the document keeps at least one page.
        /// </summary>
        public bool DeletePages(List<int> pageNums, ClrNotification notify) {
            return Reported(NativeMethods.DeletePages(mDocument, pageNums), ClrNotification.Type.RunDeletePagesCallBack, notify);
        }

        /// <summary>
        /// Moves the pages before toPage, or behind the last page when toPage is null.
        /// </summary>
        public bool MovePage(List<ClrPage> pages, ClrPage toPage, ClrNotification notify) {
            List<IntPtr> list = new List<IntPtr>();
            foreach (ClrPage page in pages) list.Add((IntPtr)(Page*)page);
            return Reported(NativeMethods.MovePages(mDocument, list, toPage == null ? null : (Page*)toPage), ClrNotification.Type.Move_Page, notify);
        }

        /// <summary>
        /// Turns the pages (1-based numbers) clockwise by the angle.
        /// </summary>
        public void RotatePage(int angle, IList<int> pages, ClrNotification notify) {
            Reported(NativeMethods.RotatePages(mDocument, angle, pages), ClrNotification.Type.RunRotatePagesCallBack, notify);
        }

        /// <summary>
        /// A blank page of the size in points, becoming page newPos.
        /// </summary>
        public bool CreateNewPage(int newPos, float width, float height, ClrNotification notify) {
            return Reported(NativeMethods.CreatePage(mDocument, newPos, width, height), ClrNotification.Type.Insert_Page, notify);
        }

        /// <summary>
        /// Takes the margins (points, as the pages show) off count pages from beginPage.
        /// </summary>
        public bool CropPage(float left, float right, float top, float bottom, int beginPage, int count, ClrNotification notify) {
            return Reported(NativeMethods.CropPages(mDocument, left, right, top, bottom, beginPage, count), ClrNotification.Type.RunCropPagesCallBack, notify);
        }

        /// <summary>
        /// Writes the page ranges (Start 1-based, End past the last page) to a new file.
        /// </summary>
        public bool ExtractPages(ClrExtractParams extractParams, ClrNotification notify) {
            return Reported(NativeMethods.ExtractPages(mDocument, ToRanges(extractParams.Pages), extractParams.FileName, extractParams.ExtraceBookmarks), ClrNotification.Type.RunExtractPagesCallBack, notify);
        }

        /// <summary>
        /// Merges the files' page ranges into the output file. Progress and unreadable inputs
        /// (1-based position) are reported to the notification; cancelling the progress stops it.
        /// </summary>
        public bool MergeDocuments(ClrMergeFileParams mergeParams, ClrNotification notify) {
            List<MergeInput> inputs = new List<MergeInput>();
            foreach (ClrMergeFileInfo file in mergeParams.Files) {
                MergeInput input = new MergeInput();
                input.FileName = file.FileName;
                input.Password = file.Password;
                input.Ranges = ToRanges(file.Pages);
                inputs.Add(input);
            }
            Func<int, bool> badInput = index => {
                if (notify != null) notify.Notify(ClrNotification.Type.BE_PDF_MERGE_ERROR, new ClrMergeDocumentError(index + 1, ClrMergeDocumentError.ErrorType.InputFile));
                return false;
            };
            Func<int, bool> progress = permill => !Progress(ClrNotification.Type.BE_PDF_PROGRESS, permill, notify);
            return NativeMethods.MergeDocuments(inputs, mergeParams.OutputFileName, badInput, progress);
        }

        private static List<KeyValuePair<int, int>> ToRanges(List<ClrPageRange> pages) {
            List<KeyValuePair<int, int>> ranges = new List<KeyValuePair<int, int>>();
            if (pages != null) foreach (ClrPageRange range in pages) ranges.Add(new KeyValuePair<int, int>(range.Start, range.End - 1));
            return ranges;
        }

        /// <summary>
        /// The notification of the last page operation, which hears of undo and redo too.
        /// </summary>
        private ClrNotification pagesNotify;

        /// <summary>
        /// After a successful operation, tells the notification it finished (1000 permill). The
        /// register watermark's changes are not page operations: undo and redo keep the page
        /// notification.
        /// </summary>
        private bool Reported(bool result, ClrNotification.Type type, ClrNotification notify, bool pageOperation = true) {
            if (result) {
                if (notify != null && pageOperation) pagesNotify = notify;
                Progress(type, 1000, notify);
            }
            return result;
        }

        /// <summary>
        /// Reports progress in permill; true when the listener asked to cancel.
        /// </summary>
        internal static bool Progress(ClrNotification.Type type, int permill, ClrNotification notify) {
            if (notify == null) return false;
            ProgressData* data = Native.Alloc<ProgressData>();
            try {
                data->permill = permill;
                using (ClrProgressData progress = new ClrProgressData(data)) {
                    notify.Notify(type, progress);
                    return progress.Cancel;
                }
            } finally {
                Native.Free(data);
            }
        }

        /// <summary>
        /// The renderer of this document's pages.
        /// </summary>
        public ClrPageRender GetRender() { return new ClrPageRender(this); }

        public ClrBookmarks GetBookmarks() { return new ClrBookmarks(this); }

        /// <summary>
        /// A scanned document has images on its pages and no text, so it needs OCR to be searched.
        /// </summary>
        public bool IsScannedDocument() { return NativeMethods.IsScannedDocument(mDocument); }

        public ClrWatermarks GetWatermarks() { return new ClrWatermarks(NativeMethods.GetWatermarks(mDocument)); }

        /// <summary>
        /// The register watermark stands apart from the document's own watermarks: it is added, drawn
        /// again on every page (after pages were added) and removed as a whole.
        /// </summary>
        public bool HasRegisterWatermarks() { return NativeMethods.GetRegisterWatermarks(mDocument).Count > 0; }

        public bool AddRegisterWatermarks(ClrWatermark watermark, ClrNotification notify) {
            WatermarkData data = watermark.Data;
            data.Register = true;
            return Reported(NativeMethods.ChangeWatermarks(mDocument, new WatermarkData[0], new[] { data }), ClrNotification.Type.WatermarkAddCallBack, notify, false);
        }

        public bool UpdateRegisterWateramrks(ClrNotification notify) {
            List<WatermarkData> watermarks = NativeMethods.GetRegisterWatermarks(mDocument);
            foreach (WatermarkData watermark in watermarks) watermark.EndPage = GetPageCount();
            return Reported(NativeMethods.ChangeWatermarks(mDocument, watermarks, watermarks), ClrNotification.Type.WatermarkReplaceCallBack, notify, false);
        }

        public bool RemoveRegisterWatermarks(ClrNotification notify) {
            return Reported(NativeMethods.ChangeWatermarks(mDocument, NativeMethods.GetRegisterWatermarks(mDocument), new WatermarkData[0]), ClrNotification.Type.WatermarkDeleteCallBack, notify, false);
        }

        /// <summary>
        /// A search for the text, starting at the 1-based page.
        /// </summary>
        public ClrSearchResult SearchText(string text, ClrSearchCharType type, int startPage) {
            return new ClrSearchResult(NativeMethods.CreateSearch(mDocument, text, type == ClrSearchCharType.MatchCase, type == ClrSearchCharType.SearchIgnoreSymbol, startPage));
        }

        public bool CanUndo() { return NativeMethods.CanUndo(mDocument); }

        public bool CanRedo() { return NativeMethods.CanRedo(mDocument); }

        /// <summary>
        /// Takes back the last change; the pages may have changed, so the listener of the page
        /// operations reloads them as after one.
        /// </summary>
        public bool Undo() { return Reported(NativeMethods.Undo(mDocument), ClrNotification.Type.Insert_Page, pagesNotify); }

        public bool Redo() { return Reported(NativeMethods.Redo(mDocument), ClrNotification.Type.Insert_Page, pagesNotify); }

        /// <summary>
        /// Changes made until EndOperation undo together.
        /// </summary>
        public void StartOperation() { NativeMethods.StartOperation(mDocument); }

        public void EndOperation() { NativeMethods.EndOperation(mDocument); }

        public ClrOperationStack GetOperationStack() { return new ClrOperationStack(NativeMethods.GetOperationStack(mDocument)); }

        protected virtual void Dispose(bool disposing) {
            if (mIns != null) {
                NativeMethods.DeleteDocument(mIns);
                mIns = null;
            }
        }
    }
}
