namespace PdfEditor.Forms {
    using System;
    
    public partial class EditorForm : BaseForm
    {
				#region Designer Generated code
				private void InitializeComponent()
				{
						this.components = new System.ComponentModel.Container();
						System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
						this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
						this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
						this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
						this.MenuPdfListView = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.hereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.menuTextBox = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemInsStickyNote = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemInsTxtBox = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuPencil = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemPencil = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemPencilEraser = new System.Windows.Forms.ToolStripMenuItem();
						this.menuInsLink = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemNewLink = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemInsEditLink = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuWatermark = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemNewWatermark = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemDelWatermark = new System.Windows.Forms.ToolStripMenuItem();
						this.replaceWatermarkToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.menuZoom = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemZoom10 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom25 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom50 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom75 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom100 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom125 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom150 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom200 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom300 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom400 = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom600 = new System.Windows.Forms.ToolStripMenuItem();
						this.menuSwitchWnd = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.勿删ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.menuStackWnd = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemStackH = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemStackV = new System.Windows.Forms.ToolStripMenuItem();
						this.Menuhelp = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemOnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemPurchase = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemRegister = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemSupportCenter = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemContact = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemProductPage = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemUpdates = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemHelper = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuQATEx = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemRemoveAccess = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemAddQuickAccess = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemAddGroupQucikAccess = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemShowAccess = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemMinimizeRibbon = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemQuickAccess = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemShowAccessBelow = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemMinimizeRb = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemAddGroupAccess = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemGroupAccess = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemGroupMiniRibbon = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemRbBlankTabAccess = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemRbBlankTabMini = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuBottomTS = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemProcess = new System.Windows.Forms.ToolStripMenuItem();
						this.Separator5 = new System.Windows.Forms.ToolStripSeparator();
						this.MenuItemFirstPage = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemPreviousPage = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemGotoPage = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemNextPage = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemLastPage = new System.Windows.Forms.ToolStripMenuItem();
						this.Separator6 = new System.Windows.Forms.ToolStripSeparator();
						this.MenuItemSingle = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemContinuous = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemFacing = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemFacingContinuous = new System.Windows.Forms.ToolStripMenuItem();
						this.Separator7 = new System.Windows.Forms.ToolStripSeparator();
						this.MenuItemPercentList = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemFitWidth = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemFitPage = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoomSlider = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemInsNote = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemInsBookmark = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemSelectTool = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemHandTool = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemTextEditor = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemMoveTool = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemPreviousView = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemNextView = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemRotateClockwise = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemTxtCopy = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemTxtHighlight = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemTxtStrikethrough = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemTxtInsNote = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemTxtInsBK = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemTxtInsLink = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuBmPageMode = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemBMSingle = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemBMContinuous = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemBMFacing = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemBMFacingCon = new System.Windows.Forms.ToolStripMenuItem();
						this.menuZoomStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
						this.MenuItemZoom10s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom25s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom50s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom75s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom100s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom125s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom150s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom200s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom300s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom400s = new System.Windows.Forms.ToolStripMenuItem();
						this.MenuItemZoom600s = new System.Windows.Forms.ToolStripMenuItem();
						this.RibbonTopMenu = new DORLAVIO.RibbonCtrls.RibbonTabControl();
						this.tpHome = new DORLAVIO.RibbonCtrls.RibbonTabPage();
						this.rbGbCnerHome = new DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer();
						this.rpHomeTools = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbHomeHand = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbHomeSelTxt = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbHomeEdit = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbHomeOCR = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpHomeClipboard = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbHomePaste = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbHomeCut = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbHomeCopy = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbHomeSelectAll = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpHomeAnno = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbHomeInsNote = new DORLAVIO.RibbonCtrls.RibbonSplitButton();
						this.rbHomeHighlight = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbHomeUnderline = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbHomeStrike = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpHomeMarkups = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rgHomeMarkups = new DORLAVIO.RibbonCtrls.RibbonGallery();
						this.btnLine = new DORLAVIO.Ctrls.GButton();
						this.btnPolygon = new DORLAVIO.Ctrls.GButton();
						this.btnEllipse = new DORLAVIO.Ctrls.GButton();
						this.btnPolygonline = new DORLAVIO.Ctrls.GButton();
						this.btnRect = new DORLAVIO.Ctrls.GButton();
						this.btnArrow = new DORLAVIO.Ctrls.GButton();
						this.btnCloud = new DORLAVIO.Ctrls.GButton();
						this.rpHomePencil = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbHomePencil = new DORLAVIO.RibbonCtrls.RibbonSplitButton();
						this.rbGbCnerHomeRegister = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbHomePurchase = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbHomeRegiste = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerHomeFeedBack = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbHomeFeedBack = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerHomeUpgrade = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbHomeUpgrade = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.tpInsert = new DORLAVIO.RibbonCtrls.RibbonTabPage();
						this.rbGbCnerInsert = new DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer();
						this.rpInsPages = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbInsBlankPage = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbInsFromPDF = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpInsText = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbInsText = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpInsPicture = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbInsPicture = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpInsNav = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.RbInsBookmark = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbInsertLink = new DORLAVIO.RibbonCtrls.RibbonSplitButton();
						this.rpInsWatermark = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbInsWatermark = new DORLAVIO.RibbonCtrls.RibbonSplitButton();
						this.rbGbCnerInsRegister = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbInsPurchase = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbInsRegister = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerInsFeedBack = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbInsFeedBack = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerInsUpgrade = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbInsUpgrade = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.tpPages = new DORLAVIO.RibbonCtrls.RibbonTabPage();
						this.rbGbCnerPagesRegister = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbPagesPurchase = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbPagesRegister = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerPages = new DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer();
						this.rpPagesPages = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbPagesDel = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbPagesExtract = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbPagesCrop = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbPageRotate = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpPagesDoc = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbPagesMerge = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbPagesSplit = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerPageFeedBack = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbPageFeedBack = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerPageUpgrade = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbPageUpgrade = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.tpView = new DORLAVIO.RibbonCtrls.RibbonTabPage();
						this.rbGbCnerView = new DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer();
						this.rpViewDisplay = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbViewSingle = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewContinuous = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewFacing = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewFaContiuous = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpViewZoom = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbViewPercent = new DORLAVIO.RibbonCtrls.RibbonSplitButton();
						this.rbViewFitWidth = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewFitHeight = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewFitPage = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpViewView = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbViewPrevious = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewNext = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpViewWindow = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbViewSwitchWnd = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewNewWnd = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewCascadeWnd = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewStackWnd = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerViewRegister = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbViewPurchase = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbViewRegister = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerViewFeedBack = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbViewFeedBack = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerViewUpgrade = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbViewUpgrade = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.tpConvert = new DORLAVIO.RibbonCtrls.RibbonTabPage();
						this.rbGbCnerConvert = new DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer();
						this.rpConvert = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbConOfficeWord = new DORLAVIO.RibbonCtrls.RibbonSplitButton();
						this.rbConOfficeExcel = new DORLAVIO.RibbonCtrls.RibbonSplitButton();
						this.rbConOfficePPT = new DORLAVIO.RibbonCtrls.RibbonSplitButton();
						this.rbConOfficeImage = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbConOfficeOther = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpCreator = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbConvCreatePDF = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerConvRegister = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbConvPurchase = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbConvRegister = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerConvFeedBack = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbConvFeedBack = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerConvUpgrade = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbConvUpgrade = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.tpSecurity = new DORLAVIO.RibbonCtrls.RibbonTabPage();
						this.rbGbSecurity = new DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer();
						this.rpEncrypt = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbSecPassword = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerSecRegister = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbSecurityPurchase = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbSecurityRegister = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.tpSupport = new DORLAVIO.RibbonCtrls.RibbonTabPage();
						this.rbGbCnerSupRegister = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbSupportPurchase = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbSupportRegister = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerSupprot = new DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer();
						this.rpSupport = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbSupFacebook = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbSupportFAQ = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbSupportReview = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpProduct = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbSupportSuite = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbProdUpdate = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbSupportAbout = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.tpFormat = new DORLAVIO.RibbonCtrls.RibbonTabPage();
						this.rbGbCnerFormat = new DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer();
						this.rpFormatFont = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rtbFmtFont = new DORLAVIO.RibbonCtrls.RibbonToolBar();
						this.cbForFont = new DORLAVIO.RibbonCtrls.RibbonFontCombox();
						this.rbForBold = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbForItalic = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rsForColor = new DORLAVIO.RibbonCtrls.RibbonSplitButton();
						this.cbFontSize = new DORLAVIO.RibbonCtrls.RibbonComboBox();
						this.rbForFontZoomIn = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbForFontZoomOut = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rpFormatRotate = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbForLeft90 = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbForRight90 = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.spinForRotate = new DORLAVIO.RibbonCtrls.RibbonSpinEdit();
						this.rbGbCnerForRegister = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbForPurchase = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbForRegister = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerForFeedback = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbForFeedBack = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.rbGbCnerForUpgrade = new DORLAVIO.RibbonCtrls.RibbonGroupBox();
						this.rbForUpgrade = new DORLAVIO.RibbonCtrls.RibbonButton();
						this.btnFile = new DORLAVIO.Ctrls.GButton();
						this.btnShowRibbon = new DORLAVIO.Ctrls.GButton();
						this.pnlBottom = new DORLAVIO.Ctrls.GPanel();
						this.pnlChangeZoom = new DORLAVIO.Ctrls.GPanel();
						this.imgMiddle100 = new DORLAVIO.Ctrls.GImage();
						this.tbZoom = new DORLAVIO.Ctrls.GTrackBar();
						this.btnZoomOut = new DORLAVIO.Ctrls.GButton();
						this.btnZoomIn = new DORLAVIO.Ctrls.GButton();
						this.pnlDisplay = new DORLAVIO.Ctrls.GPanel();
						this.btnContinuous = new DORLAVIO.Ctrls.GButton();
						this.btnFaceContinuous = new DORLAVIO.Ctrls.GButton();
						this.btnFitPage = new DORLAVIO.Ctrls.GButton();
						this.imgSeparator = new DORLAVIO.Ctrls.GImage();
						this.btnZoom = new DORLAVIO.Ctrls.GButton();
						this.btnSingle = new DORLAVIO.Ctrls.GButton();
						this.btnFacing = new DORLAVIO.Ctrls.GButton();
						this.btnFitWidth = new DORLAVIO.Ctrls.GButton();
						this.pnlSwitchPage = new DORLAVIO.Ctrls.GPanel();
						this.btnFirstPage = new DORLAVIO.Ctrls.GButton();
						this.btnNextPage = new DORLAVIO.Ctrls.GButton();
						this.btnPrevPage = new DORLAVIO.Ctrls.GButton();
						this.btnLastPage = new DORLAVIO.Ctrls.GButton();
						this.txtCurrPage = new DORLAVIO.Ctrls.GEdit();
						this.lblTotalPages = new DORLAVIO.Ctrls.GLabel();
						this.lblSeparator = new DORLAVIO.Ctrls.GLabel();
						this.qatTop = new PdfEditor.Controls.QatTopCtl();
						this.pnlProtectedView = new DORLAVIO.Ctrls.GPanel();
						this.IconProtectedView = new DORLAVIO.Ctrls.GImage();
						this.lblProtectedView = new DORLAVIO.Ctrls.GLabel();
						this.btnEnableEdit = new DORLAVIO.Ctrls.GButton();
						this.lblEnterPwd = new DORLAVIO.Ctrls.GLinkLabel1();
						this.btnClose = new DORLAVIO.Ctrls.GButton();
						this.pnlMain = new DORLAVIO.Ctrls.GPanel();
						this.guidePage = new PdfEditor.Controls.GuidePage();
						this.NavSplitter = new DORLAVIO.Ctrls.GSplitter();
						this.pnlFlashSearch = new DORLAVIO.Ctrls.GPanel();
						this.btnSearchNext = new DORLAVIO.Ctrls.GButton();
						this.btnSearchPrev = new DORLAVIO.Ctrls.GButton();
						this.txtFlashSearch = new DORLAVIO.Ctrls.GEdit();
						this.btnClear = new DORLAVIO.Ctrls.GButton();
						this.MenuPdfListView.SuspendLayout();
						this.menuTextBox.SuspendLayout();
						this.MenuPencil.SuspendLayout();
						this.menuInsLink.SuspendLayout();
						this.MenuWatermark.SuspendLayout();
						this.menuZoom.SuspendLayout();
						this.menuSwitchWnd.SuspendLayout();
						this.menuStackWnd.SuspendLayout();
						this.Menuhelp.SuspendLayout();
						this.MenuQATEx.SuspendLayout();
						this.MenuBottomTS.SuspendLayout();
						this.MenuBmPageMode.SuspendLayout();
						this.menuZoomStatus.SuspendLayout();
						this.tpHome.SuspendLayout();
						this.rbGbCnerHome.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpHomeTools)).BeginInit();
						this.rpHomeTools.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpHomeClipboard)).BeginInit();
						this.rpHomeClipboard.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpHomeAnno)).BeginInit();
						this.rpHomeAnno.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpHomeMarkups)).BeginInit();
						this.rpHomeMarkups.SuspendLayout();
						this.rgHomeMarkups.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpHomePencil)).BeginInit();
						this.rpHomePencil.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerHomeRegister)).BeginInit();
						this.rbGbCnerHomeRegister.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerHomeFeedBack)).BeginInit();
						this.rbGbCnerHomeFeedBack.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerHomeUpgrade)).BeginInit();
						this.rbGbCnerHomeUpgrade.SuspendLayout();
						this.tpInsert.SuspendLayout();
						this.rbGbCnerInsert.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpInsPages)).BeginInit();
						this.rpInsPages.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpInsText)).BeginInit();
						this.rpInsText.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpInsPicture)).BeginInit();
						this.rpInsPicture.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpInsNav)).BeginInit();
						this.rpInsNav.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpInsWatermark)).BeginInit();
						this.rpInsWatermark.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerInsRegister)).BeginInit();
						this.rbGbCnerInsRegister.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerInsFeedBack)).BeginInit();
						this.rbGbCnerInsFeedBack.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerInsUpgrade)).BeginInit();
						this.rbGbCnerInsUpgrade.SuspendLayout();
						this.tpPages.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerPagesRegister)).BeginInit();
						this.rbGbCnerPagesRegister.SuspendLayout();
						this.rbGbCnerPages.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpPagesPages)).BeginInit();
						this.rpPagesPages.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpPagesDoc)).BeginInit();
						this.rpPagesDoc.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerPageFeedBack)).BeginInit();
						this.rbGbCnerPageFeedBack.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerPageUpgrade)).BeginInit();
						this.rbGbCnerPageUpgrade.SuspendLayout();
						this.tpView.SuspendLayout();
						this.rbGbCnerView.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpViewDisplay)).BeginInit();
						this.rpViewDisplay.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpViewZoom)).BeginInit();
						this.rpViewZoom.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpViewView)).BeginInit();
						this.rpViewView.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpViewWindow)).BeginInit();
						this.rpViewWindow.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerViewRegister)).BeginInit();
						this.rbGbCnerViewRegister.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerViewFeedBack)).BeginInit();
						this.rbGbCnerViewFeedBack.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerViewUpgrade)).BeginInit();
						this.rbGbCnerViewUpgrade.SuspendLayout();
						this.tpConvert.SuspendLayout();
						this.rbGbCnerConvert.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpConvert)).BeginInit();
						this.rpConvert.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpCreator)).BeginInit();
						this.rpCreator.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerConvRegister)).BeginInit();
						this.rbGbCnerConvRegister.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerConvFeedBack)).BeginInit();
						this.rbGbCnerConvFeedBack.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerConvUpgrade)).BeginInit();
						this.rbGbCnerConvUpgrade.SuspendLayout();
						this.tpSecurity.SuspendLayout();
						this.rbGbSecurity.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpEncrypt)).BeginInit();
						this.rpEncrypt.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerSecRegister)).BeginInit();
						this.rbGbCnerSecRegister.SuspendLayout();
						this.tpSupport.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerSupRegister)).BeginInit();
						this.rbGbCnerSupRegister.SuspendLayout();
						this.rbGbCnerSupprot.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpSupport)).BeginInit();
						this.rpSupport.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpProduct)).BeginInit();
						this.rpProduct.SuspendLayout();
						this.tpFormat.SuspendLayout();
						this.rbGbCnerFormat.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpFormatFont)).BeginInit();
						this.rpFormatFont.SuspendLayout();
						this.rtbFmtFont.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rpFormatRotate)).BeginInit();
						this.rpFormatRotate.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerForRegister)).BeginInit();
						this.rbGbCnerForRegister.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerForFeedback)).BeginInit();
						this.rbGbCnerForFeedback.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.rbGbCnerForUpgrade)).BeginInit();
						this.rbGbCnerForUpgrade.SuspendLayout();
						this.pnlBottom.SuspendLayout();
						this.pnlChangeZoom.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.imgMiddle100)).BeginInit();
						this.pnlDisplay.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.imgSeparator)).BeginInit();
						this.pnlSwitchPage.SuspendLayout();
						this.pnlProtectedView.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.IconProtectedView)).BeginInit();
						this.pnlMain.SuspendLayout();
						this.pnlFlashSearch.SuspendLayout();
						this.SuspendLayout();
						// 
						// toolStripButton3
						// 
						this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
						this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
						this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
						this.toolStripButton3.Name = "toolStripButton3";
						this.toolStripButton3.Size = new System.Drawing.Size(24, 22);
						this.toolStripButton3.Text = "▲";
						this.toolStripButton3.Click += new System.EventHandler(this.ClickGotoPrevPage);
						// 
						// toolStripButton4
						// 
						this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
						this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
						this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
						this.toolStripButton4.Name = "toolStripButton4";
						this.toolStripButton4.Size = new System.Drawing.Size(24, 22);
						this.toolStripButton4.Text = "7";
						// 
						// toolStripStatusLabel1
						// 
						this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
						this.toolStripStatusLabel1.Size = new System.Drawing.Size(936, 17);
						this.toolStripStatusLabel1.Spring = true;
						this.toolStripStatusLabel1.Text = "Ready";
						this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						// 
						// MenuPdfListView
						// 
						this.MenuPdfListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hereToolStripMenuItem});
						this.MenuPdfListView.Name = "MenuPdfListView";
						this.MenuPdfListView.ShowImageMargin = false;
						this.MenuPdfListView.Size = new System.Drawing.Size(74, 26);
						this.MenuPdfListView.Opening += new System.ComponentModel.CancelEventHandler(this.MenuPdfListView_Opening);
						// 
						// hereToolStripMenuItem
						// 
						this.hereToolStripMenuItem.Name = "hereToolStripMenuItem";
						this.hereToolStripMenuItem.Size = new System.Drawing.Size(73, 22);
						this.hereToolStripMenuItem.Text = "勿删";
						// 
						// menuTextBox
						// 
						this.menuTextBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemInsStickyNote,
            this.MenuItemInsTxtBox});
						this.menuTextBox.Name = "menuTextBox";
						this.menuTextBox.Size = new System.Drawing.Size(167, 48);
						// 
						// MenuItemInsStickyNote
						// 
						this.MenuItemInsStickyNote.Image = global::PdfEditor.Properties.Resources.ToNote;
						this.MenuItemInsStickyNote.Name = "MenuItemInsStickyNote";
						this.MenuItemInsStickyNote.Size = new System.Drawing.Size(166, 22);
						this.MenuItemInsStickyNote.Text = "Insert Sticky Note";
						this.MenuItemInsStickyNote.Click += new System.EventHandler(this.MenuItemInsStickyNote_Click);
						// 
						// MenuItemInsTxtBox
						// 
						this.MenuItemInsTxtBox.Image = global::PdfEditor.Properties.Resources.InsTextbox;
						this.MenuItemInsTxtBox.Name = "MenuItemInsTxtBox";
						this.MenuItemInsTxtBox.Size = new System.Drawing.Size(166, 22);
						this.MenuItemInsTxtBox.Text = "Insert Text Box";
						this.MenuItemInsTxtBox.ToolTipText = "Insert a text box to the document.";
						this.MenuItemInsTxtBox.Click += new System.EventHandler(this.MenuItemInsTxtBox_Click);
						// 
						// MenuPencil
						// 
						this.MenuPencil.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemPencil,
            this.MenuItemPencilEraser});
						this.MenuPencil.Name = "MenuPencil";
						this.MenuPencil.Size = new System.Drawing.Size(141, 48);
						// 
						// MenuItemPencil
						// 
						this.MenuItemPencil.Image = global::PdfEditor.Properties.Resources.ToPencil;
						this.MenuItemPencil.Name = "MenuItemPencil";
						this.MenuItemPencil.Size = new System.Drawing.Size(152, 22);
						this.MenuItemPencil.Text = "Pencil";
						this.MenuItemPencil.Click += new System.EventHandler(this.MenuItemPencil_Click);
						// 
						// MenuItemPencilEraser
						// 
						this.MenuItemPencilEraser.Image = global::PdfEditor.Properties.Resources.eraser1;
						this.MenuItemPencilEraser.Name = "MenuItemPencilEraser";
						this.MenuItemPencilEraser.Size = new System.Drawing.Size(140, 22);
						this.MenuItemPencilEraser.Text = "Pencil Eraser";
						this.MenuItemPencilEraser.ToolTipText = "Click and drag the pointer over the areas of pencil drawing you want to erase.";
						this.MenuItemPencilEraser.Click += new System.EventHandler(this.MenuItemPencilEraser_Click);
						// 
						// menuInsLink
						// 
						this.menuInsLink.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewLink,
            this.MenuItemInsEditLink});
						this.menuInsLink.Name = "menuInsLink";
						this.menuInsLink.Size = new System.Drawing.Size(153, 70);
						// 
						// MenuItemNewLink
						// 
						this.MenuItemNewLink.Image = global::PdfEditor.Properties.Resources.ToNewLink;
						this.MenuItemNewLink.Name = "MenuItemNewLink";
						this.MenuItemNewLink.Size = new System.Drawing.Size(152, 22);
						this.MenuItemNewLink.Text = "New Link";
						this.MenuItemNewLink.Click += new System.EventHandler(this.MenuItemInsLink_Click);
						// 
						// MenuItemInsEditLink
						// 
						this.MenuItemInsEditLink.Image = global::PdfEditor.Properties.Resources.Editlink;
						this.MenuItemInsEditLink.Name = "MenuItemInsEditLink";
						this.MenuItemInsEditLink.Size = new System.Drawing.Size(123, 22);
						this.MenuItemInsEditLink.Text = "Edit Link";
						this.MenuItemInsEditLink.ToolTipText = "Edit links in the document.";
						this.MenuItemInsEditLink.Click += new System.EventHandler(this.MenuItemInsEditLink_Click);
						// 
						// MenuWatermark
						// 
						this.MenuWatermark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewWatermark,
            this.MenuItemDelWatermark,
            this.replaceWatermarkToolStripMenuItem1});
						this.MenuWatermark.Name = "MenuWatermark";
						this.MenuWatermark.Size = new System.Drawing.Size(174, 92);
						// 
						// MenuItemNewWatermark
						// 
						this.MenuItemNewWatermark.Image = global::PdfEditor.Properties.Resources.ToNewWatermark;
						this.MenuItemNewWatermark.Name = "MenuItemNewWatermark";
						this.MenuItemNewWatermark.Size = new System.Drawing.Size(173, 22);
						this.MenuItemNewWatermark.Text = "New Watermark";
						this.MenuItemNewWatermark.Click += new System.EventHandler(this.MenuItemNewWatermark_Click);
						// 
						// MenuItemDelWatermark
						// 
						this.MenuItemDelWatermark.Image = global::PdfEditor.Properties.Resources.DeleteWatermark;
						this.MenuItemDelWatermark.Name = "MenuItemDelWatermark";
						this.MenuItemDelWatermark.Size = new System.Drawing.Size(173, 22);
						this.MenuItemDelWatermark.Text = "Delete Watermark";
						this.MenuItemDelWatermark.ToolTipText = "Delete all watermarks in the document.";
						this.MenuItemDelWatermark.Click += new System.EventHandler(this.MenuItemDelWatermark_Click);
						// 
						// replaceWatermarkToolStripMenuItem1
						// 
						this.replaceWatermarkToolStripMenuItem1.Image = global::PdfEditor.Properties.Resources.Updatewatermark;
						this.replaceWatermarkToolStripMenuItem1.Name = "replaceWatermarkToolStripMenuItem1";
						this.replaceWatermarkToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
						this.replaceWatermarkToolStripMenuItem1.Text = "Update Watermark";
						this.replaceWatermarkToolStripMenuItem1.ToolTipText = "Update watermark in the document.";
						this.replaceWatermarkToolStripMenuItem1.Click += new System.EventHandler(this.replaceWatermarkToolStripMenuItem1_Click);
						// 
						// menuZoom
						// 
						this.menuZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemZoom10,
            this.MenuItemZoom25,
            this.MenuItemZoom50,
            this.MenuItemZoom75,
            this.MenuItemZoom100,
            this.MenuItemZoom125,
            this.MenuItemZoom150,
            this.MenuItemZoom200,
            this.MenuItemZoom300,
            this.MenuItemZoom400,
            this.MenuItemZoom600});
						this.menuZoom.Name = "menuZoom";
						this.menuZoom.Size = new System.Drawing.Size(103, 246);
						this.menuZoom.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuZoom_ItemClicked);
						// 
						// MenuItemZoom10
						// 
						this.MenuItemZoom10.Name = "MenuItemZoom10";
						this.MenuItemZoom10.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom10.Text = "10%";
						this.MenuItemZoom10.Click += new System.EventHandler(this.MenuItemZoom10_Click);
						// 
						// MenuItemZoom25
						// 
						this.MenuItemZoom25.Name = "MenuItemZoom25";
						this.MenuItemZoom25.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom25.Text = "25%";
						this.MenuItemZoom25.Click += new System.EventHandler(this.MenuItemZoom25_Click);
						// 
						// MenuItemZoom50
						// 
						this.MenuItemZoom50.Name = "MenuItemZoom50";
						this.MenuItemZoom50.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom50.Text = "50%";
						this.MenuItemZoom50.Click += new System.EventHandler(this.MenuItemZoom50_Click);
						// 
						// MenuItemZoom75
						// 
						this.MenuItemZoom75.Name = "MenuItemZoom75";
						this.MenuItemZoom75.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom75.Text = "75%";
						this.MenuItemZoom75.Click += new System.EventHandler(this.MenuItemZoom75_Click);
						// 
						// MenuItemZoom100
						// 
						this.MenuItemZoom100.Name = "MenuItemZoom100";
						this.MenuItemZoom100.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom100.Text = "100%";
						this.MenuItemZoom100.Click += new System.EventHandler(this.MenuItemZoom100_Click);
						// 
						// MenuItemZoom125
						// 
						this.MenuItemZoom125.Name = "MenuItemZoom125";
						this.MenuItemZoom125.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom125.Text = "125%";
						this.MenuItemZoom125.Click += new System.EventHandler(this.MenuItemZoom125_Click);
						// 
						// MenuItemZoom150
						// 
						this.MenuItemZoom150.Name = "MenuItemZoom150";
						this.MenuItemZoom150.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom150.Text = "150%";
						this.MenuItemZoom150.Click += new System.EventHandler(this.MenuItemZoom150_Click);
						// 
						// MenuItemZoom200
						// 
						this.MenuItemZoom200.Name = "MenuItemZoom200";
						this.MenuItemZoom200.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom200.Text = "200%";
						this.MenuItemZoom200.Click += new System.EventHandler(this.MenuItemZoom200_Click);
						// 
						// MenuItemZoom300
						// 
						this.MenuItemZoom300.Name = "MenuItemZoom300";
						this.MenuItemZoom300.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom300.Text = "300%";
						this.MenuItemZoom300.Click += new System.EventHandler(this.MenuItemZoom300_Click);
						// 
						// MenuItemZoom400
						// 
						this.MenuItemZoom400.Name = "MenuItemZoom400";
						this.MenuItemZoom400.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom400.Text = "400%";
						this.MenuItemZoom400.Click += new System.EventHandler(this.MenuItemZoom400_Click);
						// 
						// MenuItemZoom600
						// 
						this.MenuItemZoom600.Name = "MenuItemZoom600";
						this.MenuItemZoom600.Size = new System.Drawing.Size(102, 22);
						this.MenuItemZoom600.Text = "600%";
						this.MenuItemZoom600.Click += new System.EventHandler(this.MenuItemZoom600_Click);
						// 
						// menuSwitchWnd
						// 
						this.menuSwitchWnd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.勿删ToolStripMenuItem});
						this.menuSwitchWnd.Name = "menuSwitchWnd";
						this.menuSwitchWnd.Size = new System.Drawing.Size(99, 26);
						this.menuSwitchWnd.Opening += new System.ComponentModel.CancelEventHandler(this.menuSwitchWnd_Opening);
						this.menuSwitchWnd.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuSwitchWnd_ItemClicked);
						// 
						// 勿删ToolStripMenuItem
						// 
						this.勿删ToolStripMenuItem.Name = "勿删ToolStripMenuItem";
						this.勿删ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
						this.勿删ToolStripMenuItem.Text = "勿删";
						// 
						// menuStackWnd
						// 
						this.menuStackWnd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemStackH,
            this.MenuItemStackV});
						this.menuStackWnd.Name = "menuStackWnd";
						this.menuStackWnd.Size = new System.Drawing.Size(161, 70);
						// 
						// MenuItemStackH
						// 
						this.MenuItemStackH.Image = global::PdfEditor.Properties.Resources.ToHstack;
						this.MenuItemStackH.Name = "MenuItemStackH";
						this.MenuItemStackH.Size = new System.Drawing.Size(160, 22);
						this.MenuItemStackH.Text = "Tile Horizontally";
						this.MenuItemStackH.ToolTipText = "Stack open program windows horizontally.";
						this.MenuItemStackH.Click += new System.EventHandler(this.MenuItemStackH_Click);
						// 
						// MenuItemStackV
						// 
						this.MenuItemStackV.Image = global::PdfEditor.Properties.Resources.ToVstack;
						this.MenuItemStackV.Name = "MenuItemStackV";
						this.MenuItemStackV.Size = new System.Drawing.Size(160, 22);
						this.MenuItemStackV.Text = "Tile Vertically";
						this.MenuItemStackV.ToolTipText = "Stack open program windows vertically.";
						this.MenuItemStackV.Click += new System.EventHandler(this.MenuItemStackV_Click);
						// 
						// Menuhelp
						// 
						this.Menuhelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemOnlineHelp,
            this.MenuItemPurchase,
            this.MenuItemRegister,
            this.MenuItemSupportCenter,
            this.MenuItemContact,
            this.MenuItemProductPage,
            this.MenuItemUpdates,
            this.MenuItemHelper,
            this.MenuItemAbout});
						this.Menuhelp.Name = "helpMenu";
						this.Menuhelp.ShowImageMargin = false;
						this.Menuhelp.Size = new System.Drawing.Size(187, 202);
						// 
						// MenuItemOnlineHelp
						// 
						this.MenuItemOnlineHelp.Name = "MenuItemOnlineHelp";
						this.MenuItemOnlineHelp.Size = new System.Drawing.Size(186, 22);
						this.MenuItemOnlineHelp.Text = "Online Help";
						this.MenuItemOnlineHelp.Click += new System.EventHandler(this.MenuItemOnlineHelp_Click);
						// 
						// MenuItemPurchase
						// 
						this.MenuItemPurchase.Name = "MenuItemPurchase";
						this.MenuItemPurchase.Size = new System.Drawing.Size(186, 22);
						this.MenuItemPurchase.Text = "Purchase";
						this.MenuItemPurchase.Click += new System.EventHandler(this.MenuItemPurchase_Click);
						// 
						// MenuItemRegister
						// 
						this.MenuItemRegister.Name = "MenuItemRegister";
						this.MenuItemRegister.Size = new System.Drawing.Size(186, 22);
						this.MenuItemRegister.Text = "Register";
						this.MenuItemRegister.Click += new System.EventHandler(this.rbHomeRegiste_Click);
						// 
						// MenuItemSupportCenter
						// 
						this.MenuItemSupportCenter.Name = "MenuItemSupportCenter";
						this.MenuItemSupportCenter.Size = new System.Drawing.Size(186, 22);
						this.MenuItemSupportCenter.Text = "Support Center";
						this.MenuItemSupportCenter.Click += new System.EventHandler(this.MenuItemSupportCenter_Click);
						// 
						// MenuItemContact
						// 
						this.MenuItemContact.Name = "MenuItemContact";
						this.MenuItemContact.Size = new System.Drawing.Size(186, 22);
						this.MenuItemContact.Text = "Contact Customer Service";
						this.MenuItemContact.Click += new System.EventHandler(this.MenuItemContact_Click);
						// 
						// MenuItemProductPage
						// 
						this.MenuItemProductPage.Name = "MenuItemProductPage";
						this.MenuItemProductPage.Size = new System.Drawing.Size(186, 22);
						this.MenuItemProductPage.Text = "Product Page";
						this.MenuItemProductPage.Click += new System.EventHandler(this.MenuItemProductPage_Click);
						// 
						// MenuItemUpdates
						// 
						this.MenuItemUpdates.Name = "MenuItemUpdates";
						this.MenuItemUpdates.Size = new System.Drawing.Size(186, 22);
						this.MenuItemUpdates.Text = "Check for updates";
						this.MenuItemUpdates.Click += new System.EventHandler(this.MenuItemUpdates_Click);
						// 
						// MenuItemHelper
						// 
						this.MenuItemHelper.Name = "MenuItemHelper";
						this.MenuItemHelper.Size = new System.Drawing.Size(186, 22);
						this.MenuItemHelper.Text = "Helper";
						this.MenuItemHelper.Visible = false;
						this.MenuItemHelper.Click += new System.EventHandler(this.MenuItemHelper_Click);
						// 
						// MenuItemAbout
						// 
						this.MenuItemAbout.Name = "MenuItemAbout";
						this.MenuItemAbout.Size = new System.Drawing.Size(186, 22);
						this.MenuItemAbout.Text = "About";
						this.MenuItemAbout.Click += new System.EventHandler(this.MenuItemAbout_Click);
						// 
						// MenuQATEx
						// 
						this.MenuQATEx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemRemoveAccess,
            this.MenuItemAddQuickAccess,
            this.MenuItemAddGroupQucikAccess,
            this.MenuItemShowAccess,
            this.MenuItemMinimizeRibbon});
						this.MenuQATEx.Name = "MenuQAT";
						this.MenuQATEx.ShowImageMargin = false;
						this.MenuQATEx.Size = new System.Drawing.Size(292, 114);
						this.MenuQATEx.Opening += new System.ComponentModel.CancelEventHandler(this.MenuQATEx_Opening);
						// 
						// MenuItemRemoveAccess
						// 
						this.MenuItemRemoveAccess.Name = "MenuItemRemoveAccess";
						this.MenuItemRemoveAccess.Size = new System.Drawing.Size(291, 22);
						this.MenuItemRemoveAccess.Text = "Remove from Quick Access Toolbar";
						this.MenuItemRemoveAccess.Click += new System.EventHandler(this.MenuItemRemoveAccess_Click);
						// 
						// MenuItemAddQuickAccess
						// 
						this.MenuItemAddQuickAccess.Name = "MenuItemAddQuickAccess";
						this.MenuItemAddQuickAccess.Size = new System.Drawing.Size(291, 22);
						this.MenuItemAddQuickAccess.Text = "Add to Quick Access Toolbar";
						this.MenuItemAddQuickAccess.Click += new System.EventHandler(this.MenuItemAddQuickAccess_Click);
						// 
						// MenuItemAddGroupQucikAccess
						// 
						this.MenuItemAddGroupQucikAccess.Name = "MenuItemAddGroupQucikAccess";
						this.MenuItemAddGroupQucikAccess.Size = new System.Drawing.Size(291, 22);
						this.MenuItemAddGroupQucikAccess.Text = "Add Group to Quick Access Toolbar";
						this.MenuItemAddGroupQucikAccess.Click += new System.EventHandler(this.MenuItemAddGroupQucikAccess_Click);
						// 
						// MenuItemShowAccess
						// 
						this.MenuItemShowAccess.Name = "MenuItemShowAccess";
						this.MenuItemShowAccess.Size = new System.Drawing.Size(291, 22);
						this.MenuItemShowAccess.Text = "Show Quick Access Toolbar Below the Ribbon";
						this.MenuItemShowAccess.Click += new System.EventHandler(this.MenuItemShowAccess_Click);
						// 
						// MenuItemMinimizeRibbon
						// 
						this.MenuItemMinimizeRibbon.Name = "MenuItemMinimizeRibbon";
						this.MenuItemMinimizeRibbon.Size = new System.Drawing.Size(291, 22);
						this.MenuItemMinimizeRibbon.Text = "Minimize the Ribbon";
						this.MenuItemMinimizeRibbon.Click += new System.EventHandler(this.MenuItemMinimizeRibbon_Click);
						// 
						// MenuItemQuickAccess
						// 
						this.MenuItemQuickAccess.Name = "MenuItemQuickAccess";
						this.MenuItemQuickAccess.Size = new System.Drawing.Size(319, 22);
						this.MenuItemQuickAccess.Text = "Add to Quick Access Toolbar";
						// 
						// MenuItemShowAccessBelow
						// 
						this.MenuItemShowAccessBelow.Name = "MenuItemShowAccessBelow";
						this.MenuItemShowAccessBelow.Size = new System.Drawing.Size(319, 22);
						this.MenuItemShowAccessBelow.Text = "Show Quick Access Toolbar Below the Ribbon";
						// 
						// MenuItemMinimizeRb
						// 
						this.MenuItemMinimizeRb.Name = "MenuItemMinimizeRb";
						this.MenuItemMinimizeRb.Size = new System.Drawing.Size(319, 22);
						this.MenuItemMinimizeRb.Text = "Minimize the Ribbon";
						// 
						// MenuItemAddGroupAccess
						// 
						this.MenuItemAddGroupAccess.Name = "MenuItemAddGroupAccess";
						this.MenuItemAddGroupAccess.Size = new System.Drawing.Size(319, 22);
						this.MenuItemAddGroupAccess.Text = "Add Group to Quick Access Toolbar";
						// 
						// MenuItemGroupAccess
						// 
						this.MenuItemGroupAccess.Name = "MenuItemGroupAccess";
						this.MenuItemGroupAccess.Size = new System.Drawing.Size(319, 22);
						this.MenuItemGroupAccess.Text = "Show Quick Access Toolbar Below the Ribbon";
						// 
						// MenuItemGroupMiniRibbon
						// 
						this.MenuItemGroupMiniRibbon.Name = "MenuItemGroupMiniRibbon";
						this.MenuItemGroupMiniRibbon.Size = new System.Drawing.Size(319, 22);
						this.MenuItemGroupMiniRibbon.Text = "Minimize the Ribbon";
						// 
						// MenuItemRbBlankTabAccess
						// 
						this.MenuItemRbBlankTabAccess.Name = "MenuItemRbBlankTabAccess";
						this.MenuItemRbBlankTabAccess.Size = new System.Drawing.Size(319, 22);
						this.MenuItemRbBlankTabAccess.Text = "Show Quick Access Toolbar Below the Ribbon";
						// 
						// MenuItemRbBlankTabMini
						// 
						this.MenuItemRbBlankTabMini.Name = "MenuItemRbBlankTabMini";
						this.MenuItemRbBlankTabMini.Size = new System.Drawing.Size(319, 22);
						this.MenuItemRbBlankTabMini.Text = "Minimize the Ribbon";
						// 
						// MenuBottomTS
						// 
						this.MenuBottomTS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemProcess,
            this.Separator5,
            this.MenuItemFirstPage,
            this.MenuItemPreviousPage,
            this.MenuItemGotoPage,
            this.MenuItemNextPage,
            this.MenuItemLastPage,
            this.Separator6,
            this.MenuItemSingle,
            this.MenuItemContinuous,
            this.MenuItemFacing,
            this.MenuItemFacingContinuous,
            this.Separator7,
            this.MenuItemPercentList,
            this.MenuItemFitWidth,
            this.MenuItemFitPage,
            this.MenuItemZoomSlider});
						this.MenuBottomTS.Name = "MenuBottomTS";
						this.MenuBottomTS.Size = new System.Drawing.Size(175, 330);
						this.MenuBottomTS.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuBottomTS_ItemClicked);
						// 
						// MenuItemProcess
						// 
						this.MenuItemProcess.Checked = true;
						this.MenuItemProcess.CheckState = System.Windows.Forms.CheckState.Checked;
						this.MenuItemProcess.Name = "MenuItemProcess";
						this.MenuItemProcess.Size = new System.Drawing.Size(174, 22);
						this.MenuItemProcess.Text = "Process";
						this.MenuItemProcess.Visible = false;
						this.MenuItemProcess.Click += new System.EventHandler(this.MenuItemProcess_Click);
						// 
						// Separator5
						// 
						this.Separator5.Name = "Separator5";
						this.Separator5.Size = new System.Drawing.Size(171, 6);
						this.Separator5.Visible = false;
						// 
						// MenuItemFirstPage
						// 
						this.MenuItemFirstPage.Name = "MenuItemFirstPage";
						this.MenuItemFirstPage.Size = new System.Drawing.Size(174, 22);
						this.MenuItemFirstPage.Text = "First Page";
						this.MenuItemFirstPage.Visible = false;
						this.MenuItemFirstPage.Click += new System.EventHandler(this.MenuItemFirstPage_Click);
						// 
						// MenuItemPreviousPage
						// 
						this.MenuItemPreviousPage.Name = "MenuItemPreviousPage";
						this.MenuItemPreviousPage.Size = new System.Drawing.Size(174, 22);
						this.MenuItemPreviousPage.Text = "Previous Page";
						this.MenuItemPreviousPage.Visible = false;
						this.MenuItemPreviousPage.Click += new System.EventHandler(this.MenuItemPreviousPage_Click);
						// 
						// MenuItemGotoPage
						// 
						this.MenuItemGotoPage.Name = "MenuItemGotoPage";
						this.MenuItemGotoPage.Size = new System.Drawing.Size(174, 22);
						this.MenuItemGotoPage.Text = "Go to Page";
						this.MenuItemGotoPage.Visible = false;
						this.MenuItemGotoPage.Click += new System.EventHandler(this.MenuItemGotoPage_Click);
						// 
						// MenuItemNextPage
						// 
						this.MenuItemNextPage.Name = "MenuItemNextPage";
						this.MenuItemNextPage.Size = new System.Drawing.Size(174, 22);
						this.MenuItemNextPage.Text = "Next Page";
						this.MenuItemNextPage.Visible = false;
						this.MenuItemNextPage.Click += new System.EventHandler(this.MenuItemNextPage_Click);
						// 
						// MenuItemLastPage
						// 
						this.MenuItemLastPage.Name = "MenuItemLastPage";
						this.MenuItemLastPage.Size = new System.Drawing.Size(174, 22);
						this.MenuItemLastPage.Text = "Last Page";
						this.MenuItemLastPage.Visible = false;
						this.MenuItemLastPage.Click += new System.EventHandler(this.MenuItemLastPage_Click);
						// 
						// Separator6
						// 
						this.Separator6.Name = "Separator6";
						this.Separator6.Size = new System.Drawing.Size(171, 6);
						this.Separator6.Visible = false;
						// 
						// MenuItemSingle
						// 
						this.MenuItemSingle.Name = "MenuItemSingle";
						this.MenuItemSingle.Size = new System.Drawing.Size(174, 22);
						this.MenuItemSingle.Text = "Single";
						this.MenuItemSingle.Click += new System.EventHandler(this.MenuItemSingle_Click);
						// 
						// MenuItemContinuous
						// 
						this.MenuItemContinuous.Checked = true;
						this.MenuItemContinuous.CheckState = System.Windows.Forms.CheckState.Checked;
						this.MenuItemContinuous.Name = "MenuItemContinuous";
						this.MenuItemContinuous.Size = new System.Drawing.Size(174, 22);
						this.MenuItemContinuous.Text = "Continuous";
						this.MenuItemContinuous.Click += new System.EventHandler(this.MenuItemContinuous_Click);
						// 
						// MenuItemFacing
						// 
						this.MenuItemFacing.Name = "MenuItemFacing";
						this.MenuItemFacing.Size = new System.Drawing.Size(174, 22);
						this.MenuItemFacing.Text = "Facing";
						this.MenuItemFacing.Click += new System.EventHandler(this.MenuItemFacing_Click);
						// 
						// MenuItemFacingContinuous
						// 
						this.MenuItemFacingContinuous.Name = "MenuItemFacingContinuous";
						this.MenuItemFacingContinuous.Size = new System.Drawing.Size(174, 22);
						this.MenuItemFacingContinuous.Text = "Facing Continuous";
						this.MenuItemFacingContinuous.Click += new System.EventHandler(this.MenuItemFacingContinuous_Click);
						// 
						// Separator7
						// 
						this.Separator7.Name = "Separator7";
						this.Separator7.Size = new System.Drawing.Size(171, 6);
						// 
						// MenuItemPercentList
						// 
						this.MenuItemPercentList.Checked = true;
						this.MenuItemPercentList.CheckState = System.Windows.Forms.CheckState.Checked;
						this.MenuItemPercentList.Name = "MenuItemPercentList";
						this.MenuItemPercentList.Size = new System.Drawing.Size(174, 22);
						this.MenuItemPercentList.Text = "10%-600% List";
						this.MenuItemPercentList.Click += new System.EventHandler(this.MenuItemPercentList_Click);

            // 
            // MenuItemFitWidth
            // 
            this.MenuItemFitWidth.Name = "MenuItemFitWidth";
            this.MenuItemFitWidth.Size = new System.Drawing.Size(174, 22);
            this.MenuItemFitWidth.Text = "Fit Width";
            this.MenuItemFitWidth.Click += new System.EventHandler(this.MenuItemFitWidth_Click);
            // 
            // MenuItemFitPage
            // 
            this.MenuItemFitPage.Name = "MenuItemFitPage";
            this.MenuItemFitPage.Size = new System.Drawing.Size(174, 22);
            this.MenuItemFitPage.Text = "Fit Page";
            this.MenuItemFitPage.Click += new System.EventHandler(this.MenuItemFitPage_Click);
						this.InitializeComponentPart2();
						this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
				}
			#endregion
				private System.Windows.Forms.ToolStripButton toolStripButton3;
				private System.Windows.Forms.ToolStripButton toolStripButton4;
				private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
				private System.Windows.Forms.ContextMenuStrip MenuPdfListView;
				private System.Windows.Forms.ToolStripMenuItem hereToolStripMenuItem;
				private System.Windows.Forms.ContextMenuStrip menuTextBox;
				private System.Windows.Forms.ToolStripMenuItem MenuItemInsStickyNote;
				private System.Windows.Forms.ToolStripMenuItem MenuItemInsTxtBox;
				private System.Windows.Forms.ContextMenuStrip MenuPencil;
				private System.Windows.Forms.ToolStripMenuItem MenuItemPencil;
				private System.Windows.Forms.ToolStripMenuItem MenuItemPencilEraser;
				private System.Windows.Forms.ContextMenuStrip menuInsLink;
				private System.Windows.Forms.ToolStripMenuItem MenuItemNewLink;
				private System.Windows.Forms.ToolStripMenuItem MenuItemInsEditLink;
				private System.Windows.Forms.ContextMenuStrip MenuWatermark;
				private System.Windows.Forms.ToolStripMenuItem MenuItemNewWatermark;
				private System.Windows.Forms.ToolStripMenuItem MenuItemDelWatermark;
				private System.Windows.Forms.ToolStripMenuItem replaceWatermarkToolStripMenuItem1;
				private System.Windows.Forms.ContextMenuStrip menuZoom;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom10;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom25;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom50;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom75;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom100;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom125;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom150;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom200;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom300;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom400;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom600;
				private System.Windows.Forms.ContextMenuStrip menuSwitchWnd;
				private System.Windows.Forms.ToolStripMenuItem 勿删ToolStripMenuItem;
				private System.Windows.Forms.ContextMenuStrip menuStackWnd;
				private System.Windows.Forms.ToolStripMenuItem MenuItemStackH;
				private System.Windows.Forms.ToolStripMenuItem MenuItemStackV;
				private System.Windows.Forms.ContextMenuStrip Menuhelp;
				private System.Windows.Forms.ToolStripMenuItem MenuItemOnlineHelp;
				private System.Windows.Forms.ToolStripMenuItem MenuItemPurchase;
				private System.Windows.Forms.ToolStripMenuItem MenuItemRegister;
				private System.Windows.Forms.ToolStripMenuItem MenuItemSupportCenter;
				private System.Windows.Forms.ToolStripMenuItem MenuItemContact;
				private System.Windows.Forms.ToolStripMenuItem MenuItemProductPage;
				private System.Windows.Forms.ToolStripMenuItem MenuItemUpdates;
				private System.Windows.Forms.ToolStripMenuItem MenuItemHelper;
				private System.Windows.Forms.ToolStripMenuItem MenuItemAbout;
						
				private System.Windows.Forms.ContextMenuStrip MenuQATEx;
				private System.Windows.Forms.ToolStripMenuItem MenuItemRemoveAccess;
				private System.Windows.Forms.ToolStripMenuItem MenuItemAddQuickAccess;
				private System.Windows.Forms.ToolStripMenuItem MenuItemAddGroupQucikAccess;
				private System.Windows.Forms.ToolStripMenuItem MenuItemShowAccess;
				private System.Windows.Forms.ToolStripMenuItem MenuItemMinimizeRibbon;
				private System.Windows.Forms.ToolStripMenuItem MenuItemQuickAccess;
				private System.Windows.Forms.ToolStripMenuItem MenuItemShowAccessBelow;
				private System.Windows.Forms.ToolStripMenuItem MenuItemMinimizeRb;
				private System.Windows.Forms.ToolStripMenuItem MenuItemAddGroupAccess;
				private System.Windows.Forms.ToolStripMenuItem MenuItemGroupAccess;
				private System.Windows.Forms.ToolStripMenuItem MenuItemGroupMiniRibbon;
				private System.Windows.Forms.ToolStripMenuItem MenuItemRbBlankTabAccess;
				private System.Windows.Forms.ToolStripMenuItem MenuItemRbBlankTabMini;
				
				private System.Windows.Forms.ContextMenuStrip MenuBottomTS;
				private System.Windows.Forms.ToolStripMenuItem MenuItemProcess;
				private System.Windows.Forms.ToolStripSeparator Separator5;
				private System.Windows.Forms.ToolStripMenuItem MenuItemFirstPage;
				private System.Windows.Forms.ToolStripMenuItem MenuItemPreviousPage;
				private System.Windows.Forms.ToolStripMenuItem MenuItemGotoPage;
				private System.Windows.Forms.ToolStripMenuItem MenuItemNextPage;
				private System.Windows.Forms.ToolStripMenuItem MenuItemLastPage;
				private System.Windows.Forms.ToolStripSeparator Separator6;
				private System.Windows.Forms.ToolStripMenuItem MenuItemSingle;
				private System.Windows.Forms.ToolStripMenuItem MenuItemContinuous;
				private System.Windows.Forms.ToolStripMenuItem MenuItemFacing;
				private System.Windows.Forms.ToolStripMenuItem MenuItemFacingContinuous;
				private System.Windows.Forms.ToolStripSeparator Separator7;
				private System.Windows.Forms.ToolStripMenuItem MenuItemPercentList;
				private System.Windows.Forms.ToolStripMenuItem MenuItemFitWidth;
				private System.Windows.Forms.ToolStripMenuItem MenuItemFitPage;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoomSlider;
				
				private System.Windows.Forms.ToolStripMenuItem MenuItemInsNote;
				private System.Windows.Forms.ToolStripMenuItem MenuItemInsBookmark;
				private System.Windows.Forms.ToolStripMenuItem MenuItemSelectTool;
				private System.Windows.Forms.ToolStripMenuItem MenuItemHandTool;
				private System.Windows.Forms.ToolStripMenuItem MenuItemTextEditor;
				private System.Windows.Forms.ToolStripMenuItem MenuItemMoveTool;
				private System.Windows.Forms.ToolStripMenuItem MenuItemPreviousView;
				private System.Windows.Forms.ToolStripMenuItem MenuItemNextView;
				private System.Windows.Forms.ToolStripMenuItem MenuItemRotateClockwise;
				private System.Windows.Forms.ToolStripMenuItem MenuItemPrint;



				private System.Windows.Forms.ToolStripMenuItem MenuItemTxtCopy;
				private System.Windows.Forms.ToolStripMenuItem MenuItemTxtHighlight;
				private System.Windows.Forms.ToolStripMenuItem MenuItemTxtStrikethrough;
				private System.Windows.Forms.ToolStripMenuItem MenuItemTxtInsNote;
				private System.Windows.Forms.ToolStripMenuItem MenuItemTxtInsBK;
				private System.Windows.Forms.ToolStripMenuItem MenuItemTxtInsLink;
				private System.Windows.Forms.ContextMenuStrip MenuBmPageMode;
				private System.Windows.Forms.ToolStripMenuItem MenuItemBMSingle;
				private System.Windows.Forms.ToolStripMenuItem MenuItemBMContinuous;
				private System.Windows.Forms.ToolStripMenuItem MenuItemBMFacing;
				private System.Windows.Forms.ToolStripMenuItem MenuItemBMFacingCon;
				private System.Windows.Forms.ContextMenuStrip menuZoomStatus;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom10s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom25s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom50s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom75s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom100s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom125s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom150s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom200s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom300s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom400s;
				private System.Windows.Forms.ToolStripMenuItem MenuItemZoom600s;


				private DORLAVIO.RibbonCtrls.RibbonTabControl RibbonTopMenu;
				private DORLAVIO.RibbonCtrls.RibbonTabPage tpHome;
				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbCnerHome;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpHomeClipboard;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomePaste;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeCut;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeCopy;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeSelectAll;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpHomeAnno;
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rbHomeInsNote;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeHighlight;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeUnderline;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeStrike;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpHomeMarkups;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpHomeTools;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeHand;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeSelTxt;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeEdit;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeOCR;
				
				private DORLAVIO.RibbonCtrls.RibbonTabPage tpInsert;
				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbCnerInsert;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpInsPages;
				private DORLAVIO.RibbonCtrls.RibbonButton rbInsBlankPage;
				private DORLAVIO.RibbonCtrls.RibbonButton rbInsFromPDF;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpInsText;
				private DORLAVIO.RibbonCtrls.RibbonButton rbInsText;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpInsPicture;
				private DORLAVIO.RibbonCtrls.RibbonButton rbInsPicture;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpInsNav;
				private DORLAVIO.RibbonCtrls.RibbonButton RbInsBookmark;
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rbInsertLink;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpInsWatermark;
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rbInsWatermark;
				
				private DORLAVIO.RibbonCtrls.RibbonTabPage tpPages;
				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbCnerPages;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpPagesPages;
				private DORLAVIO.RibbonCtrls.RibbonButton rbPagesDel;
				private DORLAVIO.RibbonCtrls.RibbonButton rbPagesExtract;
				private DORLAVIO.RibbonCtrls.RibbonButton rbPagesCrop;
				private DORLAVIO.RibbonCtrls.RibbonButton rbPageRotate;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpPagesDoc;
				private DORLAVIO.RibbonCtrls.RibbonButton rbPagesMerge;
				private DORLAVIO.RibbonCtrls.RibbonButton rbPagesSplit;

				private DORLAVIO.RibbonCtrls.RibbonTabPage tpView;
				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbCnerView;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpViewDisplay;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewSingle;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewContinuous;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewFacing;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewFaContiuous;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpViewZoom;
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rbViewPercent;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewFitWidth;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewFitHeight;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewFitPage;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpViewView;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewPrevious;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewNext;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpViewWindow;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewSwitchWnd;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewNewWnd;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewCascadeWnd;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewStackWnd;
				
				private DORLAVIO.RibbonCtrls.RibbonTabPage tpConvert;
				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbCnerConvert;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpConvert;
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rbConOfficeWord;
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rbConOfficeExcel;
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rbConOfficePPT;
				private DORLAVIO.RibbonCtrls.RibbonButton rbConOfficeImage;
				private DORLAVIO.RibbonCtrls.RibbonButton rbConOfficeOther;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpCreator;
				private DORLAVIO.RibbonCtrls.RibbonButton rbConvCreatePDF;
				
				private DORLAVIO.RibbonCtrls.RibbonTabPage tpSecurity;
				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbSecurity;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpEncrypt;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSecPassword;
				
				private DORLAVIO.RibbonCtrls.RibbonTabPage tpSupport;
				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbCnerSupprot;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpSupport;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSupportFAQ;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSupportReview;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpProduct;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSupportSuite;
				private DORLAVIO.RibbonCtrls.RibbonButton rbProdUpdate;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSupportAbout;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSupFacebook;
				
				private DORLAVIO.RibbonCtrls.RibbonTabPage tpFormat;
				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbCnerFormat;
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpFormatFont;
				private DORLAVIO.RibbonCtrls.RibbonFontCombox cbForFont;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForBold;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForItalic;
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rsForColor;
				private DORLAVIO.RibbonCtrls.RibbonComboBox cbFontSize;
				private DORLAVIO.RibbonCtrls.RibbonToolBar rtbFmtFont;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForFontZoomIn;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForFontZoomOut;
				
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpFormatRotate;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForLeft90;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForRight90;
				private DORLAVIO.RibbonCtrls.RibbonSpinEdit spinForRotate;
				private PdfEditor.Controls.GuidePage guidePage;
				private PdfEditor.Controls.QatTopCtl qatTop;
				private DORLAVIO.Ctrls.GPanel pnlBottom;
				private DORLAVIO.Ctrls.GPanel pnlChangeZoom;
				private DORLAVIO.Ctrls.GTrackBar tbZoom;
				private DORLAVIO.Ctrls.GButton btnZoomOut;
				private DORLAVIO.Ctrls.GButton btnZoomIn;
				private DORLAVIO.Ctrls.GImage imgMiddle100;
				private DORLAVIO.Ctrls.GPanel pnlDisplay;
				private DORLAVIO.Ctrls.GButton btnZoom;
				private DORLAVIO.Ctrls.GButton btnSingle;
				private DORLAVIO.Ctrls.GButton btnContinuous;
				private DORLAVIO.Ctrls.GButton btnFacing;
				private DORLAVIO.Ctrls.GButton btnFaceContinuous;
				private DORLAVIO.Ctrls.GButton btnFitWidth;
				private DORLAVIO.Ctrls.GButton btnFitPage;
				private DORLAVIO.Ctrls.GImage imgSeparator;
				private DORLAVIO.Ctrls.GPanel pnlSwitchPage;
				private DORLAVIO.Ctrls.GButton btnFirstPage;
				private DORLAVIO.Ctrls.GButton btnNextPage;
				private DORLAVIO.Ctrls.GButton btnPrevPage;
				private DORLAVIO.Ctrls.GButton btnLastPage;
				private DORLAVIO.Ctrls.GEdit txtCurrPage;
				private DORLAVIO.Ctrls.GLabel lblTotalPages;
				private DORLAVIO.Ctrls.GLabel lblSeparator;
				private DORLAVIO.Ctrls.GPanel pnlProtectedView;
				private DORLAVIO.Ctrls.GImage IconProtectedView;
				private DORLAVIO.Ctrls.GLabel lblProtectedView;
				private DORLAVIO.Ctrls.GButton btnEnableEdit;
				private DORLAVIO.Ctrls.GLinkLabel1 lblEnterPwd;
				private DORLAVIO.Ctrls.GButton btnClose;
				
				private DORLAVIO.Ctrls.GButton btnFile;
				private DORLAVIO.Ctrls.GButton btnShowRibbon;
				
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rbViewPencil;
				
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rpHomePencil;
				private DORLAVIO.RibbonCtrls.RibbonSplitButton rbHomePencil;
				private DORLAVIO.Ctrls.GButton btnLine;
				private DORLAVIO.Ctrls.GButton btnPolygon;
				private DORLAVIO.Ctrls.GButton btnEllipse;
				private DORLAVIO.Ctrls.GButton btnPolygonline;
				private DORLAVIO.Ctrls.GButton btnRect;
				private DORLAVIO.Ctrls.GButton btnArrow;
				private DORLAVIO.Ctrls.GButton btnCloud;
				
				private DORLAVIO.Ctrls.GButton btnClear;
				private DORLAVIO.Ctrls.GEdit txtFlashSearch;
				private DORLAVIO.Ctrls.GButton btnSearchPrev;
				private DORLAVIO.Ctrls.GButton btnSearchNext;
				private DORLAVIO.Ctrls.GPanel pnlFlashSearch;
				private DORLAVIO.Ctrls.GPanel pnlMain;
				private DORLAVIO.RibbonCtrls.RibbonGallery rgHomeMarkups;

				private DORLAVIO.Ctrls.GSplitter NavSplitter;
				
				private DORLAVIO.RibbonCtrls.RibbonButton rbForBackColor;

				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbCnerSecurity;
				private DORLAVIO.RibbonCtrls.RibbonGroupBoxContainer rbGbCnerMarkup;
				
				
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerhelp;
				private DORLAVIO.RibbonCtrls.RibbonButton btnHelp;
				
				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerHomeFeedBack;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeFeedBack;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerHomeUpgrade;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeUpgrade;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerInsFeedBack;
				private DORLAVIO.RibbonCtrls.RibbonButton rbInsFeedBack;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerInsUpgrade;
				private DORLAVIO.RibbonCtrls.RibbonButton rbInsUpgrade;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerViewFeedBack;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewFeedBack;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerViewUpgrade;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewUpgrade;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerConvFeedBack;
				private DORLAVIO.RibbonCtrls.RibbonButton rbConvFeedBack;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerConvUpgrade;
				private DORLAVIO.RibbonCtrls.RibbonButton rbConvUpgrade;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerForFeedback;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForFeedBack;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerForUpgrade;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForUpgrade;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerPageFeedBack;
				private DORLAVIO.RibbonCtrls.RibbonButton rbPageFeedBack;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerPageUpgrade;
				private DORLAVIO.RibbonCtrls.RibbonButton rbPageUpgrade;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerSecRegister;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSecurityPurchase;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSecurityRegister;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerSupRegister;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSupportPurchase;
				private DORLAVIO.RibbonCtrls.RibbonButton rbSupportRegister;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerViewRegister;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewPurchase;
				private DORLAVIO.RibbonCtrls.RibbonButton rbViewRegister;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerConvRegister;
				private DORLAVIO.RibbonCtrls.RibbonButton rbConvPurchase;
				private DORLAVIO.RibbonCtrls.RibbonButton rbConvRegister;

				private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerForRegister;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForPurchase;
				private DORLAVIO.RibbonCtrls.RibbonButton rbForRegister;

			private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerInsRegister;
			private DORLAVIO.RibbonCtrls.RibbonButton rbInsPurchase;
			private DORLAVIO.RibbonCtrls.RibbonButton rbInsRegister;

			private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerPagesRegister;
			private DORLAVIO.RibbonCtrls.RibbonButton rbPagesPurchase;
			private DORLAVIO.RibbonCtrls.RibbonButton rbPagesRegister;

			private DORLAVIO.RibbonCtrls.RibbonGroupBox rbGbCnerHomeRegister;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomePurchase;
				private DORLAVIO.RibbonCtrls.RibbonButton rbHomeRegiste;
				
				private DORLAVIO.Ctrls.GLabel btnShowNavPanel;
   
    }
}
