/*
 * Runs the navigation side panel of a PDF editor: a strip of four toggle tabs opens a resizable
 * main panel that holds page thumbnails, a bookmark tree, an annotation list or a text search.
 * Setting EditorProj subscribes to project events, and when a file loads InitDatas wires the
 * document, bookmark and annotation events, while UpdateControls refills the three list views from
 * the document. Thumbnails render lazily: visible pages are queued in willRenderPages and rendered
 * one at a time, and each finished image starts the next render. Search runs on a single
 * background thread that fetches one batch of results each time the UI thread signals
 * searchResetEvent. Page, bookmark and print commands from the context menus are passed to the
 * parent EditorForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using nsPDFEditor_CLR;
using DORLAVIO.Ctrls;
using PdfEditor.BLL;
using PdfEditor.Base;
using PdfEditor.Controls.AnnotationCtrls;
using PdfEditor.Controls.Search;
using PdfEditor.Forms;
using PdfEditor.Utils;
using BLL;
using Common.Utils;
using PdfEditor.Forms.GARNOVO;

namespace PdfEditor.Controls
{
    [ToolboxItem(true)]
    public partial class PdfNavigation : GUserControl
    {
        /// <summary>
        /// 默认主面板宽度
        /// </summary>
        private const int DefaultMainWidth = 200;
        /// <summary>
        /// 最小主面板宽度
        /// </summary>
        private const int MiniMainWidth = 80;

        /// <summary>
        /// 当前激活的Tab
        /// </summary>
        private GButton activedTab;

        /// <summary>
        /// 当前主面板宽度
        /// </summary>
        private int curMainWidth = DefaultMainWidth;
        
        /// <summary>
        /// Raises SearchEvent for each search batch; created in the EditorProj setter and passed to
        /// searchResult.NextResult by the background search thread.
        /// </summary>
        private LibPDFNotify notify;
        /// <summary>
        /// The running search, produced by ExecuteSearch and read by both the search thread and
        /// ShowSearchResult; set to null once a search reports it has finished, which is how
        /// StartSearch knows there is nothing to cancel.
        /// </summary>
        private ClrSearchResult searchResult;
        /// <summary>
        /// Scratch list holding the latest batch returned by searchResult.GetData; ShowSearchResult
        /// clears it after adding the items to the list.
        /// </summary>
        private IList<ClrSearchData> searchDataList;
        /// <summary>
        /// Gate for the search thread: each Set lets DoSearch fetch exactly one more batch, because
        /// an AutoResetEvent releases one waiter and then resets itself.
        /// </summary>
        private AutoResetEvent searchResetEvent;
        /// <summary>
        /// Created on the first search and reused by every later search, since DoSearch loops
        /// forever waiting on searchResetEvent.
        /// </summary>
        private Thread searchThread;
        /// <summary>
        /// Created lazily by the Notify property and reset to null on file close, so the next
        /// document gets a notifier bound to its own page renderer.
        /// </summary>
        private RenderPageNotify renderPageNotify;
        /// <summary>
        /// True while more search batches are expected; notify_SearchEvent clears it when a
        /// Searching notification reports completion, and ShowSearchResult then ends the search
        /// instead of requesting another batch.
        /// </summary>
        private bool isGoOn = true;

        /// <summary>
        /// 需要渲染的页面列表
        /// </summary>
        private Collection<LibPdfPage> willRenderPages = new Collection<LibPdfPage>();
        /// <summary>
        /// 页面渲染列表的同步锁
        /// </summary>
        private object willRenderPagesLock = new object();
        /// <summary>
        /// Last tab that was shown; SetNavVisible reopens it when the panel is toggled back on
        /// while every tab is unchecked.
        /// </summary>
        private NavigationTabType prevNavTabtype;

        /// <summary>
        /// 搜索过程中用户修改过文档内容或搜索内容等
        /// </summary>
        private bool isDocChanged;
        /// <summary>
        /// Works with isDocChanged to decide whether a click in the search results asks the user to
        /// search again: the question is asked only when isReminded is false and isDocChanged is
        /// true, and asking sets isReminded back to true so it is asked once per change.
        /// </summary>
        private bool isReminded = true;

        /// <summary>
        /// Set by InitDatas so that the first UpdateThumbnail after a file load selects page one;
        /// UpdateThumbnail then clears it.
        /// </summary>
        private bool fistLoad;
        /// <summary>
        /// Allowed thumbnail scales in ascending order; ThumbnailZoomIn and ThumbnailZoomOut step
        /// to the neighbouring entry, and the menu disables each zoom item at the first or last
        /// entry.
        /// </summary>
        private int[] zoomScaleValue = new int[] { 1, 2, 3, 5, 8, 10, 15 };

        /// <summary>
        /// The project whose Document supplies pages, bookmarks and annotations; most handlers
        /// dereference it without a null check, so they assume EditorProj has been set.
        /// </summary>
        private EditorProj editorProj;

        /// <summary>
        /// 创建NavigationButton
        /// </summary>
        public PdfNavigation()
        {
            // Designer setup has to come first, because every statement below uses controls that
            // InitializeComponent creates.
            InitializeComponent();

            // TabCheckChanged and SetNavVisible cast Tag back to NavigationTabType, so every tab
            // button needs one of these tags or the cast fails.
            this.btnThumbnailPage.Tag = NavigationTabType.Thumbnail;
            this.btnBookmarkPage.Tag = NavigationTabType.Bookmark;
            this.btnAnnotationPage.Tag = NavigationTabType.Annotation;
            this.btnSearchPage.Tag = NavigationTabType.Search;

            // Thumbnail items are centred horizontally in the photo view.
            this.phvThumbnail.CenterItem = true;
            // Losing focus ends any bookmark drag in progress and removes the insert mark through
            // EndDragBookmark.
            this.tvBookmark.LostFocus += tvBookmark_LostFocus;
            this.clbAnnotationList.LostFocus += clbAnnotationList_LostFocus;

            // The animation drives drag reordering of thumbnails; its two events let this control
            // veto a move by permission and then perform the move on the document itself.
            DragThumbAnimation animation = new DragThumbAnimation(this.phvThumbnail);
            animation.MoveingItem += animation_MoveingItem;
            animation.PerpareMoveItem += animation_PerpareMoveItem;
            SetLanguage();
        }

        /// <summary>
        /// Returns null when no project or document is loaded; LoadBookMarks, InitMgrEvent and the
        /// drag code dereference it directly, so they must only run with a document present.
        /// </summary>
        private LibBookmarkMgr bookmarkMgr
        {
            get
            {
                if (EditorProj != null && EditorProj.Document != null)
                {
                    return EditorProj.Document.BookmarkMgr;
                }
                return null;
            }
        }

        /// <summary>
        /// Same null rule as bookmarkMgr, used by the annotation list and by DeleteSelectedAnno.
        /// </summary>
        private LibAnnotationMgr annotationMgr
        {
            get
            {
                if (EditorProj != null && EditorProj.Document != null)
                {
                    return EditorProj.Document.AnnotationMgr;
                }
                return null;
            }
        }


        private void animation_PerpareMoveItem(object sender, DragThumbAnimation.MoveItemEventAgrs e)
        {
            // Cancels the thumbnail drag before anything moves when the document's permissions
            // forbid moving pages.
            if (!EditorProj.PermissionInstance.CanMovePage)
            {
                e.Cancel = true;
            }
        }

        private void animation_MoveingItem(object sender, DragThumbAnimation.MoveingItemEventAgrs e)
        {
            // The animation's built-in item reordering is switched off; the pages are moved in the
            // document below and the thumbnails are rebuilt from the document afterwards.
            e.CancelPreDefineMove = true;
            if (e.Lst != null && this.editorProj.Document != null)
            {
                // e.Lst holds the dragged thumbnail items; their 0-based Index values are turned
                // into the matching native pages.
                List<ClrPage> lstPage = new List<ClrPage>();
                for (int i = 0; i < e.Lst.Count; i++)
                {
                    lstPage.Add(this.editorProj.Document.Pages[e.Lst[i].Index].ClrPage);
                }
                // refPageIndex picks the page passed to MovePages as the reference, and -1 means
                // no reference page (null). With five pages: EndIndex 2 moving Back gives 3 and
                // moving Front gives 1; EndIndex 0 gives 1 for Back and 0 for Front; EndIndex 4,
                // the last page, gives -1 for Back and 4 for Front. A direction that is neither
                // Back nor Front leaves -1.
                int refPageIndex = -1;
                ClrPage refPage = null;
                if (e.EndIndex ==  0)
                {
                    if (e.MoveDirection == MoveDireType.Back)
                    {
                        refPageIndex = 1;
                    }
                    else if (e.MoveDirection == MoveDireType.Front)
                    {
                        refPageIndex = 0;
                    }
                }
                else if (e.EndIndex == this.editorProj.Document.Pages.Count - 1)
                {
                    if (e.MoveDirection == MoveDireType.Back)
                    {
                        refPageIndex = -1;
                    }
                    else if (e.MoveDirection == MoveDireType.Front)
                    {
                        refPageIndex = this.editorProj.Document.Pages.Count - 1;
                    }
                }
                else
                {
                    if (e.MoveDirection == MoveDireType.Back)
                    {
                        refPageIndex = e.EndIndex + 1;
                    }
                    else if (e.MoveDirection == MoveDireType.Front)
                    {
                        refPageIndex = e.EndIndex - 1;
                    }
                }
                refPage = refPageIndex == -1 ? null : this.editorProj.Document.Pages[refPageIndex].ClrPage;
                this.editorProj.Document.MovePages(lstPage, refPage);
                // ClrPage.PageNumber is 1-based, so after the move the view jumps to the new
                // position of the first moved page, which is PageNumber minus one.
                if (lstPage.Count > 0)
                {
                    this.PdfListView.GotoPage(lstPage[0].PageNumber - 1);
                }
                // Reselects each moved page at its new position; the range check skips any page
                // number that the thumbnail list does not yet hold.
                foreach (ClrPage clrPage in lstPage)
                {
                    if (clrPage.PageNumber > 0 && clrPage.PageNumber <= this.phvThumbnail.Items.Count)
                    {
                        this.phvThumbnail.Items[clrPage.PageNumber - 1].Selected = true;
                    }
                }
            }
        }

        private void SetLanguage()
        {
            // Replaces the designer's fixed menu texts with localized strings, so it must run
            // after InitializeComponent.
            miInsertPage.Text = CommonLanguages.Menu_menuThumbnail_miInsertPage;
            miInsertBlankPage.Text = CommonLanguages.Menu_menuThumbnail_miInsertBlankPage;
            miInsertPageFromPDF.Text = CommonLanguages.Menu_menuThumbnail_miInsertPageFromPDF;
            miExtractPage.Text = CommonLanguages.Menu_menuThumbnail_miExtractPage;
            miDeletePage.Text = CommonLanguages.Menu_menuThumbnail_miDeletePage;
            miPrintPage.Text = CommonLanguages.Menu_menuThumbnail_miPrintPage;
            // ThumbnailZoomOut (miZoomOutPage) grows the thumbnails and ThumbnailZoomIn shrinks them.
            miZoomOutPage.Text = CommonLanguages.Menu_menuThumbnail_miZoomInPage;
            miZoomInPage.Text = CommonLanguages.Menu_menuThumbnail_miZoomOutPage;
            miRotatePage.Text = CommonLanguages.Menu_menuThumbnail_miRotatePage;

            // Bookmark context-menu captions.
            MenuItemBKInsert.Text = CommonLanguages.Menu_menuBookmark_MenuItemBKInsert;
            MenuItemBKRename.Text = CommonLanguages.Menu_menuBookmark_MenuItemBKRename;
            MenuItemBkDelete.Text = CommonLanguages.Menu_menuBookmark_MenuItemBkDelete;
            MenuItemBkSetTarget.Text = CommonLanguages.Menu_menuBookmark_MenuItemBkSetTarget;
            MenuItemBkExpCurBk.Text = CommonLanguages.Menu_menuBookmark_MenuItemBkExpCurBk;
            MenuItemBKExpAllBks.Text = CommonLanguages.Menu_menuBookmark_MenuItemBKExpAllBks;
            MenuItemBKCollAllBks.Text = CommonLanguages.Menu_menuBookmark_MenuItemBKCollAllBks;
            MenuItemBkExtract.Text = CommonLanguages.Menu_menuBookmark_MenuItemBkExtract;
            MenuItemBkPrintPages.Text = CommonLanguages.Menu_menuBookmark_MenuItemBkPrintPages;

            // Annotation context-menu captions.
            MenuItemAnnoDelete.Text = CommonLanguages.Menu_menuAnnotation_MenuItemAnnoDelete;
            MenuItemAnnoExpAll.Text = CommonLanguages.Menu_menuAnnotation_MenuItemAnnoExpAll;
            MenuItemAnnoCollAll.Text = CommonLanguages.Menu_menuAnnotation_MenuItemAnnoCollAll;
        }

        /// <summary>
        /// 获取或设置编辑工程
        /// </summary>
        public EditorProj EditorProj
        {
            get { return editorProj; }
            set
            {
                // Handlers are attached to every non-null project that is assigned, and a new
                // search event, notifier and subscription are built each time, so search state
                // does not carry over from an earlier assignment.
                editorProj = value;
                if (editorProj != null)
                {
                    this.editorProj.CurrentPageIndexChanged += new EventHandler(editorProj_CurrentPageIndexChanged);
                    this.editorProj.FileLoaded += new EventHandler(editorProj_FileLoaded);
                    this.editorProj.FileClosed += new EventHandler(editorProj_FileClosed);
                    this.editorProj.FileClosedBefore += editorProj_BeforeFileCloseing;
                    // Must exist before any search runs, because ExecuteSearch calls Set on it and
                    // DoSearch waits on it.
                    this.searchResetEvent = new AutoResetEvent(false);
                    notify = new LibPDFNotify();
                    notify.SearchEvent += new SearchEventHandler(notify_SearchEvent);
                }
            }
        }
        private void editorProj_BeforeFileCloseing(object sender, EventArgs e)
        {
            // Invoke, not BeginInvoke, so that a running search is stopped on the UI thread before
            // the closing code continues.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    this.FileCloseBeforeDataReset();
                }));
                return;
            }
            this.FileCloseBeforeDataReset();
        }
        private void editorProj_FileClosed(object sender, EventArgs e)
        {
            // Marshals the reset onto the UI thread, because file events can be raised off it and
            // the reset touches controls.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    this.FileCloseDataReset();
                }));
                return;
            }
            this.FileCloseDataReset();
        }
        void FileCloseBeforeDataReset()
        {
            // btnSearch stays checked while a search runs; calling its click handler reaches the
            // Cancel branch of StartSearch.
            if (this.btnSearch.Checked)
            {
                btnSearch_Click(null, EventArgs.Empty);
            }
        }
        void FileCloseDataReset()
        {
            // Returns the annotation sort to the time button and empties the bookmark tree and the
            // search results so nothing from the closed file remains.
            this.btnSortTime.Checked = true;
            this.tvBookmark.Nodes.Clear();
            this.txtSearch.Clear();
            this.clbSearchList.Items.Clear();
            // Dropping the notifier makes Notify build a new one from the next document's page
            // renderer.
            this.renderPageNotify = null;
        }

        private void editorProj_FileLoaded(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Runs InitDatas on the UI thread when the load event arrives from another thread.
                this.Invoke(new MethodInvoker(InitDatas));
                return;
            }
            this.InitDatas();
        }

        private void InitDatas()
        {
            // Page-structure events from the document mark search results as stale; see
            // Document_OperationProgressEvented.
            this.editorProj.Document.OperationProgressEvented += Document_OperationProgressEvented;
            InitMgrEvent();
            // Setting the scale resizes the thumbnail slots and queues the visible pages for
            // rendering through ReRenderAllThumbnails.
            this.ThumbnailScale = 5;
            curMainWidth = DefaultMainWidth;
            // Makes the next UpdateThumbnail select the first page.
            fistLoad = true;
        }

        private void InitMgrEvent()
        {
            // Both managers come from the current Document, so this throws if no document is
            // loaded.
            this.bookmarkMgr.BookmarkEvented += bookmarkMgr_BookmarkEvented;
            this.annotationMgr.AnnotationEvented += annotationMgr_AnnotationEvented;
        }
        public void UpdateMgrEvent()
        {
            // Lets callers reattach the manager handlers, for example when the document's managers
            // are rebuilt; it needs a loaded document like InitMgrEvent.
            InitMgrEvent();
        }
        /// <summary>
        /// 文档被更改的事件响应
        /// </summary>
        private void Document_OperationProgressEvented(object sender, PdfEventArgs e)
        {
            // Only operations that add, remove, reorder or rotate pages make existing search hits
            // stale; other notifications leave the flags alone.
            if (e.NotifyId == ClrNotification.Type.Move_Page 
                || e.NotifyId == ClrNotification.Type.Extract_Pages 
                || e.NotifyId == ClrNotification.Type.Delete_Pages 
                || e.NotifyId == ClrNotification.Type.Insert_Page 
                || e.NotifyId == ClrNotification.Type.Rotate_Pages)
            {
                // Arms the question asked in clbSearchList_MouseClick the next time a result is
                // clicked.
                this.isReminded = false;
                this.isDocChanged = true;
            }
        }

        /// <summary>
        /// 当前页面变化响应
        /// </summary>
        private void editorProj_CurrentPageIndexChanged(object sender, EventArgs e)
        {
            // Keeps the thumbnail selection in step with the current page when the page changes
            // elsewhere, such as by scrolling the main view.
            int i = this.editorProj.CurPageIndex;
            if (i >= 0 && i < this.phvThumbnail.Items.Count)
            {
                // Skips the update when the thumbnail already shows this page, so an index that
                // already matches is not cleared and set again.
                if (i != this.phvThumbnail.SelectedIndex)
                {
                    this.phvThumbnail.SelectedItems.Clear();
                    //让这个操作放到最后，来显示
                    this.phvThumbnail.SelectedIndex = this.editorProj.CurPageIndex;
                    // Scrolls the thumbnail list so the newly selected page is on screen.
                    this.phvThumbnail.MakeItemVisible(this.editorProj.CurPageIndex);
                }
            }
        }

        /// <summary>
        /// 窗体鼠标点击响应
        /// </summary>
        private void PdfListView_MouseClickPage(MouseClickPageArgs e)
        {
            // A click on a page in the main view makes that page the only selected thumbnail.
            this.phvThumbnail.SelectedItems.Clear();
            //让这个操作放到最后，来显示
            this.phvThumbnail.SelectedIndex = this.editorProj.CurPageIndex;
        }
        /// <summary>
        /// Backing field for PdfListView; also read directly in
        /// clbAnnotationList_SelectedIndexChanged.
        /// </summary>
        PdfListView pdfListView;
        /// <summary>
        /// 设置和获取窗体
        /// </summary>
        public PdfListView PdfListView
        {
            get { return pdfListView; }
            set
            {
                // Subscribing only when the value changes keeps a repeated assignment of the same
                // view from attaching the click handler twice.
                if (pdfListView != value)
                {
                    pdfListView = value;
                    if (pdfListView != null)
                    {
                        this.pdfListView.MouseClickPage += new PdfListView.MouseClickPageEventHandler(this.PdfListView_MouseClickPage);
                    }
                }
            }
        }

        /// <summary>
        /// 更新控件
        /// </summary>
        public void UpdateControls()
        {
            // Rebuilds all three views from the current document; each update returns early when
            // EditorProj is null.
            UpdateThumbnail();
            UpdateAnnotation();
            UpdateBookmark();
        }

        /// <summary>
        /// 全选
        /// </summary>
        public void SelectAll()
        {
        }

        /// <summary>
        /// 复制
        /// </summary>
        public void Copy()
        {
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public void Paste()
        {
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            // Deletes whatever the focused list shows: selected bookmarks when the tree has focus,
            // selected annotations when the annotation list does, each gated by its permission.
            if (this.tvBookmark.Focused)
            {
                if (this.editorProj.PermissionInstance.CanDelBookmark)
                {
                    DelSelectedBookmarks();
                }
            }
            else if (this.clbAnnotationList.Focused)
            {
                // Skips annotation deletion while keyboard focus is inside an edit control of the
                // host form, so a Delete key meant for text does not remove annotations.
                if (!Common.Utils.DORLAVIOTools.IsFocusInEditControl(this.TopControl as GHostForm))
                {

                    if (this.editorProj.PermissionInstance.CanComment)
                    {
                        DeleteSelectedAnno();
                        if (this.PdfListView != null)
                        {
                            // Clears the main view's selection, which may still reference the
                            // deleted annotations.
                            this.PdfListView.ClearSelection();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 更新缩略图
        /// </summary>
        private void UpdateThumbnail()
        {
            if (EditorProj == null)
            {
                return;
            }
            // One item per page, labelled with its 1-based page number, for example "1" to "12"
            // for a 12-page file; images are filled in later by the render queue.
            this.phvThumbnail.Items.Clear();
            for (int i = 0; i < EditorProj.Document.PageCount; i++)
            {
                this.phvThumbnail.Items.Add((i + 1).ToString());
            }
            // Only the first update after a file load forces page one to be selected; later
            // rebuilds keep whatever selection the view has.
            if (this.fistLoad && this.phvThumbnail.Items.Count > 0)
            {
                this.phvThumbnail.SelectedIndex = 0;
                this.fistLoad = false;
            }
            // Queues rendering for whichever thumbnails are now visible.
            GetNeedRenderThumbnails();

        }

        /// <summary>
        /// 获取需要渲染的缩略图
        /// </summary>
        public void GetNeedRenderThumbnails()
        {
            try
            {
                if (EditorProj == null || EditorProj.Document == null)
                {
                    return;
                }
                // Any pages queued for an earlier scroll position are dropped, so only the current
                // visible range is rendered.
                lock (this.willRenderPagesLock)
                {
                    this.willRenderPages.Clear();
                }
                int start = 0;
                int end = 0;
                // Asks the view for the first and last visible item indexes; a negative start
                // means nothing is visible, so nothing is queued.
                this.phvThumbnail.GetVisibleRange(ref start, ref end);
                if (start < 0)
                {
                    return;
                }
                // Queues visible pages that have no image; because StartRenerThumbnail takes the
                // last queued page first, the page at end renders first and start renders last.
                for (int i = start; i <= end; i++)
                {
                    if (this.phvThumbnail.Items[i].Image == null)
                    {
                        AddRenderPageTask(EditorProj.Document.Pages[i]);
                    }
                }
                // Frees the bitmaps of thumbnails scrolled out of view, so memory scales with the
                // visible range rather than with the page count; they are re-rendered when they
                // come back into view.
                foreach (GPhotoListItem item in this.phvThumbnail.Items)
                {
                    if (item.Image != null)
                    {
                        if (item.Index < start || item.Index > end)
                        {
                            item.Image.Dispose();
                            item.Image = null;
                        }
                    }
                }

                // Starts the render chain; each completed image calls StartRenerThumbnail again
                // until the queue is empty.
                StartRenerThumbnail();
            }
            catch
            {

            }

        }

        /// <summary>
        /// 增加页面的渲染任务
        /// </summary>
        public void AddRenderPageTask(LibPdfPage page)
        {
            // Same lock as StartRenerThumbnail, which reads the queue and removes from it.
            lock (this.willRenderPagesLock)
            {
                this.willRenderPages.Add(page);
            }
        }

        /// <summary>
        /// 更新注释列表
        /// </summary>
        private void UpdateAnnotation()
        {
            if (EditorProj == null)
            {
                return;
            }
            // Rebuilds the list page by page between BeginUpdate and EndUpdate, so it is repainted
            // once instead of after every added item.
            if (annotationMgr != null)
            {
                clbAnnotationList.BeginUpdate();
                clbAnnotationList.Items.Clear();
                for (int i = 1; i <= EditorProj.Document.PageCount; i++)
                {
                    // Page indexes in Pages are 0-based while this loop counts 1-based page
                    // numbers.
                    UpdateAnnotation(EditorProj.Document.Pages[i - 1]);
                }
                clbAnnotationList.EndUpdate();
            }
            // Reapplies the sort chosen by the checked sort button, and does so whether or not the
            // list was rebuilt.
            SortAnnotList();
        }

        /// <summary>
        /// 更新注释列表
        /// </summary>
        private void UpdateAnnotation(LibPdfPage page)
        {
            clbAnnotationList.BeginUpdate();
            // Removes this page's entries first and walks backwards, so a removal does not shift
            // items the loop has yet to visit.
            for (int i = clbAnnotationList.Items.Count - 1; i >= 0; i--)
            {
                AnnotationListItem item = (AnnotationListItem)this.clbAnnotationList.Items[i];
                if (item.PageNum == page.PageNumber)
                {
                    this.clbAnnotationList.Items.Remove(item);
                }
            }
            ICollection<ClrAnnotation> annotations = annotationMgr.GetClrAnnotsList(page.ClrPage);
            foreach (ClrAnnotation annot in annotations)
            {
                // Link and popup annotations are not listed; only markup annotations get an entry.
                if (annot is ClrLinkAnnot)
                {
                    continue;
                }
                else if (annot is ClrPopupAnnot)
                {
                    continue;
                }
                else
                {
                    ClrMarkupAnnot markAnnot = annot as ClrMarkupAnnot;
                    // IsAnnotExistInLst compares by reference, so an annotation object that
                    // already has an entry is not added a second time.
                    if (markAnnot != null && !IsAnnotExistInLst(markAnnot))
                    {
                        try
                        {
                            AnnotationListItem item = new AnnotationListItem(markAnnot);
                            clbAnnotationList.Items.Add(item);
                        }
                        catch (Exception ex)
                        {
                            // An annotation that cannot be turned into a list item is only traced,
                            // and the remaining annotations are still listed.
                            Trace.WriteLine(ex.Message);
                        }
                    }
                }
            }
            // Sorting here keeps the list ordered after a single-page refresh as well as after a
            // full rebuild.
            SortAnnotList();
            clbAnnotationList.EndUpdate();
        }

        private bool IsAnnotExistInLst(ClrMarkupAnnot annot)
        {
            // Linear scan of the list; true when some entry holds this exact annotation object.
            bool isExist = false;
            foreach (GCustomListItem item in this.clbAnnotationList.Items)
            {
                if (item is AnnotationListItem)
                {
                    AnnotationListItem annolsit = item as AnnotationListItem;
                    if (annolsit != null && annot == annolsit.Annot)
                    {
                        isExist = true;
                        break;
                    }
                }
            }
            return isExist;
        }
        /// <summary>
        /// Process annotation event
        /// </summary>
        private void annotationMgr_AnnotationEvented(object sender, PdfEventArgs e)
        {
            ClrAnnotNotifyData notifyData = e.Data as ClrAnnotNotifyData;
            // When annotations are moved, entries on the notified page that hold one of the new
            // annotation objects lose their Annot reference before the page is refreshed.
            if (notifyData != null && e.NotifyId == ClrNotification.Type.Move_Annotation)
            {
                for (int i = clbAnnotationList.Items.Count - 1; i >= 0; i--)
                {
                    AnnotationListItem item = (AnnotationListItem)this.clbAnnotationList.Items[i];
                    if (item.PageNum == notifyData.PageNumber)
                    {
                        foreach (ClrAnnotation at in notifyData.NewAnnotations)
                        {
                            if (item.Annot == at)
                            {
                                item.Annot = null;
                            }
                        }
                    }
                }
            }
            // PageNumber in the notify data is 1-based; the entries of that page are rebuilt from
            // the annotation manager.
            this.UpdateAnnotation(this.EditorProj.Document.Pages[notifyData.PageNumber - 1]);
        }

        /// <summary>
        /// 更新书签
        /// </summary>
        private void UpdateBookmark()
        {
            if (EditorProj == null)
            {
                return;
            }
            // Reloads the whole tree from the bookmark manager and then selects the first root
            // bookmark, if there is one.
            this.LoadBookMarks();
            if (this.tvBookmark.Nodes.Count > 0)
            {
                this.tvBookmark.SelectedNode = tvBookmark.Nodes[0];
                tvBookmark.Nodes[0].IsSelected = true;
            }
        }

        /// <summary>
        /// 缩略图选择更改
        /// </summary>
        private void thumbnailPhotoView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes while no file is loaded or nothing is selected; otherwise
            // the first selected thumbnail's 0-based index becomes the current page.
            if (editorProj != null && editorProj.Loaded && phvThumbnail.SelectedItems.Count > 0 && this.phvThumbnail.SelectedItem != null)
            {
                EditorProj.CurPageIndex = phvThumbnail.SelectedItem.Index;
            }
        }

        private void PdfDocument_RenderThumbnailEvented(object sender, PageRenderEventArgs e)
        {
            // A render without a bitmap is dropped, but the queue is not advanced in that case.
            if (e.RenderBitmap == null)
            {
                return;
            }
            // Render events carry 1-based page numbers while thumbnail items are 0-based.
            int pageIndex = e.PageNum - 1;
            MethodInvoker invoker = new MethodInvoker(() =>
            {
                // Checked again on the UI thread, because the thumbnail list may have been cleared
                // or shortened between the render and the invoke.
                if (pageIndex >= this.phvThumbnail.Items.Count || pageIndex < 0 || this.phvThumbnail.Items.Count == 0)
                {
                    return;
                }
                this.phvThumbnail.Items[pageIndex].Image = e.RenderBitmap;
            });
            if (this.InvokeRequired)
            {
                // BeginInvoke posts the update without waiting, so the render callback goes
                // straight on to the next page.
                BeginInvoke(invoker);
            }
            else
            {
                invoker();
            }
            // Continues the chain with the next queued page; this call is what keeps thumbnails
            // rendering one after another.
            StartRenerThumbnail();
        }

        /// <summary>
        /// 设置原始尺寸20.83厘米, 27.94厘米
        /// </summary>
        private static int BaseSize = 16;
        /// <summary>
        /// Current entry from zoomScaleValue; InitDatas sets it to 5 on every file load.
        /// </summary>
        private int thumbnailScale = 5;
        public int ThumbnailScale
        {
            get { return this.thumbnailScale; }
            set
            {
                // Every change, even to the same value, discards all thumbnail images and renders
                // the visible ones again at the new size.
                thumbnailScale = value;
                ReRenderAllThumbnails();
            }
        }

        private void ReRenderAllThumbnails()
        {
            // Disposes each existing bitmap, since it was rendered for the old slot size.
            foreach (GPhotoListItem item in this.phvThumbnail.Items)
            {
                if (item.Image != null)
                {
                    item.Image.Dispose();
                    item.Image = null;
                }
            }
            // Width is BaseSize times scale and height keeps the 27937:21587 proportion with
            // integer division; at scale 5 this gives 80 by 103, and at scale 15 it gives 240 by
            // 310.
            this.phvThumbnail.ImageSize = new Size(BaseSize * ThumbnailScale, BaseSize * 27937 * ThumbnailScale / 21587);

            // Queues the visible pages again so they are rendered at the new size.
            GetNeedRenderThumbnails();
        }
        /// <summary>
        /// 放大缩略图
        /// </summary>
        public void ThumbnailZoomIn()
        {
            // Walks the table downward and takes the largest scale below the current one: 5
            // becomes 3 and 1 stays 1, so this makes the thumbnails smaller.
            for (int i = zoomScaleValue.Length - 1; i >= 0; i--)
            {
                if (this.ThumbnailScale > zoomScaleValue[i])
                {
                    this.ThumbnailScale = zoomScaleValue[i];
                    break;
                }
            }
        }

        /// <summary>
        /// 缩小缩略图
        /// </summary>
        public void ThumbnailZoomOut()
        {
            // Walks the table upward and takes the smallest scale above the current one: 5 becomes
            // 8 and 15 stays 15. A scale that is not in the table, such as 4, moves to the next
            // entry, 5.
            for (int i = 0; i < zoomScaleValue.Length; i++)
            {
                if (this.ThumbnailScale < zoomScaleValue[i])
                {
                    this.ThumbnailScale = zoomScaleValue[i];
                    break;
                }
            }
        }

        /// <summary>
        /// 开始缩略图的渲染过程
        /// </summary>
        private void StartRenerThumbnail()
        {
            // Without a document or with zero pages there is nothing to render, and the queue is
            // left as it is.
            if (EditorProj.Document == null)
            {
                return;
            }
            if (EditorProj.Document.PageCount == 0)
            {
                return;
            }
            //执行渲染过程
            lock (willRenderPagesLock)
            {
                if (this.willRenderPages.Count > 0)
                {
                    // Takes the most recently queued page (last in, first out), so a page queued
                    // by UpdatePageThumbnail renders before older entries.
                    LibPdfPage page = this.willRenderPages[this.willRenderPages.Count - 1];
                    this.willRenderPages.Remove(page);
                    // A null page or one with no page number ends the chain; later queue entries
                    // wait for the next GetNeedRenderThumbnails or UpdatePageThumbnail call.
                    if (page == null || page.PageNumber <= 0)
                    {
                        return;
                    }
                    // The render rate is DefaultDpi scaled by slot size over page size on each
                    // axis, and the smaller ratio is used so the whole page fits. For an 80 by 103
                    // slot and a page of 600 by 800 units, X gives DefaultDpi times 0.133 and Y
                    // gives DefaultDpi times 0.129, so the height limits the size.
                    Size pgSz = page.PageSize;
                    var rateX = (float)(LibPdfPage.DefaultDpi) * (float)(this.phvThumbnail.ImageSize.Width) / pgSz.Width;
                    var rateY = (float)(LibPdfPage.DefaultDpi) * (float)(this.phvThumbnail.ImageSize.Height) / pgSz.Height;
                    float rate = Math.Min(rateX, rateY);
                    // Rendering is asynchronous: the result comes back through Notify's
                    // ImageRendered event to PdfDocument_RenderThumbnailEvented. The -1 width and
                    // height in the rectangle are passed to the renderer unchanged.
                    EditorProj.Document.GetPageThumbnail(page, new Rectangle(0, 0, -1, -1), rate, this.Notify);
                }
            }
        }
        public RenderPageNotify Notify
        {
            get
            {
                // Built on first use from the current document's renderer; FileCloseDataReset
                // clears it so a new document gets its own.
                if (renderPageNotify == null)
                {
                    renderPageNotify = new RenderPageNotify(EditorProj.Document.GetPagesRender());
                    renderPageNotify.ImageRendered += new PDFRenderEventHandler(PdfDocument_RenderThumbnailEvented);
                }
                return renderPageNotify;
            }
        }

        public void UpdatePageThumbnail(LibPdfPage page)
        {
            // Re-renders one page, for example after it was edited; the page goes to the end of
            // the queue and is therefore rendered next.
            AddRenderPageTask(page);
            StartRenerThumbnail();
        }

        private void btnVisible_Click(object sender, EventArgs e)
        {
            // Hiding the main panel runs pnlMain_VisibleChanged, which shrinks the control and
            // unchecks the active tab.
            this.pnlMain.Visible = false;
        }

        /// <summary>
        /// True while TabClick unchecks the other tabs, so TabCheckChanged ignores those
        /// intermediate changes and reacts only to the clicked tab's toggle.
        /// </summary>
        private bool isTabClick;

        private void TabClick(object sender, EventArgs e)
        {
            GButton tab = (GButton)sender;
            isTabClick = true;
            // Radio behaviour: every other button on the left strip is unchecked first, then the
            // clicked tab is toggled, so clicking the open tab closes the panel.
            foreach (object ctl in this.pnlLeft.GControls)
            {
                GButton control = ctl as GButton;
                if (control != null && ctl != tab)
                {
                    control.Checked = false;
                }
            }
            isTabClick = false;
            tab.Checked = !tab.Checked;

            // The counter is recorded only for user clicks on Thumbnail and Bookmark;
            // ShowNavigation passes a null EventArgs for those two tabs, so programmatic switches
            // are not counted. Search and Annotation are counted either way.
            if (tab == btnThumbnailPage)
            {
                if (e != null)
                {
                    UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Thumbnail");
                }
            }
            else if (tab == btnBookmarkPage)
            {
                if (e != null)
                {
                    UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Bookmark");
                }
            }
            else if (tab == btnSearchPage)
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Search");
            }
            else if (tab == btnAnnotationPage)
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Annotation");
            }
        }

        private string GetTabText(NavigationTabType tabType)
        {
            // Returns the localized panel title for a tab type, or an empty string for a value
            // without a case.
            string retStr = "";
            switch (tabType)
            {
                case NavigationTabType.Annotation:
                    retStr = CommonLanguages.Info_Title_Navigator_Annotation;
                    break;
                case NavigationTabType.Bookmark:
                    retStr = CommonLanguages.Info_Title_Navigator_Bookmark;
                    break;
                case NavigationTabType.Search:
                    retStr = CommonLanguages.Info_Title_Navigator_Search;
                    break;
                case NavigationTabType.Thumbnail:
                    retStr = CommonLanguages.Info_Title_Navigator_Thumbnail;
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Tab的Check事件
        /// </summary>

        private void TabCheckChanged(object sender, EventArgs e)
        {
            // Ignores the unchecking done inside TabClick.
            if (isTabClick)
            {
                return;
            }
            GButton tab = sender as GButton;
            if (tab.Checked)
            {
                activedTab = tab;
            }
            else
            {
                activedTab = null;
            }
            // The main panel is shown exactly when the changed tab ended up checked.
            pnlMain.Visible = tab.Checked;
            if (tab.Checked)
            {
                NavigationTabType tabType = (NavigationTabType)tab.Tag;
                this.lblActivePage.Text = GetTabText(tabType);
                prevNavTabtype = tabType;
                // Each tab selects its wizard page and focuses that page's main control; Thumbnail
                // has no case of its own and falls into the default branch, page 0.
                switch (tabType)
                {
                    default:
                        this.gwcNavigationPages.PageIndex = 0;
                        this.phvThumbnail.Focus();
                        break;
                    case NavigationTabType.Bookmark:
                        this.gwcNavigationPages.PageIndex = 1;
                        this.tvBookmark.Focus();
                        break;
                    case NavigationTabType.Annotation:
                        this.gwcNavigationPages.PageIndex = 2;
                        this.clbAnnotationList.Focus();
                        break;
                    case NavigationTabType.Search:
                        this.gwcNavigationPages.PageIndex = 3;
                        this.txtSearch.Focus();
                        break;
                }
            }
            // The title bar is shown only while some tab is checked.
            this.pnlTop.Visible = IsNavVisible();
        }

        public event EventHandler MainVisibleChanged;
        private void pnlMain_VisibleChanged(object sender, EventArgs e)
        {
            // The control's width follows the panel: strip width plus the remembered panel width,
            // plus 2 for a border. With the 29-pixel strip, 200 for the panel and FixedSingle,
            // this gives 231 when shown and 31 when hidden.
            Width = (pnlMain.Visible ? pnlLeft.Width + curMainWidth : pnlLeft.Width) + (BorderStyle == BorderStyle.None ? 0 : 2);
            // When the panel is hidden by another route, such as the close button or a too-narrow
            // width, the active tab is unchecked so the tab strip stays consistent.
            if (!pnlMain.Visible && activedTab != null)
            {
                activedTab.Checked = false;
            }
            if (this.MainVisibleChanged != null)
            {
                this.MainVisibleChanged(sender, e);
            }
            // The close button's glyph follows the panel's visibility.
            this.btnVisible.GlyphSkin = this.pnlMain.Visible ?
                "btnVisibleCloseGlyph" : "btnVisibleOpenGlyph";
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // Remembers the user's panel width for the next time the panel is opened; a width of 0
            // during layout is not stored.
            if (pnlMain.Width != 0)
            {
                this.curMainWidth = pnlMain.Width;
            }
            // Narrowing the panel below 80 pixels collapses it and resets the remembered width to
            // 200; dragging it to 60, for example, hides it, and it reopens at 200.
            if (pnlMain.Width < MiniMainWidth && pnlMain.Width != 0)
            {
                pnlMain.Visible = false;
                this.curMainWidth = DefaultMainWidth;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A control narrower than the tab strip plus its 2-pixel border cannot show the panel,
            // so the panel is hidden and its width reset.
            if (base.Width < pnlLeft.Width + 2)
            {
                pnlMain.Visible = false;
                this.curMainWidth = DefaultMainWidth;
            }
        }

        internal void ReleaseAllPages()
        {
            // Disposes the items that hold a rendered image and then empties the list.
            foreach (GPhotoListItem item in this.phvThumbnail.Items)
            {
                if (item.Image != null)
                {
                    item.Dispose();
                }
            }
            this.phvThumbnail.Items.Clear();
        }

        private void thumbnailPhotoView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key removes the selected pages through the form's delete dialog.
                if (this.phvThumbnail.SelectedItems.Count > 0)
                    DeletePages();
            }
        }

        private void DeletePages()
        {
            // Page operations are carried out by the hosting EditorForm; without one, nothing
            // happens.
            EditorForm form = this.GetParentForm() as EditorForm;
            if (form != null)
                form.DeletePagesDialog(this.GetSelectedPagesIndex());
        }
        private void RotatePages()
        {
            // Passes the selected 0-based page indexes to the form's rotate dialog.
            EditorForm form = this.GetParentForm() as EditorForm;
            if (form != null)
                form.RotatePagesDialog(this.GetSelectedPagesIndex());
        }
        public List<int> GetSelectedPagesIndex()
        {
            // Returns 0-based indexes in the order of the view's selection; GetlSelectedPageNums
            // returns the same pages as 1-based numbers.
            List<int> retList = new List<int>();
            foreach (GPhotoListItem photo in this.phvThumbnail.SelectedItems)
            {
                retList.Add(photo.Index);
            }
            return retList;
        }

        /// <summary>
        /// 选择过程中，按下Ctrl和Shift即产生多选,
        /// 如果多选，不选择父节点（如果父节点已处于选中状态，会取消父节点）
        /// </summary>	
        private void tvBookmark_BeforeSelect(object sender, GTreeViewCancelEventArgs e)
        {
            GTreeNode selNode = e.Node;
            // A node whose ancestor is already selected cannot be selected, so a multi-selection
            // never contains a bookmark together with one of its parent bookmarks.
            if (IsParentSelected(selNode))
            {
                e.Cancel = true;
            }
            else if (selNode.Nodes.Count > 0)
            {
                // Selecting a parent first clears any selection inside its own subtree.
                CanelAllChildSelected(selNode);
            }
        }

        /// <summary> 
        /// Check whether it changed after bookmark process before respond
        /// To highlight selected node
        /// </summary>
        private void bookmarkMgr_BookmarkEvented(object sender, PdfEventArgs e)
        {
            tvBookmark.BeginUpdate();
            // The tree is rebuilt from scratch after every bookmark change, so the bookmarks of
            // collapsed nodes are recorded first and collapsed again after the reload.
            this.collapseBookmarkList.Clear();
            foreach (GTreeNode node in tvBookmark.Nodes)
            {
                StoreAllNodeState(node);
            }
            LoadBookMarks();
            // Everything is expanded, and then only the recorded bookmarks are collapsed, so nodes
            // that were open stay open and new nodes appear expanded.
            tvBookmark.ExpandAll();
            foreach (GTreeNode node in tvBookmark.Nodes)
            {
                RecoverAllNodeState(node, e.NotifyId);
            }
            // After an insert, rename or move, the changed bookmark sent in the event data is
            // selected in the rebuilt tree.
            if (e.NotifyId == ClrNotification.Type.Insert_Bookmark
                || e.NotifyId == ClrNotification.Type.Modify_Bookmark
                || e.NotifyId == ClrNotification.Type.Move_Bookmark)
            {
                ClrIBookmark highLightMark = e.Data as ClrIBookmark;
                if (highLightMark != null)
                {
                    DoHighLight(highLightMark);
                }
            }
            else if (e.NotifyId == ClrNotification.Type.Delete_Bookmark)
            {
                // After a delete the first root node is selected if nothing else is.
                if (this.tvBookmark.Nodes.Count > 0 && this.tvBookmark.SelectedNode == null)
                {
                    this.tvBookmark.SelectedNode = this.tvBookmark.Nodes[0];
                }
            }
            tvBookmark.EndUpdate();
        }
        /// <summary>
        /// Scratch variable shared by the recursive store, recover and highlight methods; it holds
        /// the bookmark of the node being visited.
        /// </summary>
        ClrIBookmark stoRecTmpMark;
        /// <summary>
        /// Bookmarks whose nodes were collapsed before a rebuild; filled by StoreAllNodeState and
        /// emptied as RecoverAllNodeState finds each one again.
        /// </summary>
        List<ClrIBookmark> collapseBookmarkList = new List<ClrIBookmark>();
        /// <summary>
        /// to store the unexpanded bookmark
        /// </summary>
        private void StoreAllNodeState(GTreeNode k)
        {
            // Nodes without a bookmark tag are not recorded, but their children are still visited.
            stoRecTmpMark = k.Tag as ClrIBookmark;
            if (stoRecTmpMark != null)
            {
                if (!k.IsExpanded)
                {
                    this.collapseBookmarkList.Add(stoRecTmpMark);
                }
            }
            foreach (GTreeNode node in k.Nodes)
            {
                StoreAllNodeState(node);
            }
        }
        /// <summary>
        /// to recover the state of bookmark node
        /// </summary>
        private void RecoverAllNodeState(GTreeNode k, ClrNotification.Type notifyId)
        {
            // Matches are made by bookmark Equals, since the rebuilt nodes are new objects.
            stoRecTmpMark = k.Tag as ClrIBookmark;
            if (stoRecTmpMark != null)
            {
                for (int i = 0; i < this.collapseBookmarkList.Count; i++)
                {
                    if (stoRecTmpMark.Equals(this.collapseBookmarkList[i]))
                    {
                        // Each match is collapsed and removed from the list, and i is stepped back
                        // so the entry that moves into slot i is not skipped.
                        k.Collapse();
                        this.collapseBookmarkList.Remove(this.collapseBookmarkList[i]);
                        i--;
                    }
                }
            }
            foreach (GTreeNode node in k.Nodes)
            {
                RecoverAllNodeState(node, notifyId);
            }
        }

        /// <summary>
        /// Update the selected node and its child which has highlight Bookmark
        /// </summary>
        private void HighLightNode(GTreeNode k, ClrIBookmark mark)
        {
            // isHighLisht stops the search once one node has been selected, so when several nodes
            // match the same bookmark only the first is selected.
            if (mark == null || isHighLisht)
            {
                return;
            }
            stoRecTmpMark = k.Tag as ClrIBookmark;
            if (stoRecTmpMark != null)
            {
                if (mark.Equals(stoRecTmpMark))
                {
                    try
                    {
                        k.IsSelected = true;
                        this.tvBookmark.SelectedNode = k;
                    }
                    catch
                    {

                    }
                    finally
                    {
                        // Set in finally so the search stops even when selecting the node throws.
                        isHighLisht = true; //Cause multi-node will be found
                    }
                }
            }
            foreach (GTreeNode node in k.Nodes)
            {
                HighLightNode(node, mark);
            }
        }

        /// <summary>
        /// To highlight selected node
        /// </summary>
        private void DoHighLight(ClrIBookmark highLightMark)
        {
            // Searches every root subtree in order and then resets the flag so the next highlight
            // can select a node.
            foreach (GTreeNode node in tvBookmark.Nodes)
            {
                HighLightNode(node, highLightMark);
            }
            isHighLisht = false;
        }
        bool isHighLisht;
        /// <summary>
        /// Check whether the single selected node's parent is also in selected state
        /// </summary>
        private bool IsParentSelected(GTreeNode selectedNode)
        {
            // Walks up through every ancestor and returns true at the first one that is selected.
            bool ret = false;
            if (selectedNode != null)
            {
                GTreeNode parent = selectedNode.Parent;
                while (parent != null)
                {
                    if (parent.IsSelected)
                    {
                        ret = true;
                        break;
                    }
                    parent = parent.Parent;
                }
            }
            return ret;
        }

        /// <summary>
        /// The selected node which will be draged could not 
        /// drag to its child node
        /// </summary>
        private bool IsMoveValid(GTreeNode dragedNode, GTreeNode toNode)
        {
            // Returns false when toNode is a direct child of dragedNode.
            bool ret = true;
            if (dragedNode.Nodes.Contains(toNode))
            {
                ret = false;
            }
            if (dragedNode.Nodes.Count > 0)
            {
                if (ret)
                {
                    foreach (GTreeNode node in dragedNode.Nodes)
                    {
                        IsMoveValid(node, toNode);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// To cancel to select all its child nodes while check its parent
        /// </summary>
        private void CanelAllChildSelected(GTreeNode parentNode)
        {
            // Clears the selection of parentNode and of every node below it, at any depth.
            if (parentNode.IsSelected)
            {
                parentNode.IsSelected = false;
            }
            foreach (GTreeNode node in parentNode.Nodes)
            {
                if (node.IsSelected)
                {
                    node.IsSelected = false;
                }
                if (node.Nodes.Count > 0)
                {
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        CanelAllChildSelected(node.Nodes[i]);
                    }
                }
            }
        }

        /// <summary>
        /// get the nodes which are in selecting state
        /// </summary>
        private void GetSelectedNode(GTreeNode k, List<GTreeNode> selectedBKList)
        {
            // Depth-first, so selected nodes are collected in tree order from top to bottom.
            if (k == null)
            {
                return;
            }
            if (k.IsSelected)
            {
                selectedBKList.Add(k);
            }
            foreach (GTreeNode node in k.Nodes)
            {
                GetSelectedNode(node, selectedBKList);
            }
        }

        private void GetBKSelectedList(GTreeView treeView, List<GTreeNode> selectedBKList)
        {
            // Gathers the selected nodes of the whole bookmark tree into the list passed in.
            foreach (GTreeNode node in tvBookmark.Nodes)
            {
                GetSelectedNode(node, selectedBKList);
            }
        }

        /// <summary>
        /// Update the list that stored all selected nodes 
        /// </summary>
        private void UpdateSelectedBKList()
        {
            // Refreshes selectedBKList, which the context menu, delete, extract, print and drag
            // code all read.
            selectedBKList.Clear();
            GetBKSelectedList(tvBookmark, selectedBKList);
        }

        /// <summary>
        /// receces all bookmarks and add to the treeview.
        /// </summary>
        private void LoadBookMarks()
        {
            // Top-level bookmarks are fetched by index; a null bookmark stops the loop early, and
            // each node keeps its bookmark in Tag for the rest of the control.
            tvBookmark.Nodes.Clear();
            uint bkCount = bookmarkMgr.ChildCount;
            GTreeNode child = null;
            ClrIBookmark currBK = null;
            if (bkCount > 0)
            {
                tvBookmark.BeginUpdate();
                for (uint i = 0; i < bkCount; i++)
                {
                    currBK = bookmarkMgr.GetChild(i);
                    if (currBK == null)
                    {
                        break;
                    }
                    // Control characters are removed from the title for both the node key and its
                    // text; image index 1 selects the second image in the tree's image list.
                    child = tvBookmark.Nodes.Add(ClearCmdCharacter(currBK.Title), ClearCmdCharacter(currBK.Title), 1);
                    child.Tag = currBK;
                    ReadBookMark(currBK, child);
                }
                tvBookmark.EndUpdate();
            }
        }

        /// <summary>
        /// receces one bookmark and add to the treeview.
        /// </summary>
        /// <param name="bookmark"></param>
        private void ReadBookMark(ClrIBookmark bookmark, GTreeNode parentNode)
        {
            // Children are read through the FirstChild and Next chain, depth first, so the tree
            // keeps the document's bookmark order.
            ClrIBookmark firstChild = bookmark.FirstChild;
            GTreeNode child = null;
            while (firstChild != null)
            {
                child = parentNode.Nodes.Add(ClearCmdCharacter(firstChild.Title), ClearCmdCharacter(firstChild.Title), 1);
                child.Tag = firstChild;
                ReadBookMark(firstChild, child);
                firstChild = firstChild.Next;
            }
        }

        /// <summary>
        /// 清除无法在treeview中显示的命令字符
        /// </summary>
        private string ClearCmdCharacter(string oldStr)
        {
            // Keeps only characters whose code is 32 or above: "A" + tab + "B" becomes "AB". A
            // null title would throw before the loop.
            StringBuilder sBuiler = new StringBuilder();
            int asc2Value = 0;
            for (int i = 0; i < oldStr.Length; i++)
            {
                try
                {
                    asc2Value = Convert.ToChar(oldStr.Substring(i, 1));
                    if (asc2Value >= 32)
                    {
                        sBuiler.Append(oldStr.Substring(i, 1));
                    }
                }
                catch
                {

                }
            }
            return sBuiler.ToString();
        }

        /// <summary>
        /// 标签是否可编辑
        /// </summary>
        private void BeginReNameBookmark()
        {
            // Starts in-place editing of the selected node; the label edit events then check
            // permission and apply the new name.
            if (this.tvBookmark.SelectedNode != null)
            {
                this.tvBookmark.SelectedNode.BeginEdit();
            }
        }
        /// <summary>
        /// label editing event.
        /// </summary>
        private void tvBookmark_BeforeLabelEdit(object sender, GTreeNodeLabelEditEventArgs e)
        {
            // Cancels editing before it starts when renaming bookmarks is not permitted.
            bool canRenameBk = this.editorProj.PermissionInstance.CanRenameBookmark;
            if (!canRenameBk)
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// end editing bookmark name.
        /// </summary>
        private void tvBookmark_AfterLabelEdit(object sender, GTreeNodeLabelEditEventArgs e)
        {
            bool canRenameBk = this.editorProj.PermissionInstance.CanRenameBookmark;
            // Nothing happens when editing was cancelled (null label), when the trimmed label
            // equals the current text, or when renaming is not permitted.
            if (e.Label == null || e.Label.Trim() == e.Node.Text || !canRenameBk)
            {
                return;
            }
            bool isSuccess = true;                      //判断可控性
            string oldName = e.Node.Text;               //书签的老名字
            ClrIBookmark oldMark = e.Node.Tag as ClrIBookmark;

            if (oldMark != null)
            {
                string newBKName = e.Label;
                // An empty label falls back to the old name.
                if (string.IsNullOrEmpty(newBKName))
                {
                    newBKName = oldName;
                }

                if (ReNameBookmarkMethod(oldMark, newBKName))
                {
                    isSuccess = true;
                    // A successful rename raises a bookmark event that rebuilds the tree; the
                    // renamed bookmark is then selected again.
                    DoHighLight(oldMark);
                }
                else
                {
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            if (!isSuccess)
            {
                e.CancelEdit = true;
                // On failure the edit is reverted; a bookmark whose target page is 0 gets its own
                // message, and any other failure shows a general rename error.
                if (oldMark != null)
                {
                    if (oldMark.GetTarget(this.editorProj.Document.BookmarkMgr.Bookmarks).PageNumber == 0)
                    {
                        MsgForm.ShowMsg(CommonLanguages.BookmarkToBlankPage);
                        return;
                    }
                }
                MsgForm.ShowError(CommonLanguages.ReNameFailed);
            }
        }

        /// <summary>
        /// Actual ReName Bookmark method.
        /// </summary>
        private bool ReNameBookmarkMethod(ClrIBookmark oldMark, string newName)
        {
            bool ret = false;            
            if (oldMark == null)
            {
                ret = false;
            }
            else
            {
                // Modify takes a complete attribute set, so colour, style, target and title are
                // copied from the bookmark and only the title is replaced.
                ClrBookmarkAttributes newAttribute = new ClrBookmarkAttributes();
                this.CopyClrBookmarkAttributes(oldMark, newAttribute);
                newAttribute.Title = newName;
                ret = this.bookmarkMgr.Modify(newAttribute, oldMark);               
            }
            return ret;
        }

        /// <summary>
        /// copy bookmarkAttribute from ClrBookmark to ClrBookmarkAttributes.
        /// </summary>
        private void CopyClrBookmarkAttributes(ClrIBookmark oldMark, ClrBookmarkAttributes newAttribute)
        {
            ClrBookmarkColor newColor = oldMark.Color;
            newAttribute.Color = newColor;
            newAttribute.Style = oldMark.Style;
            // The target is resolved against the manager's bookmark collection.
            newAttribute.Target = oldMark.GetTarget(this.bookmarkMgr.Bookmarks);
            newAttribute.Title = oldMark.Title;
        }

        private void tvBookmark_KeyDown(object sender, KeyEventArgs e)
        {
            // The counter is recorded on every key press in the tree, not only for F2.
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "F2");
            // Plain F2, with no modifier keys, starts renaming the selected node when renaming is
            // permitted.
            if (e.KeyCode == Keys.F2 && !e.Control && !e.Alt && !e.Shift && 
                this.editorProj.PermissionInstance.CanRenameBookmark &&
                this.tvBookmark.SelectedNode != null)
            {
                this.tvBookmark.SelectedNode.BeginEdit();
            }
        }

        //拖动之前用于判断是否可以拖动
        private bool canDragNow;

        /// <summary>
        /// Check whether it could be draged
        /// And set the selected node to be draged
        /// </summary>
        private void tvBookmark_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Permission is read when the drag starts and kept in canDragNow, which DragEnter
            // checks.
            canDragNow = editorProj.PermissionInstance.CanMoveBookmark;

            // The selection is captured now, because the drop moves every node in selectedBKList
            // rather than only the node that was grabbed.
            this.UpdateSelectedBKList();
            this.dragedNode = e.Item as GTreeNode;
            if (this.dragedNode == null)
            {
                return;
            }
            if (canDragNow)
            {
                // The drag still starts without permission, but with no allowed effect, so the
                // drop is refused.
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
            else
            {
                DoDragDrop(e.Item, DragDropEffects.None); 
            }
        }

        /// <summary>
        /// If it can drag.
        /// </summary>
        private void tvBookmark_DragEnter(object sender, DragEventArgs e)
        {
            // Only a tree node dragged with permission counts as a bookmark move; isDraging tells
            // DragDrop to treat the drop as a move instead of a file drop.
            if (e.Data.GetDataPresent(typeof(GTreeNode)) && canDragNow)
            {
                isDraging = true;
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;

            }
        }

        /// <summary>
        /// Drag the selected nodes to other place in the treeview
        /// </summary>
        private void tvBookmark_DragDrop(object sender, DragEventArgs e)
        {
            // isDraging separates an internal bookmark move from files dropped from outside, which
            // are opened by the else branch.
            if (isDraging)
            {
                //To delete the draging cue line.
                tvBookmark.SetInsertMark(null, false);
                isDraging = false;

                // Drop coordinates arrive in screen space and are converted to the tree's client
                // space to find the target node.
                newNodePos = this.tvBookmark.PointToClient(new Point(e.X, e.Y));
                this.dragToNode = this.tvBookmark.GetNodeAt(newNodePos);

                //判断拖拽是否有效
                if (selectedBKList.Count < 1 || dragToNode == null)
                {
                    return;
                }

                //待拖动目的结点
                ClrIBookmark toBookMark = null;
                //待拖动源结点
                ClrIBookmark dragBookMark = null;
                bool isSuccess = false;
                bool isSuccess1 = false;

                if (dragToNode != null)
                {
                    toBookMark = dragToNode.Tag as ClrIBookmark;
                    if (toBookMark != null)
                    {
                        // StartOperation and EndOperation wrap all the moves as one document
                        // operation.
                        EditorProj.Document.StartOperation();
                        for (int i = 0; i < selectedBKList.Count; i++)
                        {
                            // The drop target itself is skipped, and IsMoveValid rejects a target
                            // that is a direct child of the grabbed node.
                            dragBookMark = selectedBKList[i].Tag as ClrIBookmark;
                            if (!dragBookMark.Equals(toBookMark)
                                && IsMoveValid(dragedNode, dragToNode))
                            {
                                // Notification is turned off for every move except the last index,
                                // so the tree is rebuilt once at the end and not once per
                                // bookmark.
                                bookmarkMgr.NotifyEnable = i < selectedBKList.Count - 1 ? false : true;
                                // After passes the target's parent and the target as the previous
                                // sibling; Before passes the target itself as the parent with no
                                // previous sibling.
                                if (dragInsertPos == GTreeViewInsertMarkPos.After)
                                {
                                    isSuccess1 = bookmarkMgr.Move(dragBookMark, toBookMark.Parent, toBookMark);
                                }
                                else if (dragInsertPos == GTreeViewInsertMarkPos.Before)
                                {
                                    isSuccess1 = bookmarkMgr.Move((dragBookMark), toBookMark, null);
                                }
                                // isSuccess latches true once any single move succeeds.
                                isSuccess = isSuccess ? isSuccess : isSuccess1;
                            }
                        }
                        EditorProj.Document.EndOperation();
                    }
                    if (isSuccess)
                    {
                        // The last bookmark handled in the loop is selected in the rebuilt tree.
                        DoHighLight(dragBookMark);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    dragToNode = this.tvBookmark.Nodes[this.tvBookmark.Nodes.Count - 1];
                    ClrIBookmark mark = dragToNode.Tag as ClrIBookmark;

                    if (mark != null && !mark.Equals(dragBookMark) && IsMoveValid(dragedNode, dragToNode))
                    {
                        if (bookmarkMgr.Move(dragBookMark, null, mark))
                        {
                            DoHighLight(dragBookMark);
                        }
                    }
                }
            }
            else
            {
                // A drop that is not a bookmark move is treated as files and given to the editor
                // form to open.
                EditorForm form = this.FindForm() as EditorForm;
                if (form != null)
                {
                    Array files = e.Data.GetData(DataFormats.FileDrop) as Array;
                    if (files != null)
                    {
                        form.OpenFile(files as String[]);
                    }
                }
            }

            // Clears the insert mark whichever path the drop took.
            tvBookmark.SetInsertMark(null, dragInsertPos);
        }

        private void tvBookmark_DragLeave(object sender, EventArgs e)
        {
            EndDragBookmark();
        }

        private void tvBookmark_LostFocus(object sender, EventArgs e)
        {
            EndDragBookmark();
        }

        private void EndDragBookmark()
        {
            // Leaving the tree or losing focus during a drag removes the insert line and resets
            // the drag flag.
            if (isDraging)
            {
                tvBookmark.SetInsertMark(null, false);
                isDraging = false;
            }
        }

        /// <summary>
        /// Obtain dragtonode based on mouse position and cursor style
        /// </summary>
        private void tvBookmark_DragOver(object sender, DragEventArgs e)
        {
            if (isDraging)
            {
                // Tracks the node under the cursor in client coordinates and decides on every move
                // whether a drop there is allowed.
                dragToMousePos = this.tvBookmark.PointToClient(new Point(e.X, e.Y));
                dragToNode = this.tvBookmark.GetNodeAt(dragToMousePos);
                //判断目的结点是否有效
                if (dragToNode != null)
                {
                    bool isEffective = false;
                    // A target that is one of the selected nodes, or that lies inside a selected
                    // subtree, would move a bookmark onto itself or under itself, so no drop is
                    // shown.
                    if (selectedBKList.Contains(dragToNode))
                    {
                        isEffective = true;
                    }
                    else
                    {
                        for (int i = 0; i < selectedBKList.Count; i++)
                        {
                            if (selectedBKList[i].Nodes.Count > 0)
                            {
                                if (CheckIsSelfOrInSon(selectedBKList[i], dragToNode))
                                {
                                    isEffective = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (isEffective == true)
                    {
                        tvBookmark.SetInsertMark(null, GTreeViewInsertMarkPos.After);
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                        nodePos = dragToNode.RowBounds.Location;
                        nodeSize = dragToNode.RowBounds.Size;
                        // The lower half of a row inserts After and the upper half Before: for a
                        // row at Y 40 with height 18, a mouse at Y 50 is 10 below the top, more
                        // than 9, so After; at Y 48 it is 8, so Before.
                        if (dragToMousePos.Y - nodePos.Y > (nodeSize.Height / 2))
                        {
                            dragInsertPos = GTreeViewInsertMarkPos.After;
                            this.tvBookmark.SetInsertMark(dragToNode, dragInsertPos);
                        }
                        else
                        {
                            dragInsertPos = GTreeViewInsertMarkPos.Before;
                            this.tvBookmark.SetInsertMark(dragToNode, dragInsertPos);
                        }
                    }
                }
                else
                {
                    // Over empty space there is no target, so the mark is removed and the drop
                    // refused.
                    tvBookmark.SetInsertMark(null, dragInsertPos);
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// Check whether the selected node draged to its child
        /// </summary>
        /// <param name="dragedNode"></param>
        /// <param name="dragedToNode"></param>
        /// <returns></returns>
        private bool CheckIsSelfOrInSon(GTreeNode dragedNode, GTreeNode dragedToNode)
        {
            // Returns true when dragedToNode is dragedNode itself or when the current dragToNode's
            // parent is dragedNode; otherwise each child subtree is searched, stopping at the
            // first hit.
            if (dragedNode == dragedToNode || dragToNode.Parent == dragedNode)
            {
                return true;
            }

            bool isEffective = false;
            foreach (GTreeNode node in dragedNode.Nodes)
            {
                isEffective = CheckIsSelfOrInSon(node, dragedToNode);
                if (isEffective == true)
                {
                    break;
                }
            }
            return isEffective;
        }

        /// <summary>
        /// insert a bookmark node in the treeview
        /// </summary>
        public void InsertBookmark(string newBKName)
        {
            ClrBookmarkAttributes atb = new ClrBookmarkAttributes();
            // The new bookmark points at the top-left point (0, 0) of the page currently shown in
            // the main view.
            atb.Target = new ClrTarget(
                this.PdfListView.CurrentPage.PageNum, new ClrPoint(0, 0));

            // An empty name falls back to the shared default bookmark name.
            if (newBKName.Length > 0)
            {
                atb.Title = newBKName;
            }
            else
            {
                atb.Title = ShareDefine.defaultBookmarkName;
            }

            ClrIBookmark parentMark = null;
            ClrIBookmark prevMark = null;
            ClrIBookmark ret = null;
            // The new bookmark goes after the selected node under the same parent; with nothing
            // selected both references stay null.
            if (this.tvBookmark.SelectedNode != null)
            {
                prevMark = this.tvBookmark.SelectedNode.Tag as ClrIBookmark;
            }
            if (prevMark != null)
            {
                parentMark = prevMark.Parent;
            }
            // A non-null result is the added bookmark, which is selected once its add event has
            // rebuilt the tree.
            ret = this.bookmarkMgr.Add(atb, parentMark, prevMark);

            if (ret != null)
            {
                DoHighLight(ret);
            }
            else
            {
                MsgForm.ShowError(CommonLanguages.NewBookMarkError);
            }
            this.tvBookmark.Focus();
        }
        private void btnExpand_Click(object sender, EventArgs e)
        {
            ExpandBookmark();
        }
        #region 书签操作
        /// <summary>
        /// 展开所有的书签
        /// </summary> 
        private void ExpandBookmark()
        {
            // Expands every node in the bookmark tree.
            tvBookmark.ExpandAll();

        }

        /// <summary>
        /// delete bookmark
        /// </summary>
        private void DeleteBookmark(List<GTreeNode> selectedBKList)
        {
            // Needs both a selected list and a selected node, because the node shown after the
            // delete is chosen relative to SelectedNode.
            if (selectedBKList.Count < 1 || tvBookmark.SelectedNode == null)
            {
                return;
            }
            bool isSuccess = false;
            ClrIBookmark clrMark = null;

            ClrIBookmark displayMark = null;
            // The node to show afterwards is chosen before anything is deleted: the next sibling,
            // otherwise the parent, otherwise the previous sibling, otherwise none.
            if (tvBookmark.SelectedNode.NextNode != null)
            {
                displayMark = tvBookmark.SelectedNode.NextNode.Tag as ClrIBookmark;
            }
            else if (tvBookmark.SelectedNode.Parent != null)
            {
                displayMark = tvBookmark.SelectedNode.Parent.Tag as ClrIBookmark;
            }
            else if (tvBookmark.SelectedNode.PrevNode != null)
            {
                displayMark = tvBookmark.SelectedNode.PrevNode.Tag as ClrIBookmark;
            }
            else
            {
                displayMark = null;
            }
            // All deletions are wrapped as one document operation.
            EditorProj.Document.StartOperation();
            for (int i = 0; i < selectedBKList.Count; i++)
            {
                if (selectedBKList[i] != null)
                {
                    clrMark = selectedBKList[i].Tag as ClrIBookmark;
                    // Notification is enabled only for the last entry, so the tree is rebuilt
                    // once; the highlight then runs against the rebuilt tree.
                    bookmarkMgr.NotifyEnable = i < selectedBKList.Count - 1 ? false : true;
                    if (clrMark != null && bookmarkMgr.Delete(clrMark))
                    {
                        if (!isSuccess)
                        {
                            isSuccess = true;
                        }

                    }

                    if (bookmarkMgr.NotifyEnable)
                    {
                        DoHighLight(displayMark);
                    }
                }
            }
            EditorProj.Document.EndOperation();
            // An error is shown only when none of the deletions succeeded.
            if (!isSuccess)
            {
                MsgForm.ShowError(CommonLanguages.DeleteBookmarkError);
            }
        }
        #endregion

        /// <summary>
        /// 当右键点击节点而该节点未被选中时，需要先选中该节点
        /// </summary>
        private void tvBookmark_MouseClick(object sender, MouseEventArgs e)
        {
            // The node under the mouse is looked up before the button is checked, because both
            // branches need it.
            GTreeNode nodeClick = tvBookmark.GetNodeAt(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                //如果所右击的节点未被选中
                if (nodeClick != null && !nodeClick.IsSelected)
                {
                    tvBookmark.BeginUpdate();
                    foreach (GTreeNode subNode in tvBookmark.Nodes)
                    {
                        if (subNode.IsSelected)
                        {
                            subNode.IsSelected = false;
                        }
                        CanelAllChildSelected(subNode);
                    }
                    tvBookmark.SelectedNode = nodeClick;
                    tvBookmark.EndUpdate();
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // A left click outside any node's label reduces a multi-selection to the current
                // SelectedNode.
                if (nodeClick == null ||
                    !nodeClick.GetItemPortionRect
                        (GTreeItemBoundsPortion.Label).Contains(e.Location))
                {
                    UpdateSelectedBKList();
                    if (selectedBKList.Count > 1 && tvBookmark.SelectedNode != null)
                    {
                        tvBookmark.BeginUpdate();
                        nodeClick = tvBookmark.SelectedNode;
                        foreach (GTreeNode subNode in tvBookmark.Nodes)
                        {
                            CanelAllChildSelected(subNode);
                        }
                        tvBookmark.SelectedNode = nodeClick;
                        nodeClick.IsSelected = true;
                        tvBookmark.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// 处理左键点击书签事件
        /// </summary>
        private void tvBookmark_NodeMouseClick(object sender, GTreeNodeMouseClickEventArgs e)
        {
            GTreeNode curNode = e.Node;
            if (curNode != null)
            {
                // Clicks on the expand or collapse glyph only toggle the node and do not navigate.
                if (curNode.GetItemPortionRect(GTreeItemBoundsPortion.Expansion).Contains(e.Location))
                {
                    return;
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                if (curNode != null)
                {
                    ClrIBookmark mark = curNode.Tag as ClrIBookmark;
                    if (mark != null)
                    {
                        // Target page numbers are 1-based; a page number of 0 or less means the
                        // bookmark has nowhere to go.
                        int pageNum = mark.GetTarget(bookmarkMgr.Bookmarks).PageNumber;
                        if (pageNum > 0)
                        {
                            PointF pt = new PointF(mark.GetTarget(bookmarkMgr.Bookmarks).Position.X, mark.GetTarget(bookmarkMgr.Bookmarks).Position.Y);
                            // Without a stored position the view just opens the page; otherwise it
                            // scrolls to that point on the page.
                            if (pt == PointF.Empty)
                            {
                                this.PdfListView.GotoPage(pageNum - 1);
                            }
                            else
                            {
                                this.PdfListView.GotoPage(pageNum - 1, pt);
                            }
                        }
                    }
                }
            }
            // The counter is recorded for every node click, whatever the button.
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Bookmark");
        }

        /// <summary>
        /// Click sort page button
        /// </summary>
        private void btnSortPageNum_Click(object sender, EventArgs e)
        {
            // Each sort button re-sorts by its own key and records a usage counter.
            DoSort(AnnoSortType.PageNum);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "SortPage");
        }

        /// <summary>
        /// Click sort time button
        /// </summary>
        private void btnSortTime_Click(object sender, EventArgs e)
        {
            DoSort(AnnoSortType.Time);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "SortTime");
        }

        /// <summary>
        /// Click sort author button
        /// </summary>
        private void btnSortAuthor_Click(object sender, EventArgs e)
        {
            DoSort(AnnoSortType.Author);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "SortAuthor");
        }

        /// <summary>
        /// Click sort type button
        /// </summary>
        private void btnSortType_Click(object sender, EventArgs e)
        {
            DoSort(AnnoSortType.Type);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "SortAnnotation");
        }

        /// <summary>
        /// Get sort type
        /// </summary>
        private AnnoSortType GetAnnoListSortType()
        {
            // The checked sort button gives the current sort key; if none is checked the result is
            // None, which Compare orders by Index only.
            AnnoSortType sortType = AnnoSortType.None;
            if (this.btnSortPageNum.Checked)
            {
                sortType = AnnoSortType.PageNum;
            }
            else if (this.btnSortTime.Checked)
            {
                sortType = AnnoSortType.Time;
            }
            else if (this.btnSortAuthor.Checked)
            {
                sortType = AnnoSortType.Author;
            }
            else if (this.btnSortType.Checked)
            {
                sortType = AnnoSortType.Type;
            }
            return sortType;
        }

        /// <summary>
        /// Sort annotation list
        /// </summary>
        private void SortAnnotList()
        {
            DoSort(GetAnnoListSortType());
        }

        /// <summary>
        /// Do sort
        /// </summary>
        private void DoSort(AnnoSortType sort)
        {
            // Lists with zero or one entry need no sort.
            if (clbAnnotationList.Items.Count > 1)
            {
                this.clbAnnotationList.Sort(new AnnoListSort(sort));
            }
        }

        class AnnoListSort : IComparer
        {
            /// <summary>
            /// Primary key chosen by the button.
            /// </summary>
            private AnnoSortType sort;
            private AnnotationListItem itemX;
            private AnnotationListItem itemY;
            /// <summary>
            /// Set to Ascending here and not changed anywhere in the class.
            /// </summary>
            private SortOrder sortOrder = SortOrder.Ascending;

            private AnnoSortType[] annotLstSort = new AnnoSortType[]
                                                      {
                                                          AnnoSortType.Time,
                                                          AnnoSortType.Type,
                                                          AnnoSortType.PageNum,
                                                          AnnoSortType.Author
                                                      };

            public AnnoListSort(AnnoSortType sort)
            {
                this.sort = sort;
            }

            public int Compare(object x, object y)
            {
                // The list being sorted must hold only AnnotationListItem entries, or these casts
                // throw.
                itemX = (AnnotationListItem) x;
                itemY = (AnnotationListItem) y;

                int ret = 0;
                // Compares by the primary key and breaks ties with SortSecond; None and IsCheckd
                // have no case, so ret stays 0 and the Index comparison decides.
                switch (sort)
                {
                    case AnnoSortType.Type:
                        if (itemX.AnnotType > itemY.AnnotType)
                        {
                            ret = 1;
                        }
                        else if (itemX.AnnotType < itemY.AnnotType)
                        {
                            ret = -1;
                        }
                        else
                        {
                            ret = SortSecond(itemX, itemY);
                        }
                        break;
                    case AnnoSortType.PageNum:
                        if (itemX.PageNum > itemY.PageNum)
                        {
                            ret = 1;
                        }
                        else if (itemX.PageNum < itemY.PageNum)
                        {
                            ret = -1;
                        }
                        else
                        {
                            ret = SortSecond(itemX, itemY);
                        }
                        break;
                    case AnnoSortType.Author:
                        // Case-insensitive, so "alice" sorts before "Bob", and "Ann" and "ann" tie
                        // and go to SortSecond.
                        ret = String.Compare(itemX.Author, itemY.Author, true);
                        if (ret == 0)
                        {
                            ret = SortSecond(itemX, itemY);
                        }
                        break;
                    case AnnoSortType.Time:
                        // Earlier modification times sort first.
                        ret = DateTime.Compare(itemX.ModifyTime, itemY.ModifyTime);
                        if (ret == 0)
                        {
                            ret = SortSecond(itemX, itemY);
                        }
                        break;
                }
                if (sortOrder == SortOrder.Ascending)
                {
                    // Remaining ties are broken by Index, which gives every pair a definite order.
                    if (ret == 0)
                    {
                        return itemX.Index.CompareTo(itemY.Index);
                    }
                    else
                    {
                        return ret;
                    }
                }
                else if (sortOrder == SortOrder.Descending)
                {
                    if (ret == 0)
                    {
                        return itemX.Index.CompareTo(itemY.Index);
                    }
                    else
                    {
                        return -ret;
                    }
                }
                else
                {
                    return itemX.Index.CompareTo(itemY.Index);
                }
            }

            /// <summary>
            /// Breaks ties with the remaining keys in the order time, type, page, author, skipping
            /// the primary key; each later key is used only while ret is still 0.
            /// </summary>
            private int SortSecond(AnnotationListItem x, AnnotationListItem y)
            {
                int ret = 0;
                // The same item compared with itself returns 0 at once.
                if (x != y)
                {
                    if (sort != AnnoSortType.Time)
                    {
                        if (ret == 0)
                        {
                            // Modification time is the first tie-breaker unless time is the
                            // primary key.
                            ret = DateTime.Compare(x.ModifyTime, y.ModifyTime);
                        }
                    }
                    if (sort != AnnoSortType.Type)
                    {
                        if (ret == 0)
                        {
                            // Annotation type comes next.
                            if (x.AnnotType > y.AnnotType)
                            {
                                ret = 1;
                            }
                            else if (x.AnnotType < y.AnnotType)
                            {
                                ret = -1;
                            }
                            else
                            {
                                ret = 0;
                            }
                        }
                    }
                    if (sort != AnnoSortType.PageNum)
                    {
                        if (ret == 0)
                        {
                            // Then page number.
                            if (x.PageNum > y.PageNum)
                            {
                                ret = 1;
                            }
                            else if (x.PageNum < y.PageNum)
                            {
                                ret = -1;
                            }
                            else
                            {
                                ret = 0;
                            }
                        }
                    }
                    if (sort != AnnoSortType.Author)
                    {
                        if (ret == 0)
                        {
                            // Author last, case-insensitive.
                            ret = String.Compare(x.Author, y.Author, true);
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Sort keys for the annotation list; None and IsCheckd have no branch in Compare and so
        /// fall back to Index order.
        /// </summary>
        public enum AnnoSortType
        {
            None,
            Type,
            Time,
            PageNum,
            IsCheckd,
            Author
        }


        /// <summary>
        ///搜索输入框按键响应
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts a search only while the box is enabled; it is disabled while a search
            // runs.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.txtSearch.Enabled)
                {
                    StartSearch();
                }
            }
        }

        /// <summary>
        /// 执行搜索
        /// </summary>
        private void ExecuteSearch()
        {
            // An empty box shows a message and does not search.
            if (string.IsNullOrEmpty(this.txtSearch.Text))
            {
                MsgForm.ShowMsg(CommonLanguages.Err_Blank);
                return;
            }
            // A new search resets the stale-result flags, so clicking its results does not ask to
            // search again.
            this.isReminded = true;
            this.isDocChanged = false;
            // Text made only of whitespace is cleared instead of searched; clearing it raises
            // TextChanged, which hides the waiting panel.
            if (this.txtSearch.Text.Length > 0 && "" == this.txtSearch.Text.Trim())
            {
                this.txtSearch.Clear();
                this.txtSearch.Focus();
            }
            else
            {
                // Flips the button to its stop state and disables the text box before the search
                // begins.
                this.UpdateBtnSearchState();
                isGoOn = true;
                // Shows the waiting panel with an empty title entry whose count the results
                // increase.
                Searching();
                // The last argument is passed to GetSearchList as 1 unchanged.
                searchResult = editorProj.Document.GetSearchList(this.txtSearch.Text,
                    this.chkMatchcase.Checked ? ClrSearchCharType.MatchCase : ClrSearchCharType.CaseInsensitive,
                    1
                    );

                if (searchResult != null)
                {
                    // The thread is started once and reused; later searches only need the Set
                    // below to make it fetch a batch from the new searchResult.
                    if (searchThread == null)
                    {
                        searchThread = new Thread(DoSearch);
                        searchThread.IsBackground = true;
                        searchThread.Start();
                    }
                    // Lets the search thread fetch the first batch; each batch is reported through
                    // notify and shown by ShowSearchResult, which signals again for the next.
                    searchResetEvent.Set();
                }
                else
                {
                    // Without a result object the button goes back to its start state and the
                    // empty list is shown.
                    this.UpdateBtnSearchState();
                    SearchEnd();
                }
            }
        }

        private void DoSearch()
        {
            // Each signal runs exactly one NextResult, so batches are fetched only when the UI
            // thread asks. The loop never ends, and the thread is marked background so it does not
            // keep the process alive.
            while (true)
            {
                searchResetEvent.WaitOne();
                searchResult.NextResult(notify);
            }
        }

        /// <summary>
        /// 按下搜索按钮
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            StartSearch();
        }

        private void StartSearch()
        {
            // Clears the main view's selection before starting or stopping a search.
            if (this.PdfListView != null)
            {
                this.PdfListView.ClearSelection();
            }
            // An unchecked button means no search is running, so a new one starts; a checked
            // button means one is running, so it is cancelled.
            if (!this.btnSearch.Checked)
            {
                ExecuteSearch();
                PdfEditor.Forms.GARNOVO.UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StartSearch");
            }
            else
            {
                if (searchResult != null)
                {
                    // Cancelling is expected to produce a final search notification, and
                    // ShowSearchResult then resets the button.
                    searchResult.Cancel();
                }
            }
        }

        private void UpdateBtnSearchState()
        {
            // Toggles between the running and idle states; the text box stays editable only while
            // idle.
            this.btnSearch.Checked = !this.btnSearch.Checked;

            this.txtSearch.Enabled = !this.btnSearch.Checked;
            this.txtSearch.EditMode = this.txtSearch.Enabled;
            this.btnSearch.GlyphSkin = this.btnSearch.Checked ? "SearchStopGlyph" : "SearchStartGlyph";
            this.btnSearch.ToolTip = this.btnSearch.Checked ? CommonLanguages.Info_StopSearchToolTips : CommonLanguages.Info_StartSearchToolTips;
        }

        /// <summary>
        /// 设置搜索列表头的个数
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        private bool SetSearchListSum(int count)
        {
            bool ret = false;

            // The title entry at index 0 holds the running hit count; returns false when the list
            // has no title entry.
            if (clbSearchList.Items.Count > 0 && clbSearchList.Items[0] is SearchListTitleItem)
            {
                SearchListTitleItem item = clbSearchList.Items[0] as SearchListTitleItem;
                if (item != null)
                {
                    item.Count = count;
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取搜索列表头的个数
        /// </summary>
        /// <returns></returns>
        private int GetSearchListSum()
        {
            // Returns -1 when there is no title entry, so a count built on it starts from -1.
            if (clbSearchList.Items.Count > 0 && clbSearchList.Items[0] is SearchListTitleItem)
            {
                SearchListTitleItem item = clbSearchList.Items[0] as SearchListTitleItem;
                if (item != null)
                {
                    return item.Count;
                }
            }
            return -1;
        }

        private void SearchBlank()
        {
            // Hides the waiting panel, which also hides the result list docked inside it.
            this.pnlSearchWaitting.Visible = false;
        }

        private void Searching()
        {
            // The list is restarted with a title entry counting zero hits, and stays hidden until
            // the first batch arrives.
            this.clbSearchList.Items.Clear();
            this.clbSearchList.Items.Add(new SearchListTitleItem(0));
            this.clbSearchList.Visible = false;
            this.pnlSearchWaitting.Visible = true;
        }

        private void SearchEnd()
        {
            // Shows the list inside the waiting panel; both stay visible once results start
            // arriving.
            this.clbSearchList.Visible = true;
            this.pnlSearchWaitting.Visible = true;
        }

        private void notify_SearchEvent(object sender, PdfEventArgs e)
        {
            try
            {
                // For Searching notifications Data is a bool finished flag; a notification whose
                // data is not a bool throws, and the catch leaves isGoOn as it was.
                bool isFinished = (bool)e.Data;
                if (e.NotifyId == ClrNotification.Type.Searching)
                {
                    if (isFinished)
                    {
                        isGoOn = false;
                    }
                }
            }
            catch
            {

            }


            // Notifications come from the search thread, so the result handling is posted to the
            // UI thread without blocking the search thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SearchEventHandler(ShowSearchResult), new object[] { sender, e });

            }
            else
            {
                this.ShowSearchResult(this, e);
            }
        }

        private bool CheckClrSearchDataValid(ClrSearchData k)
        {
            bool ret = true;
            // Keeps only hits on a page that exists (1 up to PageCount), with text, and with start
            // and end positions that convert to int.
            if (k.PageNum < 1 || k.PageNum > this.EditorProj.Document.PageCount)
            {
                ret = false;
            }
            else if (string.IsNullOrEmpty(k.SearchString))
            {
                ret = false;
            }
            else
            {
                try
                {
                    Convert.ToInt32(k.BeginPos);
                    Convert.ToInt32(k.EndPos);
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        private void ShowSearchResult(object sender, PdfEventArgs e)
        {
            // Collects the batch that the last NextResult produced.
            searchDataList = searchResult.GetData();

            SearchEnd();
            if (searchDataList.Count > 0)
            {
                try
                {
                    // The title count is raised by one for each valid hit added: with 3 already
                    // listed and two valid hits in this batch it ends at 5.
                    int clbSum = this.GetSearchListSum();
                    SearchListItem item = null;
                    LibPdfPage page = null;
                    clbSearchList.BeginUpdate();
                    foreach (ClrSearchData k in searchDataList)
                    {
                        if (CheckClrSearchDataValid(k))
                        {
                            // The hit's 1-based page number is turned into a 0-based index into
                            // Pages.
                            page = EditorProj.Document.Pages[Convert.ToInt32(k.PageNum) - 1];
                            item = new SearchListItem(
                                page,
                                k.SearchString, Convert.ToInt32(k.BeginPos), Convert.ToInt32(k.EndPos)
                            );

                            // Each text region becomes a four-point quadrilateral used later for
                            // highlighting.
                            foreach (ClrRegn clrRegn in k.Rect)
                            {
                                item.TxtRects.Add(ClrPointToPoint(clrRegn));
                            }
                            clbSearchList.Items.Add(item);
                            clbSum++;
                            SetSearchListSum(clbSum);
                        }
                    }

                    searchDataList.Clear();
                    clbSearchList.EndUpdate();
                }
                catch (Exception ex)
                {
                    // A failure while adding hits is shown to the user; the search still continues
                    // or ends below.
                    MsgForm.ShowError(ex.Message);
                }
            }

            // While more batches are expected, the search thread is released for the next one.
            if (isGoOn)
            {
                searchResetEvent.Set();
            }
            else
            {
                // When finished, the search is dropped and the button returns to idle; if it is
                // already idle, only the text box is enabled again.
                searchResult = null;
                if (this.btnSearch.Checked)
                {
                    UpdateBtnSearchState();
                }
                else
                {
                    this.txtSearch.Enabled = true;
                    this.txtSearch.EditMode = this.txtSearch.Enabled;
                }
                this.clbSearchList.Focus();

                // A message tells the user the search has ended.
                MsgForm.ShowMsg(CommonLanguages.SearchEnd);
            }
        }

        private SearchPointF ClrPointToPoint(ClrRegn clrRegn)
        {
            // Uses the first four region points as the corners; a region with fewer points would
            // throw.
            SearchPointF retPointf = new SearchPointF()
                                         {
                                             p1 = new PointF(clrRegn.RegnPoints[0].X, clrRegn.RegnPoints[0].Y),
                                             p2 = new PointF(clrRegn.RegnPoints[1].X, clrRegn.RegnPoints[1].Y),
                                             p3 = new PointF(clrRegn.RegnPoints[2].X, clrRegn.RegnPoints[2].Y),
                                             p4 = new PointF(clrRegn.RegnPoints[3].X, clrRegn.RegnPoints[3].Y)
                                         };
            return retPointf;
        }

        /// <summary>
        /// 搜索文本改变的响应
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box hides the results and sets isReminded, so no stale-result question
            // is asked.
            if (string.IsNullOrEmpty(this.txtSearch.Text))
            {
                SearchBlank();
                this.isReminded = true;
                this.isDocChanged = true;
            }
        }
        /// <summary>
        /// 搜索列表选择事件相应
        /// </summary>
        private void clbSearchList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes are ignored while no file is loaded.
            if (!this.editorProj.Loaded)
            {
                return;
            }
            if (this.PdfListView != null)
            {
                this.PdfListView.ClearSelection();
            }

            if (EditorProj.Document != null && this.clbSearchList.SelectedItems.Count > 0)
            {
                // Only the first selected hit is shown.
                SearchListItem item = this.clbSearchList.SelectedItems[0] as SearchListItem;
                // The main view takes highlight rectangles per page; here a single page maps to
                // the hit's quadrilaterals.
                Dictionary<LibPdfPage, SearchPointF[]> findResult = new Dictionary<LibPdfPage, SearchPointF[]>();
                if (item.PageObj != null && item.PageObj.PageNumber > 0)
                {
                    SearchPointF[] potfs = new SearchPointF[item.TxtRects.Count];
                    for (int i = 0; i < item.TxtRects.Count; i++)
                    {
                        potfs[i] = item.TxtRects[i];
                    }
                    findResult.Add(item.PageObj, potfs);
                    // Opens the hit's page scrolled to the topmost point of its rectangles, clears
                    // any crop, and then highlights the hit.
                    PdfListView.GotoPage(item.PageObj.PageNumber - 1, item.GetHighestPointF(item.TxtRects));
                    PdfListView.ClearCrop();
                    PdfListView.SearchResultHighlightRects = findResult;
                }
            }
        }
        /// <summary>
        /// 鼠标左击响应
        /// </summary>
        private void clbSearchList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Clicking a result after pages were added, removed, moved or rotated asks once
                // whether to search again, because the stored hits may now point at the wrong
                // pages.
                if (this.clbSearchList.GetItemAt(e.Location) != null &&
                    this.EditorProj.Document != null && !isReminded && isDocChanged)
                {
                    if (PdfListView != null)
                    {
                        this.PdfListView.ClearSelection();
                    }
                    isReminded = true;
                    isDocChanged = true;
                    if (MsgForm.ShowQuestion(CommonLanguages.SearchRecordChange) == DialogResult.Yes)
                    {
                        StartSearch();
                    }
                }
            }
        }


        #region the functions of thumbnail context menu
        private void menuThumbnail_Opening(object sender, CancelEventArgs e)
        {
            // Page commands are shown and enabled only while a thumbnail is selected, and each one
            // also needs its permission.
            bool selected = this.phvThumbnail.SelectedItems.Count > 0;
            this.miInsertPage.Enabled = 
                this.editorProj.PermissionInstance.CanInsPage && selected;
            this.miExtractPage.Enabled =
                this.editorProj.PermissionInstance.CanExtractPage && selected;
            // Deleting needs at least two pages, so the document always keeps at least one.
            this.miDeletePage.Enabled =
                this.editorProj.PermissionInstance.CanDelPage && selected && this.phvThumbnail.Items.Count > 1;
            this.Separator3.Enabled = selected;
            this.miPrintPage.Enabled =
                this.editorProj.PermissionInstance.CanPrinting && selected;
            this.Separator4.Enabled = selected;

            // Each zoom item is disabled at the matching end of the scale table: at scale 1 the
            // reduce item is off, and at 15 the enlarge item is off.
            this.miZoomInPage.Enabled = this.ThumbnailScale > zoomScaleValue[0];
            this.miZoomOutPage.Enabled = this.ThumbnailScale < zoomScaleValue[zoomScaleValue.Length - 1];
            this.miInsertPage.Visible = selected;
            this.miExtractPage.Visible = selected;
            this.miDeletePage.Visible = selected;
            this.Separator3.Visible = selected;
            this.miPrintPage.Visible = selected;
            this.Separator4.Visible = selected;
            // Rotate depends only on permission, not on selection.
            this.miRotatePage.Enabled = this.editorProj.PermissionInstance.CanRotatePage;
        }

        private void miZoomInPage_Click(object sender, EventArgs e)
        {
            // Makes the thumbnails smaller.
            ThumbnailZoomIn();
        }

        private void miZoomOutPage_Click(object sender, EventArgs e)
        {
            // Makes the thumbnails larger.
            ThumbnailZoomOut();
        }

        private void miDeletePage_Click(object sender, EventArgs e)
        {
            DeletePages();
        }
        private void miRotatePage_Click(object sender, EventArgs e)
        {
            RotatePages();
        }

        /// <summary>
        /// Extract the selected pages in ExtractPageControl
        /// </summary>
        private void miExtractPage_Click(object sender, EventArgs e)
        {
            // Extraction uses 1-based page numbers from GetlSelectedPageNums.
            if (this.phvThumbnail.SelectedItems.Count < 1)
            {
                return;
            }
            ExtractPages(GetlSelectedPageNums());
        }        
        private void miInsertBlankPage_Click(object sender, EventArgs e)
        {
            // Inserting a blank page is handled entirely by the editor form.
            EditorForm form = this.GetParentForm() as EditorForm;
            if (form != null)
                form.InsertBlankPage();
        }
        /// <summary>
        /// Insert pages from a pdf document.
        /// </summary>
        private void miInsertFromPdf_Click(object sender, EventArgs e)
        {
            // Inserting pages from another PDF is handled by the editor form.
            EditorForm form = this.GetParentForm() as EditorForm;
            if(form != null)
                form.InsertDocFormPDF();
        }
        /// <summary>
        /// Print selected pages
        /// </summary>
        private void miPrintPage_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected thumbnail.
            if (this.phvThumbnail.SelectedItems.Count < 1)
            {
                return;
            }
            PrintPages(GetlSelectedPageNums());
        }

        public List<int> GetlSelectedPageNums()
        {
            // 1-based page numbers in selection order: selected items with Index 0 and 4 give
            // pages 1 and 5.
            List<int> retList = new List<int>();
            foreach (GPhotoListItem photo in this.phvThumbnail.SelectedItems)
            {
                retList.Add(photo.Index + 1);
            }
            return retList;
        }
        #endregion 
        #region 书签右键菜单处理函数
        private void menuBookmark_Opening(object sender, CancelEventArgs e)
        {
            // Refreshes selectedBKList so that the enabled states match the current tree
            // selection.
            UpdateSelectedBKList();
            bool singleSelected = this.selectedBKList.Count == 1;
            bool haveBookmark = this.tvBookmark.Nodes.Count > 0;
            // 插入书签前要选中一项
            this.MenuItemBKInsert.Enabled = this.editorProj.PermissionInstance.CanInsBookmark
                && (singleSelected || !haveBookmark);
            // Renaming and setting a destination need exactly one selected bookmark; deleting,
            // extracting and printing need at least one.
            this.MenuItemBKRename.Enabled = this.editorProj.PermissionInstance.CanRenameBookmark 
                && singleSelected;
            this.MenuItemBkDelete.Enabled = this.editorProj.PermissionInstance.CanDelBookmark 
                && this.selectedBKList.Count > 0;
            this.MenuItemBkSetTarget.Enabled = this.editorProj.PermissionInstance.CanSetBookmarkTarget 
                && singleSelected;
            // Expanding and collapsing only need the tree to be non-empty.
            this.MenuItemBKExpAllBks.Enabled = haveBookmark;
            this.MenuItemBkExpCurBk.Enabled = haveBookmark;
            this.MenuItemBKCollAllBks.Enabled = haveBookmark;
            this.MenuItemBkExtract.Enabled = this.editorProj.PermissionInstance.CanExtractPage 
                && this.selectedBKList.Count > 0;
            this.MenuItemBkPrintPages.Enabled = this.editorProj.PermissionInstance.CanPrinting 
                && this.selectedBKList.Count > 0;
        }

        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            // Deletes the bookmarks that are currently selected.
            this.DelSelectedBookmarks();
        }

        private void MenuItemInsert_Click(object sender, EventArgs e)
        {
            // An empty name makes InsertBookmark use the default bookmark name.
            InsertBookmark(string.Empty);
        }

        private void MenuItemRename_Click(object sender, EventArgs e)
        {
            // Starts renaming the selected bookmark in place.
            BeginReNameBookmark();
        }

        private void MenuItemExpAllBks_Click(object sender, EventArgs e)
        {
            // Expands every node.
            this.tvBookmark.ExpandAll();
        }

        private void MenuItemCollAllBks_Click(object sender, EventArgs e)
        {
            // Collapses every node.
            this.tvBookmark.CollapseAll();
        }

        private void MenuItemExpCurBk_Click(object sender, EventArgs e)
        {
            // Fully expands each selected node together with everything below it.
            UpdateSelectedBKList();
            foreach (GTreeNode subNode in selectedBKList)
            {
                ExpandBKNodeTree(subNode);
            }
        }

        private void MenuItemExtract_Click(object sender, EventArgs e)
        {
            // Extracts the page ranges covered by the selected bookmarks.
            List<int> lstPrintExtPageAreas = GetExtrPrintPageAreas();
            ExtractPages(lstPrintExtPageAreas);
        }

        private void MenuItemPrint_Click(object sender, EventArgs e)
        {
            // Prints the page ranges covered by the selected bookmarks.
            List<int> lstPrintExtPageAreas = GetExtrPrintPageAreas();
            PrintPages(lstPrintExtPageAreas);
        }
        private void MenuItemBkSetTarget_Click(object sender, EventArgs e)
        {
            // Moves the selected bookmark's target to the page currently shown in the main view,
            // after the user confirms.
            if (MsgForm.ShowQuestion(CommonLanguages.BookMark_SetDestination) == DialogResult.Yes)
            {
                ClrIBookmark mark = this.tvBookmark.SelectedNode.Tag as ClrIBookmark;
                if (mark != null)
                {
                    ClrBookmarkAttributes atb = new ClrBookmarkAttributes();
                    CopyClrBookmarkAttributes(mark, atb);
                    // Only the page number changes; the position copied from the old target is
                    // kept.
                    atb.Target = new ClrTarget(this.PdfListView.CurrentPage.PageNum, atb.Target.Position); ;
                    if (!bookmarkMgr.Modify(atb, mark))
                    {
                        MsgForm.ShowError(CommonLanguages.BookMark_SetDesFaild);
                    }
                    else
                    {
                        // A successful change raises a bookmark event and rebuilds the tree, so
                        // the bookmark is selected again afterwards.
                        this.DoHighLight(mark);
                    }
                }
            }
        }

        private void DelSelectedBookmarks()
        {
            // Refreshes the selection before deleting, so keyboard and menu deletion act on the
            // same nodes.
            this.UpdateSelectedBKList();
            this.DeleteBookmark(this.selectedBKList);
        }

        /// <summary>
        /// 展开书签的节点
        /// </summary>
        private void ExpandBKNodeTree(GTreeNode parentNode)
        {
            // Expands the node if needed and then visits each child in turn.
            if (parentNode == null)
            {
                return;
            }
            if (!parentNode.IsExpanded)
            {
                parentNode.ExpandAll();
            }
            if (parentNode.Nodes.Count < 1)
            {
                return;
            }
            foreach (GTreeNode node in parentNode.Nodes)
            {
                ExpandBKNodeTree(node);
            }
        }

        private void ExtractPages(List<int> pageList)
        {
            // Passes the 1-based page numbers to the editor form, if there is one.
            EditorForm form = GetParentForm() as EditorForm;
            if (form != null)
            {
                form.ExtractPages(pageList);
            }
        }

        private void PrintPages(List<int> pageList)
        {
            // Printing is done by the editor form with the given 1-based page numbers.
            EditorForm editForm = this.GetParentForm() as EditorForm;
            if (editForm != null)
            {
                editForm.PrintPages(pageList);
            }
        }

        /// <summary>
        /// 获取提取/打印页段列表集
        /// </summary>
        /// <returns></returns>
        private List<int> GetExtrPrintPageAreas()
        {
            // Each selected bookmark covers a range from its own target page up to the page before
            // the next bookmark that follows it; the ranges are then merged into a single sorted
            // page list.
            List<pageArea> lstPgArea = new List<pageArea>();
            int pageCount = this.EditorProj.Document.PageCount;
            ClrIBookmark mark;
            if (selectedBKList.Count > 0)
            {
                for (int i = 0; i < selectedBKList.Count; i++)
                {
                    int currPageNum;
                    int endPgNum;
                    GTreeNode subNode = selectedBKList[i];
                    mark = subNode.Tag as ClrIBookmark;
                    if (mark != null)
                    {
                        ClrTarget target = mark.GetTarget(this.bookmarkMgr.Bookmarks);
                        currPageNum = target.PageNumber;
                        // Root-level bookmarks take their end from the next root sibling, or run
                        // to the last page when there is none.
                        if (tvBookmark.Nodes.Contains(subNode))
                        {
                            if (subNode.PrevNode == null)
                            {
                                // A lone root bookmark covers only its own page.
                                if (subNode.NextNode == null)
                                {
                                    endPgNum = currPageNum;
                                    lstPgArea.Add(new pageArea(currPageNum, endPgNum));
                                }
                                else
                                {
                                    // For the first of several roots: if the next root's target is
                                    // later, the range runs from page 1 to the page before it, so
                                    // p 3 with next 7 gives 1 to 6; otherwise it is only page p.
                                    ClrIBookmark nextMark = subNode.NextNode.Tag as ClrIBookmark;
                                    if (nextMark != null)
                                    {
                                        ClrTarget nextTarget = nextMark.GetTarget(this.bookmarkMgr.Bookmarks);
                                        endPgNum = nextTarget.PageNumber;
                                        if (endPgNum > currPageNum)
                                        {
                                            endPgNum -= 1;
                                            currPageNum = 1;
                                        }
                                        else
                                        {
                                            endPgNum = currPageNum;
                                        }
                                    }
                                    else
                                    {
                                        endPgNum = currPageNum;
                                    }
                                    lstPgArea.Add(new pageArea(currPageNum, endPgNum));
                                }
                            }
                            else
                            {
                                // A later root with a following sibling gives p up to the page
                                // before that sibling, or only p when the sibling is not later: p
                                // 4 with next 9 gives 4 to 8.
                                if (subNode.NextNode != null)
                                {
                                    GTreeNode next = subNode.NextNode;
                                    ClrIBookmark nextMark = next.Tag as ClrIBookmark;
                                    if (nextMark != null)
                                    {
                                        ClrTarget nextTarget = nextMark.GetTarget(this.bookmarkMgr.Bookmarks);
                                        endPgNum = nextTarget.PageNumber;
                                        endPgNum = currPageNum < endPgNum ? endPgNum - 1 : currPageNum;
                                    }
                                    else
                                    {
                                        endPgNum = currPageNum;
                                    }
                                    lstPgArea.Add(new pageArea(currPageNum, endPgNum));
                                }
                                else
                                {
                                    // The last root runs to the end of the document.
                                    lstPgArea.Add(new pageArea(currPageNum, pageCount));
                                }
                            }
                        }
                        else
                        {
                            //非Root节点且有兄弟节点时
                            if (subNode.NextNode != null)
                            {
                                // A child with a next sibling ends before that sibling's page, as
                                // for roots.
                                GTreeNode next = subNode.NextNode;
                                ClrIBookmark nextMark = next.Tag as ClrIBookmark;
                                if(nextMark != null)
                                {
                                    ClrTarget nextTarget = nextMark.GetTarget(this.bookmarkMgr.Bookmarks);
                                    endPgNum = nextTarget.PageNumber;
                                    endPgNum = currPageNum < endPgNum ? endPgNum - 1 : currPageNum;
                                }
                                else
                                {
                                    endPgNum = currPageNum;
                                }
                                lstPgArea.Add(new pageArea(currPageNum, endPgNum));
                            }
                            else
                            {
                                // A last child climbs up through its ancestors to the first one
                                // that has a next sibling and ends before that sibling's page; if
                                // no ancestor has one, the range runs to the last page.
                                GTreeNode node = subNode.Parent;
                                while (node.NextNode == null)
                                {
                                    if (node.Parent == null)
                                    {
                                        node = null;
                                        break;
                                    }
                                    node = node.Parent;
                                }
                                if (node != null && node.NextNode != null)
                                {
                                    GTreeNode next = node.NextNode;
                                    ClrIBookmark nextMark = next.Tag as ClrIBookmark;
                                    if (nextMark != null)
                                    {
                                        endPgNum = nextMark.GetTarget(this.bookmarkMgr.Bookmarks).PageNumber;
                                        endPgNum = currPageNum < endPgNum ? 
                                            endPgNum - 1 : currPageNum;
                                    }
                                    else
                                    {
                                        endPgNum = currPageNum;
                                    }
                                    lstPgArea.Add(new pageArea(
                                        currPageNum, endPgNum));

                                }
                                else
                                {
                                    lstPgArea.Add(new pageArea(
                                        currPageNum, pageCount));
                                }
                            }
                        }
                    }
                }
            }
            //移除重复页码
            List<int> pageList = this.RemoveRepeatPages(lstPgArea);
            return pageList;
        }

        /// <summary>
        /// 将待提取/打印页段列表集进行合成，移除相同或重复页段
        /// </summary>
        /// <param name="pageAreas"></param>
        /// <returns></returns>
        private List<int> RemoveRepeatPages(List<pageArea> pageAreas)
        {
            // Adds every page from start to end of each range, skipping page 0 and pages already
            // added, and then sorts: ranges 1 to 3 and 2 to 4 give 1, 2, 3, 4, and a range 0 to 2
            // gives 1, 2.
            List<int> tempList = new List<int>();
            int sPgNum = 0;
            int ePgNum = 0;
            foreach (pageArea area in pageAreas)
            {
                sPgNum = area.StartPageNum;
                ePgNum = area.EndPageNum;
                for (int j = sPgNum; j <= ePgNum; j++)
                {
                    if (sPgNum != 0 && !tempList.Contains(sPgNum))
                    {
                        tempList.Add(sPgNum);
                    }
                    sPgNum++;
                }
            }
            tempList.Sort();
            return tempList;
        }
        #endregion


        #region 注释右键动作处理函数


        private void menuAnnotation_Opening(object sender, CancelEventArgs e)
        {
            // Deleting needs a selection and comment permission; expanding and collapsing only
            // need a non-empty list.
            bool bHaveItem = this.clbAnnotationList.Items.Count > 0;
            this.MenuItemAnnoDelete.Enabled = this.clbAnnotationList.SelectedItems.Count > 0
                                              && editorProj.PermissionInstance.CanComment;

            this.MenuItemAnnoExpAll.Enabled = bHaveItem;
            this.MenuItemAnnoCollAll.Enabled = bHaveItem;
        }

        private void MenuItemAnnoCollAll_Click(object sender, EventArgs e)
        {
            // Collapses every entry.
            CollapseAllAnnot();
        }

        private void MenuItemAnnoDelete_Click(object sender, EventArgs e)
        {
            // Deletes the selected annotations and then clears the main view's selection, which
            // may still refer to them.
            DeleteSelectedAnno();
            if (this.PdfListView != null)
            {
                this.PdfListView.ClearSelection();
            }
        }

        private void MenuItemAnnoExpAll_Click(object sender, EventArgs e)
        {
            // Expands every entry.
            ExpandAllAnnot();
        }

        private void CollapseAllAnnot()
        {

            // Only entries that change are touched, and the whole list is repainted once at
            // EndUpdate.
            if (clbAnnotationList.Items.Count > 0)
            {
                clbAnnotationList.BeginUpdate();
                AnnotationListItem annotationListItem;
                for (int i = 0; i < clbAnnotationList.Items.Count; i++)
                {
                    annotationListItem = clbAnnotationList.Items[i] as AnnotationListItem;
                    if (annotationListItem != null)
                    {
                        if (annotationListItem.isExpanded)
                        {
                            annotationListItem.isExpanded = false;
                        }
                    }
                }
                clbAnnotationList.EndUpdate();
            }
        }

        private void ExpandAllAnnot()
        {
            // Mirrors CollapseAllAnnot but expands each collapsed entry.
            if (this.clbAnnotationList.Items.Count > 0)
            {
                this.clbAnnotationList.BeginUpdate();
                AnnotationListItem annotationListItem;
                for (int i = 0; i < this.clbAnnotationList.Items.Count; i++)
                {
                    annotationListItem = this.clbAnnotationList.Items[i] as AnnotationListItem;
                    if (annotationListItem != null)
                    {
                        if (!annotationListItem.isExpanded)
                        {
                            annotationListItem.isExpanded = true;
                        }
                    }
                }
                this.clbAnnotationList.EndUpdate();
            }
        }

        /// <summary>
        /// 反向清注释操作
        /// </summary>
        private void DeleteSelectedAnno()
        {
            clbAnnotationList.BeginUpdate();
            AnnotationListItem annotationListItem = null;
            int pageNum = Int32.MaxValue;
            List<ClrMarkupAnnot> annotList = new List<ClrMarkupAnnot>();
            List<ClrMarkupAnnot> annotSetList = new List<ClrMarkupAnnot>();
            // The selected annotations are collected first, because deleting triggers list
            // refreshes that change SelectedItems.
            for (int i = 0; i < this.clbAnnotationList.SelectedItems.Count; i++)
            {
                annotationListItem = this.clbAnnotationList.SelectedItems[i] as AnnotationListItem;
                if (annotationListItem != null)
                {
                    annotList.Add(annotationListItem.Annot);
                }
            }
            while (annotList.Count > 0)
            {
                // Each pass takes the page of the first remaining annotation and moves the
                // matching annotations from annotList into annotSetList.
                pageNum = annotList[0].ParentPage.PageNumber;
                annotSetList.Clear();
                for (int i = 0; i < annotList.Count; i++)
                {
                    if (annotList[i].ParentPage.PageNumber == pageNum)
                    {
                        annotSetList.Add(annotList[i]);
                        annotList.RemoveAt(i);
                        i = 0;
                    }
                }
                for (int i = 0; i < annotSetList.Count; i++)
                {
                    // Within a set only the last deletion notifies, so the page's list entries are
                    // rebuilt once by annotationMgr_AnnotationEvented instead of after every
                    // deletion.
                    annotationMgr.NotifyEnable = i == annotSetList.Count - 1 ? true : false;
                    annotationMgr.DeleteAnnot(annotSetList[i]);
                }
            }
            this.clbAnnotationList.EndUpdate();
        }
        #endregion

        private void thumbnailPhotoView_ClientSizeChanged(object sender, EventArgs e)
        {
            // A resize can change which thumbnails are visible, so the render queue is rebuilt.
            GetNeedRenderThumbnails();
        }

        private void thumbnailPhotoView_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling brings new thumbnails into view; they are queued and those scrolled away
            // release their images.
            GetNeedRenderThumbnails();
        }

        private GHostForm GetParentForm()
        {
            // Walks the container chain upwards until it reaches a GHostForm; returns null if the
            // chain ends first.
            IGControlContainer parent = this;
            do
            {
                parent = parent.Parent as IGControlContainer;
                if (parent == null)
                {
                    return null;
                }
            } while (!(parent is GHostForm));
            return parent as GHostForm;
        }


        private void clbAnnotationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the change when nothing is selected or no file is loaded.
            if (this.clbAnnotationList.SelectedIndex < 0 || !this.editorProj.Loaded)
            {
                return;
            }
            AnnotationListItem item = this.clbAnnotationList.Items[this.clbAnnotationList.SelectedIndex] as AnnotationListItem;
            if (item != null && item.Annot.ParentPage != null)
            {
                // Opens the annotation's page scrolled to its rectangle's top-left corner and
                // selects it in that page's view.
                int pageIndex = Convert.ToInt32(item.Annot.ParentPage.PageNumber) - 1;                
                this.PdfListView.ClearCrop();
                pdfListView.ClearSelection();
                this.PdfListView.GotoPage(pageIndex, new PointF(item.Annot.Rect.Left, item.Annot.Rect.Top));
                PdfPageView pdf = this.PdfListView.Items[pageIndex];
                pdf.SelectAnnot(pdf.LibPdfPage.ClrConvertTools.ClrAnnot2Annot(item.Annot));
            }
            // The counter is recorded on every selection change in the list.
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Annotation");
        }
        private void clbAnnotationList_LostFocus(object sender, EventArgs e)
        {
            // Losing focus clears the selection, so a later Delete cannot act on annotations that
            // are no longer highlighted.
            this.clbAnnotationList.SelectedItems.Clear();
        }
        /// <summary>
        /// show or hide navigation
        /// </summary>
        public void SetNavVisible(bool isAdjustNav, NavigationTabType visibleTab)
        {
            // Without adjustment the given tab is toggled; ShowNavigation with false always
            // toggles.
            if (!isAdjustNav)
            {
                this.ShowNavigation(visibleTab, false);
            }
            else
            {
                // With adjustment: if a tab is open, it is recorded and toggled closed; if none is
                // open, the remembered tab is opened. With Bookmark open, one call closes it and
                // the next reopens Bookmark.
                if (this.IsNavVisible())
                {
                    NavigationTabType curNavTabType = new NavigationTabType();
                    if (this.btnThumbnailPage.Checked)
                    {
                        curNavTabType = (NavigationTabType)this.btnThumbnailPage.Tag;
                    }
                    else if (this.btnBookmarkPage.Checked)
                    {
                        curNavTabType = (NavigationTabType)this.btnBookmarkPage.Tag;
                    }
                    else if (this.btnSearchPage.Checked)
                    {
                        curNavTabType = (NavigationTabType)this.btnSearchPage.Tag;
                    }
                    else
                    {
                        // When neither Thumbnail, Bookmark nor Search is checked, the open tab has
                        // to be Annotation.
                        curNavTabType = (NavigationTabType)this.btnAnnotationPage.Tag;
                    }
                    this.prevNavTabtype = curNavTabType;
                    this.ShowNavigation(curNavTabType, false);
                }
                else
                {
                    this.ShowNavigation(this.prevNavTabtype, false);
                }
            }
        }

        /// <summary>
        /// 显示指定导航(切换时是否保持覆盖显示)
        /// </summary>
        /// <param name="visibleTab"></param>
        /// <param name="isAlwaysVisible"></param>
        public void ShowNavigation(NavigationTabType visibleTab, bool isAlwaysVisible)
        {
            // With isAlwaysVisible true, a tab that is already checked is left alone, so the call
            // only ever opens; with false it toggles. Thumbnail and Bookmark pass null event args,
            // so TabClick records no usage counter for them.
            switch (visibleTab)
            {
                case NavigationTabType.Thumbnail:
                    if (isAlwaysVisible)
                    {
                        if (!this.btnThumbnailPage.Checked)
                        {
                            this.TabClick(this.btnThumbnailPage, null);
                        }
                    }
                    else
                    {
                        this.TabClick(this.btnThumbnailPage, null);
                    }
                    break;
                case NavigationTabType.Bookmark:
                    if (isAlwaysVisible)
                    {
                        if (!this.btnBookmarkPage.Checked)
                        {
                            this.TabClick(this.btnBookmarkPage, null);
                        }
                    }
                    else
                    {
                        this.TabClick(this.btnBookmarkPage, null);
                    }
                    break;
                case NavigationTabType.Annotation:
                    if (isAlwaysVisible)
                    {
                        if (!this.btnAnnotationPage.Checked)
                        {
                            this.TabClick(this.btnAnnotationPage, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        this.TabClick(this.btnAnnotationPage, EventArgs.Empty);
                    }
                    break;
                case NavigationTabType.Search:
                    if (isAlwaysVisible)
                    {
                        if (!this.btnSearchPage.Checked)
                        {
                            this.TabClick(this.btnSearchPage, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        this.TabClick(this.btnSearchPage, EventArgs.Empty);
                    }
                    break;
                default:
                    // A tab type without a case shows an error.
                    MsgForm.ShowError(CommonLanguages.Error_NavigationTabType);
                    break;
            }
        }

        /// <summary>
        /// 导航是否可见
        /// </summary>
        /// <returns></returns>
        private bool IsNavVisible()
        {
            // The panel counts as visible while any of the four tabs is checked.
            return this.btnThumbnailPage.Checked || this.btnBookmarkPage.Checked ||
                this.btnSearchPage.Checked || this.btnAnnotationPage.Checked;
        }
        /// <summary>
        /// 显示默认导航面板
        /// </summary>
        public void ShowDefaultNav()
        {
            //默认显示逻辑：如果有书签，则显示书签，如果无书签则显示缩略图
            if (this.EditorProj.Document.BookmarkMgr != null 
                && this.EditorProj.Document.BookmarkMgr.ChildCount > 0)
            {
                // Documents with at least one root bookmark open the bookmark tab, others open
                // thumbnails; both calls only open and never close an already open tab.
                this.ShowNavigation(NavigationTabType.Bookmark, true);
                this.tvBookmark.Focus();
            }
            else
            {
                this.ShowNavigation(NavigationTabType.Thumbnail, true);
            }
        }

        #region 拖拽部分的处理函数和属性
        /// <summary>
        /// Selected bookmark nodes shared by the context menu, delete, extract, print and drag
        /// code; refreshed by UpdateSelectedBKList before each use.
        /// </summary>
        List<GTreeNode> selectedBKList = new List<GTreeNode>();
        /// <summary>
        /// 拖拽插入位置标记
        /// </summary>
        GTreeViewInsertMarkPos dragInsertPos = GTreeViewInsertMarkPos.After;
        /// <summary>
        /// Client-space drop point computed in DragDrop.
        /// </summary>
        private Point newNodePos;
        /// <summary>
        /// The node the user grabbed; IsMoveValid checks targets against it.
        /// </summary>
        private GTreeNode dragedNode;
        private Point dragToMousePos;
        private Point nodePos;
        private Size nodeSize;
        private GTreeNode dragToNode;
        /// <summary>
        /// True between a permitted DragEnter and the drop, leave or loss of focus.
        /// </summary>
        private bool isDraging;
        #endregion
        /// <summary>
        /// Handles the keys Ctrl+A
        /// </summary>
        private void clbAnnotationList_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every annotation entry.
            if (e.Control && e.KeyCode == Keys.A)
            {
                clbAnnotationList.SelectAll();
            }
        }
    }
}
