namespace PdfEditor.Controls
{
    partial class PdfNavigation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfNavigation));
            this.lblActivePage = new DORLAVIO.Ctrls.GLabel();
            this.pnlLeft = new DORLAVIO.Ctrls.GPanel();
            this.pnlNavigation = new DORLAVIO.Ctrls.GPanel();
            this.btnThumbnailPage = new DORLAVIO.Ctrls.GButton();
            this.btnBookmarkPage = new DORLAVIO.Ctrls.GButton();
            this.btnSearchPage = new DORLAVIO.Ctrls.GButton();
            this.btnAnnotationPage = new DORLAVIO.Ctrls.GButton();
            this.pnlTop = new DORLAVIO.Ctrls.GPanel();
            this.btnVisible = new DORLAVIO.Ctrls.GButton();
            this.menuThumbnail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miInsertPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuThumbnailIns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miInsertBlankPage = new System.Windows.Forms.ToolStripMenuItem();
            this.miInsertPageFromPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.miExtractPage = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeletePage = new System.Windows.Forms.ToolStripMenuItem();
            this.miRotatePage = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miPrintPage = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miZoomInPage = new System.Windows.Forms.ToolStripMenuItem();
            this.miZoomOutPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBookmark = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemBKInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBKRename = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBkDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBkSetTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator0 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemBkExpCurBk = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBKExpAllBks = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBKCollAllBks = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemBkExtract = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemBkPrintPages = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListBookMark = new System.Windows.Forms.ImageList(this.components);
            this.menuAnnotation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAnnoDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAnnoExpAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAnnoCollAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new DORLAVIO.Ctrls.GPanel();
            this.gwcNavigationPages = new DORLAVIO.Ctrls.GWizardControl();
            this.gwpAnnotation = new DORLAVIO.Ctrls.GWizardPage();
            this.pnlAnnotationTop = new DORLAVIO.Ctrls.GPanel();
            this.btnSortType = new DORLAVIO.Ctrls.GButton();
            this.btnSortAuthor = new DORLAVIO.Ctrls.GButton();
            this.btnSortTime = new DORLAVIO.Ctrls.GButton();
            this.btnSortPageNum = new DORLAVIO.Ctrls.GButton();
            this.lblSortBy = new DORLAVIO.Ctrls.GLabel();
            this.imgAnnotationList = new DORLAVIO.Ctrls.GImage();
            this.clbAnnotationList = new DORLAVIO.Ctrls.GCustomListBox();
            this.gwpThumbail = new DORLAVIO.Ctrls.GWizardPage();
            this.phvThumbnail = new GPhotoViewExt();
            this.gwpBookmark = new DORLAVIO.Ctrls.GWizardPage();
            this.tvBookmark = new DORLAVIO.Ctrls.GTreeView();
            this.gwpSearch = new DORLAVIO.Ctrls.GWizardPage();
            this.pnlSearchBkg = new DORLAVIO.Ctrls.GPanel();
            this.pnlSearchListBkg = new DORLAVIO.Ctrls.GPanel();
            this.lblTitle = new DORLAVIO.Ctrls.GLabel();
            this.chkMatchcase = new DORLAVIO.Ctrls.GCheckBox();
            this.pnlSearchWaitting = new DORLAVIO.Ctrls.GPanel();
            this.imgSearchWaitting = new DORLAVIO.Ctrls.GImage();
            this.clbSearchList = new DORLAVIO.Ctrls.GCustomListBox();
            this.btnSearch = new DORLAVIO.Ctrls.GButton();
            this.lblSearchFor = new DORLAVIO.Ctrls.GLabel();
            this.txtSearch = new DORLAVIO.Ctrls.GEdit();
            this.pnlLeft.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.menuThumbnail.SuspendLayout();
            this.menuThumbnailIns.SuspendLayout();
            this.menuBookmark.SuspendLayout();
            this.menuAnnotation.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gwcNavigationPages)).BeginInit();
            this.gwcNavigationPages.SuspendLayout();
            this.gwpAnnotation.SuspendLayout();
            this.pnlAnnotationTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAnnotationList)).BeginInit();
            this.gwpThumbail.SuspendLayout();
            this.gwpBookmark.SuspendLayout();
            this.gwpSearch.SuspendLayout();
            this.pnlSearchBkg.SuspendLayout();
            this.pnlSearchListBkg.SuspendLayout();
            this.pnlSearchWaitting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSearchWaitting)).BeginInit();
            this.SuspendLayout();
            // 
            // lblActivePage
            // 
            this.lblActivePage.AutoSize = true;
            this.lblActivePage.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblActivePage.Location = new System.Drawing.Point(25, 4);
            this.lblActivePage.Name = "lblActivePage";
            this.lblActivePage.Size = new System.Drawing.Size(68, 14);
            this.lblActivePage.Text = "ActivePage";
            this.lblActivePage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BorderColor = System.Drawing.Color.FromArgb(187, 191, 196);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.GControls.Add(this.pnlNavigation);
            this.pnlLeft.GControls.Add(this.btnThumbnailPage);
            this.pnlLeft.GControls.Add(this.btnBookmarkPage);
            this.pnlLeft.GControls.Add(this.btnSearchPage);
            this.pnlLeft.GControls.Add(this.btnAnnotationPage);
            this.pnlLeft.Location = new System.Drawing.Point(1, 24);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(29, 667);
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlNavigation.BackColor = System.Drawing.Color.FromArgb(233, 237, 241);
            this.pnlNavigation.BorderColor = System.Drawing.Color.FromArgb(187, 191, 196);
            this.pnlNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNavigation.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(29, 667);
            // 
            // btnThumbnailPage
            // 
            this.btnThumbnailPage.BackgroundSkin = "NavigationButton";
            this.btnThumbnailPage.GlyphSkin = "ThumbnailGlyph";
            this.btnThumbnailPage.GroupIndex = 1;
            this.btnThumbnailPage.Location = new System.Drawing.Point(-44, 43);
            this.btnThumbnailPage.Name = "btnThumbnailPage";
            this.btnThumbnailPage.Rotation = 270D;
            this.btnThumbnailPage.Size = new System.Drawing.Size(115, 28);
            this.btnThumbnailPage.Text = "Thumbnail";
            this.btnThumbnailPage.CheckedChanged += new System.EventHandler(this.TabCheckChanged);
            this.btnThumbnailPage.Click += new System.EventHandler(this.TabClick);
            // 
            // btnBookmarkPage
            // 
            this.btnBookmarkPage.BackgroundSkin = "NavigationButton";
            this.btnBookmarkPage.GlyphSkin = "BookmarkGlyph";
            this.btnBookmarkPage.GroupIndex = 1;
            this.btnBookmarkPage.Location = new System.Drawing.Point(-44, 158);
            this.btnBookmarkPage.Name = "btnBookmarkPage";
            this.btnBookmarkPage.Rotation = 270D;
            this.btnBookmarkPage.Size = new System.Drawing.Size(115, 28);
            this.btnBookmarkPage.Text = "Bookmark";
            this.btnBookmarkPage.CheckedChanged += new System.EventHandler(this.TabCheckChanged);
            this.btnBookmarkPage.Click += new System.EventHandler(this.TabClick);
            // 
            // btnSearchPage
            // 
            this.btnSearchPage.BackgroundSkin = "NavigationButton";
            this.btnSearchPage.GlyphSkin = "SearchGlyph";
            this.btnSearchPage.GroupIndex = 1;
            this.btnSearchPage.Location = new System.Drawing.Point(-44, 273);
            this.btnSearchPage.Name = "btnSearchPage";
            this.btnSearchPage.Rotation = 270D;
            this.btnSearchPage.Size = new System.Drawing.Size(115, 28);
            this.btnSearchPage.Text = "Search";
            this.btnSearchPage.CheckedChanged += new System.EventHandler(this.TabCheckChanged);
            this.btnSearchPage.Click += new System.EventHandler(this.TabClick);
            // 
            // btnAnnotationPage
            // 
            this.btnAnnotationPage.BackgroundSkin = "NavigationButton";
            this.btnAnnotationPage.GlyphSkin = "AnnotationGlyph";
            this.btnAnnotationPage.GroupIndex = 1;
            this.btnAnnotationPage.Location = new System.Drawing.Point(-44, 388);
            this.btnAnnotationPage.Name = "btnAnnotationPage";
            this.btnAnnotationPage.Rotation = 270D;
            this.btnAnnotationPage.Size = new System.Drawing.Size(115, 28);
            this.btnAnnotationPage.Text = "Annotation";
            this.btnAnnotationPage.CheckedChanged += new System.EventHandler(this.TabCheckChanged);
            this.btnAnnotationPage.Click += new System.EventHandler(this.TabClick);
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundSkin = "pnlTopBkg";
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.GControls.Add(this.lblActivePage);
            this.pnlTop.GControls.Add(this.btnVisible);
            this.pnlTop.Location = new System.Drawing.Point(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(243, 23);
            this.pnlTop.Visible = false;
            // 
            // btnVisible
            // 
            this.btnVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVisible.BackgroundSkin = "NormalBtnBKG";
            this.btnVisible.GlyphSkin = "btnVisibleCloseGlyph";
            this.btnVisible.Location = new System.Drawing.Point(222, 2);
            this.btnVisible.Name = "btnVisible";
            this.btnVisible.Size = new System.Drawing.Size(19, 19);
            this.btnVisible.TabIndex = 1;
            this.btnVisible.Click += new System.EventHandler(this.btnVisible_Click);
            // 
            // menuThumbnail
            // 
            this.menuThumbnail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miInsertPage,
            this.miExtractPage,
            this.miDeletePage,
            this.miRotatePage,
            this.Separator3,
            this.miPrintPage,
            this.Separator4,
            this.miZoomInPage,
            this.miZoomOutPage});
            this.menuThumbnail.Name = "menuBookmark";
            this.menuThumbnail.ShowImageMargin = false;
            this.menuThumbnail.Size = new System.Drawing.Size(184, 170);
            this.menuThumbnail.Opening += new System.ComponentModel.CancelEventHandler(this.menuThumbnail_Opening);
            // 
            // miInsertPage
            // 
            this.miInsertPage.DropDown = this.menuThumbnailIns;
            this.miInsertPage.Name = "miInsertPage";
            this.miInsertPage.Size = new System.Drawing.Size(183, 22);
            this.miInsertPage.Text = "Insert Page";
            // 
            // menuThumbnailIns
            // 
            this.menuThumbnailIns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miInsertBlankPage,
            this.miInsertPageFromPDF});
            this.menuThumbnailIns.Name = "menuThumbnailIns";
            this.menuThumbnailIns.OwnerItem = this.miInsertPage;
            this.menuThumbnailIns.ShowImageMargin = false;
            this.menuThumbnailIns.Size = new System.Drawing.Size(108, 48);
            // 
            // miInsertBlankPage
            // 
            this.miInsertBlankPage.Name = "miInsertBlankPage";
            this.miInsertBlankPage.Size = new System.Drawing.Size(107, 22);
            this.miInsertBlankPage.Text = "Blank Page";
            this.miInsertBlankPage.Click += new System.EventHandler(this.miInsertBlankPage_Click);
            // 
            // miInsertPageFromPDF
            // 
            this.miInsertPageFromPDF.Name = "miInsertPageFromPDF";
            this.miInsertPageFromPDF.Size = new System.Drawing.Size(107, 22);
            this.miInsertPageFromPDF.Text = "From PDF";
            this.miInsertPageFromPDF.Click += new System.EventHandler(this.miInsertFromPdf_Click);
            // 
            // miExtractPage
            // 
            this.miExtractPage.Name = "miExtractPage";
            this.miExtractPage.Size = new System.Drawing.Size(183, 22);
            this.miExtractPage.Text = "Extract Page(s)";
            this.miExtractPage.Click += new System.EventHandler(this.miExtractPage_Click);
            // 
            // miDeletePage
            // 
            this.miDeletePage.Name = "miDeletePage";
            this.miDeletePage.Size = new System.Drawing.Size(183, 22);
            this.miDeletePage.Text = "Delete Page(s)";
            this.miDeletePage.Click += new System.EventHandler(this.miDeletePage_Click);
            // 
            // miRotatePage
            // 
            this.miRotatePage.Name = "miRotatePage";
            this.miRotatePage.Size = new System.Drawing.Size(183, 22);
            this.miRotatePage.Text = "Rotate Page(s)";
            this.miRotatePage.Click += new System.EventHandler(this.miRotatePage_Click);
            // 
            // Separator3
            // 
            this.Separator3.Name = "Separator3";
            this.Separator3.Size = new System.Drawing.Size(180, 6);
            // 
            // miPrintPage
            // 
            this.miPrintPage.Name = "miPrintPage";
            this.miPrintPage.Size = new System.Drawing.Size(183, 22);
            this.miPrintPage.Text = "Print Page(s)";
            this.miPrintPage.Click += new System.EventHandler(this.miPrintPage_Click);
            // 
            // Separator4
            // 
            this.Separator4.Name = "Separator4";
            this.Separator4.Size = new System.Drawing.Size(180, 6);
            // 
            // miZoomInPage
            // 
            this.miZoomInPage.Name = "miZoomInPage";
            this.miZoomInPage.Size = new System.Drawing.Size(183, 22);
            this.miZoomInPage.Text = "Reduce Page Thumnails";
            this.miZoomInPage.Click += new System.EventHandler(this.miZoomInPage_Click);
            // 
            // miZoomOutPage
            // 
            this.miZoomOutPage.Name = "miZoomOutPage";
            this.miZoomOutPage.Size = new System.Drawing.Size(183, 22);
            this.miZoomOutPage.Text = "Enlarge Page Thumbnails";
            this.miZoomOutPage.Click += new System.EventHandler(this.miZoomOutPage_Click);
            // 
            // menuBookmark
            // 
            this.menuBookmark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemBKInsert,
            this.MenuItemBKRename,
            this.MenuItemBkDelete,
            this.MenuItemBkSetTarget,
            this.Separator0,
            this.MenuItemBkExpCurBk,
            this.MenuItemBKExpAllBks,
            this.MenuItemBKCollAllBks,
            this.Separator1,
            this.MenuItemBkExtract,
            this.Separator2,
            this.MenuItemBkPrintPages});
            this.menuBookmark.Name = "menuBookmark";
            this.menuBookmark.ShowImageMargin = false;
            this.menuBookmark.Size = new System.Drawing.Size(201, 220);
            this.menuBookmark.Opening += new System.ComponentModel.CancelEventHandler(this.menuBookmark_Opening);
            // 
            // MenuItemBKInsert
            // 
            this.MenuItemBKInsert.Name = "MenuItemBKInsert";
            this.MenuItemBKInsert.Size = new System.Drawing.Size(200, 22);
            this.MenuItemBKInsert.Text = "Insert Bookmark";
            this.MenuItemBKInsert.Click += new System.EventHandler(this.MenuItemInsert_Click);
            // 
            // MenuItemBKRename
            // 
            this.MenuItemBKRename.Name = "MenuItemBKRename";
            this.MenuItemBKRename.Size = new System.Drawing.Size(200, 22);
            this.MenuItemBKRename.Text = "Rename Bookmark";
            this.MenuItemBKRename.Click += new System.EventHandler(this.MenuItemRename_Click);
            // 
            // MenuItemBkDelete
            // 
            this.MenuItemBkDelete.Name = "MenuItemBkDelete";
            this.MenuItemBkDelete.Size = new System.Drawing.Size(200, 22);
            this.MenuItemBkDelete.Text = "Delete Bookmark(s)";
            this.MenuItemBkDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // MenuItemBkSetTarget
            // 
            this.MenuItemBkSetTarget.Name = "MenuItemBkSetTarget";
            this.MenuItemBkSetTarget.Size = new System.Drawing.Size(200, 22);
            this.MenuItemBkSetTarget.Text = "Set Destination";
            this.MenuItemBkSetTarget.Click += new System.EventHandler(this.MenuItemBkSetTarget_Click);
            // 
            // Separator0
            // 
            this.Separator0.Name = "Separator0";
            this.Separator0.Size = new System.Drawing.Size(197, 6);
            // 
            // MenuItemBkExpCurBk
            // 
            this.MenuItemBkExpCurBk.Name = "MenuItemBkExpCurBk";
            this.MenuItemBkExpCurBk.Size = new System.Drawing.Size(200, 22);
            this.MenuItemBkExpCurBk.Text = "Expand Current Bookmark(s)";
            this.MenuItemBkExpCurBk.Click += new System.EventHandler(this.MenuItemExpCurBk_Click);
            // 
            // MenuItemBKExpAllBks
            // 
            this.MenuItemBKExpAllBks.Name = "MenuItemBKExpAllBks";
            this.MenuItemBKExpAllBks.Size = new System.Drawing.Size(200, 22);
            this.MenuItemBKExpAllBks.Text = "Expand All Bookmarks";
            this.MenuItemBKExpAllBks.Click += new System.EventHandler(this.MenuItemExpAllBks_Click);
            // 
            // MenuItemBKCollAllBks
            // 
            this.MenuItemBKCollAllBks.Name = "MenuItemBKCollAllBks";
            this.MenuItemBKCollAllBks.Size = new System.Drawing.Size(200, 22);
            this.MenuItemBKCollAllBks.Text = "Collapse All Bookmarks";
            this.MenuItemBKCollAllBks.Click += new System.EventHandler(this.MenuItemCollAllBks_Click);
            // 
            // Separator1
            // 
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(197, 6);
            // 
            // MenuItemBkExtract
            // 
            this.MenuItemBkExtract.Name = "MenuItemBkExtract";
            this.MenuItemBkExtract.Size = new System.Drawing.Size(200, 22);
            this.MenuItemBkExtract.Text = "Extract Page(s)";
            this.MenuItemBkExtract.Click += new System.EventHandler(this.MenuItemExtract_Click);
            // 
            // Separator2
            // 
            this.Separator2.Name = "Separator2";
            this.Separator2.Size = new System.Drawing.Size(197, 6);
            // 
            // MenuItemBkPrintPages
            // 
            this.MenuItemBkPrintPages.Name = "MenuItemBkPrintPages";
            this.MenuItemBkPrintPages.Size = new System.Drawing.Size(200, 22);
            this.MenuItemBkPrintPages.Text = "Print Page(s)";
            this.MenuItemBkPrintPages.Click += new System.EventHandler(this.MenuItemPrint_Click);
            // 
            // imgListBookMark
            // 
            this.imgListBookMark.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListBookMark.ImageStream")));
            this.imgListBookMark.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListBookMark.Images.SetKeyName(0, "taskbar_unsigned.png");
            this.imgListBookMark.Images.SetKeyName(1, "bookmark.png");
            // 
            // menuAnnotation
            // 
            this.menuAnnotation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAnnoDelete,
            this.MenuItemAnnoExpAll,
            this.MenuItemAnnoCollAll});
            this.menuAnnotation.Name = "menuAnnotation";
            this.menuAnnotation.ShowImageMargin = false;
            this.menuAnnotation.Size = new System.Drawing.Size(112, 70);
            this.menuAnnotation.Opening += new System.ComponentModel.CancelEventHandler(this.menuAnnotation_Opening);
            // 
            // MenuItemAnnoDelete
            // 
            this.MenuItemAnnoDelete.Name = "MenuItemAnnoDelete";
            this.MenuItemAnnoDelete.Size = new System.Drawing.Size(111, 22);
            this.MenuItemAnnoDelete.Text = "Delete";
            this.MenuItemAnnoDelete.Click += new System.EventHandler(this.MenuItemAnnoDelete_Click);
            // 
            // MenuItemAnnoExpAll
            // 
            this.MenuItemAnnoExpAll.Name = "MenuItemAnnoExpAll";
            this.MenuItemAnnoExpAll.Size = new System.Drawing.Size(111, 22);
            this.MenuItemAnnoExpAll.Text = "Expand All";
            this.MenuItemAnnoExpAll.Click += new System.EventHandler(this.MenuItemAnnoExpAll_Click);
            // 
            // MenuItemAnnoCollAll
            // 
            this.MenuItemAnnoCollAll.Name = "MenuItemAnnoCollAll";
            this.MenuItemAnnoCollAll.Size = new System.Drawing.Size(111, 22);
            this.MenuItemAnnoCollAll.Text = "Collapse All";
            this.MenuItemAnnoCollAll.Click += new System.EventHandler(this.MenuItemAnnoCollAll_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.GControls.Add(this.gwcNavigationPages);
            this.pnlMain.Location = new System.Drawing.Point(30, 24);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(214, 667);
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            this.pnlMain.VisibleChanged += new System.EventHandler(this.pnlMain_VisibleChanged);
            // 
            // gwcNavigationPages
            // 
            this.gwcNavigationPages.ActivePage = this.gwpAnnotation;
            this.gwcNavigationPages.BackColor = System.Drawing.Color.White;
            this.gwcNavigationPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gwcNavigationPages.Location = new System.Drawing.Point(0, 0);
            this.gwcNavigationPages.Name = "gwcNavigationPages";
            this.gwcNavigationPages.Pages.Add(this.gwpThumbail);
            this.gwcNavigationPages.Pages.Add(this.gwpBookmark);
            this.gwcNavigationPages.Pages.Add(this.gwpAnnotation);
            this.gwcNavigationPages.Pages.Add(this.gwpSearch);
            this.gwcNavigationPages.Size = new System.Drawing.Size(214, 667);
            this.gwcNavigationPages.TabStop = true;
            // 
            // gwpAnnotation
            // 
            this.gwpAnnotation.GControls.Add(this.pnlAnnotationTop);
            this.gwpAnnotation.GControls.Add(this.imgAnnotationList);
            this.gwpAnnotation.GControls.Add(this.clbAnnotationList);
            this.gwpAnnotation.Location = new System.Drawing.Point(0, 0);
            this.gwpAnnotation.Name = "gwpAnnotation";
            this.gwpAnnotation.Size = new System.Drawing.Size(214, 667);
            this.gwpAnnotation.TabStop = false;
            // 
            // pnlAnnotationTop
            // 
            this.pnlAnnotationTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAnnotationTop.GControls.Add(this.btnSortType);
            this.pnlAnnotationTop.GControls.Add(this.btnSortAuthor);
            this.pnlAnnotationTop.GControls.Add(this.btnSortTime);
            this.pnlAnnotationTop.GControls.Add(this.btnSortPageNum);
            this.pnlAnnotationTop.GControls.Add(this.lblSortBy);
            this.pnlAnnotationTop.Location = new System.Drawing.Point(0, 0);
            this.pnlAnnotationTop.Name = "pnlAnnotationTop";
            this.pnlAnnotationTop.Size = new System.Drawing.Size(214, 32);
            // 
            // btnSortType
            // 
            this.btnSortType.AutoCheck = true;
            this.btnSortType.BackgroundSkin = "NormalBtnBKG";
            this.btnSortType.GlyphSkin = "IconSortType";
            this.btnSortType.GroupIndex = 1;
            this.btnSortType.Location = new System.Drawing.Point(178, 7);
            this.btnSortType.Name = "btnSortType";
            this.btnSortType.Size = new System.Drawing.Size(20, 20);
            this.btnSortType.ToolTip = "按照类型排序";
            this.btnSortType.Click += new System.EventHandler(this.btnSortType_Click);
            // 
            // btnSortAuthor
            // 
            this.btnSortAuthor.AutoCheck = true;
            this.btnSortAuthor.BackgroundSkin = "NormalBtnBKG";
            this.btnSortAuthor.GlyphSkin = "IconSortAuthor";
            this.btnSortAuthor.GroupIndex = 1;
            this.btnSortAuthor.Location = new System.Drawing.Point(152, 7);
            this.btnSortAuthor.Name = "btnSortAuthor";
            this.btnSortAuthor.Size = new System.Drawing.Size(20, 20);
            this.btnSortAuthor.ToolTip = "按照作者排序";
            this.btnSortAuthor.Click += new System.EventHandler(this.btnSortAuthor_Click);
            // 
            // btnSortTime
            // 
            this.btnSortTime.AutoCheck = true;
            this.btnSortTime.BackgroundSkin = "NormalBtnBKG";
            this.btnSortTime.Checked = true;
            this.btnSortTime.GlyphSkin = "IconSortTime";
            this.btnSortTime.GroupIndex = 1;
            this.btnSortTime.Location = new System.Drawing.Point(126, 7);
            this.btnSortTime.Name = "btnSortTime";
            this.btnSortTime.Size = new System.Drawing.Size(20, 20);
            this.btnSortTime.ToolTip = "按照注释日期排序";
            this.btnSortTime.Click += new System.EventHandler(this.btnSortTime_Click);
            // 
            // btnSortPageNum
            // 
            this.btnSortPageNum.AutoCheck = true;
            this.btnSortPageNum.BackgroundSkin = "NormalBtnBKG";
            this.btnSortPageNum.GlyphSkin = "IconSortPageNum";
            this.btnSortPageNum.GroupIndex = 1;
            this.btnSortPageNum.Location = new System.Drawing.Point(101, 7);
            this.btnSortPageNum.Name = "btnSortPageNum";
            this.btnSortPageNum.Size = new System.Drawing.Size(20, 20);
            this.btnSortPageNum.ToolTip = "按照页面排序";
            this.btnSortPageNum.Click += new System.EventHandler(this.btnSortPageNum_Click);
            // 
            // lblSortBy
            // 
            this.lblSortBy.AutoSize = true;
            this.lblSortBy.Location = new System.Drawing.Point(1, 10);
            this.lblSortBy.Name = "lblSortBy";
            this.lblSortBy.Size = new System.Drawing.Size(46, 13);
            this.lblSortBy.Text = "Sort by:";
            // 
            // imgAnnotationList
            // 
            this.imgAnnotationList.Dock = System.Windows.Forms.DockStyle.Top;
            this.imgAnnotationList.Location = new System.Drawing.Point(0, 32);
            this.imgAnnotationList.Name = "imgAnnotationList";
            this.imgAnnotationList.Size = new System.Drawing.Size(214, 1);
            this.imgAnnotationList.SkinName = "IconAnnotListBorder";
            // 
            // clbAnnotationList
            // 
            this.clbAnnotationList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbAnnotationList.ContextMenuStrip = this.menuAnnotation;
            this.clbAnnotationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbAnnotationList.Location = new System.Drawing.Point(0, 33);
            this.clbAnnotationList.Name = "clbAnnotationList";
            this.clbAnnotationList.ScrollBarSize = new System.Drawing.Size(15, 15);
            this.clbAnnotationList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.clbAnnotationList.Size = new System.Drawing.Size(214, 634);
            this.clbAnnotationList.TabStop = true;
            this.clbAnnotationList.SelectedIndexChanged += new System.EventHandler(this.clbAnnotationList_SelectedIndexChanged);
            this.clbAnnotationList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clbAnnotationList_KeyDown);
            // 
            // gwpThumbail
            // 
            this.gwpThumbail.GControls.Add(this.phvThumbnail);
            this.gwpThumbail.Location = new System.Drawing.Point(0, 0);
            this.gwpThumbail.Name = "gwpThumbail";
            this.gwpThumbail.Size = new System.Drawing.Size(214, 667);
            this.gwpThumbail.TabStop = false;
            // 
            // phvThumbnail
            // 
            this.phvThumbnail.BorderSelect = true;
            this.phvThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.phvThumbnail.ContextMenuStrip = this.menuThumbnail;
            this.phvThumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phvThumbnail.ImageSize = new System.Drawing.Size(80, 80);
            this.phvThumbnail.InsertMarkColor = System.Drawing.Color.Red;
            this.phvThumbnail.InsertMarkWidth = 3F;
            this.phvThumbnail.Location = new System.Drawing.Point(0, 0);
            this.phvThumbnail.Name = "phvThumbnail";
            this.phvThumbnail.Padding = new System.Windows.Forms.Padding(10);
            this.phvThumbnail.ScrollBarSize = new System.Drawing.Size(15, 15);
            this.phvThumbnail.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.phvThumbnail.Size = new System.Drawing.Size(214, 667);
            this.phvThumbnail.TabStop = true;
            this.phvThumbnail.SelectedIndexChanged += new System.EventHandler(this.thumbnailPhotoView_SelectedIndexChanged);
            this.phvThumbnail.Scroll += new System.Windows.Forms.ScrollEventHandler(this.thumbnailPhotoView_Scroll);
            this.phvThumbnail.KeyUp += new System.Windows.Forms.KeyEventHandler(this.thumbnailPhotoView_KeyUp);
            this.phvThumbnail.ClientSizeChanged += new System.EventHandler(this.thumbnailPhotoView_ClientSizeChanged);
            // 
            // gwpBookmark
            // 
            this.gwpBookmark.GControls.Add(this.tvBookmark);
            this.gwpBookmark.Location = new System.Drawing.Point(0, 0);
            this.gwpBookmark.Name = "gwpBookmark";
            this.gwpBookmark.Size = new System.Drawing.Size(214, 667);
            this.gwpBookmark.TabStop = false;
            // 
            // tvBookmark
            // 
            this.tvBookmark.AllowDrop = true;
            this.tvBookmark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvBookmark.ContextMenuStrip = this.menuBookmark;
            this.tvBookmark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvBookmark.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvBookmark.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tvBookmark.HideSelection = false;
            this.tvBookmark.HotTracking = true;
            this.tvBookmark.ImageList = this.imgListBookMark;
            this.tvBookmark.Indent = 19;
            this.tvBookmark.ItemHeight = 18;
            this.tvBookmark.LabelEdit = true;
            this.tvBookmark.LineColor = System.Drawing.Color.FromArgb(145, 145, 145);
            this.tvBookmark.Location = new System.Drawing.Point(0, 0);
            this.tvBookmark.Name = "tvBookmark";
            this.tvBookmark.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tvBookmark.PathSeparator = "/";
            this.tvBookmark.ScrollBarSize = new System.Drawing.Size(15, 15);
            this.tvBookmark.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.tvBookmark.Size = new System.Drawing.Size(214, 667);
            this.tvBookmark.TabStop = false;
            this.tvBookmark.BeforeSelect += new DORLAVIO.Ctrls.GTreeViewCancelEventHandler(this.tvBookmark_BeforeSelect);
            this.tvBookmark.NodeMouseClick += new DORLAVIO.Ctrls.GTreeNodeMouseClickEventHandler(this.tvBookmark_NodeMouseClick);
            this.tvBookmark.BeforeLabelEdit += new DORLAVIO.Ctrls.GTreeNodeLabelEditEventHandler(this.tvBookmark_BeforeLabelEdit);
            this.tvBookmark.AfterLabelEdit += new DORLAVIO.Ctrls.GTreeNodeLabelEditEventHandler(this.tvBookmark_AfterLabelEdit);
            this.tvBookmark.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvBookmark_ItemDrag);
            this.tvBookmark.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvBookmark_MouseClick);
            this.tvBookmark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvBookmark_KeyDown);
            this.tvBookmark.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvBookmark_DragDrop);
            this.tvBookmark.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvBookmark_DragEnter);
            this.tvBookmark.DragOver += new System.Windows.Forms.DragEventHandler(this.tvBookmark_DragOver);
            this.tvBookmark.DragLeave += new System.EventHandler(this.tvBookmark_DragLeave);
            // 
            // gwpSearch
            // 
            this.gwpSearch.GControls.Add(this.pnlSearchBkg);
            this.gwpSearch.Location = new System.Drawing.Point(0, 0);
            this.gwpSearch.Name = "gwpSearch";
            this.gwpSearch.Size = new System.Drawing.Size(214, 667);
            this.gwpSearch.TabStop = false;
            // 
            // pnlSearchBkg
            // 
            this.pnlSearchBkg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchBkg.GControls.Add(this.pnlSearchListBkg);
            this.pnlSearchBkg.GControls.Add(this.btnSearch);
            this.pnlSearchBkg.GControls.Add(this.lblSearchFor);
            this.pnlSearchBkg.GControls.Add(this.txtSearch);
            this.pnlSearchBkg.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchBkg.Name = "pnlSearchBkg";
            this.pnlSearchBkg.Size = new System.Drawing.Size(214, 667);
            // 
            // pnlSearchListBkg
            // 
            this.pnlSearchListBkg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSearchListBkg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSearchListBkg.GControls.Add(this.lblTitle);
            this.pnlSearchListBkg.GControls.Add(this.chkMatchcase);
            this.pnlSearchListBkg.GControls.Add(this.pnlSearchWaitting);
            this.pnlSearchListBkg.Location = new System.Drawing.Point(5, 71);
            this.pnlSearchListBkg.Name = "pnlSearchListBkg";
            this.pnlSearchListBkg.Size = new System.Drawing.Size(204, 568);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Gray;
            this.lblTitle.Location = new System.Drawing.Point(10, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(147, 69);
            this.lblTitle.Text = "Search word or phrase in the current document, and list the result.";
            // 
            // chkMatchcase
            // 
            this.chkMatchcase.AutoSize = true;
            this.chkMatchcase.Location = new System.Drawing.Point(13, 64);
            this.chkMatchcase.Name = "chkMatchcase";
            this.chkMatchcase.Size = new System.Drawing.Size(80, 17);
            this.chkMatchcase.TabStop = true;
            this.chkMatchcase.Text = "Match case";
            // 
            // pnlSearchWaitting
            // 
            this.pnlSearchWaitting.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSearchWaitting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchWaitting.GControls.Add(this.imgSearchWaitting);
            this.pnlSearchWaitting.GControls.Add(this.clbSearchList);
            this.pnlSearchWaitting.Location = new System.Drawing.Point(2, 2);
            this.pnlSearchWaitting.Name = "pnlSearchWaitting";
            this.pnlSearchWaitting.Size = new System.Drawing.Size(200, 564);
            this.pnlSearchWaitting.Visible = false;
            // 
            // imgSearchWaitting
            // 
            this.imgSearchWaitting.Location = new System.Drawing.Point(6, 6);
            this.imgSearchWaitting.Name = "imgSearchWaitting";
            this.imgSearchWaitting.Size = new System.Drawing.Size(67, 5);
            this.imgSearchWaitting.SkinName = "SearchingImg";
            // 
            // clbSearchList
            // 
            this.clbSearchList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbSearchList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbSearchList.Location = new System.Drawing.Point(0, 0);
            this.clbSearchList.Name = "clbSearchList";
            this.clbSearchList.ScrollBarSize = new System.Drawing.Size(15, 15);
            this.clbSearchList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.clbSearchList.Size = new System.Drawing.Size(200, 564);
            this.clbSearchList.TabStop = true;
            this.clbSearchList.Visible = false;
            this.clbSearchList.SelectedIndexChanged += new System.EventHandler(this.clbSearchList_SelectedIndexChanged);
            this.clbSearchList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.clbSearchList_MouseClick);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackgroundSkin = "btnShowRibbonBKG";
            this.btnSearch.CheckAsPressed = false;
            this.btnSearch.GlyphSkin = "SearchStartGlyph";
            this.btnSearch.Location = new System.Drawing.Point(177, 32);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(22, 22);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.ToolTip = "开始搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblSearchFor
            // 
            this.lblSearchFor.AutoSize = true;
            this.lblSearchFor.Location = new System.Drawing.Point(3, 10);
            this.lblSearchFor.Name = "lblSearchFor";
            this.lblSearchFor.Size = new System.Drawing.Size(61, 13);
            this.lblSearchFor.Text = "Search for:";
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(5, 32);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(166, 20);
            this.txtSearch.SkinName = "txtFlashSearchBKG";
            this.txtSearch.TabStop = true;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // PdfNavigation
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.FromArgb(138, 144, 152);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GControls.Add(this.pnlTop);
            this.GControls.Add(this.pnlLeft);
            this.GControls.Add(this.pnlMain);
            this.Name = "PdfNavigation";
            this.Size = new System.Drawing.Size(245, 692);
            this.pnlLeft.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.menuThumbnail.ResumeLayout(false);
            this.menuThumbnailIns.ResumeLayout(false);
            this.menuBookmark.ResumeLayout(false);
            this.menuAnnotation.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gwcNavigationPages)).EndInit();
            this.gwcNavigationPages.ResumeLayout(false);
            this.gwpAnnotation.ResumeLayout(false);
            this.pnlAnnotationTop.ResumeLayout(false);
            this.pnlAnnotationTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAnnotationList)).EndInit();
            this.gwpThumbail.ResumeLayout(false);
            this.gwpBookmark.ResumeLayout(false);
            this.gwpSearch.ResumeLayout(false);
            this.pnlSearchBkg.ResumeLayout(false);
            this.pnlSearchBkg.PerformLayout();
            this.pnlSearchListBkg.ResumeLayout(false);
            this.pnlSearchListBkg.PerformLayout();
            this.pnlSearchWaitting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgSearchWaitting)).EndInit();
            this.ResumeLayout(false);

        }

        private DORLAVIO.Ctrls.GLabel lblActivePage;
        private DORLAVIO.Ctrls.GPanel pnlLeft;
        private DORLAVIO.Ctrls.GButton btnSearchPage;
        private DORLAVIO.Ctrls.GButton btnThumbnailPage;
        private DORLAVIO.Ctrls.GButton btnAnnotationPage;
        private DORLAVIO.Ctrls.GButton btnBookmarkPage;
        private DORLAVIO.Ctrls.GPanel pnlTop;
        private DORLAVIO.Ctrls.GButton btnVisible;
        private DORLAVIO.Ctrls.GWizardControl gwcNavigationPages;
        private DORLAVIO.Ctrls.GWizardPage gwpThumbail;
        private DORLAVIO.Ctrls.GWizardPage gwpBookmark;
        private DORLAVIO.Ctrls.GWizardPage gwpAnnotation;
        private DORLAVIO.Ctrls.GWizardPage gwpSearch;
        private GPhotoViewExt phvThumbnail;
        private DORLAVIO.Ctrls.GPanel pnlSearchBkg;
        private DORLAVIO.Ctrls.GButton btnSearch;
        private DORLAVIO.Ctrls.GLabel lblSearchFor;
        private DORLAVIO.Ctrls.GPanel pnlMain;
        private DORLAVIO.Ctrls.GPanel pnlAnnotationTop;
        private DORLAVIO.Ctrls.GCustomListBox clbAnnotationList;
        private DORLAVIO.Ctrls.GButton btnSortPageNum;
        private DORLAVIO.Ctrls.GButton btnSortType;
        private DORLAVIO.Ctrls.GButton btnSortAuthor;
        private DORLAVIO.Ctrls.GButton btnSortTime;
        private DORLAVIO.Ctrls.GEdit txtSearch;
        private DORLAVIO.Ctrls.GCustomListBox clbSearchList;
        private DORLAVIO.Ctrls.GPanel pnlSearchListBkg;
        private DORLAVIO.Ctrls.GLabel lblTitle;
        private DORLAVIO.Ctrls.GCheckBox chkMatchcase;
        private DORLAVIO.Ctrls.GPanel pnlSearchWaitting;
        private DORLAVIO.Ctrls.GImage imgSearchWaitting;
        private System.Windows.Forms.ImageList imgListBookMark;
        private System.Windows.Forms.ContextMenuStrip menuBookmark;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBKInsert;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBKRename;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBkDelete;
        private System.Windows.Forms.ToolStripSeparator Separator0;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBkPrintPages;
        private DORLAVIO.Ctrls.GTreeView tvBookmark;
        private System.Windows.Forms.ContextMenuStrip menuThumbnail;
        private System.Windows.Forms.ToolStripMenuItem miInsertPage;
        private System.Windows.Forms.ToolStripMenuItem miExtractPage;
        private System.Windows.Forms.ToolStripMenuItem miDeletePage;
        private System.Windows.Forms.ToolStripMenuItem miZoomOutPage;
        private System.Windows.Forms.ToolStripMenuItem miZoomInPage;
        private System.Windows.Forms.ToolStripMenuItem miPrintPage;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBkExpCurBk;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBKExpAllBks;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBKCollAllBks;
        private System.Windows.Forms.ToolStripSeparator Separator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBkExtract;
        private System.Windows.Forms.ToolStripSeparator Separator2;
        private System.Windows.Forms.ContextMenuStrip menuAnnotation;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAnnoDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAnnoExpAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAnnoCollAll;
        private System.Windows.Forms.ToolStripSeparator Separator3;
        private System.Windows.Forms.ToolStripSeparator Separator4;
        private DORLAVIO.Ctrls.GPanel pnlNavigation;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBkSetTarget;
        private DORLAVIO.Ctrls.GImage imgAnnotationList;
        private DORLAVIO.Ctrls.GLabel lblSortBy;
        private System.Windows.Forms.ContextMenuStrip menuThumbnailIns;
        private System.Windows.Forms.ToolStripMenuItem miInsertBlankPage;
        private System.Windows.Forms.ToolStripMenuItem miInsertPageFromPDF;
        private System.Windows.Forms.ToolStripMenuItem miRotatePage;
    }
}
