/*
 * Keeps the state behind one rendered PDF page inside a PdfListView and turns the list's current
 * tool into page-level commands. The constructor wires the link, object and annotation selection
 * helpers to their handlers. The property setters attach to the page, status and project objects
 * as they are assigned. Cancel, SelectAll, Delete and Copy each branch on PageStatus.ToolType and
 * share the same selection state: CurrentTextlayout, currentObjEditRects, linkEditRects,
 * AnnotsCollection, CurrMouseDownElementType and CurrentSelectObj. The temporary-edit handlers
 * pass mouse and key input between text editing and object editing by changing ToolType and
 * forwarding the same event. LibPdfPage and PageStatus must be assigned before the commands or
 * PageNum are used, because those members dereference them.
 */
namespace PdfEditor.Controls {
    using libPdfConverter.Interop;
    using PdfEditor.Base;
    using PdfEditor.BLL;
    using PdfEditor.Controls.AnnotationCtrls;
    using PdfEditor.Controls.GraphicCtrls;
    using PdfEditor.Forms;
    using PdfEditor.Forms.GARNOVO;
    using PdfEditor.Properties;
    using PdfEditor.Utils;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.Linq;
    using System.Windows.Forms;
    using DORLAVIO.Ctrls;
    using Color = System.Drawing.Color;

    public partial class PdfPageView : GUserControl 
    {
        /// <summary>
        /// Stores the unscaled page size that GetPageViewSize and GetPageRotationSize build on,
        /// then creates every selection helper before attaching its handlers. LibPdfPage,
        /// PageStatus and EditorProj are not set here, so the caller has to assign them before any
        /// command runs.
        /// </summary>
        public PdfPageView(System.Drawing.Size pageSize)
        {
            InitializeComponent();
            this.pageSize = pageSize;
            // Turns the input method editor on so that composed characters can reach the text-edit
            // key-press handlers.
            ImeMode = ImeMode.On;
            linkNote = new LinkNote(this);
            annotationNote = new AnnotationNote(this);
            // linkEditRects holds the selected links that Delete and Copy act on in LinkEdit mode.
            // mouseOverLinkEditRects is a second, independent set with its own change handler.
            linkEditRects = new EditRect8s(this);
            mouseOverLinkEditRects = new EditRect8s(this);
            linkEditRects.MoveCursor = CursorTools.BlackArrow;
            linkEditRects.RectsChanged2 += new EventHandler(linkEditRects_RectsChanged2);
            mouseOverLinkEditRects.MoveCursor = CursorTools.BlackArrow;
            mouseOverLinkEditRects.RectsChanged2 += new EventHandler(mouseOverLinkEditRects_RectsChanged2);
            // Goes through the CurrentObjEditElements setter rather than the field. Because the
            // field starts null, the setter runs, and it hooks the add and remove handlers that
            // keep each element's Locked flag in step with list membership.
            CurrentObjEditElements = new List2<Element>();
            // Object-edit selection rectangles. Their move and scale events are routed to the page
            // so the selected content can be updated.
            currentObjEditRects = new EditRect4Collection(this);
            currentObjEditRects.MovedEditRect4s += new EventHandler<EditRect4sMoveArgs>(currentObjEditRects_MovedEditRect4s);
            currentObjEditRects.ScaledEditRect4s += new EventHandler<EditRect4sScaleArgs>(currentObjEditRects_ScaledEditRect4s);
            // Holds the annotation graphics currently selected on this page. Its start-move,
            // moving and moved events are handled by this view.
            AnnotsCollection = new PdfGraphicsCollection(this);
            AnnotsCollection.GraphicsStartMove += new EventHandler<GraphicsMoveArgs>(AnnotsCollection_GraphicsStartMove);
            AnnotsCollection.GraphicsMoving += new EventHandler<GraphicsMoveArgs>(AnnotsCollection_GraphicsMoving);
            AnnotsCollection.GraphicsMoved += new EventHandler<GraphicsMoveArgs>(AnnotsCollection_GraphicsMoved);
        }

        #region  Public variables

        /// <summary>
        /// Written only from inside the class, for example by SelectAll, SelectAnnot and Delete, to
        /// record what kind of object the latest mouse-down or selection refers to.
        /// </summary>
        public MouseDownElementType CurrMouseDownElementType
        {
            get { return currMouseDownElementType; }
            private set { currMouseDownElementType = value; }
        }

        #endregion

        #region Private variables

        List<PointF> polygonPoints = new List<PointF>();
        List<PointF> cloudPoints = new List<PointF>();
        List<List<PointF>> inkArcs = new List<List<PointF>>();
        Point markupTextPoint1 = Point.Empty;
        Point markupTextPoint2 = Point.Empty;
        Point linkPoint1 = Point.Empty;
        Point linkPoint2 = Point.Empty;
        Point freeTextPoint1 = Point.Empty;
        Point freeTextPoint2 = Point.Empty;
        Color DefLinkColor = Color.LightGray;
        /// <summary>
        /// Blue with alpha 100 of 255, so a highlight paints at about 39% opacity and the text
        /// underneath stays readable.
        /// </summary>
        Color hightLightColor = Color.FromArgb(100, Color.Blue);

        List<Regn> selectedTextRegns = new List<Regn>();
        /// <summary>
        /// 当前选中的文本
        /// </summary>
        string selectedText = string.Empty;

        Point lastEffectivePt = Point.Empty;
        Point lastMouseDownPt = Point.Empty;

        /// <summary>
        /// 当前对象编辑 选中的文字列表
        /// </summary>
        List<FontInfo> currentElementFonts = new List<FontInfo>();

        /// <summary>
        /// 当前对象编辑的区域
        /// </summary>
        RectangleF currentObjEditRect = RectangleF.Empty;
        PointF currentObjEditRectStartPoint = PointF.Empty;
        Point mouseDownPt = Point.Empty;
        /// <summary>
        /// Defaults to the Control key; callers can change it through MultiSelectKey.
        /// </summary>
        Keys multiSelectKey = Keys.ControlKey;

        /// <summary>
        /// Cache filled on demand by the AnnotsInPage getter.
        /// </summary>
        List<Annotation> annotsInPage = new List<Annotation>();
        /// <summary>
        /// Lock object for the PageImage setter, which replaces and disposes the bitmap while
        /// holding it.
        /// </summary>
        object lockPageImage = new object();
        /// <summary>
        /// Default border colour for image objects, readable and writable through
        /// ImageObjBorderColor.
        /// </summary>
        Color imageObjBorderColor = Color.FromArgb(77, 97, 109);
        
        /// <summary>
        /// 鼠标右键被点击时，的位置
        /// </summary>
        Point rightClickPt = Point.Empty;

        Size CandidateWindows = new Size(30, 30);
        #endregion

        #region Gets and Sets
        /// <summary>
        /// Subscribes to the new page's notifications only when a different page is assigned, so
        /// assigning the same page twice adds no duplicate handlers. The value must not be null,
        /// because its Notify object is dereferenced straight after assignment.
        /// </summary>
        public LibPdfPage LibPdfPage
        {
            get { return libPdfPage; }
            set
            {
                if (value != libPdfPage)
                {
                    libPdfPage = value;
                    libPdfPage.Notify.EditContentEvented += new PDFNotifyEventHandler<ContentChangedEventArgs>(libPdfPageNotify_EditContentEvented);
                    libPdfPage.Notify.OnNotifyEvent += new PDFNotifyEventHandler(libPdfPageNotify_OnNotifyEvent);
                }
            }
        }

        /// <summary>
        /// Attaches the status-changed handler only when a different status object is assigned.
        /// RemoveEvents is the matching detach.
        /// </summary>
        public PageStatus PageStatus
        {
            get { return pageStatus; }
            set
            {
                if (value != pageStatus)
                {
                    pageStatus = value;
                    pageStatus.PageStatusChanged += new EventHandler<PageStatus.PageStatusChangedArgs>(pageStatus_PageStatusChanged);
                }
            }
        }

        /// <summary>
        /// LibAnnotationMgr is resolved through the project that was just stored (EditorProj, then
        /// Document, then AnnotationMgr). If the project has no document or annotation manager, no
        /// handler is attached.
        /// </summary>
        public PdfEditor.BLL.EditorProj EditorProj
        {
            get { return editorProj; }
            set
            {
                if (value != editorProj)
                {
                    editorProj = value;
                    if (LibAnnotationMgr != null)
                        LibAnnotationMgr.AnnotationEvented += new PDFNotifyEventHandler(LibAnnotationMgr_AnnotationEvented);
                }
            }
        }

        /// <summary>
        /// A delegate built from the same method on the same instance compares equal to the one
        /// that was added, so removing with a newly created delegate detaches the original
        /// subscription.
        /// </summary>
        public void RemoveEvents()
        {
            if (LibAnnotationMgr != null)
            {
                LibAnnotationMgr.AnnotationEvented -= new PDFNotifyEventHandler(LibAnnotationMgr_AnnotationEvented);
            }
            if (pageStatus != null)
            {
                pageStatus.PageStatusChanged -= new EventHandler<PageStatus.PageStatusChangedArgs>(pageStatus_PageStatusChanged);
            }
        }

        /// <summary>
        /// Returns null when no project is assigned, and LibAnnotationMgr below inherits that null.
        /// </summary>
        public PdfEditor.Base.PdfDocument PdfDocument
        {
            get
            {
                if (EditorProj != null) return EditorProj.Document;
                return null;
            }
        }
        public LibAnnotationMgr LibAnnotationMgr
        {
            get
            {
                if (PdfDocument != null) return PdfDocument.AnnotationMgr;
                return null;
            }
        }

        /// <summary>
        /// Loads the list from LibPdfPage on first read. It reloads whenever the cached list is
        /// empty, so a page with no annotations queries the page object on every read, and
        /// LibPdfPage must be set before this is read.
        /// </summary>
        public List<Annotation> AnnotsInPage
        {
            get
            {
                if (annotsInPage == null || annotsInPage.Count == 0)
                {
                    annotsInPage = LibPdfPage.GetAnnotationList();
                }
                return annotsInPage;
            }
            private set { annotsInPage = value; }
        }

        public PdfGraphicsCollection AnnotsCollection
        {
            get { return annotsCollection; }
            private set { if (annotsCollection != value) { annotsCollection = value; } }
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageNum
        {
            // Reads straight from LibPdfPage, so it throws if no page has been assigned yet.
            get
            {
                return LibPdfPage.PageNumber;
            }
        }
        /// <summary>
        /// 绘制的页图像
        /// </summary>
        public Image PageImage
        {
            get { return pageImage; }
            // The new bitmap is stored and the previous one is disposed while holding
            // lockPageImage, so code that takes the same lock sees a complete swap. The repaint is
            // then sent to the UI thread with Invoke when the setter runs on another thread.
            // Setting null, as DisposePageImage does, disposes the current bitmap and repaints.
            private set
            {
                if (pageImage != value)
                {
                    Image empty = null;
                    lock (this.lockPageImage)
                    {
                        empty = this.pageImage;
                        this.pageImage = value;
                        if (empty != null)
                        {
                            empty.Dispose();
                            GC.Collect();
                        }
                    }
                    
                    if (this.InvokeRequired)
                    {
                        MethodInvoker invoker = null;
                        if (invoker == null)
                        {
                            invoker = () => this.Invalidate();
                        }
                        base.Invoke(invoker);
                    }
                    else
                    {
                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the note icon from the application resources each time it is read.
        /// </summary>
        public Image AnnotIcon
        {
            get { return Resources.AnnotNote; }
        }

        /// <summary>
        /// 当前页在拖动或者缩放时不加载页面图像
        /// </summary>
        public bool NeedGetImage
        {
            get { return needGetImage; }
            set { needGetImage = value; }
        }

        /// <summary>
        /// PdfPageView是否选择
        /// </summary>
        public bool Selected
        {
            get { return isSelected; }
            // The list's SelectIndex is read before isSelected changes, and the item at that index
            // is then set to unselected, which runs the else branch on that item. Selecting
            // requires the parent to be a PdfListView. Deselecting removes every child control,
            // such as annotation editors, before the repaint.
            set
            {
                if (isSelected != value)
                {
                    if (value)
                    {
                        int selectedIndex = ListView.SelectIndex;
                        isSelected = value;
                        this.Invalidate();
                        if (selectedIndex >= 0) ListView.Items[selectedIndex].Selected = false;
                    }
                    else
                    {
                        this.Controls.Clear();
                        isSelected = value;
                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// 多选按键
        /// ctrl
        /// </summary>
        public Keys MultiSelectKey
        {
            get { return multiSelectKey; }
            set { multiSelectKey = value; }
        }

        /// <summary>
        /// 获取矩形，该矩形表示 滚动控件当前处于的区域。
        /// </summary>
        [Browsable(false)]
        public new Rectangle ViewRectangle
        {
            // In single- and double-page modes, a page shorter than the container gets a rectangle
            // stretched to the container height and centred on the page. For example, with a
            // container height of 800, a page height of 600 and a top of 100, the result has top
            // 100 - 200/2 = 0 and height 800. Continuous modes, and pages at least as tall as the
            // container, return Bounds.
            get
            {
                PdfListView listView = ListView;
                if (listView != null)
                {
                    Rectangle containerRect = listView.PaddingClientRectangle;
                    Rectangle currRect = Bounds;
                    switch (listView.PageViewMode)
                    {
                        case PageViewMode.SinglePage:
                        case PageViewMode.DoublePage:
                            if (currRect.Height < containerRect.Height)
                                return new Rectangle(currRect.Left, currRect.Top - (containerRect.Height - currRect.Height) / 2, currRect.Width, containerRect.Height);
                            break;
                        case PageViewMode.SinglePageContinue:
                        case PageViewMode.DoublePageContinue:
                            break;
                        default:
                            break;
                    }
                }
                return Bounds;
            }
        }

        /// <summary>
        /// 当前页的页面大小
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Size PageSize
        {
            get { return pageSize; }
            // A changed size asks the parent list for a deferred relayout (immediately is false).
            set
            {
                if (value != pageSize)
                {
                    pageSize = value;
                    RequestReLayout(this, false);
                }
            }
        }
        /// <summary>
        /// 当前页的旋转方向
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        public PageOrientation PageOrientation
        {
            get { return pageOrientation; }
            set
            {
                // Rotation swaps width and height in GetPageViewSize, so the list has to lay its
                // pages out again.
                if (value != pageOrientation)
                {
                    pageOrientation = value;
                    RequestReLayout(this, false);
                }
            }
        }

        /// <summary>
        /// 当前页的父控件
        /// </summary>
        [Browsable(false)]
        public PdfListView ListView
        {
            // A direct cast, so a parent that is not a PdfListView throws InvalidCastException,
            // while a null parent gives null. RequestReLayout and PageParentControl avoid the
            // cast.
            get { return (PdfListView)Parent; }
        }

        [Browsable(false)]
        public Control PageParentControl
        {
            get { return Parent; }
        }

        /// <summary>
        /// A new size or orientation moves the pages of the list.
        /// </summary>
        private void RequestReLayout(PdfPageView page, bool immediately)
        {
            PdfListView listView = Parent as PdfListView;
            if (listView != null)
                listView.RequestReLayout(page, immediately);
        }

        [Browsable(false)]
        public int Index
        {
            // Returns -1 when there is no parent list or the page is not among its Items.
            get
            {
                int index = -1;
                PdfListView listView = ListView;
                if (listView != null)
                    index = listView.Items.IndexOf(this);
                return index;
            }
        }

        public Color ImageObjBorderColor
        {
            get { return imageObjBorderColor; }
            set { imageObjBorderColor = value; }
        }

        /// <summary>
        /// 当前页上 编辑单元的集合.
        /// </summary>
        public PdfEditor.Base.List2<PdfEditor.Base.Element> CurrentObjEditElements
        {
            get { return currentObjEditElements; }
            // Unlocks the outgoing list, locks the incoming one, and then hooks add and remove
            // handlers so that membership and the Locked flag stay in step. Elements added later
            // are locked, and removed ones are unlocked.
            private set
            {
                if (value != currentObjEditElements)
                {
                    UnLockElements(currentObjEditElements);
                    currentObjEditElements = value;
                    LockElements(currentObjEditElements);

                    currentObjEditElements.ElementAdded += (sender, e) =>
                    {
                        if (e != null && e.Item != null) e.Item.Locked = true;
                    };
                    currentObjEditElements.ElementRemoved += (sender, e) =>
                    {
                        if (e != null) e.Item.Locked = false;
                    };
                }
            }
        }

        /// <summary>
        /// 锁定编辑单元
        /// </summary>
        private void LockElements(List<PdfEditor.Base.Element> elements)
        {
            // Null or empty lists are ignored.
            if (elements != null && elements.Count > 0)
            {
                foreach (PdfEditor.Base.Element items in elements)
                {
                    items.Locked = true;
                }
            }
        }

        /// <summary>
        /// 解锁编辑单元
        /// </summary>
        private void UnLockElements(List<PdfEditor.Base.Element> elements)
        {
            if (elements != null && elements.Count > 0)
            {
                foreach (PdfEditor.Base.Element items in elements)
                {
                    items.Locked = false;
                }
            }
        }

        /// <summary>
        /// 按下鼠标时，编辑单元.
        /// </summary>
        public PdfEditor.Base.Element MouseDownElement
        {
            get { return mouseDownElement; }
            // Releases the lock on the previous element before locking the new one, so this
            // property keeps at most one element locked. Assigning null only unlocks.
            private set
            {
                if (value != mouseDownElement)
                {
                    if (mouseDownElement != null) mouseDownElement.Locked = false;
                    mouseDownElement = value;
                    if (mouseDownElement != null) mouseDownElement.Locked = true;
                }
            }
        }
        #endregion

        #region Public Functions
        public bool IsCurrentFreeTextEditing
        {
            // True only when exactly one annotation is selected and it is a free-text annotation
            // in text-edit mode. With two annotations selected, it is false.
            get
            {
                return AnnotsCollection.Count == 1 && AnnotsCollection[0] is PdfFreeTextAnnot &&
                    ((PdfFreeTextAnnot)AnnotsCollection[0]).EditMode == FreeTextEditMode.TextEdit;
            }
        }

        /// <summary>
        /// The rectangle the next image is meant for. SetPageImage copies it into
        /// PageImagePaintRect at the moment a bitmap arrives, so the paint rectangle matches the
        /// rectangle that was current when the bitmap was handed over.
        /// </summary>
        public Rectangle PageImageRect { get; set; }

        public Rectangle PageImagePaintRect { get; private set; }

        /// <summary>
        /// Backing delegate for PageChanged, which uses explicit add and remove accessors.
        /// ReGetImage and the edit commands raise it through OnPageChanged to request a new page
        /// image.
        /// </summary>
        private EventHandler fh;

        public event EventHandler PageChanged
        {
            add { fh += value; }
            remove { fh -= value; }
        }

        /// <summary>
        /// A null bitmap is ignored, so this never clears the image; DisposePageImage does that.
        /// </summary>
        public void SetPageImage(System.Drawing.Bitmap imgObj)
        {
            if (imgObj != null)
            {
                this.PageImagePaintRect = this.PageImageRect;
                this.PageImage = imgObj;
            }
        }
        /// <summary>
        /// Disposes the current bitmap through the PageImage setter and then resets both rectangles
        /// to Empty.
        /// </summary>
        public void DisposePageImage()
        {
            this.PageImage = null;
            this.PageImagePaintRect = Rectangle.Empty;
            this.PageImageRect = Rectangle.Empty;
        } 
        /// <summary>
        /// 根据尺寸和缩放系数、偏移角度获取在该上显示的PdfPageView尺寸.
        /// </summary>
        public System.Drawing.Size GetPageViewSize(double zoom)
        {
            System.Drawing.Size pageSize = PageSize;
            int width = (int)(Math.Round(pageSize.Width * zoom));
            int height = (int)(Math.Round(pageSize.Height * zoom));

            switch (pageOrientation)
            {
                case PageOrientation.Normal:
                case PageOrientation.Down:
                    return new System.Drawing.Size(width, height);
                case PageOrientation.Left:
                case PageOrientation.Right:
                    return new System.Drawing.Size(height, width);
                default:
                    return new System.Drawing.Size(width, height);
            }
        }

        /// <summary>
        /// 获得根据旋转角度摆好后的宽高
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Size GetPageRotationSize()
        {
            // The unscaled counterpart of GetPageViewSize: only Left and Right swap width and
            // height, and every other orientation returns the stored size.
            System.Drawing.Size size = pageSize;
            switch (pageOrientation)
            {
                case PageOrientation.Left:
                case PageOrientation.Right:
                    System.Drawing.Size temp = size;
                    size.Width = temp.Height;
                    size.Height = temp.Width;
                    break;
            }
            return size;
        }

        /// <summary>
        /// 重绘页面图像.
        /// </summary>
        public void ReGetImage()
        {
            // Only raises PageChanged; producing the new image is left to whoever handles that
            // event.
            OnPageChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Esc撤销
        /// </summary>
        public void Cancel()
        {
            // In AnnotationEdit mode, the annotation edit is cancelled. In the text, object and
            // link edit modes, the list selection is cleared, the tool returns to the previous
            // read tool, and an "Esc" usage entry is recorded. In every mode the mouse-down flag
            // and the cursor are reset, so a drag in progress is dropped.
            switch (this.PageStatus.ToolType)
            {
                case ToolType.AnnotationEdit:     //在注释编辑的情况下撤销.
                    this.OnCancelAnnotationEdit();
                    break;
                case ToolType.TextEdit:
                case ToolType.TemporaryTextEdit:
                case ToolType.ObjEdit:
                case ToolType.TemporaryObjEdit:
                case ToolType.LinkEdit:             //其他情况下撤销的话，需要返回阅读状态
                    ((PdfListView)Parent).ClearSelection();
                    this.PageStatus.ToolType = this.PageStatus.OldReadType;
                    UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "Esc");
                    break;
            }
            isMouseDown = false;
            CheckCursor();
        }

        /// <summary>
        /// 文本编辑状态下，全选.
        /// </summary>
        public void SelectAll()
        {
            // Clears the selection across the whole list first, so select-all never combines with
            // a selection on another page.
            ClearListViewSelection();
            switch (this.PageStatus.ToolType)
            {
                case ToolType.TemporaryTextEdit:
                case ToolType.TextEdit: //文本编辑状态下，全选.
                    TextLayout textLayout = CurrentTextlayout;
                    if (textLayout != null)
                    {
                        // A successful select-all refreshes the highlight regions and publishes
                        // the selected string as the current selection. If there is no layout or
                        // nothing to select, the selection becomes empty.
                        if (textLayout.SelectAll())
                        {
                            ResetHighlightRegns(textLayout);
                            selectedText = textLayout.GetSelectedString();
                            CurrMouseDownElementType = MouseDownElementType.Text;
                            CurrentSelectObj = new SelectObject(selectedText);
                        }
                        else
                        {
                            CurrentSelectObj = SelectObject.Empty;
                        }
                    }
                    else
                    {
                        CurrentSelectObj = SelectObject.Empty;
                    }
                    break;
                case ToolType.Read://选择模式下，全选.
                    // In Read mode this page's own selection is cleared before every text is
                    // selected.
                    ClearSelection();
                    this.SelectAllTexts();
                    break;
                case ToolType.ObjEdit:
                case ToolType.TemporaryObjEdit:
                    this.SelectAllElements();
                    break;
                case ToolType.LinkEdit:
                    this.SelectAllLinks();
                    break;
                default:
                    break;
            }
            CheckCursor();
        }

        /// <summary>
        /// 选择指定的注释
        /// </summary>
        public void SelectAnnot(Annotation annot)
        {
            // Creates the annotation's control and marks the selection as an annotation, carrying
            // the annotation itself as the selected object.
            this.AddAnnotCtrl(PdfAnnot.FromAnnotation(annot), true);
            CurrMouseDownElementType = MouseDownElementType.Annot;
            CurrentSelectObj = new SelectObject(annot);
        }

        public void Delete()
        {
            // Returns with nothing deleted when focus is inside a popup note's rich text box, so
            // pressing delete while typing there leaves the page's objects alone.
            GControl focusedControl = FocusedControl;
            if (focusedControl is PdfPopupAnnotCtrl && ((PdfPopupAnnotCtrl)focusedControl).FocusedControl is GRichTextBox)    //无法删除弹出的记事本控件.
            {
                return;
            }

            // In Read, Hand and AnnotationEdit modes, every annotation tagged in AnnotsCollection
            // is deleted. The annotation controls are then cleared even when none were selected.
            if (this.PageStatus.ToolType == ToolType.Read || this.PageStatus.ToolType == ToolType.Hand ||
                this.PageStatus.ToolType == ToolType.AnnotationEdit)  //如果是删除注释的情况，将集合中所有注释删除.
            {
                if (AnnotsCollection.Count > 0)
                {
                    this.DeleteAnnotCtrls(AnnotsCollection.GetTags<Annotation>());
                }
                ClearAnnotControls();
                CurrMouseDownElementType = MouseDownElementType.Null;
                CurrentSelectObj = SelectObject.Empty;
            }
            else if (this.PageStatus.ToolType == ToolType.ObjEdit || this.PageStatus.ToolType == ToolType.TemporaryObjEdit)
            {
                // With more than one edit rectangle, the elements tagged on the rectangles are
                // deleted. With exactly one rectangle, the else branch deletes
                // CurrentObjEditElements instead, clears them and requests a new page image.
                if (currentObjEditRects != null && currentObjEditRects.Count > 1) //多对象删除
                {
                    List<Element> elements = currentObjEditRects.GetTags<Element>();
                    LibPdfPage.DeleteElements(elements);
                    ClearSelection();
                }
                else if (CurrentObjEditElements != null && CurrentObjEditElements.Count > 0)
                {
                    LibPdfPage.DeleteElements(CurrentObjEditElements);
                    CurrentObjEditElements.Clear();
                    this.ClearCurrentObjEditRects();
                    OnPageChanged(EventArgs.Empty);
                }
                CurrMouseDownElementType = MouseDownElementType.Null;
                CurrentSelectObj = SelectObject.Empty;
            }
            else if (this.PageStatus.ToolType == ToolType.TextEdit || this.PageStatus.ToolType == ToolType.TemporaryTextEdit)
            {
                TextLayout textLayout = CurrentTextlayout;
                if (textLayout != null)
                {
                    // Removes only a non-empty selection, using a backspace-style deletion. With a
                    // bare caret, no character is removed.
                    if (!string.IsNullOrEmpty(textLayout.GetSelectedString()))
                    {
                        textLayout.DeleteAChar(DeleteCharType.BackSpace);
                        this.ResetHighlightRegns(textLayout);
                        this.ResetCaretPos(textLayout);
                        OnPageChanged(EventArgs.Empty);
                    }
                    CurrMouseDownElementType = MouseDownElementType.Text;
                    CurrentSelectObj = new SelectObject(string.Empty);
                }
                else
                {
                    CurrMouseDownElementType = MouseDownElementType.Null;
                    CurrentSelectObj = SelectObject.Empty;
                }
            }
            else if (this.PageStatus.ToolType == ToolType.LinkEdit)
            {
                // The link rectangles are cleared before their annotations are deleted from the
                // page, and then a new page image is requested.
                if (linkEditRects.Count > 0)
                {
                    List<Annotation> annotList = linkEditRects.GetTags<Annotation>();
                    if (annotList != null && annotList.Count > 0)
                    {
                        linkEditRects.Clear();
                        LibPdfPage.DeleteAnnotations(annotList);
                        OnPageChanged(EventArgs.Empty);
                    }
                }
                CurrMouseDownElementType = MouseDownElementType.Null;
                CurrentSelectObj = SelectObject.Empty;
            }
            CheckCursor();
        }

        /// <summary>
        /// Builds the clipboard objects according to the current tool and finally replaces
        /// PdfClipboard.ClipboardObjs with them, even when the list is empty. pasteTimes is reset
        /// before the popup-focus check, so it is reset even when that check returns early.
        /// </summary>
        public void Copy()
        {
            List<object> copys = new List<object>();
            TextLayout textlayout = CurrentTextlayout;
            // Copies annotations but leaves out tags that are not Annotation objects and the
            // Squiggly, StrikeOut and Underline text markups.
            PdfGraphicsCollection.CheckTagDelegate checkTag = (obj) =>
            {
                var annot = obj as Annotation;
                return (annot != null && annot.AnnotType != AnnotationType.Squiggly
                    && annot.AnnotType != AnnotationType.StrikeOut && annot.AnnotType != AnnotationType.Underline);
            };
            pasteTimes = 0;
            GControl focusedControl = FocusedControl;
            if (focusedControl is PdfPopupAnnotCtrl && ((PdfPopupAnnotCtrl)focusedControl).FocusedControl is GRichTextBox)    //无法复制弹出的记事本控件中的内容.
            {
                return;
            }

            if (this.PageStatus.ToolType == ToolType.TextEdit || this.PageStatus.ToolType == ToolType.TemporaryTextEdit)
            {
                if (textlayout != null)
                {
                    selectedText = textlayout.GetSelectedString();
                    copys.Add(selectedText);
                }
            }
            else if (this.PageStatus.ToolType == ToolType.ObjEdit || this.PageStatus.ToolType == ToolType.TemporaryObjEdit)
            {
                if (CurrentObjEditElements != null && CurrentObjEditElements.Count > 0)
                {
                    List<PdfEditor.Base.Element> list = new List<PdfEditor.Base.Element>();
                    list.AddRange(CurrentObjEditElements);
                    copys.Add(CopyElements.FromElements(LibPdfPage, list));
                }
            }
            else if (this.PageStatus.ToolType == ToolType.Read)
            {
                // In Read mode, selected annotations take precedence, then an image element under
                // the mouse (its Image object is added), then the text reader's selection.
                TextReader reader = TextReader;
                if (AnnotsCollection.Count > 0)
                {
                    CopyAnnots annots = CopyAnnots.FromAnnots(LibPdfPage, AnnotsCollection.GetTags<Annotation>(checkTag));
                    annots.IsLink = false;
                    copys.Add(annots);
                }
                else if (MouseDownElement != null && MouseDownElement.ElementType == ElementType.Image)
                {
                    copys.Add(((ImageElement)MouseDownElement).Image);
                }
                else if (reader != null)
                {
                    selectedText = reader.GetSelectedString();
                    copys.Add(selectedText);
                }
            }
            else if (this.PageStatus.ToolType == ToolType.Hand)
            {
                if (AnnotsCollection.Count > 0)
                {
                    CopyAnnots annots = CopyAnnots.FromAnnots(LibPdfPage, AnnotsCollection.GetTags<Annotation>(checkTag));
                    annots.IsLink = false;
                    copys.Add(annots);
                }
            }
            else if (this.PageStatus.ToolType == ToolType.LinkEdit)
            {
                // In LinkEdit mode a CopyAnnots flagged IsLink is always added, even when no link
                // rectangles are selected.
                CopyAnnots annots = CopyAnnots.FromAnnots(LibPdfPage, linkEditRects.GetTags<Annotation>());
                annots.IsLink = true;
                copys.Add(annots);
            }
            PdfClipboard.ClipboardObjs = copys;
        }
        #endregion

        #region Temporary edit
        /// <summary>
        /// 临时对象编辑状态下双击，进入文本编辑.
        /// </summary>
        private void OnDoubleClickTemporaryObjEdit(EventArgs e)
        {
            // Uses the first edit rectangle that contains the click. If its tag is a text element,
            // that text block is opened for editing and the selection is placed at the click.
            // Whether or not a rectangle is hit, the rectangles are cleared and the tool switches
            // to TextEdit. When rectangles exist, e must be a MouseEventArgs, because its Location
            // is read.
            MouseEventArgs mouseArgs = e as MouseEventArgs;
            TextLayout textLayout = null;
            if (currentObjEditRects != null && currentObjEditRects.Count > 0)
            {
                foreach (EditRect4 editRect in currentObjEditRects)
                {
                    if (editRect.Rect.Contains(mouseArgs.Location))
                    {
                        currentEditTextElement = editRect.Tag as TextElement;
                        if (currentEditTextElement != null && currentEditTextElement.ElementType == ElementType.Text)
                        {
                            textLayout = CurrentTextlayout = LibPdfPage.ModifyTextBlock(currentEditTextElement);
                            if (textLayout != null)
                            {
                                textLayout.Select(mouseArgs.Location);
                                ResetHighlightRegns(textLayout);
                                ResetCaretPos(textLayout);
                                CurrentElementFonts = textLayout.GetFontInfo();
                                CurrentSelectObj = new SelectObject(textLayout.GetSelectedString());
                            }
                        }
                        currentObjEditRects.Clear();
                        this.PageStatus.ToolType = ToolType.TextEdit;
                        return;
                    }
                }
                currentObjEditRects.Clear();
            }
            this.PageStatus.ToolType = ToolType.TextEdit;
        }

        private void OnMouseDownTemporaryTextEdit(MouseEventArgs e)
        {
            // A pending insert-point request is handled for any mouse button and then reset to the
            // initial status. Otherwise only the left button counts.
            if (this.PageStatus.TextEditStatus == TextEditStatus.BeginSelectTextInsertPoint)
            {
                OnInsertText(e);
                this.PageStatus.TextEditStatus = TextEditStatus.InitStatus;
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            TextLayout textLayout = CurrentTextlayout;
            // A click inside the open text layout moves the selection and caret there and
            // refreshes the fonts and selection state.
            if (textLayout != null && textLayout.GetRect().Contains(e.Location))
            {
                textLayout.Select(e.Location);
                ResetHighlightRegns(textLayout);
                ResetCaretPos(textLayout);
                CurrentElementFonts = textLayout.GetFontInfo();
                CurrentSelectObj = new SelectObject(textLayout.GetSelectedString());
                return;
            }
            // A click outside the layout hides the caret, switches to ObjEdit and passes the same
            // event on, so one click both ends text editing and starts object selection.
            HideCaret();
            this.PageStatus.ToolType = ToolType.ObjEdit;
            OnMouseDownObjEdit(e);
        }

        /// <summary>
        /// Intentionally does nothing; mouse-up has no effect in this temporary mode.
        /// </summary>
        private void OnMouseUpTemporaryTextEdit(MouseEventArgs e)
        {
        }

        private void OnMouseMoveTemporaryTextEdit(MouseEventArgs e)
        {
            OnMouseMoveTextEdit(e);
        }

        /// <summary>
        /// Drops the current layout and element list, then takes the element at the click. Adding
        /// it to CurrentObjEditElements locks it. Only a text element gets a layout, a caret at the
        /// click and an I-beam cursor; other elements stay in the list with no layout.
        /// </summary>
        private void OnDoubleClickTemporaryTextEdit(EventArgs e)
        {
            Point location = ((MouseEventArgs)e).Location;
            CurrentTextlayout = null;
            CurrentObjEditElements.Clear();
            Element element = MouseDownFetchContentAtPoint(location);
            if (element != null)
            {
                CurrentObjEditElements.Add(element);
                if (element.ElementType == ElementType.Text)
                {
                    TextLayout textLayout = CurrentTextlayout = LibPdfPage.ModifyTextBlock((TextElement)element);
                    if (textLayout != null)
                    {
                        textLayout.Select(location);
                        ResetCaretPos(textLayout);
                        this.Cursor = Cursors.IBeam;
                    }
                }
            }
        }

        private void OnKeyUpTemporaryTextEdit(KeyEventArgs e)
        {
        }

        private void OnPreviewKeyDownTemporaryTextEdit(PreviewKeyDownEventArgs e)
        {
            OnPreviewKeyDownTextEdit(e);
        }

        private void OnKeyPressTemporaryTextEdit(KeyPressEventArgs e)
        {
            OnKeyPressTextEdit(e);
        }

        /// <summary>
        /// A click inside an existing rectangle keeps object editing and records the hit as text. A
        /// click elsewhere clears the rectangles, switches to TextEdit and passes the same event to
        /// the text-edit handler.
        /// </summary>
        private void OnMouseDownTemporaryObjEdit(MouseEventArgs e)
        {
            if (currentObjEditRects != null && currentObjEditRects.Count > 0 && currentObjEditRects.ContainsPoint(e.Location))
            {
                CurrMouseDownElementType = MouseDownElementType.Text;
                return;
            }
            currentObjEditRects.Clear();
            this.PageStatus.ToolType = ToolType.TextEdit;
            OnMouseDownTextEdit(e);
        }

        private void OnMouseUpTemporaryObjEdit(MouseEventArgs e)
        {
        }

        /// <summary>
        /// Outside every edit rectangle, the cursor falls back to the parent's cursor, which
        /// requires the parent to implement IGControl. Over a rectangle, the cursor is left
        /// unchanged.
        /// </summary>
        private void OnMouseMoveTemporaryObjEdit(MouseEventArgs e)
        {
            if (currentObjEditRects == null || currentObjEditRects.Count == 0 || !currentObjEditRects.ContainsPoint(e.Location))
            {
                this.Cursor = ((IGControl)Parent).Cursor;
            }
        }
        #endregion
    }
}
