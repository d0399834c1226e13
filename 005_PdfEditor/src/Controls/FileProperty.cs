/*
 * Shows the properties and permissions of the PDF held by the EditorProj in DataObject, and lets
 * the user edit its title, subject, keywords and author. OnLoad subscribes to owner-password
 * changes and calls RefreshInfoView, which fills the labels, creates a render notify and starts a
 * timer that asks for a preview of the current page until a bitmap comes back. The infoSetting and
 * infoChagned flags separate programmatic filling from user typing, so only real edits reach
 * SetDocumentInfo when an edit box loses focus or cancels. Permission glyphs are recomputed on
 * every refresh and whenever the project reports an owner-password change.
 */
#region Using directives

using System;
using DORLAVIO.Ctrls;
using PdfEditor.BLL;
using doc = nsPDFEditor_CLR.ClrDocument;
using PdfEditor.Base;
using System.Diagnostics;
using PdfEditor.Forms;
using Common.Utils;
using BLL;
using DORLAVIO.Forms;

#endregion

namespace PdfEditor.Controls
{
    /// <summary>
    /// DataObject must already hold an EditorProj when the control loads, because OnLoad,
    /// GetDocPermissions and the timer cast it and dereference the result without a null check.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class FileProperty : GUserControl, IFileTabControl
    {
        /// <summary>
        /// 权限组件Hover背景图
        /// </summary>
        private const string permissionOk = "PermissionOkGlyph";
        /// <summary>
        /// GetDocPermissions gives each PermissionCtrl one of these two skin names, depending on
        /// whether the matching permission flag is set.
        /// </summary>
        private const string permissionNo = "PermissionNoGlyph";
        #region 变量
        /// <summary>
        /// Pdf文件描述实例
        /// </summary>
        private doc.ClrInformation documentInfo;
        /// <summary>
        /// PDF文档信息
        /// </summary>
        private PdfDocument pdfDocument;

        /// <summary>
        /// Recreated by each loaded RefreshInfoView from the document's page render; its
        /// ImageRendered event delivers the preview bitmap. editorProj_FileClosed unsubscribes it
        /// and sets it to null.
        /// </summary>
        private RenderPageNotify notify;

        /// <summary>
        /// WinForms timer, so Tick runs on the UI thread; it repeats the preview request every 100
        /// ms until a bitmap arrives or the document has no pages.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// 当前文件已经完成装载
        /// </summary>
        private bool loaded;
        /// <summary>
        /// 正在装载文件信息
        /// </summary>
        private bool infoSetting;
        /// <summary>
        /// 文件信息已经更改
        /// </summary>
        private bool infoChagned;
        #endregion

        #region 构造
        public FileProperty()
        {
            InitializeComponent();
            // Read after InitializeComponent, so this records the designer size of 800 x 662.
            this.PageMininumSize = base.Size;
            timer = new System.Windows.Forms.Timer();
            // Stays off until RefreshInfoView has a loaded document to render.
            this.timer.Enabled = false;
            this.timer.Interval = 100;
            this.timer.Tick += new EventHandler(timer_Tick);
        }
        #endregion

        #region IFileTabControl 成员
        /// <summary>
        /// 设置和返回数据对象，可以是pdf文件路径的字符串，也可以是PDFDocument对象
        /// </summary>
        public object DataObject
        {
            // Every method in this class reads this as an EditorProj; any other object becomes
            // null after the cast.
            get;
            set;
        }
        /// <summary>
        /// 本控件所支持的最小尺寸
        /// </summary>
        public System.Drawing.Size PageMininumSize
        {
            get;
            set;
        }
        /// <summary>
        /// 重新装载当前页
        /// </summary>
        public void Reload()
        {
            // Before OnLoad has run once, loaded is false and a Reload call does nothing.
            if (loaded)
            {
                RefreshInfoView();
            }
        }
        #endregion

        void timer_Tick(object sender, EventArgs e)
        {
            // Each tick requests a preview of the current page sized to gImage (207 x 164). The
            // bitmap comes back through notify_PreviewImageRendered, which stops the timer; a null
            // document or zero pages stops it here instead.
            EditorProj editorProj = this.DataObject as EditorProj;
            if (editorProj.Document != null && editorProj.Document.Pages.Count > 0)
            {
                // CurPageIndex is used directly as an index, so it must lie within Pages.
                PdfEditor.Base.LibPdfPage friendPage = editorProj.Document.Pages[editorProj.CurPageIndex];
                editorProj.Document.GetPagePreviewImage(friendPage, new System.Drawing.Size(this.gImage.Width, this.gImage.Height), notify);
            }
            else
            {
                timer.Enabled = false;
            }
        }
        /// <summary>
        /// 更新信息
        /// </summary>
        private void RefreshInfoView()
        {
            try
            {
                EditorProj editorProj = this.DataObject as EditorProj;
                if (editorProj == null || !editorProj.Loaded)
                {
                    // With no loaded project the document is cleared, so edtFileInfo_CancelMode
                    // returns early; the labels keep whatever text they had.
                    pdfDocument = null;
                    documentInfo = new doc.ClrInformation();
                }
                else
                {
                    // Each loaded refresh adds another FileClosed subscription; the handler checks
                    // notify for null, so repeated calls do no harm.
                    editorProj.FileClosed += new EventHandler(editorProj_FileClosed);

                    notify = new RenderPageNotify(editorProj.Document.GetPagesRender());
                    notify.ImageRendered += new PDFRenderEventHandler(notify_PreviewImageRendered);

                    pdfDocument = editorProj.Document;
                    edtFileLocation.Text = editorProj.FileName;
                    // For example, a FileName of "C:\docs\report.pdf" shows the InformationAbout
                    // text followed by " report".
                    lblFileName.Text = string.Format("{0} {1}", CommonLanguages.InformationAbout, System.IO.Path.GetFileNameWithoutExtension(editorProj.FileName));
                    lblFileName.ToolTip = lblFileName.Text;
                    documentInfo = pdfDocument.GetDocumentInfo();
                    //加载
                    infoSetting = true;
                    System.IO.FileInfo fInfo = new System.IO.FileInfo(editorProj.FileName);
                    lblFileLength.Text = CommonTools.FileLengthToString(fInfo.Length);
                    // Converts the current page's width and height to inches at
                    // LibPdfPage.DefaultDpi and formats each with two decimals, giving text such
                    // as "8.50 x 11.00 in".
                    lblPageSize.Text = string.Format("{0} x {1} in",
                        CommonTools.PixelToInch(editorProj.CurPage.PageSize.Width, PdfEditor.Base.LibPdfPage.DefaultDpi).ToString("0.00"),
                        CommonTools.PixelToInch(editorProj.CurPage.PageSize.Height, PdfEditor.Base.LibPdfPage.DefaultDpi).ToString("0.00"));
                    lblPageCount.Text = editorProj.Document.PageCount.ToString();

                    edtFileTitle.Text = documentInfo.Title;
                    edtFileSubject.Text = documentInfo.Subject;
                    edtFileKeywords.Text = documentInfo.Keywords;


                    nsPDFEditor_CLR.ClrDateTime dateTime = documentInfo.CreationDate;
                    lblFileCreatedDate.Text = ClrDateTimeToString(dateTime);
                    dateTime = documentInfo.ModDate;
                    lblFileModifiedDate.Text = ClrDateTimeToString(dateTime);

                    // These overwrite the PDF CreationDate and ModDate shown just above, so the
                    // labels end up with the file system's creation and last-write times.
                    lblFileCreatedDate.Text = CommonTools.DateToLocalString(fInfo.CreationTime);
                    lblFileModifiedDate.Text = CommonTools.DateToLocalString(fInfo.LastWriteTime);

                    edtFileAuthor.Text = documentInfo.Author;
                    lblProducer.Text = documentInfo.Producer;
                    lblPDFVersion.Text = documentInfo.Version;
                    lblFileCreator.Text = documentInfo.Creator;

                    // Starts the preview loop handled by timer_Tick.
                    timer.Enabled = true;

                    infoSetting = false;
                }
                // Runs for both branches; GetDocPermissions itself does nothing unless the project
                // is loaded.
                GetDocPermissions();
            }
            catch (Exception ep)
            {
                // Failures are only traced, so the view can be left partly filled.
                Trace.WriteLine(ep.Message + ep.StackTrace);
            }
        }

        /// <summary>
        /// Detaching the handler stops later render callbacks from writing into this control after
        /// the file closes.
        /// </summary>
        void editorProj_FileClosed(object sender, EventArgs e)
        {
            if (notify != null)
            {
                notify.ImageRendered -= notify_PreviewImageRendered;
                notify = null;
            }
        }
        /// <summary>
        /// 本地化时间显示
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private string ClrDateTimeToString(nsPDFEditor_CLR.ClrDateTime dateTime)
        {
            // Fields that make an invalid DateTime, such as month 0, throw
            // ArgumentOutOfRangeException; the catch swallows it and the result stays an empty
            // string.
            string ret = string.Empty;
            try
            {
                ret = CommonTools.DateToLocalString(new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second));
            }
            catch
            { }
            return ret;
        }

        private void notify_PreviewImageRendered(object sender, PageRenderEventArgs e)
        {
            // Render callbacks can arrive off the UI thread, so the call is re-posted through
            // BeginInvoke before it touches gImage.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PDFRenderEventHandler(notify_PreviewImageRendered), new object[] { sender, e });
                return;
            }

            // Receiving a bitmap ends the timer-driven preview requests.
            this.gImage.Image = e.RenderBitmap;
            this.timer.Enabled = false;
        }

        private void edtFileInfo_CancelMode(object sender, EventArgs e)
        {
            // Commits only when a document is loaded and the user has typed since the last commit,
            // so focus changes without edits do nothing.
            if (pdfDocument == null || !infoChagned) return;
            try
            {
                // The sender decides which single metadata field is copied into documentInfo; the
                // rest keep their current values.
                if (sender == this.edtFileAuthor)
                {
                    if (documentInfo.Author != this.edtFileAuthor.Text)
                        documentInfo.Author = this.edtFileAuthor.Text;
                }
                else if (sender == this.edtFileTitle)
                {
                    if (documentInfo.Title != this.edtFileTitle.Text)
                        documentInfo.Title = this.edtFileTitle.Text;
                }
                else if (sender == this.edtFileSubject)
                {
                    if (documentInfo.Subject != this.edtFileSubject.Text)
                        documentInfo.Subject = this.edtFileSubject.Text;
                }
                else if (sender == this.edtFileKeywords)
                {
                    if (documentInfo.Keywords != this.edtFileKeywords.Text)
                        documentInfo.Keywords = this.edtFileKeywords.Text;
                }

                // Cleared before the write, so a failed SetDocumentInfo is not retried until the
                // next keystroke.
                infoChagned = false;

                bool flag = pdfDocument.SetDocumentInfo(documentInfo);

                // On success, the edit box is told it lost focus and the document is marked as
                // saveable.
                if (flag)
                {
                    (sender as GEdit).NotifyLostFocus();
                    EditorProj editorProj = this.DataObject as EditorProj;
                    editorProj.Document.CanSave = true;
                }
            }
            catch (Exception ep)
            {
                Trace.WriteLine(ep.Message + ep.StackTrace);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            EditorProj editorProj = this.DataObject as EditorProj;
            // Subscribed before the first refresh so that permission changes reach
            // GetDocPermissions. loaded is set last, which keeps Reload inactive until this point.
            editorProj.NeedOwnerPwdChanged += Document_NeedOwnerPwdChanged;
            this.RefreshInfoView();
            this.loaded = true;
        }

        void Document_NeedOwnerPwdChanged(object sender, EventArgs e)
        {
            // Re-reads the permission flags whenever the project signals a change to the owner
            // password.
            GetDocPermissions();
        }

        /// <summary>
        /// With user-level permissions, the button shows glyph (1) and the user text, is enabled,
        /// and the overlay image is shown. Otherwise it shows glyph (0) and the owner text, is
        /// disabled, and the overlay is hidden. Each of the ten rows then gets its ok or no skin.
        /// </summary>
        private void GetDocPermissions()
        {
            EditorProj editorProj = this.DataObject as EditorProj;
            if (editorProj.Loaded)
            {
                this.btnFilePermission.GlyphSkin = editorProj.PermissionInstance.IsUserPerssion ? "FilePermissionGlyph(1)" : "FilePermissionGlyph(0)";
                this.btnFilePermission.Text = editorProj.PermissionInstance.IsUserPerssion ? CommonLanguages.FilePermission_User : CommonLanguages.FilePermission_Owner;
                this.btnFilePermission.Enabled = editorProj.PermissionInstance.IsUserPerssion;
                this.imgFilePermission.Visible = editorProj.PermissionInstance.IsUserPerssion;

                this.pcAssembly.ImgSkinName = editorProj.PermissionInstance.IsDocAssembly ? permissionOk : permissionNo;
                this.pcChange.ImgSkinName = editorProj.PermissionInstance.IsChangingTheDoc ? permissionOk : permissionNo;
                this.pcComment.ImgSkinName = editorProj.PermissionInstance.IsCommenting ? permissionOk : permissionNo;
                this.pcCopy.ImgSkinName = editorProj.PermissionInstance.IsContentCopying ? permissionOk : permissionNo;
                this.pcCopyForAccess.ImgSkinName = editorProj.PermissionInstance.IsCopyingForAccessibly ? permissionOk : permissionNo;
                this.pcCreateTemplate.ImgSkinName = editorProj.PermissionInstance.IsCreationOfTemplatePage ? permissionOk : permissionNo;
                this.pcExtract.ImgSkinName = editorProj.PermissionInstance.IsPageExtraction ? permissionOk : permissionNo;
                this.pcFill.ImgSkinName = editorProj.PermissionInstance.IsFillingFormFields ? permissionOk : permissionNo;
                this.pcPrint.ImgSkinName = editorProj.PermissionInstance.IsPrinting ? permissionOk : permissionNo;
                this.pcSign.ImgSkinName = editorProj.PermissionInstance.IsSigning ? permissionOk : permissionNo;
            }
        }
        private void btnFilePermission_Click(object sender, EventArgs e)
        {
            EditorProj editorProj = this.DataObject as EditorProj;
            // Asks for the owner password only when a document is loaded.
            if (editorProj.Loaded)
                PdfEditor.Forms.PasswordForm.CheckOwnerPassword(editorProj);
        }
        private void FileProperty_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves the caret back to the start of the read-only path and focuses the control itself,
        /// so the edit box gives up focus.
        /// </summary>
        private void edtFileLocation_CancelMode(object sender, EventArgs e)
        {
            this.edtFileLocation.SelectionStart = 0;
            this.Focus();
        }

        /// <summary>
        /// Marks the metadata dirty only for user typing, not while RefreshInfoView is filling the
        /// boxes.
        /// </summary>
        private void edtFileInfo_TextChanged(object sender, EventArgs e)
        {
            if (!this.infoSetting)
            {
                this.infoChagned = true;
            }
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a left panel holding the file name, path, permission button and ten permission
        /// rows, a divider, and a scrollable right panel holding the preview and property fields.
        /// Each of the four metadata edit boxes wires TextChanged to edtFileInfo_TextChanged and
        /// both LostFocus and CancelMode to edtFileInfo_CancelMode.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new DORLAVIO.Ctrls.GPanel();
            this.gLabel10 = new DORLAVIO.Ctrls.GLabel();
            this.lblProducer = new DORLAVIO.Ctrls.GLabel();
            this.gLabel16 = new DORLAVIO.Ctrls.GLabel();
            this.lblFileCreator = new DORLAVIO.Ctrls.GLabel();
            this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel9 = new DORLAVIO.Ctrls.GLabel();
            this.lblPDFVersion = new DORLAVIO.Ctrls.GLabel();
            this.gLabel4 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel8 = new DORLAVIO.Ctrls.GLabel();
            this.lblFileModifiedDate = new DORLAVIO.Ctrls.GLabel();
            this.gLabel15 = new DORLAVIO.Ctrls.GLabel();
            this.lblPageCount = new DORLAVIO.Ctrls.GLabel();
            this.gLabel3 = new DORLAVIO.Ctrls.GLabel();
            this.lblPageSize = new DORLAVIO.Ctrls.GLabel();
            this.gLabel7 = new DORLAVIO.Ctrls.GLabel();
            this.lblFileCreatedDate = new DORLAVIO.Ctrls.GLabel();
            this.gLabel12 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel11 = new DORLAVIO.Ctrls.GLabel();
            this.lblFileLength = new DORLAVIO.Ctrls.GLabel();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel18 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel13 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel6 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.edtFileKeywords = new DORLAVIO.Ctrls.GEdit();
            this.edtFileSubject = new DORLAVIO.Ctrls.GEdit();
            this.edtFileAuthor = new DORLAVIO.Ctrls.GEdit();
            this.edtFileTitle = new DORLAVIO.Ctrls.GEdit();
            this.gPanel1 = new DORLAVIO.Ctrls.GPanel();
            this.gImage = new DORLAVIO.Ctrls.GImage();
            this.pnlLeft = new DORLAVIO.Ctrls.GPanel();
            this.imgFilePermission = new DORLAVIO.Ctrls.GImage();
            this.lblFileName = new DORLAVIO.Ctrls.GLabel();
            this.edtFileLocation = new DORLAVIO.Ctrls.GEdit();
            this.lblPermission = new DORLAVIO.Ctrls.GLabel();
            this.gLabel17 = new DORLAVIO.Ctrls.GLabel();
            this.btnFilePermission = new DORLAVIO.Ctrls.GButton();
            this.gPanel12 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel3 = new DORLAVIO.Ctrls.GPanel();
            this.pcCreateTemplate = new PermissionCtrl();
            this.pcSign = new PermissionCtrl();
            this.pcFill = new PermissionCtrl();
            this.pcComment = new PermissionCtrl();
            this.pcExtract = new PermissionCtrl();
            this.pcCopyForAccess = new PermissionCtrl();
            this.pcCopy = new PermissionCtrl();
            this.pcAssembly = new PermissionCtrl();
            this.pcChange = new PermissionCtrl();
            this.pcPrint = new PermissionCtrl();
            this.pnlMain.SuspendLayout();
            this.gPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgFilePermission)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlMain.AutoScroll = true;
            this.pnlMain.GControls.Add(this.gLabel10);
            this.pnlMain.GControls.Add(this.lblProducer);
            this.pnlMain.GControls.Add(this.gLabel16);
            this.pnlMain.GControls.Add(this.lblFileCreator);
            this.pnlMain.GControls.Add(this.gLabel5);
            this.pnlMain.GControls.Add(this.gLabel9);
            this.pnlMain.GControls.Add(this.lblPDFVersion);
            this.pnlMain.GControls.Add(this.gLabel4);
            this.pnlMain.GControls.Add(this.gLabel8);
            this.pnlMain.GControls.Add(this.lblFileModifiedDate);
            this.pnlMain.GControls.Add(this.gLabel15);
            this.pnlMain.GControls.Add(this.lblPageCount);
            this.pnlMain.GControls.Add(this.gLabel3);
            this.pnlMain.GControls.Add(this.lblPageSize);
            this.pnlMain.GControls.Add(this.gLabel7);
            this.pnlMain.GControls.Add(this.lblFileCreatedDate);
            this.pnlMain.GControls.Add(this.gLabel12);
            this.pnlMain.GControls.Add(this.gLabel11);
            this.pnlMain.GControls.Add(this.lblFileLength);
            this.pnlMain.GControls.Add(this.gLabel2);
            this.pnlMain.GControls.Add(this.gLabel18);
            this.pnlMain.GControls.Add(this.gLabel13);
            this.pnlMain.GControls.Add(this.gLabel6);
            this.pnlMain.GControls.Add(this.gLabel1);
            this.pnlMain.GControls.Add(this.edtFileKeywords);
            this.pnlMain.GControls.Add(this.edtFileSubject);
            this.pnlMain.GControls.Add(this.edtFileAuthor);
            this.pnlMain.GControls.Add(this.edtFileTitle);
            this.pnlMain.GControls.Add(this.gPanel1);
            this.pnlMain.Location = new System.Drawing.Point(470, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(327, 662);
            // 
            // gLabel10
            // 
            this.gLabel10.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel10.Location = new System.Drawing.Point(11, 305);
            this.gLabel10.Name = "gLabel10";
            this.gLabel10.Size = new System.Drawing.Size(120, 13);
            this.gLabel10.Text = "Subject:";
            this.gLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProducer
            // 
            this.lblProducer.AutoSize = true;
            this.lblProducer.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.lblProducer.Location = new System.Drawing.Point(137, 538);
            this.lblProducer.Name = "lblProducer";
            this.lblProducer.Size = new System.Drawing.Size(130, 13);
            this.lblProducer.Text = "                                         ";
            // 
            // gLabel16
            // 
            this.gLabel16.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel16.Location = new System.Drawing.Point(11, 557);
            this.gLabel16.Name = "gLabel16";
            this.gLabel16.Size = new System.Drawing.Size(120, 13);
            this.gLabel16.Text = "PDF Version:";
            this.gLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileCreator
            // 
            this.lblFileCreator.AutoSize = true;
            this.lblFileCreator.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.lblFileCreator.Location = new System.Drawing.Point(137, 576);
            this.lblFileCreator.Name = "lblFileCreator";
            this.lblFileCreator.Size = new System.Drawing.Size(130, 13);
            this.lblFileCreator.Text = "                                         ";
            // 
            // gLabel5
            // 
            this.gLabel5.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel5.Location = new System.Drawing.Point(11, 576);
            this.gLabel5.Name = "gLabel5";
            this.gLabel5.Size = new System.Drawing.Size(120, 13);
            this.gLabel5.Text = "Application:";
            this.gLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel9
            // 
            this.gLabel9.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel9.Location = new System.Drawing.Point(11, 476);
            this.gLabel9.Name = "gLabel9";
            this.gLabel9.Size = new System.Drawing.Size(120, 13);
            this.gLabel9.Text = "Author:";
            this.gLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPDFVersion
            // 
            this.lblPDFVersion.AutoSize = true;
            this.lblPDFVersion.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.lblPDFVersion.Location = new System.Drawing.Point(137, 557);
            this.lblPDFVersion.Name = "lblPDFVersion";
            this.lblPDFVersion.Size = new System.Drawing.Size(130, 13);
            this.lblPDFVersion.Text = "                                         ";
            // 
            // gLabel4
            // 
            this.gLabel4.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel4.Location = new System.Drawing.Point(11, 538);
            this.gLabel4.Name = "gLabel4";
            this.gLabel4.Size = new System.Drawing.Size(120, 13);
            this.gLabel4.Text = "PDF Producer:";
            this.gLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel8
            // 
            this.gLabel8.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel8.Location = new System.Drawing.Point(11, 279);
            this.gLabel8.Name = "gLabel8";
            this.gLabel8.Size = new System.Drawing.Size(120, 13);
            this.gLabel8.Text = "Title:";
            this.gLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileModifiedDate
            // 
            this.lblFileModifiedDate.AutoSize = true;
            this.lblFileModifiedDate.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.lblFileModifiedDate.Location = new System.Drawing.Point(136, 413);
            this.lblFileModifiedDate.Name = "lblFileModifiedDate";
            this.lblFileModifiedDate.Size = new System.Drawing.Size(130, 13);
            this.lblFileModifiedDate.Text = "                                         ";
            // 
            // gLabel15
            // 
            this.gLabel15.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel15.Location = new System.Drawing.Point(11, 413);
            this.gLabel15.Name = "gLabel15";
            this.gLabel15.Size = new System.Drawing.Size(120, 13);
            this.gLabel15.Text = "Last Modified:";
            this.gLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.lblPageCount.Location = new System.Drawing.Point(136, 258);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(130, 13);
            this.lblPageCount.Text = "                                         ";
            // 
            // gLabel3
            // 
            this.gLabel3.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel3.Location = new System.Drawing.Point(11, 258);
            this.gLabel3.Name = "gLabel3";
            this.gLabel3.Size = new System.Drawing.Size(120, 13);
            this.gLabel3.Text = "Number of Pages:";
            this.gLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPageSize
            // 
            this.lblPageSize.AutoSize = true;
            this.lblPageSize.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.lblPageSize.Location = new System.Drawing.Point(136, 239);
            this.lblPageSize.Name = "lblPageSize";
            this.lblPageSize.Size = new System.Drawing.Size(130, 13);
            this.lblPageSize.Text = "                                         ";
            // 
            // gLabel7
            // 
            this.gLabel7.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel7.Location = new System.Drawing.Point(11, 239);
            this.gLabel7.Name = "gLabel7";
            this.gLabel7.Size = new System.Drawing.Size(120, 13);
            this.gLabel7.Text = "Page Size:";
            this.gLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileCreatedDate
            // 
            this.lblFileCreatedDate.AutoSize = true;
            this.lblFileCreatedDate.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.lblFileCreatedDate.Location = new System.Drawing.Point(136, 394);
            this.lblFileCreatedDate.Name = "lblFileCreatedDate";
            this.lblFileCreatedDate.Size = new System.Drawing.Size(130, 13);
            this.lblFileCreatedDate.Text = "                                         ";
            // 
            // gLabel12
            // 
            this.gLabel12.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel12.Location = new System.Drawing.Point(11, 394);
            this.gLabel12.Name = "gLabel12";
            this.gLabel12.Size = new System.Drawing.Size(120, 13);
            this.gLabel12.Text = "Created:";
            this.gLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel11
            // 
            this.gLabel11.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel11.Location = new System.Drawing.Point(11, 331);
            this.gLabel11.Name = "gLabel11";
            this.gLabel11.Size = new System.Drawing.Size(120, 13);
            this.gLabel11.Text = "Keywords:";
            this.gLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileLength
            // 
            this.lblFileLength.AutoSize = true;
            this.lblFileLength.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.lblFileLength.Location = new System.Drawing.Point(136, 220);
            this.lblFileLength.Name = "lblFileLength";
            this.lblFileLength.Size = new System.Drawing.Size(130, 13);
            this.lblFileLength.Text = "                                         ";
            // 
            // gLabel2
            // 
            this.gLabel2.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.gLabel2.Location = new System.Drawing.Point(11, 220);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(120, 13);
            this.gLabel2.Text = "File Size:";
            this.gLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel18
            // 
            this.gLabel18.AutoSize = true;
            this.gLabel18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel18.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gLabel18.Location = new System.Drawing.Point(21, 512);
            this.gLabel18.Name = "gLabel18";
            this.gLabel18.Size = new System.Drawing.Size(125, 16);
            this.gLabel18.Text = "Advanced Properties";
            // 
            // gLabel13
            // 
            this.gLabel13.AutoSize = true;
            this.gLabel13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel13.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gLabel13.Location = new System.Drawing.Point(21, 449);
            this.gLabel13.Name = "gLabel13";
            this.gLabel13.Size = new System.Drawing.Size(92, 16);
            this.gLabel13.Text = "Pelated People";
            // 
            // gLabel6
            // 
            this.gLabel6.AutoSize = true;
            this.gLabel6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel6.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gLabel6.Location = new System.Drawing.Point(21, 368);
            this.gLabel6.Name = "gLabel6";
            this.gLabel6.Size = new System.Drawing.Size(87, 16);
            this.gLabel6.Text = "Related Dates";
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel1.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.gLabel1.Location = new System.Drawing.Point(21, 194);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(66, 16);
            this.gLabel1.Text = "Properties";
            // 
            // edtFileKeywords
            // 
            this.edtFileKeywords.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.edtFileKeywords.Location = new System.Drawing.Point(137, 328);
            this.edtFileKeywords.Name = "edtFileKeywords";
            this.edtFileKeywords.Size = new System.Drawing.Size(131, 20);
            this.edtFileKeywords.TabStop = true;
            this.edtFileKeywords.TextChanged += new System.EventHandler(this.edtFileInfo_TextChanged);
            this.edtFileKeywords.LostFocus += new System.EventHandler(this.edtFileInfo_CancelMode);
            this.edtFileKeywords.CancelMode += new System.EventHandler(this.edtFileInfo_CancelMode);
            // 
            // edtFileSubject
            // 
            this.edtFileSubject.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.edtFileSubject.Location = new System.Drawing.Point(137, 302);
            this.edtFileSubject.Name = "edtFileSubject";
            this.edtFileSubject.Size = new System.Drawing.Size(131, 20);
            this.edtFileSubject.TabStop = true;
            this.edtFileSubject.TextChanged += new System.EventHandler(this.edtFileInfo_TextChanged);
            this.edtFileSubject.LostFocus += new System.EventHandler(this.edtFileInfo_CancelMode);
            this.edtFileSubject.CancelMode += new System.EventHandler(this.edtFileInfo_CancelMode);
            // 
            // edtFileAuthor
            // 
            this.edtFileAuthor.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.edtFileAuthor.Location = new System.Drawing.Point(137, 473);
            this.edtFileAuthor.Name = "edtFileAuthor";
            this.edtFileAuthor.Size = new System.Drawing.Size(131, 20);
            this.edtFileAuthor.TabStop = true;
            this.edtFileAuthor.TextChanged += new System.EventHandler(this.edtFileInfo_TextChanged);
            this.edtFileAuthor.LostFocus += new System.EventHandler(this.edtFileInfo_CancelMode);
            this.edtFileAuthor.CancelMode += new System.EventHandler(this.edtFileInfo_CancelMode);
            // 
            // edtFileTitle
            // 
            this.edtFileTitle.ForeColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.edtFileTitle.Location = new System.Drawing.Point(137, 276);
            this.edtFileTitle.Name = "edtFileTitle";
            this.edtFileTitle.Size = new System.Drawing.Size(131, 20);
            this.edtFileTitle.TabStop = true;
            this.edtFileTitle.TextChanged += new System.EventHandler(this.edtFileInfo_TextChanged);
            this.edtFileTitle.LostFocus += new System.EventHandler(this.edtFileInfo_CancelMode);
            this.edtFileTitle.CancelMode += new System.EventHandler(this.edtFileInfo_CancelMode);
            // 
            // gPanel1
            // 
            this.gPanel1.BackgroundSkin = "ShadowImage";
            this.gPanel1.GControls.Add(this.gImage);
            this.gPanel1.Location = new System.Drawing.Point(24, 3);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(215, 172);
            // 
            // gImage
            // 
            this.gImage.InitialImage = null;
            this.gImage.Location = new System.Drawing.Point(4, 4);
            this.gImage.Name = "gImage";
            this.gImage.Size = new System.Drawing.Size(207, 164);
            this.gImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.GControls.Add(this.imgFilePermission);
            this.pnlLeft.GControls.Add(this.lblFileName);
            this.pnlLeft.GControls.Add(this.edtFileLocation);
            this.pnlLeft.GControls.Add(this.lblPermission);
            this.pnlLeft.GControls.Add(this.gLabel17);
            this.pnlLeft.GControls.Add(this.pcCreateTemplate);
            this.pnlLeft.GControls.Add(this.pcSign);
            this.pnlLeft.GControls.Add(this.pcFill);
            this.pnlLeft.GControls.Add(this.pcComment);
            this.pnlLeft.GControls.Add(this.pcExtract);
            this.pnlLeft.GControls.Add(this.pcCopyForAccess);
            this.pnlLeft.GControls.Add(this.pcCopy);
            this.pnlLeft.GControls.Add(this.pcAssembly);
            this.pnlLeft.GControls.Add(this.pcChange);
            this.pnlLeft.GControls.Add(this.pcPrint);
            this.pnlLeft.GControls.Add(this.btnFilePermission);
            this.pnlLeft.GControls.Add(this.gPanel12);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(459, 662);
            // 
            // imgFilePermission
            // 
            this.imgFilePermission.Location = new System.Drawing.Point(40, 86);
            this.imgFilePermission.Name = "imgFilePermission";
            this.imgFilePermission.Size = new System.Drawing.Size(406, 336);
            this.imgFilePermission.SkinName = "FilePermissionBkg";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblFileName.Location = new System.Drawing.Point(35, 7);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(421, 30);
            this.lblFileName.Text = "Information about";
            // 
            // edtFileLocation
            // 
            this.edtFileLocation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edtFileLocation.BackColor = System.Drawing.Color.Transparent;
            this.edtFileLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edtFileLocation.ForeColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.edtFileLocation.Location = new System.Drawing.Point(37, 43);
            this.edtFileLocation.Name = "edtFileLocation";
            this.edtFileLocation.PlaceHolderText = "file not found";
            this.edtFileLocation.ReadOnly = true;
            this.edtFileLocation.ReadOnlyBackColor = System.Drawing.Color.Transparent;
            this.edtFileLocation.Size = new System.Drawing.Size(409, 23);
            this.edtFileLocation.SkinName = "EditNoBorder";
            this.edtFileLocation.TabStop = true;
            this.edtFileLocation.CancelMode += new System.EventHandler(this.edtFileLocation_CancelMode);
            // 
            // lblPermission
            // 
            this.lblPermission.AutoSize = true;
            this.lblPermission.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblPermission.Location = new System.Drawing.Point(161, 122);
            this.lblPermission.Name = "lblPermission";
            this.lblPermission.Size = new System.Drawing.Size(161, 13);
            this.lblPermission.Text = "Document restrictions summary:";
            // 
            // gLabel17
            // 
            this.gLabel17.AutoSize = true;
            this.gLabel17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLabel17.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.gLabel17.Location = new System.Drawing.Point(161, 102);
            this.gLabel17.Name = "gLabel17";
            this.gLabel17.Size = new System.Drawing.Size(84, 16);
            this.gLabel17.Text = "Permissions";
            // 
            // btnFilePermission
            // 
            this.btnFilePermission.BackgroundSkin = "btnFilePermission";
            this.btnFilePermission.GlyphSkin = "FilePermissionGlyph(0)";
            this.btnFilePermission.Location = new System.Drawing.Point(57, 101);
            this.btnFilePermission.Name = "btnFilePermission";
            this.btnFilePermission.Size = new System.Drawing.Size(88, 85);
            this.btnFilePermission.Spacing = 5;
            this.btnFilePermission.Text = "Document";
            this.btnFilePermission.TextGlyphRelation = TextGlyphRelation.GlyphAboveText;
            this.btnFilePermission.Click += new System.EventHandler(this.btnFilePermission_Click);
            // 
            // gPanel12
            // 
            this.gPanel12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gPanel12.BackgroundSkin = "DashPanel";
            this.gPanel12.Location = new System.Drawing.Point(40, 75);
            this.gPanel12.Name = "gPanel12";
            this.gPanel12.Size = new System.Drawing.Size(406, 5);
            this.gPanel12.TabIndex = 11;
            // 
            // gPanel3
            // 
            this.gPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.gPanel3.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.gPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gPanel3.Location = new System.Drawing.Point(462, 15);
            this.gPanel3.Name = "gPanel3";
            this.gPanel3.Size = new System.Drawing.Size(2, 630);
            this.gPanel3.TabIndex = 3;
            // 
            // pcCreateTemplate
            // 
            this.pcCreateTemplate.ImgHeight = 16;
            this.pcCreateTemplate.ImgSkinName = "";
            this.pcCreateTemplate.ImgWidth = 16;
            this.pcCreateTemplate.Location = new System.Drawing.Point(166, 321);
            this.pcCreateTemplate.Name = "pcCreateTemplate";
            this.pcCreateTemplate.PermissionText = " Creation of template pages";
            this.pcCreateTemplate.Size = new System.Drawing.Size(270, 16);
            this.pcCreateTemplate.TabIndex = 4;
            this.pcCreateTemplate.TabStop = true;
            // 
            // pcSign
            // 
            this.pcSign.ImgHeight = 16;
            this.pcSign.ImgSkinName = "";
            this.pcSign.ImgWidth = 16;
            this.pcSign.Location = new System.Drawing.Point(166, 301);
            this.pcSign.Name = "pcSign";
            this.pcSign.PermissionText = " Signing";
            this.pcSign.Size = new System.Drawing.Size(270, 16);
            this.pcSign.TabIndex = 5;
            this.pcSign.TabStop = true;
            // 
            // pcFill
            // 
            this.pcFill.ImgHeight = 16;
            this.pcFill.ImgSkinName = "";
            this.pcFill.ImgWidth = 16;
            this.pcFill.Location = new System.Drawing.Point(166, 281);
            this.pcFill.Name = "pcFill";
            this.pcFill.PermissionText = " Filling of form fields";
            this.pcFill.Size = new System.Drawing.Size(270, 16);
            this.pcFill.TabIndex = 3;
            this.pcFill.TabStop = true;
            // 
            // pcComment
            // 
            this.pcComment.ImgHeight = 16;
            this.pcComment.ImgSkinName = "";
            this.pcComment.ImgWidth = 16;
            this.pcComment.Location = new System.Drawing.Point(166, 261);
            this.pcComment.Name = "pcComment";
            this.pcComment.PermissionText = " Commenting";
            this.pcComment.Size = new System.Drawing.Size(270, 16);
            this.pcComment.TabIndex = 1;
            this.pcComment.TabStop = true;
            // 
            // pcExtract
            // 
            this.pcExtract.ImgHeight = 16;
            this.pcExtract.ImgSkinName = "";
            this.pcExtract.ImgWidth = 16;
            this.pcExtract.Location = new System.Drawing.Point(166, 241);
            this.pcExtract.Name = "pcExtract";
            this.pcExtract.PermissionText = " Page extraction";
            this.pcExtract.Size = new System.Drawing.Size(270, 16);
            this.pcExtract.TabIndex = 2;
            this.pcExtract.TabStop = true;
            // 
            // pcCopyForAccess
            // 
            this.pcCopyForAccess.ImgHeight = 16;
            this.pcCopyForAccess.ImgSkinName = "";
            this.pcCopyForAccess.ImgWidth = 16;
            this.pcCopyForAccess.Location = new System.Drawing.Point(166, 221);
            this.pcCopyForAccess.Name = "pcCopyForAccess";
            this.pcCopyForAccess.PermissionText = " Content copying for accessibility";
            this.pcCopyForAccess.Size = new System.Drawing.Size(270, 16);
            this.pcCopyForAccess.TabIndex = 9;
            this.pcCopyForAccess.TabStop = true;
            // 
            // pcCopy
            // 
            this.pcCopy.ImgHeight = 16;
            this.pcCopy.ImgSkinName = "";
            this.pcCopy.ImgWidth = 16;
            this.pcCopy.Location = new System.Drawing.Point(166, 201);
            this.pcCopy.Name = "pcCopy";
            this.pcCopy.PermissionText = " Cotent copying";
            this.pcCopy.Size = new System.Drawing.Size(270, 16);
            this.pcCopy.TabIndex = 10;
            this.pcCopy.TabStop = true;
            // 
            // pcAssembly
            // 
            this.pcAssembly.ImgHeight = 16;
            this.pcAssembly.ImgSkinName = "";
            this.pcAssembly.ImgWidth = 16;
            this.pcAssembly.Location = new System.Drawing.Point(166, 181);
            this.pcAssembly.Name = "pcAssembly";
            this.pcAssembly.PermissionText = " Document assembly";
            this.pcAssembly.Size = new System.Drawing.Size(270, 16);
            this.pcAssembly.TabIndex = 8;
            this.pcAssembly.TabStop = true;
            // 
            // pcChange
            // 
            this.pcChange.ImgHeight = 16;
            this.pcChange.ImgSkinName = "";
            this.pcChange.ImgWidth = 16;
            this.pcChange.Location = new System.Drawing.Point(166, 161);
            this.pcChange.Name = "pcChange";
            this.pcChange.PermissionText = " Changeing the document";
            this.pcChange.Size = new System.Drawing.Size(270, 16);
            this.pcChange.TabIndex = 6;
            this.pcChange.TabStop = true;
            // 
            // pcPrint
            // 
            this.pcPrint.ImgHeight = 16;
            this.pcPrint.ImgSkinName = "";
            this.pcPrint.ImgWidth = 16;
            this.pcPrint.Location = new System.Drawing.Point(166, 141);
            this.pcPrint.Name = "pcPrint";
            this.pcPrint.PermissionText = " Printing";
            this.pcPrint.Size = new System.Drawing.Size(270, 16);
            this.pcPrint.TabIndex = 7;
            this.pcPrint.TabStop = true;
            // 
            // FileProperty
            // 
            this.GControls.Add(this.pnlMain);
            this.GControls.Add(this.pnlLeft);
            this.GControls.Add(this.gPanel3);
            this.Name = "FileProperty";
            this.Size = new System.Drawing.Size(800, 662);
            this.Load += new System.EventHandler(this.FileProperty_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.gPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgFilePermission)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The lbl fields are filled by RefreshInfoView, the four metadata edt fields are written
        /// back by edtFileInfo_CancelMode, and the pc fields are skinned by GetDocPermissions.
        /// </summary>
        private DORLAVIO.Ctrls.GPanel pnlMain;
        private DORLAVIO.Ctrls.GLabel gLabel10;
        private DORLAVIO.Ctrls.GLabel gLabel5;
        private DORLAVIO.Ctrls.GLabel gLabel9;
        private DORLAVIO.Ctrls.GLabel gLabel4;
        private DORLAVIO.Ctrls.GLabel gLabel8;
        private DORLAVIO.Ctrls.GLabel gLabel15;
        private DORLAVIO.Ctrls.GLabel gLabel3;
        private DORLAVIO.Ctrls.GLabel gLabel7;
        private DORLAVIO.Ctrls.GLabel gLabel12;
        private DORLAVIO.Ctrls.GLabel gLabel11;
        private DORLAVIO.Ctrls.GLabel gLabel2;
        private DORLAVIO.Ctrls.GLabel gLabel1;
        private DORLAVIO.Ctrls.GLabel lblFileCreator;
        private DORLAVIO.Ctrls.GLabel lblPDFVersion;
        private DORLAVIO.Ctrls.GLabel lblFileModifiedDate;
        private DORLAVIO.Ctrls.GLabel lblPageCount;
        private DORLAVIO.Ctrls.GLabel lblPageSize;
        private DORLAVIO.Ctrls.GLabel lblFileCreatedDate;
        private DORLAVIO.Ctrls.GLabel lblFileLength;
        private DORLAVIO.Ctrls.GEdit edtFileKeywords;
        private DORLAVIO.Ctrls.GEdit edtFileSubject;
        private DORLAVIO.Ctrls.GEdit edtFileAuthor;
        private DORLAVIO.Ctrls.GEdit edtFileTitle;
        private DORLAVIO.Ctrls.GImage gImage;
        private DORLAVIO.Ctrls.GLabel gLabel6;
        private DORLAVIO.Ctrls.GLabel gLabel13;
        private DORLAVIO.Ctrls.GLabel lblProducer;
        private DORLAVIO.Ctrls.GLabel gLabel16;
        private DORLAVIO.Ctrls.GLabel gLabel18;
        private DORLAVIO.Ctrls.GPanel pnlLeft;
        private DORLAVIO.Ctrls.GLabel lblFileName;
        private DORLAVIO.Ctrls.GEdit edtFileLocation;
        private DORLAVIO.Ctrls.GLabel lblPermission;
        private DORLAVIO.Ctrls.GLabel gLabel17;
        private PermissionCtrl pcCreateTemplate;
        private PermissionCtrl pcSign;
        private PermissionCtrl pcFill;
        private PermissionCtrl pcComment;
        private PermissionCtrl pcExtract;
        private PermissionCtrl pcCopyForAccess;
        private PermissionCtrl pcCopy;
        private PermissionCtrl pcAssembly;
        private PermissionCtrl pcChange;
        private PermissionCtrl pcPrint;
        private DORLAVIO.Ctrls.GPanel gPanel1;
        private DORLAVIO.Ctrls.GButton btnFilePermission;
        private DORLAVIO.Ctrls.GImage imgFilePermission;
        private DORLAVIO.Ctrls.GPanel gPanel3;
        private DORLAVIO.Ctrls.GPanel gPanel12;
        #endregion
    }
}
