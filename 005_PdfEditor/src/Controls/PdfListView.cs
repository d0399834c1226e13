using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Controls.Search;

namespace PdfEditor.Controls
{
    /// <summary>
    /// The editor's page view: a PdfPageView for each page of the document, laid out one under the
    /// other or in facing pairs (continuous), or only the current page or pair, at the zoom asked
    /// for or fitted to the view. It renders the pages it shows, keeps the current page in step
    /// with the project, pans in hand mode and draws the crop frame in crop mode.
    /// </summary>
    public class PdfListView : GScrollableControl
    {
        public delegate void MouseClickPageEventHandler(MouseClickPageArgs e);

        private readonly GPageViewCollection items;
        private readonly PageStatus pageStatus = new PageStatus();
        private EditorProj editorProj;
        private double zoom = 1.0d;
        private PageSizeMode pageSizeMode = PageSizeMode.ZoomSize;
        private PageViewMode pageViewMode = PageViewMode.SinglePageContinue;
        private Size iconSpacing = new Size(8, 12);
        private int updateCount;
        private bool rebuildPages;
        private RenderPageNotify renderNotify;
        private PdfDocument renderDocument;
        private Point panStart;
        private Point panScroll;
        private PdfPageView cropPage;
        private Point cropStart;
        private Rectangle cropRect = Rectangle.Empty;
        /// <summary>True while the view sets the project's current page itself, so it need not follow it.</summary>
        private bool settingProjectPage;
        /// <summary>True while GotoPage scrolls, so the page at the top does not become the current one.</summary>
        private bool movingToPage;

        /// <summary>
        /// The index of the page at the top of the view, -1 without pages.
        /// </summary>
        public int topIndex = -1;

        public PdfListView()
        {
            items = new GPageViewCollection(this);
            SearchResultHighlightRects = new Dictionary<LibPdfPage, SearchPointF[]>();
            AutoScroll = true;
            // A click on a page gives the view the keyboard, for the editor's shortcuts.
            SetStyle(ControlStyles.Selectable, true);
        }

        public event EventHandler<ZoomChangeArgs> ZoomChanged;
        public event EventHandler PageSizeChanged;
        public event EventHandler<FontInfoArgs> CurrentElementFontChanged;
        public event EventHandler<AnnotFinishArgs> AnnotFinish;
        public event EventHandler ListViewItemChanged;
        public event MouseClickPageEventHandler MouseClickPage;
        public event GControlEventHandler GControlRemoved;

        #region properties

        public GPageViewCollection Items
        {
            get { return items; }
        }

        public PageStatus PageStatus
        {
            get { return pageStatus; }
        }

        public Dictionary<LibPdfPage, SearchPointF[]> SearchResultHighlightRects { get; set; }

        /// <summary>
        /// The gaps between pages: across between facing pages, down between rows.
        /// </summary>
        public Size IconSpacing
        {
            get { return iconSpacing; }
            set
            {
                iconSpacing = value;
                Relayout();
            }
        }

        public Rectangle PaddingClientRectangle
        {
            get
            {
                Rectangle client = ClientRectangle;
                return new Rectangle(client.Left + Padding.Left, client.Top + Padding.Top,
                    Math.Max(0, client.Width - Padding.Horizontal), Math.Max(0, client.Height - Padding.Vertical));
            }
        }

        /// <summary>
        /// The project whose document the view shows; the view keeps its zoom and current page.
        /// </summary>
        public EditorProj EditorProj
        {
            get { return editorProj; }
            set
            {
                if (value != editorProj)
                {
                    if (editorProj != null)
                    {
                        editorProj.CurrentPageIndexChanged -= editorProj_CurrentPageIndexChanged;
                    }
                    editorProj = value;
                    if (editorProj != null)
                    {
                        editorProj.CurrentPageIndexChanged += editorProj_CurrentPageIndexChanged;
                    }
                    renderNotify = null;
                    rebuildPages = true;
                    SetProjectZoom();
                }
            }
        }

        /// <summary>
        /// 1 shows the pages at the screen's size; setting it fixes the zoom (ZoomSize).
        /// </summary>
        public double Zoom
        {
            get { return zoom; }
            set
            {
                pageSizeMode = PageSizeMode.ZoomSize;
                SetZoom(value);
            }
        }

        public PageSizeMode PageSizeMode
        {
            get { return pageSizeMode; }
            set
            {
                pageSizeMode = value;
                FitZoom();
            }
        }

        public PageViewMode PageViewMode
        {
            get { return pageViewMode; }
            set
            {
                if (value != pageViewMode)
                {
                    int current = CurrentIndex;
                    pageViewMode = value;
                    FitZoom();
                    Relayout();
                    GotoPage(current);
                }
            }
        }

        /// <summary>
        /// The index of the selected page, -1 when none is selected.
        /// </summary>
        public int SelectIndex
        {
            get
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i].Selected)
                    {
                        return i;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// The page the user works on: the selected page, else the one at the top of the view.
        /// </summary>
        public PdfPageView CurrentPage
        {
            get
            {
                int index = CurrentIndex;
                return index >= 0 && index < items.Count ? items[index] : null;
            }
        }

        /// <summary>
        /// The project's current page, which a click on a page, scrolling and every way of going to
        /// a page set; else the selected page, else the one at the top.
        /// </summary>
        private int CurrentIndex
        {
            get
            {
                int current = editorProj != null && editorProj.Document != null ? editorProj.CurPageIndex : -1;
                if (current >= 0 && current < items.Count)
                {
                    return current;
                }
                int selected = SelectIndex;
                return selected >= 0 ? selected : topIndex;
            }
        }

        private bool Continuous
        {
            get { return pageViewMode == PageViewMode.SinglePageContinue || pageViewMode == PageViewMode.DoublePageContinue; }
        }

        private int PagesPerRow
        {
            get { return pageViewMode == PageViewMode.DoublePage || pageViewMode == PageViewMode.DoublePageContinue ? 2 : 1; }
        }

        /// <summary>The renderer of the document shown now; a reopened document brings its own.</summary>
        private RenderPageNotify Notify
        {
            get
            {
                if (editorProj != null && editorProj.Document != null && (renderNotify == null || renderDocument != editorProj.Document))
                {
                    if (renderDocument != editorProj.Document)
                    {
                        if (renderDocument != null && renderDocument.AnnotationMgr != null)
                        {
                            renderDocument.AnnotationMgr.AnnotationEvented -= AnnotationMgr_AnnotationEvented;
                        }
                        if (editorProj.Document.AnnotationMgr != null)
                        {
                            editorProj.Document.AnnotationMgr.AnnotationEvented += AnnotationMgr_AnnotationEvented;
                        }
                    }
                    renderDocument = editorProj.Document;
                    renderNotify = new RenderPageNotify(editorProj.Document.GetPagesRender());
                    renderNotify.ImageRendered += new PDFRenderEventHandler(renderNotify_ImageRendered);
                }
                return renderNotify;
            }
        }

        #endregion

        #region pages

        /// <summary>
        /// Brings the page views in step with the document's pages, lays them out and renders
        /// those in view; the same pages are rendered again, as their content may have changed.
        /// </summary>
        public void UpdateControls()
        {
            List<LibPdfPage> pages = editorProj != null && editorProj.Document != null ? editorProj.Document.Pages : new List<LibPdfPage>();
            bool same = !rebuildPages && pages.Count == items.Count;
            for (int i = 0; same && i < pages.Count; i++)
            {
                same = items[i].LibPdfPage == pages[i] && items[i].PageSize == pages[i].PageSize;
            }
            if (!same)
            {
                BeginUpdate();
                try
                {
                    ReleaseAllPageControls();
                    foreach (LibPdfPage page in pages)
                    {
                        items.Add(CreatePageView(page));
                    }
                }
                finally
                {
                    EndUpdate();
                }
                rebuildPages = false;
                FitZoom();
            }
            Relayout();
            if (same)
            {
                foreach (PdfPageView view in items)
                {
                    if (view.PageImage != null)
                    {
                        Render(view);
                    }
                }
            }
            GetNeedRenderPages();
        }

        /// <summary>
        /// After the document's managers were made anew, the page views bind to them again.
        /// </summary>
        public void InitDocumentMgrEvent()
        {
            renderNotify = null;
            rebuildPages = true;
            UpdateControls();
        }

        private PdfPageView CreatePageView(LibPdfPage page)
        {
            PdfPageView view = new PdfPageView(page.PageSize);
            view.LibPdfPage = page;
            view.PageStatus = pageStatus;
            view.EditorProj = editorProj;
            view.Size = view.GetPageViewSize(zoom);
            view.PageChanged += new EventHandler(view_PageChanged);
            view.CurrentElementFontsChanged += new EventHandler<FontInfoArgs>(view_CurrentElementFontsChanged);
            view.AnnotFinish += new EventHandler<AnnotFinishArgs>(view_AnnotFinish);
            view.MouseDown += new MouseEventHandler(view_MouseDown);
            view.MouseMove += new MouseEventHandler(view_MouseMove);
            view.MouseUp += new MouseEventHandler(view_MouseUp);
            view.MouseDown2 += new MouseEventHandler(view_MouseDown2);
            view.MouseMove2 += new MouseEventHandler(view_MouseMove2);
            view.MouseWheel += new MouseEventHandler(view_MouseWheel);
            view.Paint += new DORLAVIO.Forms.SkinPaintEventHandler(view_Paint);
            return view;
        }

        /// <summary>
        /// Takes every page view off and frees it with its image.
        /// </summary>
        public void ReleaseAllPageControls()
        {
            List<PdfPageView> views = new List<PdfPageView>();
            foreach (PdfPageView view in items)
            {
                views.Add(view);
            }
            items.Clear();
            foreach (PdfPageView view in views)
            {
                view.RemoveEvents();
                view.DisposePageImage();
                view.Dispose();
            }
            cropPage = null;
            cropRect = Rectangle.Empty;
            topIndex = -1;
        }

        /// <summary>
        /// Lays the pages out again after the page's size or orientation changed, and renders it.
        /// </summary>
        public void RequestReLayout(PdfPageView page, bool immediately)
        {
            Relayout();
            if (page.Visible)
            {
                Render(page);
            }
        }

        public void BeginUpdate()
        {
            if (updateCount++ == 0)
            {
                SuspendLayout();
            }
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                ResumeLayout(false);
                Relayout();
            }
        }

        /// <summary>
        /// The page view at the point, or null.
        /// </summary>
        public GControl GetControlAtPoint(Point point)
        {
            return GetChildAtPoint(point) as GControl;
        }

        public void ClearSelection()
        {
            ClearSelection(null);
        }

        /// <summary>
        /// Ends what is selected or being edited on every page but the one given.
        /// </summary>
        public void ClearSelection(PdfPageView except)
        {
            foreach (PdfPageView view in items)
            {
                if (view != except)
                {
                    view.ClearSelection();
                }
            }
        }

        #endregion

        #region layout and zoom

        private void SetZoom(double value)
        {
            value = Math.Max(0.01d, value);
            if (value == zoom)
            {
                return;
            }
            double old = zoom;
            int current = CurrentIndex;
            zoom = value;
            SetProjectZoom();
            foreach (PdfPageView view in items)
            {
                view.DisposePageImage();
            }
            Relayout();
            GotoPage(current);
            if (ZoomChanged != null)
            {
                ZoomChanged(this, new ZoomChangeArgs((float)old, (float)zoom));
            }
        }

        /// <summary>
        /// The project converts between page points and these pixels.
        /// </summary>
        private void SetProjectZoom()
        {
            if (editorProj != null)
            {
                editorProj.Zoom = (float)(LibPdfPage.DefaultDpi / 72.0d * zoom);
            }
        }

        /// <summary>
        /// Works out the zoom a fitting size mode gives for the current page (or pair).
        /// </summary>
        private void FitZoom()
        {
            int index = Math.Max(0, CurrentIndex);
            if (pageSizeMode == PageSizeMode.ZoomSize || index >= items.Count)
            {
                return;
            }
            Size page = items[index].GetPageViewSize(1.0d);
            if (PagesPerRow == 2 && index + 1 < items.Count)
            {
                Size next = items[index + 1].GetPageViewSize(1.0d);
                page = new Size(page.Width + iconSpacing.Width + next.Width, Math.Max(page.Height, next.Height));
            }
            Rectangle area = PaddingClientRectangle;
            double width = (area.Width - SystemInformation.VerticalScrollBarWidth) / (double)Math.Max(1, page.Width);
            double height = area.Height / (double)Math.Max(1, page.Height);
            double fitted;
            switch (pageSizeMode)
            {
                case PageSizeMode.FitWidth:
                    fitted = width;
                    break;
                case PageSizeMode.FitHeigh:
                    fitted = height;
                    break;
                case PageSizeMode.FitPage:
                    fitted = Math.Min(width, height);
                    break;
                default:
                    fitted = 1.0d;
                    break;
            }
            if (fitted > 0)
            {
                SetZoom(fitted);
            }
            if (PageSizeChanged != null)
            {
                PageSizeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Places the page views: rows centred across the view, one under the other; without
        /// continuous mode only the current row shows, centred down as well.
        /// </summary>
        private void Relayout()
        {
            if (updateCount > 0)
            {
                return;
            }
            Rectangle area = PaddingClientRectangle;
            Point scroll = AutoScrollPosition;
            int perRow = PagesPerRow;
            int currentRow = Math.Max(0, CurrentIndex) / perRow;
            int y = Padding.Top;
            int contentWidth = 0;
            for (int first = 0; first < items.Count; first += perRow)
            {
                int rowWidth = 0;
                int rowHeight = 0;
                for (int i = first; i < first + perRow && i < items.Count; i++)
                {
                    Size size = items[i].GetPageViewSize(zoom);
                    if (items[i].Size != size)
                    {
                        items[i].Size = size;
                    }
                    rowWidth += size.Width + (i > first ? iconSpacing.Width : 0);
                    rowHeight = Math.Max(rowHeight, size.Height);
                }
                bool shown = Continuous || first / perRow == currentRow;
                int rowTop = Continuous ? y : Padding.Top + Math.Max(0, (area.Height - rowHeight) / 2);
                int x = Padding.Left + Math.Max(0, (area.Width - rowWidth) / 2);
                for (int i = first; i < first + perRow && i < items.Count; i++)
                {
                    PdfPageView view = items[i];
                    view.Visible = shown;
                    view.Location = new Point(x + scroll.X, rowTop + scroll.Y);
                    x += view.Width + iconSpacing.Width;
                }
                if (shown)
                {
                    contentWidth = Math.Max(contentWidth, rowWidth + Padding.Horizontal);
                    y = (Continuous ? y : rowTop) + rowHeight + iconSpacing.Height;
                }
            }
            AutoScrollMinSize = new Size(contentWidth, y - iconSpacing.Height + Padding.Bottom);
            UpdateTopIndex();
        }

        private void UpdateTopIndex()
        {
            int top = -1;
            for (int i = 0; i < items.Count; i++)
            {
                PdfPageView view = items[i];
                if (view.Visible && view.Bottom > PaddingClientRectangle.Top)
                {
                    top = i;
                    break;
                }
            }
            if (top != topIndex)
            {
                topIndex = top;
                if (top >= 0 && !movingToPage && SelectIndex < 0)
                {
                    SetProjectPage(top);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitZoom();
            Relayout();
            GetNeedRenderPages();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            UpdateTopIndex();
        }

        private void ScrollTo(int x, int y)
        {
            AutoScrollPosition = new Point(Math.Max(0, x), Math.Max(0, y));
            UpdateTopIndex();
            GetNeedRenderPages();
        }

        #endregion

        #region moving around

        public void GotoPage(int index)
        {
            GotoPage(index, Point.Empty);
        }

        public void GotoPage(int index, Point position)
        {
            GotoPage(index, (PointF)position);
        }

        /// <summary>
        /// Shows the page (0-based) with the point of it (in page points from its top left) at the
        /// top of the view, and makes it the current page.
        /// </summary>
        public void GotoPage(int index, PointF position)
        {
            if (index < 0 || index >= items.Count)
            {
                return;
            }
            topIndex = index;
            SetProjectPage(index);
            if (!Continuous)
            {
                Relayout();
            }
            PdfPageView view = items[index];
            Point scroll = AutoScrollPosition;
            float scale = (float)(LibPdfPage.DefaultDpi / 72.0d * zoom);
            int y = view.Top - scroll.Y - Padding.Top + (int)(position.Y * scale);
            int x = position.X > 0 ? view.Left - scroll.X + (int)(position.X * scale) - Padding.Left : -scroll.X;
            movingToPage = true;
            ScrollTo(x, y);
            movingToPage = false;
            topIndex = index;
        }

        private void SetProjectPage(int index)
        {
            if (editorProj != null && editorProj.Document != null)
            {
                settingProjectPage = true;
                editorProj.CurPageIndex = index;
                settingProjectPage = false;
            }
        }

        /// <summary>
        /// The page box, the status bar, the thumbnails and the view history set the project's
        /// current page; the view brings that page into view.
        /// </summary>
        private void editorProj_CurrentPageIndexChanged(object sender, EventArgs e)
        {
            if (!settingProjectPage)
            {
                GotoPage(editorProj.CurPageIndex);
            }
        }

        public void GotoNext()
        {
            GotoPage(Math.Min(items.Count - 1, Math.Max(0, CurrentIndex) + PagesPerRow));
        }

        public void GotoPrev()
        {
            GotoPage(Math.Max(0, CurrentIndex - PagesPerRow));
        }

        public void ScrollToTop()
        {
            ScrollTo(-AutoScrollPosition.X, 0);
        }

        public void ScrollToBottom()
        {
            ScrollTo(-AutoScrollPosition.X, DisplayRectangle.Height);
        }

        #endregion

        #region rendering

        /// <summary>
        /// Renders the pages in view that have no image at the zoom, and lets go of the images of
        /// pages out of view.
        /// </summary>
        public void GetNeedRenderPages()
        {
            if (editorProj == null || editorProj.Document == null)
            {
                return;
            }
            Rectangle area = ClientRectangle;
            foreach (PdfPageView view in items)
            {
                bool inView = view.Visible && view.Bounds.IntersectsWith(area);
                if (inView && view.PageImage == null)
                {
                    Render(view);
                }
                else if (!inView && view.PageImage != null)
                {
                    view.DisposePageImage();
                }
            }
        }

        /// <summary>
        /// Renders the page again, after its content changed.
        /// </summary>
        public void UpdatePageImage(LibPdfPage page)
        {
            foreach (PdfPageView view in items)
            {
                if (view.LibPdfPage == page && view.Visible)
                {
                    Render(view);
                }
            }
        }

        private void Render(PdfPageView view)
        {
            RenderPageNotify notify = Notify;
            if (notify == null || view.LibPdfPage == null || view.LibPdfPage.Released)
            {
                return;
            }
            view.PageImageRect = new Rectangle(Point.Empty, view.Size);
            editorProj.Document.GetPageImage(view.LibPdfPage, new Rectangle(0, 0, -1, -1), (float)(LibPdfPage.DefaultDpi * zoom), notify);
        }

        private void renderNotify_ImageRendered(object sender, PageRenderEventArgs e)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                e.RenderBitmap.Dispose();
                return;
            }
            BeginInvoke(new MethodInvoker(delegate
            {
                foreach (PdfPageView view in items)
                {
                    if (!view.LibPdfPage.Released && view.LibPdfPage.PageNumber == e.PageNum)
                    {
                        view.PageImageRect = new Rectangle(Point.Empty, view.Size);
                        view.SetPageImage(e.RenderBitmap);
                        view.Invalidate();
                        return;
                    }
                }
                e.RenderBitmap.Dispose();
            }));
        }

        /// <summary>
        /// The page's image shows its annotations, so a page whose annotations changed is drawn
        /// again, with its thumbnail, as after any other change of the page.
        /// </summary>
        private void AnnotationMgr_AnnotationEvented(object sender, PdfEventArgs e)
        {
            nsPDFEditor_CLR.ClrAnnotNotifyData data = e.Data as nsPDFEditor_CLR.ClrAnnotNotifyData;
            if (data == null || IsDisposed || !IsHandleCreated)
            {
                return;
            }
            // The data lives only while the engine reports, so its page number is taken now.
            int pageNumber = data.PageNumber;
            BeginInvoke(new MethodInvoker(delegate
            {
                foreach (PdfPageView view in items)
                {
                    if (!view.LibPdfPage.Released && view.LibPdfPage.PageNumber == pageNumber)
                    {
                        view.ReGetImage();
                    }
                }
            }));
        }

        private void view_PageChanged(object sender, EventArgs e)
        {
            if (ListViewItemChanged != null)
            {
                ListViewItemChanged(sender, e);
            }
            else
            {
                UpdatePageImage(((PdfPageView)sender).LibPdfPage);
            }
        }

        #endregion

        #region page events

        private void view_CurrentElementFontsChanged(object sender, FontInfoArgs e)
        {
            if (CurrentElementFontChanged != null)
            {
                CurrentElementFontChanged(sender, e);
            }
        }

        private void view_AnnotFinish(object sender, AnnotFinishArgs e)
        {
            if (AnnotFinish != null)
            {
                AnnotFinish(sender, e);
            }
        }

        /// <summary>
        /// A click makes the page the current one; in crop mode it starts the crop frame.
        /// </summary>
        private void view_MouseDown(object sender, MouseEventArgs e)
        {
            PdfPageView view = (PdfPageView)sender;
            int index = items.IndexOf(view);
            if (!ContainsFocus)
            {
                Focus();
            }
            SetProjectPage(index);
            if (MouseClickPage != null)
            {
                MouseClickPage(new MouseClickPageArgs(index));
            }
            if (pageStatus.ToolType == ToolType.PageCrop && e.Button == MouseButtons.Left)
            {
                if (cropPage != null && cropPage != view)
                {
                    cropPage.Invalidate();
                }
                cropPage = view;
                cropStart = e.Location;
                cropRect = Rectangle.Empty;
            }
        }

        private void view_MouseMove(object sender, MouseEventArgs e)
        {
            if (pageStatus.ToolType == ToolType.PageCrop && e.Button == MouseButtons.Left && cropPage == sender)
            {
                Rectangle frame = Rectangle.FromLTRB(Math.Min(cropStart.X, e.X), Math.Min(cropStart.Y, e.Y), Math.Max(cropStart.X, e.X), Math.Max(cropStart.Y, e.Y));
                cropRect = Rectangle.Intersect(frame, new Rectangle(Point.Empty, cropPage.Size));
                cropPage.Invalidate();
            }
        }

        private void view_MouseUp(object sender, MouseEventArgs e)
        {
            view_MouseMove(sender, e);
        }

        private void view_MouseDown2(object sender, MouseEventArgs e)
        {
            panStart = Control.MousePosition;
            panScroll = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
        }

        /// <summary>
        /// The hand drags the pages along with the mouse.
        /// </summary>
        private void view_MouseMove2(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point now = Control.MousePosition;
                ScrollTo(panScroll.X - (now.X - panStart.X), panScroll.Y - (now.Y - panStart.Y));
            }
        }

        private void view_MouseWheel(object sender, MouseEventArgs e)
        {
            ScrollTo(-AutoScrollPosition.X, -AutoScrollPosition.Y - e.Delta);
        }

        /// <summary>
        /// The crop frame: what falls outside it is shaded.
        /// </summary>
        private void view_Paint(object sender, DORLAVIO.Forms.SkinPaintEventArgs e)
        {
            if (sender != cropPage || cropRect.IsEmpty || pageStatus.ToolType != ToolType.PageCrop)
            {
                return;
            }
            using (Region outside = new Region(new Rectangle(Point.Empty, cropPage.Size)))
            using (Brush shade = new SolidBrush(Color.FromArgb(96, Color.Black)))
            using (Pen pen = new Pen(Color.Blue) { DashStyle = DashStyle.Dash })
            {
                outside.Exclude(cropRect);
                e.Graphics.FillRegion(shade, outside);
                e.Graphics.DrawRectangle(pen, cropRect.X, cropRect.Y, cropRect.Width - 1, cropRect.Height - 1);
            }
        }

        #endregion

        #region crop

        /// <summary>
        /// Crops the page to the frame drawn on it.
        /// </summary>
        public void EnterCropSettings()
        {
            if (pageStatus.ToolType != ToolType.PageCrop || cropPage == null || cropRect.IsEmpty || editorProj == null)
            {
                return;
            }
            float pointsPerPixel = (float)(72.0d / (LibPdfPage.DefaultDpi * zoom));
            float left = cropRect.Left * pointsPerPixel;
            float top = cropRect.Top * pointsPerPixel;
            float right = (cropPage.Width - cropRect.Right) * pointsPerPixel;
            float bottom = (cropPage.Height - cropRect.Bottom) * pointsPerPixel;
            int pageNumber = cropPage.LibPdfPage.PageNumber;
            ClearCrop();
            editorProj.Document.CropPage(left, top, right, bottom, pageNumber, 1);
        }

        /// <summary>
        /// Leaves crop mode.
        /// </summary>
        public void CloseCrop()
        {
            ClearCrop();
            if (pageStatus.ToolType == ToolType.PageCrop)
            {
                pageStatus.ToolType = pageStatus.OldReadType;
            }
        }

        /// <summary>
        /// Drops the crop frame.
        /// </summary>
        public void ClearCrop()
        {
            if (cropPage != null)
            {
                cropPage.Invalidate();
            }
            cropPage = null;
            cropRect = Rectangle.Empty;
        }

        #endregion

        #region current element

        public bool SetCurrentElementFont(string fontName, FontStyle fontStyle)
        {
            return CurrentPage != null && CurrentPage.SetCurrentElementFont(fontName, fontStyle);
        }

        public bool SetCurrentElementFontName(string fontName)
        {
            return CurrentPage != null && CurrentPage.SetCurrentElementFontName(fontName);
        }

        public bool SetCurrentElementFontSize(float fontSize)
        {
            return CurrentPage != null && CurrentPage.SetCurrentElementFontSize(fontSize);
        }

        public bool SetCurrentElementFontStyle(FontStyle fontStyle)
        {
            return CurrentPage != null && CurrentPage.SetCurrentElementFontStyle(fontStyle);
        }

        public bool SetCurrentElementFontColor(Color fontColor)
        {
            return CurrentPage != null && CurrentPage.SetCurrentElementFontColor(fontColor);
        }

        #endregion

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            GControl control = e.Control as GControl;
            if (control != null && GControlRemoved != null)
            {
                GControlRemoved(this, new GControlEventArgs(control));
            }
        }
    }
}
