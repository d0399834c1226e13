/*
 * Builds the main editor window and stops ribbon button tooltips from showing after a button is
 * pressed while the ribbon is dropped down. The constructor runs designer setup and project setup,
 * logging a timing snapshot after each step. It then gathers the form's ribbon buttons through
 * reflection and wires their mouse events. Pressing one of these buttons while the ribbon is
 * dropped down stores that button and its tooltip in a single cache slot and blanks the tooltip.
 * Entering a button, pressing one while the ribbon is not dropped down, or a change in the
 * ribbon's expand state writes the stored text back and empties the slot.
 */
namespace PdfEditor.Forms
{
    using global::BLL;
    using Common;
    using Microsoft.Win32;
    using PdfEditor.BLL;
    using PdfEditor.BLL.Selectors;
    using PdfEditor.Controls;
    using PdfEditor.Controls.Search;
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
    using static PdfEditor.Controls.GuidePage;
    using PdfEditor.Properties;
    using global::BLL.TraceProfiles;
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
        private bool isFontSetting = true;
        private string oldFontName = string.Empty;

        PdfNavigation PdfNavigation;
        PdfListView PdfListView;
        private DocSearch searchCache;
        private FileTabPanel fileTabPanel;
        private System.Windows.Forms.Timer autoUpdateTimer;
        private EditorFormMgr editorFormMgr;
        private RegisterMgr registerMgr;
        /// <summary>
        /// Holds at most one button and its saved tooltip text at a time; null means no tooltip is
        /// currently blanked.
        /// </summary>
        private EditorForm.CacheFixRibbonButtonToolTipData cacheFixRibbonButtonToolTipData;
        private bool ribbonMenuExpand;
        private MenuStateMgr menuMgr;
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

        private bool isTrackBarTrigger = true;
        /// <summary>
        /// Filled by FixRibbonButtonToolTip from the form's own fields; it is created inline so it
        /// already exists when the constructor body runs.
        /// </summary>
        private List<GControl> pendingToFixRibbonButtons = new List<GControl>();
        private bool printControlRunningNow;
        private bool formClosing;
        private bool ignoreBeefitForm;

        private IContainer components;
        private PdfNavigation pdfNavigation;
        private PdfListView pdfListView;

        public EditorForm()
        {
            // Each snapshot is tagged with the step just finished and recorded against
            // Program.StartupTimerTrace, so the gaps between snapshots time the individual startup
            // steps.
            TraceTimer.Snap($"EditorForm.ctor:Start", Program.StartupTimerTrace);
            // This must come before FixRibbonButtonToolTip, because it assigns the designer fields
            // that method reads by reflection; before this call they are null and would be
            // skipped.
            InitializeComponent();
            TraceTimer.Snap($"EditorForm.ctor:InitializeComponent_End", Program.StartupTimerTrace);
            AppendConvertContextMenu();
            TraceTimer.Snap($"EditorForm.ctor:AppendConvertContextMenu_End", Program.StartupTimerTrace);
            InitializeProject();
            TraceTimer.Snap($"EditorForm.ctor:InitializeProject_End", Program.StartupTimerTrace);
            customEnabledPanel = new GPanel();
            customEnabledPanel.Transparent = true;
            // The ToolTip text is checked inside this call, so a button whose tooltip is empty at
            // this moment gets no handlers even if text is set later.
            FixRibbonButtonToolTip();
            TraceTimer.Snap($"EditorForm.ctor:FixRibbonButtonToolTip_End", Program.StartupTimerTrace);
            TraceTimer.Snap($"EditorForm.ctor:End", Program.StartupTimerTrace);

            // TipVisible is read only once, here; when it is true, the ribbon's current controls
            // are passed to AddTips each time its page changes.
            if (TipVisible)
            {
                RibbonTopMenu.PageChanged += (a, b) =>
                {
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
            // Only the form's own fields: Mono's WinForms keeps internal fields of type object in
            // Control, which the filter below would take for buttons.
            foreach (var item in this.GetType().GetFields(System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.DeclaredOnly))
            {
                type = item.FieldType;
                // IsAssignableFrom is called on the field's type, so it asks whether a
                // RibbonButton or RibbonSplitButton could be stored in that field. It does not ask
                // whether the field holds one of them.
                // A field the designer never assigns holds no button and is left out.
                if ((type.IsAssignableFrom(typeof(RibbonButton)) || type.IsAssignableFrom(typeof(RibbonSplitButton))) && item.GetValue(this) != null)
                {
                    // For example, a field declared as RibbonButton passes, and so does one
                    // declared as object, since an object field could hold a RibbonButton.
                    pendingToFixRibbonButtons.Add(item.GetValue(this) as GControl);
                }
            }

            // Only buttons with non-empty tooltip text get handlers, because the others have
            // nothing to hide or restore.
            foreach (GControl button in pendingToFixRibbonButtons)
            {
                if (button.ToolTip != "")
                {
                    button.MouseDown += rb_MouseDown;
                    // Entering any wired button puts back a tooltip blanked by an earlier press,
                    // whether on this button or another one.
                    button.MouseEnter += (a, b) =>
                    {
                        RecoverCacheRibbonTooltip();
                    };
                }                
            }

            // A change in the ribbon's expand state also writes the stored tooltip back, so a
            // blanked tooltip does not outlast the drop-down state.
            RibbonTopMenu.ExpandChanged += (a, b) =>
            {
                RecoverCacheRibbonTooltip();
            };
        }

        /// <summary>
        /// Attached only to the buttons that FixRibbonButtonToolTip collected with a non-empty
        /// tooltip.
        /// </summary>
        private void rb_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is GControl)
            {
                // RibbonTopMenu is read as a DropDownItemsControl; the tooltip is blanked only
                // when its DropDown flag is true, and any other press restores the cached one
                // instead.
                if ((RibbonTopMenu as DropDownItemsControl).DropDown)
                {
                    GControl ctl = sender as GControl;
                    // The text is saved before it is cleared, so RecoverCacheRibbonTooltip can put
                    // back exactly what the button had.
                    cacheFixRibbonButtonToolTipData = new CacheFixRibbonButtonToolTipData();
                    cacheFixRibbonButtonToolTipData.Button = ctl;
                    cacheFixRibbonButtonToolTipData.ToolTip = ctl.ToolTip;
                    ctl.ToolTip = "";
                }
                else
                {
                    RecoverCacheRibbonTooltip();
                }
            }
        }

        private void RecoverCacheRibbonTooltip()
        {
            // Setting the slot to null afterwards makes repeat calls do nothing, so the several
            // events that call this can fire in any order or more than once.
            if (cacheFixRibbonButtonToolTipData != null)
            {
                cacheFixRibbonButtonToolTipData.Button.ToolTip = cacheFixRibbonButtonToolTipData.ToolTip;
                cacheFixRibbonButtonToolTipData = null;
            }
        }
    }
}
