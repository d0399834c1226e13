/*
 * Holds the state of one open PDF in the editor: the document, the current page, the current
 * selection, the zoom and permissions, and raises events when any of these change. One
 * ClrConvertTools instance is created per project and attached to every Document assigned, so Zoom
 * changes reach the document's coordinate conversion. LoadFile builds PermissionInfo before
 * opening, and CloseFile tears things down in a fixed order between its two events. The static
 * CurrentEditProj and CurPageIndex both update the shared static LibPdfPage.CurrentLibPdfPage.
 */
using System;
using PdfEditor.Base;

namespace PdfEditor.BLL
{
    public class EditorProj : BaseProj
    {
        /// <summary>
        /// The document exists from construction, but CloseFile sets it to null and LoadFile
        /// recreates it.
        /// </summary>
        public EditorProj()
        {
            Document = new PdfDocument();
        }

        private PdfDocument document;

        private bool loaded;

        private int curPageIndex;

        private static EditorProj currentEditProj;

        /// <summary>
        /// PDF space uses 72 points per inch, so this zoom maps points to pixels at the default
        /// DPI: if DefaultDpi is 96, Zoom starts at 96 / 72 ≈ 1.333.
        /// </summary>
        private ClrConvertTools clrConvertTools = new ClrConvertTools()
        { Zoom = LibPdfPage.DefaultDpi / 72f };

        /// <summary>
        /// Starts as the shared Empty instance rather than null, so the setter can read
        /// currentSelectObj.Obj without a null check.
        /// </summary>
        private SelectObject currentSelectObj = SelectObject.Empty;

        private ViewJumpMgr viewJump;

        /// <summary>
        /// Created on first access. CloseFile only clears its view when it has already been
        /// created.
        /// </summary>
        public ViewJumpMgr ViewJump
        {
            get
            {
                if (viewJump == null)
                {
                    viewJump = new ViewJumpMgr(this);
                }
                return viewJump;
            }
        }

        public PermissionInfo PermissionInstance { get; set; }

        public event EventHandler NeedOwnerPwdChanged;

        /// <summary>
        /// The getter asks the loaded document whether it has an owner password.
        /// </summary>
        public bool NeedOwnerPwd
        {
            get { return Document.ClrDocument.HasOwnerPassword(); }
            // The assigned value is ignored: the setter only raises NeedOwnerPwdChanged, with a
            // null sender and null args.
            set
            {
                if (NeedOwnerPwdChanged != null)
                {
                    NeedOwnerPwdChanged(null, null);
                }
            }
        }

        public bool Loaded
        {
            get { return loaded; }
            set { loaded = value; }
        }

        public bool IsSaveAs { get; set; }

        public SelectObject CurrentSelectObj
        {
            get { return currentSelectObj; }
            set
            {
                // Compares only the wrapped object references, so a new SelectObject around the
                // same annotation is neither stored nor announced.
                if (value.Obj != currentSelectObj.Obj)
                {
                    this.currentSelectObj = value;
                    OnCurrentSelectedObjChanged(EventArgs.Empty);
                }
            }
        }

        public PdfDocument Document
        {
            get { return document; }
            set
            {
                if (value != document)
                {
                    document = value;
                    // Attaching the shared converter means zoom set before or after loading
                    // applies to the new document as well.
                    if (document != null)
                        document.ClrConvertTools = clrConvertTools;
                }
            }
        }

        public float Zoom
        {
            get { return clrConvertTools.Zoom; }
            set
            {
                float orgZoom = Zoom;

                // Equal values return early, so ZoomChanged fires only on a real change and
                // carries both the old and the new zoom.
                if (value != orgZoom)
                {
                    clrConvertTools.Zoom = value;
                    OnZoomChanged(new ZoomChangeArgs(orgZoom, value));
                }
            }
        }

        public int CurPageIndex
        {
            get
            {
                // Clamps a stale index after pages are removed, e.g. index 7 with 5 pages becomes
                // 4. With zero pages the result is -1.
                if (Document != null)
                    if (curPageIndex >= Document.PageCount)
                        curPageIndex = Document.PageCount - 1;
                return curPageIndex;
            }
            set
            {
                // -1 and the current value are ignored, so no event is raised for them.
                if (value != -1 && value != curPageIndex)
                {
                    curPageIndex = value;
                    OnCurrentPageIndexChanged();
                    // The page pointer is not updated when value equals Pages.Count, one past the
                    // last page. The CurPage getter clamps other out-of-range values before
                    // indexing.
                    if (Document.Pages.Count != value)
                        LibPdfPage.CurrentLibPdfPage = CurPage;
                }
            }
        }

        public void SetCurPageIndex(int index, bool forceOnChanged)
        {
            // With forceOnChanged the event fires even if the index is unchanged, and -1 is
            // accepted. Unlike the property setter, LibPdfPage.CurrentLibPdfPage is left as it is.
            if (forceOnChanged || (index != -1 && index != curPageIndex))
            {
                curPageIndex = index;
                OnCurrentPageIndexChanged();
            }
        }

        public LibPdfPage CurPage
        {
            get
            {
                // FileName is cleared first thing in CloseFile, so after a close this returns null
                // instead of indexing a closed document.
                if (!string.IsNullOrEmpty(FileName))
                    return Document.Pages[CurPageIndex];
                else
                    return null;
            }
        }

        public static EditorProj CurrentEditProj
        {
            get { return currentEditProj; }
            set
            {
                if (value != currentEditProj)
                {
                    currentEditProj = value;
                    // Switching projects also moves the static current-page pointer to that
                    // project's page, or to null when no project is active.
                    if (currentEditProj != null)
                        LibPdfPage.CurrentLibPdfPage = currentEditProj.CurPage;
                    else
                        LibPdfPage.CurrentLibPdfPage = null;
                }
            }
        }
        public event EventHandler CurrentPageIndexChanged;

        protected virtual void OnCurrentPageIndexChanged()
        {
            // Raised with a null sender and null args, so handlers have to read the index from the
            // project itself.
            if (this.CurrentPageIndexChanged != null)
                this.CurrentPageIndexChanged(null, null);
        }

        public event EventHandler CurrentSelectObjChanged;

        protected virtual void OnCurrentSelectedObjChanged(EventArgs e)
        {
            if (this.CurrentSelectObjChanged != null)
                this.CurrentSelectObjChanged(this, e);
        }

        public event EventHandler FileLoaded;

        protected virtual void OnFileLoaded(EventArgs e)
        {
            if (this.FileLoaded != null)
                this.FileLoaded(this, e);
        }
        public event EventHandler FileClosed;

        protected virtual void OnFileClosed(EventArgs e)
        {
            if (this.FileClosed != null)
                this.FileClosed(this, e);
        }

        public event EventHandler FileClosedBefore;

        protected virtual void OnFileClosedBefore(EventArgs e)
        {
            if (this.FileClosedBefore != null)
                this.FileClosedBefore(this, e);
        }

        public event EventHandler<ZoomChangeArgs> ZoomChanged;

        protected virtual void OnZoomChanged(ZoomChangeArgs e)
        {
            if (this.ZoomChanged != null)
                this.ZoomChanged(this, e);
        }
        public void CloseFile()
        {
            // Raised first, while the document and FileName are still valid, so handlers can read
            // them before teardown.
            OnFileClosedBefore(EventArgs.Empty);
            // Clearing FileName here makes CurPage return null for the rest of the close.
            FileName = null;
            if (viewJump != null)
            {
                this.viewJump.ClearView();
            }
            // PermissionInstance is created by LoadFile, so CloseFile relies on a load having
            // happened first.
            PermissionInstance.CloseDoc();
            this.Document.CloseFile();
            // The next LoadFile sees null and creates a fresh PdfDocument.
            this.Document = null;
            this.loaded = false;
            this.IsNewFile = false;
            OnFileClosed(EventArgs.Empty);
        }

        public override int LoadFile(string fileName, string password, bool isOwnerPwd)
        {
            // Handles the state left by CloseFile.
            if (this.Document == null)
                this.Document = new PdfDocument();
            // Built for the document before it is opened, and replaced on every load attempt,
            // including a failed one.
            PermissionInstance = new PermissionInfo(Document);
            int rtnValue = this.Document.OpenFile(fileName, password);
            // OpenFile returns 0 on success. A zero-page document still returns 0 to the caller,
            // but Loaded stays false and FileLoaded is not raised.
            if (rtnValue == 0 && this.Document.PageCount != 0)
            {
                base.LoadFile(fileName, password, isOwnerPwd);
                this.loaded = true;
                OnFileLoaded(EventArgs.Empty);
            }
            return rtnValue;
        }


        public override int SaveFile()
        {
            // A return of 0 means success, and only then is the new-file flag cleared. The code is
            // passed back unchanged.
            int rtn = this.Document.SaveFile();

            if (rtn == 0)
            {
                if (this.IsNewFile)
                    this.IsNewFile = false;
            }
            return rtn;
        }

        public override int SaveAsFile(string fileName, bool reOpen)
        {
            int rtn = this.Document.SaveAsFile(fileName);
            if (rtn == 0)
            {
                this.IsNewFile = false;
                // Reopening makes the project point at the newly written file instead of the old
                // one.
                if (reOpen)
                {
                    this.ReOpenFile(fileName);
                }
            }
            return rtn;
        }

        private void ReOpenFile(string fileName)
        {
            // The passwords are read before CloseFile runs, because the close tears down the
            // document state they belong to.
            string ownerPwd = this.OwnerPassword;
            string openPwd = this.OpenPassword;
            // The owner password is preferred when present. Otherwise the open password is used,
            // and isOwnerPwd tells LoadFile which kind it got.
            bool isOwnerPwd = !string.IsNullOrEmpty(ownerPwd);
            string pwd = isOwnerPwd ? ownerPwd : openPwd;
            this.CloseFile();
            // Set only around this LoadFile, so FileLoaded handlers can tell a reopen after Save
            // As apart from a user-initiated open.
            this.IsSaveAs = true;
            this.LoadFile(fileName, pwd, isOwnerPwd);
            this.IsSaveAs = false;
        }
    }

    /// <summary>
    /// Carries the zoom before and after a change, so ZoomChanged handlers can rescale positions by
    /// ZoomNow / ZoomOrg.
    /// </summary>
    public class ZoomChangeArgs : EventArgs
    {
        public ZoomChangeArgs()
        { }

        public ZoomChangeArgs(float zoomOrg, float zoomNow)
        {
            this.ZoomOrg = zoomOrg;
            this.ZoomNow = zoomNow;
        }

        public float ZoomOrg { get; set; }

        public float ZoomNow { get; set; }
    }
}
