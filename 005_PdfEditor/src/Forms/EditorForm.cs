namespace PdfEditor.Forms
{
    using global::BLL;
    using BLL.Controllers;
    using BLL.Controllers.Commands;
    using BLL.Controllers.Commands.App;
    using BLL.Controllers.Commands.Content;
    using BLL.Controllers.Commands.DrawTools;
    using BLL.Controllers.Events;
    using BLL.Controllers.ToolController;
    using BLL.Controllers.ToolController.DrawToolUiGrp;
    using BLL.LangageBLL;
    using BLL.LangageBLL.Language;
    using BLL.Util;
    using Common;
    using Common.Controls;
    using Common.Forms;
    using Microsoft.Win32;
    using PdfEditor.BLL;
    using PdfEditor.BLL.Selectors;
    using PdfEditor.Controls;
    using PdfEditor.Controls.Annotations.DrawTools;
    using PdfEditor.Controls.Annotations.DrawTools.Mark;
    using PdfEditor.Controls.Annotations.DrawTools.Strike;
    using PdfEditor.Controls.Annotations.DrawTools.Text;
    using PdfEditor.Controls.ConvertTool;
    using PdfEditor.Controls.Extender;
    using PdfEditor.Controls.Extender.ComboBox;
    using PdfEditor.Controls.Search;
    using PdfEditor.Controls.TouchScreenMode;
    using PdfEditor.Controls.Utils;
    using PdfEditor.Controls.Watermarks.Encapsulations;
    using PdfEditor.Controls.Watermarks.Mvc.Controllers;
    using PdfEditor.Controls.Watermarks.Mvc.Controls;
    using PdfEditor.Controls.Watermarks.Mvc.Forms;
    using PdfEditor.Controls.Web;
    using PdfEditor.Dialogs;
    using PdfEditor.Dialogs.Optimize;
    using PdfEditor.Security.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Threading;
    using System.Windows.Forms;
    using PdfEditor.Base;
    using DORLAVIO.Ctrls;
    using DORLAVIO.RibbonCtrls;
    using static PdfEditor.BLL.Controllers.InteractLogicCtrl;
    using static PdfEditor.BLL.Controllers.ToolController.PageSeparatorLineMgr;
    using static PdfEditor.BLL.EditorViewMgr;
    using static PdfEditor.Controls.GuidePage;
    using static PdfEditor.Controls.TouchScreenMode.TouchPanMode;
    using static PdfEditor.Dialogs.DialogForms;
    using BLL.Controllers.Notifications;
    using BLL.Controllers.Commands.Common;
    using BLL.Controllers.Commands.File;
    using PdfEditor.Properties;
    using PdfEditor.Dialogs.Encapsulations;
    using global::BLL.TraceProfiles;
    using PdfEditor.Controls.Watermarks.Mvc.Controllers.Actions;
    using static Common.Global.ClientGlobal;
    using Global;
    using static global::BLL.TraceProfiles.TraceSourceProvider;
    using static global::BLL.TraceProfiles.TraceTimer;

    public partial class EditorForm : BaseForm
    {
        private const string ctlOpen = "Open";
        private const string ctlSave = "Save";
        private const string ctlEmail = "Email";
        private const string ctlQPrint = "QPrint";
        private const string ctlUndo = "Undo";
        private const string ctlRedo = "Redo";
        private const string ctlPrint = "Print";
        private const string ctlPRecent = "PRecent";
        private const string ctlMiniRibbon = "MiniRibbon";
        /// <summary>
        /// A static field, so one value is shared by every EditorForm instance in the process.
        /// </summary>
        public static string LangText;

        private string saveKey = CommonLanguages.Menu_Save;
        private string saveAsKey = CommonLanguages.Menu_SaveAs;
        private string emailKey = CommonLanguages.Menu_Email;
        private string exportKey = CommonLanguages.Menu_ToWord;
        private string openKey = CommonLanguages.Menu_Open;
        private string closeKey = CommonLanguages.Menu_Close;
        private string infoKey = CommonLanguages.Menu_Info;
        private string recentKey = CommonLanguages.Menu_Recent;
        private string printKey = CommonLanguages.Menu_Print;
        private string helpKey = CommonLanguages.Menu_Help;
        private string optionKey = CommonLanguages.Menu_Options;
        private string exitKey = CommonLanguages.Menu_Exit;
        /// <summary>
        /// Starts true, so font settings are treated as in progress from the moment the form is
        /// constructed.
        /// </summary>
        private bool isFontSetting = true;
        /// <summary>
        /// Empty means no earlier font name has been recorded yet.
        /// </summary>
        private string oldFontName = string.Empty;

        PdfNavigation PdfNavigation;
        PdfListView PdfListView;
        private DocSearch searchCache;
        private string[] pdfFileNames;
        private FileTabPanel fileTabPanel;
        private System.Windows.Forms.Timer autoUpdateTimer;
        private EditorFormMgr editorFormMgr;
        private RegisterMgr registerMgr;
        /// <summary>
        /// Holds the button whose tooltip is currently hidden, together with its original text. It
        /// is null when nothing is hidden.
        /// </summary>
        private EditorForm.CacheFixRibbonButtonToolTipData cacheFixRibbonButtonToolTipData;
        private bool ribbonMenuExpand;
        private MenuStateMgr menuMgr;
        /// <summary>
        /// Starts at Read, which is the mode assumed before any tool has been chosen.
        /// </summary>
        private ToolType oldEditMode = ToolType.Read;
        private float oldFontSize;
        private bool oldBold;
        private bool oldItalic;
        private int formatIndex = 7;
        private bool isInsTxt;
        private bool isInsNote;
        private bool isPencil;
        private bool isEraser;
        private bool continueMarkupTextAnnot;
        private bool isEnterEditing;
        private Color captionTextColor = SystemColors.ActiveCaptionText;

        private LibPDFNotify regWatermarkNotifyObj;

        private bool actionExecuting;
        private int regWatermarkProgress;
        private ProgressFormNoBorder pgsForm;
        private GPanel customEnabledPanel;
        private string nDecimalSeparator;

        /// <summary>
        /// Starts true, so a track-bar change counts as a trigger until this flag is cleared.
        /// </summary>
        private bool isTrackBarTrigger = true;
        /// <summary>
        /// Filled once by FixRibbonButtonToolTip during construction, from the form's own fields.
        /// Buttons created later are not in it.
        /// </summary>
        private List<GControl> pendingToFixRibbonButtons = new List<GControl>();
        /// <summary>
        /// The flags below start false, so the form begins with no print control running and no
        /// close in progress.
        /// </summary>
        private bool printControlRunningNow;
        private bool formClosing;
        private bool ignoreBeefitForm;

        private IContainer components;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private GPanel pnlMain;
        private PdfNavigation pdfNavigation;
        private PdfListView pdfListView;
        private GSplitter NavSplitter;
        private GuidePage guidePage;
        private RibbonTabPage tpHome;
        private RibbonTabPage tpInsert;
        private RibbonTabPage tpView;
        private RibbonTabPage tpFormat;
        private RibbonTabControl RibbonTopMenu;
        private DORLAVIO.Ctrls.GButton btnFile;
        private RibbonTabPage tpConvert;
        private ContextMenuStrip menuTextBox;
        private ContextMenuStrip menuZoom;
        private ContextMenuStrip menuSwitchWnd;
        private ToolStripMenuItem MenuItemInsTxtBox;
        private ToolStripMenuItem MenuItemZoom10;
        private ToolStripMenuItem MenuItemZoom25;
        private ToolStripMenuItem MenuItemZoom50;
        private ToolStripMenuItem MenuItemZoom75;
        private ToolStripMenuItem MenuItemZoom100;
        private ToolStripMenuItem MenuItemZoom125;
        private ToolStripMenuItem MenuItemZoom150;
        private ToolStripMenuItem MenuItemZoom200;
        private ToolStripMenuItem MenuItemZoom400;
        private RibbonGroupBoxContainer rbGbCnerHome;
        private RibbonGroupBoxContainer rbGbCnerInsert;
        private RibbonGroupBox rbGbCnerInsRegister;
        private RibbonGroupBoxContainer rbGbCnerConvert;
        private RibbonGroupBox rbGbCnerConvRegister;
        private RibbonGroupBoxContainer rbGbCnerView;
        private RibbonGroupBox rbGbCnerViewRegister;
        private RibbonGroupBoxContainer rbGbCnerFormat;
        private RibbonGroupBox rbGbCnerForRegister;
        private RibbonGroupBox rpHomeTools;
        private RibbonGroupBox rpHomeAnno;
        private RibbonGroupBox rpInsText;
        private RibbonGroupBox rpInsPages;
        private RibbonGroupBox rpInsWatermark;
        private RibbonGroupBox rpInsNav;
        private RibbonGroupBox rpConvert;
        private RibbonGroupBox rpViewDisplay;
        private RibbonGroupBox rpViewZoom;
        private RibbonGroupBox rpViewView;
        private RibbonGroupBox rpFormatFont;
        private RibbonButton rbHomeHand;
        private RibbonSplitButton rbHomeInsNote;
        private RibbonButton rbHomeUnderline;
        private RibbonButton rbHomeStrike;
        private RibbonButton rbHomeHighlight;
        private RibbonButton rbInsText;
        private RibbonButton rbInsBlankPage;
        private RibbonButton rbInsFromPDF;
        private RibbonSplitButton rbInsWatermark;
        private RibbonButton RbInsBookmark;
        private RibbonButton rbViewSingle;
        private RibbonButton rbViewContinuous;
        private RibbonButton rbViewFacing;
        private RibbonButton rbViewFaContiuous;
        private RibbonSplitButton rbViewPercent;
        private RibbonButton rbViewFitWidth;
        private RibbonButton rbViewFitHeight;
        private RibbonButton rbViewFitPage;
        private RibbonButton rbPageRotate;
        private RibbonButton rbViewPrevious;
        private RibbonButton rbViewNext;
        private RibbonButton rbInsRegister;
        private RibbonButton rbConvRegister;
        private RibbonButton rbViewRegister;
        private RibbonButton rbForRegister;
        private RibbonGroupBox rpFormatRotate;
        private GEdit txtFlashSearch;
        private DORLAVIO.Ctrls.GButton btnClear;
        private DORLAVIO.Ctrls.GButton btnSearchPrev;
        private DORLAVIO.Ctrls.GButton btnSearchNext;
        private ContextMenuStrip MenuQATEx;
        private ToolStripMenuItem MenuItemRemoveAccess;
        private ToolStripMenuItem MenuItemShowAccess;
        private ToolStripMenuItem MenuItemMinimizeRibbon;
        private ToolStripMenuItem MenuItemQuickAccess;
        private ToolStripMenuItem MenuItemShowAccessBelow;
        private ToolStripMenuItem MenuItemMinimizeRb;
        private ToolStripMenuItem MenuItemAddGroupAccess;
        private ToolStripMenuItem MenuItemGroupAccess;
        private ToolStripMenuItem MenuItemGroupMiniRibbon;
        private ToolStripMenuItem MenuItemRbBlankTabAccess;
        private ToolStripMenuItem MenuItemRbBlankTabMini;
        private ToolStripMenuItem MenuItemAddQuickAccess;
        private ToolStripMenuItem MenuItemAddGroupQucikAccess;
        private ContextMenuStrip MenuBottomTS;
        private ToolStripMenuItem MenuItemProcess;
        private ToolStripSeparator Separator5;
        private ToolStripMenuItem MenuItemFirstPage;
        private ToolStripMenuItem MenuItemPreviousPage;
        private ToolStripMenuItem MenuItemGotoPage;
        private ToolStripMenuItem MenuItemNextPage;
        private ToolStripMenuItem MenuItemLastPage;
        private ToolStripSeparator Separator6;
        private ToolStripMenuItem MenuItemSingle;
        private ToolStripMenuItem MenuItemContinuous;
        private ToolStripMenuItem MenuItemFacing;
        private ToolStripMenuItem MenuItemFacingContinuous;
        private ToolStripSeparator Separator7;
        private ToolStripMenuItem MenuItemPercentList;
        private ToolStripMenuItem MenuItemFitWidth;
        private ToolStripMenuItem MenuItemFitPage;
        private ToolStripMenuItem MenuItemZoomSlider;
        private ToolStripMenuItem MenuItemInsNote;
        private ToolStripMenuItem MenuItemInsBookmark;
        private ToolStripMenuItem MenuItemSelectTool;
        private ToolStripMenuItem MenuItemHandTool;
        private ToolStripMenuItem MenuItemTextEditor;
        private ToolStripMenuItem MenuItemMoveTool;
        private ToolStripMenuItem MenuItemPreviousView;
        private ToolStripMenuItem MenuItemNextView;
        private ToolStripMenuItem MenuItemRotateClockwise;
        private ToolStripMenuItem MenuItemPrint;
        private ToolStripMenuItem MenuItemTxtCopy;
        private ToolStripMenuItem MenuItemTxtHighlight;
        private ToolStripMenuItem MenuItemTxtStrikethrough;
        private ToolStripMenuItem MenuItemTxtInsNote;
        private ToolStripMenuItem MenuItemTxtInsBK;
        private ToolStripMenuItem MenuItemTxtInsLink;
        private RibbonButton rbHomeSelTxt;
        private RibbonGroupBox rpHomePencil;
        private RibbonSplitButton rbHomePencil;
        private RibbonSplitButton rbInsertLink;
        private RibbonButton rbForLeft90;
        private RibbonButton rbForRight90;
        private RibbonTabPage tpPages;
        private RibbonGroupBox rbGbCnerPagesRegister;
        private RibbonButton rbPagesRegister;
        private ContextMenuStrip MenuPencil;
        private ToolStripMenuItem MenuItemPencilEraser;
        private ContextMenuStrip MenuWatermark;
        private ToolStripMenuItem MenuItemDelWatermark;
        private ToolStripMenuItem replaceWatermarkToolStripMenuItem1;
        private ContextMenuStrip MenuPdfListView;
        private ToolStripMenuItem hereToolStripMenuItem;
        private GPanel pnlBottom;
        private GPanel pnlChangeZoom;
        private DORLAVIO.Ctrls.GButton btnZoomIn;
        private DORLAVIO.Ctrls.GButton btnZoomOut;
        private GTrackBar tbZoom;
        private GPanel pnlDisplay;
        private DORLAVIO.Ctrls.GButton btnFitPage;
        private GImage imgSeparator;
        private DORLAVIO.Ctrls.GButton btnZoom;
        private DORLAVIO.Ctrls.GButton btnFitWidth;
        private GPanel pnlSwitchPage;
        private DORLAVIO.Ctrls.GButton btnFirstPage;
        private DORLAVIO.Ctrls.GButton btnNextPage;
        private DORLAVIO.Ctrls.GButton btnPrevPage;
        private DORLAVIO.Ctrls.GButton btnLastPage;
        private GEdit txtCurrPage;
        private GLabel lblTotalPages;
        private GLabel lblSeparator;
        private DORLAVIO.Ctrls.GButton btnShowRibbon;
        private ContextMenuStrip Menuhelp;
        private ToolStripMenuItem MenuItemOnlineHelp;
        private ToolStripMenuItem MenuItemPurchase;
        private ToolStripMenuItem MenuItemRegister;
        private ToolStripMenuItem MenuItemSupportCenter;
        private ToolStripMenuItem MenuItemContact;
        private ToolStripMenuItem MenuItemProductPage;
        private ToolStripMenuItem MenuItemUpdates;
        private ToolStripMenuItem MenuItemHelper;
        private ToolStripMenuItem MenuItemAbout;
        private ContextMenuStrip MenuBmPageMode;
        private ToolStripMenuItem MenuItemBMSingle;
        private ToolStripMenuItem MenuItemBMContinuous;
        private ToolStripMenuItem MenuItemBMFacing;
        private ToolStripMenuItem MenuItemBMFacingCon;
        private RibbonGroupBox rpViewWindow;
        private RibbonButton rbViewSwitchWnd;
        private RibbonButton rbViewNewWnd;
        private RibbonButton rbViewStackWnd;
        private RibbonButton rbViewCascadeWnd;
        private RibbonGroupBox rpHomeClipboard;
        private RibbonButton rbHomePaste;
        private RibbonButton rbHomeCut;
        private RibbonButton rbHomeCopy;
        private RibbonButton rbHomeSelectAll;
        private RibbonGroupBoxContainer rbGbCnerPages;
        private RibbonGroupBox rpPagesPages;
        private RibbonButton rbPagesDel;
        private RibbonButton rbPagesExtract;
        private RibbonButton rbPagesCrop;
        private RibbonGroupBox rpPagesDoc;
        private RibbonButton rbPagesMerge;
        private RibbonButton rbPagesSplit;
        private RibbonToolBar rtbFmtFont;
        private RibbonFontCombox cbForFont;
        private RibbonButton rbForBold;
        private RibbonButton rbForItalic;
        private RibbonSplitButton rsForColor;
        private RibbonComboBox cbFontSize;
        private RibbonButton rbForFontZoomIn;
        private RibbonButton rbForFontZoomOut;
        private RibbonGroupBox rpHomeMarkups;
        private RibbonGallery rgHomeMarkups;
        private DORLAVIO.Ctrls.GButton btnLine;
        private DORLAVIO.Ctrls.GButton btnPolygon;
        private DORLAVIO.Ctrls.GButton btnEllipse;
        private DORLAVIO.Ctrls.GButton btnPolygonline;
        private DORLAVIO.Ctrls.GButton btnRect;
        private DORLAVIO.Ctrls.GButton btnArrow;
        private DORLAVIO.Ctrls.GButton btnCloud;
        private RibbonSpinEdit spinForRotate;
        private RibbonGroupBox rbGbCnerInsFeedBack;
        private RibbonButton rbInsFeedBack;
        private RibbonGroupBox rbGbCnerPageFeedBack;
        private RibbonButton rbPageFeedBack;
        private RibbonGroupBox rbGbCnerViewFeedBack;
        private RibbonButton rbViewFeedBack;
        private RibbonGroupBox rbGbCnerConvFeedBack;
        private RibbonButton rbConvFeedBack;
        private RibbonGroupBox rbGbCnerForFeedback;
        private RibbonButton rbForFeedBack;
        private RibbonGroupBox rpInsPicture;
        private RibbonButton rbInsPicture;
        private QatTopCtl qatTop;
        private GPanel pnlProtectedView;
        private GImage IconProtectedView;
        private GLabel lblProtectedView;
        private DORLAVIO.Ctrls.GButton btnClose;
        private DORLAVIO.Ctrls.GButton btnEnableEdit;
        private ContextMenuStrip menuInsLink;
        private ToolStripMenuItem MenuItemInsEditLink;
        private ContextMenuStrip menuStackWnd;
        private ToolStripMenuItem MenuItemStackH;
        private ToolStripMenuItem MenuItemStackV;
        private GPanel pnlFlashSearch;
        private ToolStripMenuItem 勿删ToolStripMenuItem;
        private ToolStripMenuItem MenuItemZoom300;
        private ToolStripMenuItem MenuItemZoom600;
        private RibbonGroupBox rbGbCnerHomeRegister;
        private RibbonButton rbHomeRegiste;
        private RibbonGroupBox rbGbCnerHomeFeedBack;
        private RibbonButton rbHomeFeedBack;
        private ContextMenuStrip menuZoomStatus;
        private ToolStripMenuItem MenuItemZoom10s;
        private ToolStripMenuItem MenuItemZoom25s;
        private ToolStripMenuItem MenuItemZoom50s;
        private ToolStripMenuItem MenuItemZoom75s;
        private ToolStripMenuItem MenuItemZoom100s;
        private ToolStripMenuItem MenuItemZoom125s;
        private ToolStripMenuItem MenuItemZoom150s;
        private ToolStripMenuItem MenuItemZoom200s;
        private ToolStripMenuItem MenuItemZoom300s;
        private ToolStripMenuItem MenuItemZoom400s;
        private ToolStripMenuItem MenuItemZoom600s;
        private GLinkLabel1 lblEnterPwd;
        private RibbonTabPage tpSupport;
        private RibbonGroupBoxContainer rbGbCnerSupprot;
        private RibbonGroupBox rpSupport;
        private RibbonButton rbSupFacebook;
        private RibbonGroupBox rpProduct;
        private RibbonButton rbProdUpdate;
        private RibbonGroupBox rbGbCnerHomeUpgrade;
        private RibbonButton rbHomeUpgrade;
        private RibbonGroupBox rbGbCnerInsUpgrade;
        private RibbonButton rbInsUpgrade;
        private RibbonGroupBox rbGbCnerPageUpgrade;
        private RibbonButton rbPageUpgrade;
        private RibbonGroupBox rbGbCnerViewUpgrade;
        private RibbonButton rbViewUpgrade;
        private RibbonGroupBox rbGbCnerConvUpgrade;
        private RibbonButton rbConvUpgrade;
        private RibbonGroupBox rbGbCnerForUpgrade;
        private RibbonButton rbForUpgrade;
        private GImage imgMiddle100;
        private RibbonButton rbSupportSuite;
        private RibbonGroupBox rbGbCnerSupRegister;
        private RibbonButton rbSupportRegister;
        private DORLAVIO.Ctrls.GButton btnContinuous;
        private DORLAVIO.Ctrls.GButton btnFaceContinuous;
        private DORLAVIO.Ctrls.GButton btnSingle;
        private DORLAVIO.Ctrls.GButton btnFacing;
        private RibbonButton rbHomeEdit;
        private RibbonButton rbHomeOCR;
        private RibbonGroupBox rpCreator;
        private RibbonButton rbConvCreatePDF;
        private RibbonTabPage tpSecurity;
        private RibbonGroupBoxContainer rbGbSecurity;
        private RibbonGroupBox rpEncrypt;
        private RibbonButton rbSecPassword;
        private RibbonSplitButton rbConOfficeWord;
        private RibbonSplitButton rbConOfficeExcel;
        private RibbonSplitButton rbConOfficePPT;
        private RibbonButton rbConOfficeImage;
        private RibbonButton rbConOfficeOther;
        private RibbonButton rbSupportPurchase;
        private RibbonButton rbHomePurchase;
        private RibbonButton rbInsPurchase;
        private RibbonButton rbViewPurchase;
        private RibbonButton rbPagesPurchase;
        private RibbonButton rbConvPurchase;
        private RibbonButton rbForPurchase;
        private RibbonGroupBox rbGbCnerSecRegister;
        private RibbonButton rbSecurityRegister;
        private RibbonButton rbSecurityPurchase;
        private RibbonButton rbSupportFAQ;
        private RibbonButton rbSupportReview;
        private RibbonButton rbSupportAbout;
        private ToolStripMenuItem MenuItemInsStickyNote;
        private ToolStripMenuItem MenuItemPencil;
        private ToolStripMenuItem MenuItemNewLink;
        private ToolStripMenuItem MenuItemNewWatermark;

        public EditorForm()
        {
            // Each Snap marks the end of one startup phase on Program.StartupTimerTrace. The time
            // of a phase is the gap between two labels that follow each other. A step moved
            // between two snaps is counted in that phase.
            TraceTimer.Snap($"EditorForm.ctor:Start", Program.StartupTimerTrace);
            InitializeComponent();
            TraceTimer.Snap($"EditorForm.ctor:InitializeComponent_End", Program.StartupTimerTrace);
            // Runs right after InitializeComponent, so the designer-created controls already exist
            // when the convert context menu is appended to them.
            AppendConvertContextMenu();
            TraceTimer.Snap($"EditorForm.ctor:AppendConvertContextMenu_End", Program.StartupTimerTrace);
            InitializeProject();
            TraceTimer.Snap($"EditorForm.ctor:InitializeProject_End", Program.StartupTimerTrace);
            // The panel is created after InitializeProject. Code that runs during
            // InitializeProject therefore still sees customEnabledPanel as null.
            customEnabledPanel = new GPanel();
            customEnabledPanel.Transparent = true;
            // The tooltip hooks are attached after InitializeProject. A tooltip assigned during
            // project initialisation is already set when the buttons are filtered by non-empty
            // ToolTip.
            FixRibbonButtonToolTip();
            TraceTimer.Snap($"EditorForm.ctor:FixRibbonButtonToolTip_End", Program.StartupTimerTrace);
            // This label comes right after the previous snap, so the last measured phase ends at
            // FixRibbonButtonToolTip. The PageChanged subscription below happens after the
            // ctor:End snap and is not timed.
            TraceTimer.Snap($"EditorForm.ctor:End", Program.StartupTimerTrace);

            // TipVisible is read once, when the form is constructed. If it becomes true later, no
            // PageChanged handler is added, so switching ribbon pages shows no tips until a new
            // EditorForm is created.
            if (TipVisible)
            {
                RibbonTopMenu.PageChanged += (a, b) =>
                {
                    // Tips are added again for the controls of the ribbon on every page change. No
                    // handler is removed anywhere in the code shown here.
                    AddTips(RibbonTopMenu.GControls);
                };
            }
        }

        /// <summary>
        /// 功能区下拉时点击按钮，暂时隐藏该按钮的提示；
        /// 鼠标进入按钮或功能区展开状态变化时恢复提示。
        /// </summary>
        void FixRibbonButtonToolTip()
        {
            Type type;

            //反射收集RibbonButton与RibbonSplitButton,暂时只处理这两种按钮类型。
            foreach (var item in this.GetType().GetFields(System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField))
            {
                type = item.FieldType;
                // IsAssignableFrom is called on the field's type, so it asks whether a
                // RibbonButton or RibbonSplitButton could be stored in that field. It does not ask
                // whether the field holds one of them.
                if (type.IsAssignableFrom(typeof(RibbonButton)) || type.IsAssignableFrom(typeof(RibbonSplitButton)))
                {
                    pendingToFixRibbonButtons.Add(item.GetValue(this) as GControl);
                }
            }

            foreach (GControl button in pendingToFixRibbonButtons)
            {
                // The tooltip is read once, here at construction. A button whose tooltip is empty
                // at this point gets no handlers, so a tooltip given to it later is never hidden
                // by rb_MouseDown.
                if (button.ToolTip != "")
                {
                    button.MouseDown += rb_MouseDown;
                    // Entering any hooked button restores the one cached tooltip, which can belong
                    // to another button. The pointer leaving the pressed button is enough to bring
                    // its tip back.
                    button.MouseEnter += (a, b) =>
                    {
                        RecoverCacheRibbonTooltip();
                    };
                }                
            }

            // A collapse or expand of the ribbon ends the drop-down that caused the tooltip to be
            // hidden, so the cached tooltip is put back here. This covers the case where the
            // pointer never enters another button.
            RibbonTopMenu.ExpandChanged += (a, b) =>
            {
                RecoverCacheRibbonTooltip();
            };
        }

        /// <summary>
        /// MouseDown handler for every collected ribbon button that had a tooltip. It hides the
        /// pressed button's tooltip while the ribbon is dropped down, so the tip does not cover the
        /// open drop-down.
        /// </summary>
        private void rb_MouseDown(object sender, MouseEventArgs e)
        {
            // Only GControl senders are handled. Anything else leaves the cache untouched.
            if (sender is GControl)
            {
                // The tooltip is hidden only while the ribbon is open as a drop-down over the
                // document. When the ribbon is not dropped down, the press instead restores any
                // tooltip still cached from an earlier press.
                if ((RibbonTopMenu as DropDownItemsControl).DropDown)
                {
                    GControl ctl = sender as GControl;
                    // Only one button is cached at a time. The slot is overwritten with a new
                    // object on each press made while the ribbon is dropped down.
                    cacheFixRibbonButtonToolTipData = new CacheFixRibbonButtonToolTipData();
                    cacheFixRibbonButtonToolTipData.Button = ctl;
                    // The text is saved before it is cleared. Clearing it first would cache the
                    // empty string, and the real tooltip could not be restored.
                    cacheFixRibbonButtonToolTipData.ToolTip = ctl.ToolTip;
                    // An empty ToolTip is what hides the tip. The same empty value makes
                    // FixRibbonButtonToolTip skip a button, but that check has already run.
                    ctl.ToolTip = "";
                }
                else
                {
                    RecoverCacheRibbonTooltip();
                }
            }
        }

        /// <summary>
        /// Writes the saved text back to the button it came from, then empties the cache. Because
        /// of that, repeated calls from MouseEnter, ExpandChanged and MouseDown do nothing until
        /// the next press caches another tooltip.
        /// </summary>
        private void RecoverCacheRibbonTooltip()
        {
            // Null means no tooltip is hidden. This is the state after construction and after
            // every restore.
            if (cacheFixRibbonButtonToolTipData != null)
            {
                cacheFixRibbonButtonToolTipData.Button.ToolTip = cacheFixRibbonButtonToolTipData.ToolTip;
                // Clearing the cache keeps a later restore from writing stale text over a tooltip
                // that was changed after this one was restored.
                cacheFixRibbonButtonToolTipData = null;
            }
        }
    }
}
