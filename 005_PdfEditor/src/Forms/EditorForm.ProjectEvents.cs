/*
 * Connects the editor form to its project, document, registration and live-update events, and
 * keeps the window title, ribbon, menus and page counters in step with them. InitializeProject
 * creates EditorProj, menuMgr and registerMgr and subscribes to the project's load and close
 * events. Each load then attaches the document's progress, watermark, save and undo/redo handlers,
 * records usage data and sets the title and menu state; a close resets the page and search
 * controls. Callbacks from the PDF library or from background checks can arrive off the UI thread,
 * so most handlers marshal onto it with Invoke or BeginInvoke before touching controls.
 * EditorForm_Load and the file handlers use the objects InitializeProject creates, so it has to
 * run first.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using nsPDFEditor_CLR;
using Common;
using Common.Tasks;
using Common.Utils;
using LiveUpdate;
using BLL;
using BLL.TraceProfiles;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Controls;
using PdfEditor.Forms.Creator;
using PdfEditor.Forms.GARNOVO;
using PdfEditor.Forms.GARNOVORegChecker;
using Syromex.GARNOVO;

namespace PdfEditor.Forms
{
    public partial class EditorForm : BaseForm
    {
        #region Init multi-language

        /// <summary>
        /// Sets localized tooltips on a few context-menu items and the message cbForFont uses when
        /// a font is not found; EditorForm_Load calls it as its last step.
        /// </summary>
        private void FixMultiLanguage()
        {
            MenuItemPencilEraser.ToolTipText = CommonLanguages.Info_Menu_MenuPencil_MenuItemPencilEraser_Tooltip;

            MenuItemInsTxtBox.ToolTipText = CommonLanguages.Info_Menu_menuTextBox_MenuItemInsTxtBox_Tooltip;

            MenuItemDelWatermark.ToolTipText = CommonLanguages.Info_Menu_MenuWatermark_MenuItemDelWatermark_Tooltip;

            replaceWatermarkToolStripMenuItem1.ToolTipText = CommonLanguages.Info_Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1_Tooltip;

            MenuItemInsEditLink.ToolTipText = CommonLanguages.Info_Menu_menuInsLink_MenuItemInsEditLink_Tooltip;

            cbForFont.NotFoundFontMessageFormat = CommonLanguages.Info_Info_FontComboBox_NotFound;
        }

        #endregion

        /// <summary>
        /// Runs on a tool change: records a usage sample for the tool being left, then brings the
        /// ribbon's radio buttons and the menus in line with the tool now set on pdfListView.
        /// </summary>
        private void PageStatus_PageStatusChanged(object sender, PageStatus.PageStatusChangedArgs e)
        {
            UEDataCollect.CustomStringDataCollect("101042030801", UEBaseData.GetEditModeTime(e.OrgToolType, UEBaseData.globleUEData));

            // oldEditMode holds the last mode that was not AnnotationEdit; leaving AnnotationEdit
            // keeps the earlier value.
            if (e.OrgToolType != ToolType.AnnotationEdit)
            {
                this.oldEditMode = e.OrgToolType;
            }

            ToolType toolType = this.pdfListView.PageStatus.ToolType;
            // The crop button follows the current tool directly, so it is unchecked as soon as any
            // other tool is set.
            this.rbPagesCrop.Checked = (toolType == ToolType.PageCrop);

            // The Checked tests keep the mode switch from running again when the ribbon already
            // shows that mode; tool types other than Read and Hand leave the home buttons as they
            // are.
            if ((toolType == ToolType.Read) && !this.rbHomeSelTxt.Checked)
            {
                this.ToSelTxtEditMode();
            }
            else if ((toolType == ToolType.Hand) && !this.rbHomeHand.Checked)
            {
                this.ToHandEditMode();
            }

            // The menu refresh comes last, so it sees the final edit mode and button state.
            this.menuMgr.SetMenuState(StateType.EditModeChange);
        }

        private void EditorProj_CurrentSelectObjChanged(object sender, EventArgs e)
        {
            this.menuMgr.SetMenuState(StateType.SelectedObjChange);
        }

        /// <summary>
        /// The project can raise FileClosed off the UI thread; Invoke waits, so the reset is done
        /// before the handler returns.
        /// </summary>
        private void EditorProj_FileClosed(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    new MethodInvoker(delegate
                                          {
                                              FileCloseDataReset();
                                          }
                        ));
            }
            else
            {
                FileCloseDataReset();
            }
        }

        /// <summary>
        /// Clears the search box, sets both page counters to "0", tells the search cache the
        /// document is gone and switches the menus to the closed-document state.
        /// </summary>
        private void FileCloseDataReset()
        {
            int docOpendTime = UEBaseData.globleUEData.GetDocOpendTime();
            // A sample is recorded only when GetDocOpendTime returns 5 or more: 4 records nothing,
            // 5 or 12 records one count.
            if (docOpendTime >= 5)
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020902", "OpenOver5s");
            }
            this.txtFlashSearch.Clear();
            this.txtCurrPage.Text = "0";
            this.lblTotalPages.Text = "0";

            this.searchCache.CloseDocSearch();

            this.menuMgr.SetMenuState(StateType.DocumentClosed);
        }

        /// <summary>
        /// FileLoaded does the UI setup first; the handlers below are then attached to the Document
        /// the project holds at this point.
        /// </summary>
        private void EditorProj_FileLoaded(object sender, EventArgs e)
        {
            this.FileLoaded();

            EditorProj.Document.OperationProgressEvented += Document_OperationProgressEvented;
            EditorProj.Document.WatermarkMgr.OnWatermarkEvent += WatermarkMgr_OnWatermarkEvent;

            // Each load builds a fresh LibPDFNotify for watermark notifications; its progress is
            // scaled in regWatermarkNotifyObj_OnNotifyEvent.
            regWatermarkNotifyObj = new LibPDFNotify();
            regWatermarkNotifyObj.OnNotifyEvent += regWatermarkNotifyObj_OnNotifyEvent;

            // The OCR tooltip depends on LibOcrMgr.CanOcr when the file loads.
            rbHomeOCR.ToolTip = LibOcrMgr.CanOcr ? CommonLanguages.Info_OCRNormalToolTips : CommonLanguages.Info_NoInstallOCR;
        }

        /// <summary>
        /// Turns watermark progress callbacks into a percentage for pgsForm. Data is either a
        /// ClrProgressData in thousandths or a value whose text parses as an int. A parse that
        /// fails leaves 0. Other notification types are ignored.
        /// </summary>
        private void WatermarkMgr_OnWatermarkEvent(object sender, PdfEventArgs e)
        {
            int progress = 0;
            ClrProgressData data = e.Data as ClrProgressData;

            switch (e.NotifyId)
            {
                case ClrNotification.Type.WatermarkPreDesignCallBack:
                case ClrNotification.Type.WatermarkAddCallBack:
                case ClrNotification.Type.WatermarkReplaceCallBack:
                case ClrNotification.Type.WatermarkDeleteCallBack:
                    {
                        if (data == null)
                        {
                            int num;
                            int.TryParse(e.Data.ToString(), out num);
                            progress = num;
                        }
                        else
                        {
                            // Integer division: 755 thousandths gives 75, and 1000 gives 100.
                            progress = data.Permill / 10;
                        }
                        if (pgsForm != null)
                        {
                            pgsForm.Progress = progress;
                        }

                        // Only add, replace and delete refresh the UI at 100; pre-design progress
                        // reaching 100 only updates the progress form. BeginInvoke queues the
                        // refresh without blocking the calling thread.
                        if (progress >= 100 && e.NotifyId != ClrNotification.Type.WatermarkPreDesignCallBack)
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke(
                                    new MethodInvoker(delegate
                                                          {
                                                              UpdateUI();
                                                          }
                                        ));
                            }
                            else
                            {
                                UpdateUI();
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Handles page operations and watermark redesign. For the page operations Data is cast to
        /// ClrProgressData, and nothing happens until Permill is exactly 1000, so progress in
        /// between returns at once.
        /// </summary>
        private void Document_OperationProgressEvented(object sender, PdfEventArgs e)
        {
            switch (e.NotifyId)
            {
                case ClrNotification.Type.RunOptimizePagesCallBack:
                case ClrNotification.Type.RunExtractPagesCallBack:
                case ClrNotification.Type.RunDeletePagesCallBack:
                case ClrNotification.Type.RunRotatePagesCallBack:
                case ClrNotification.Type.RunCropPagesCallBack:
                    {
                        ClrProgressData data = (ClrProgressData)e.Data;
                        if (data.Permill != 1000)
                        {
                            return;
                        }

                        // The page list is reloaded on the calling thread before the UI refresh is
                        // queued, so UpdateUI reads the pages as they are after the operation.
                        EditorProj.Document.ReloadPageList();

                        // Any pending crop rectangle is cleared after every finished page
                        // operation, not only crops, on the UI thread with the UI refresh.
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(
                                new MethodInvoker(delegate
                                                      {
                                                          this.UpdateUI();

                                                          this.UpdateUndoRedoState();
                                                          pdfListView.ClearCrop();
                                                      }));
                        }
                        else
                        {
                            this.UpdateUI();

                            this.UpdateUndoRedoState();
                            pdfListView.ClearCrop();
                        }
                        break;
                    }

                //异步加载水印成功，进度事件触发的时候需要刷新分页图
                case ClrNotification.Type.WatermarkRedesignCallBack:
                {
                    // Unlike page operations, a redesign notification reloads and refreshes on
                    // every callback, whatever its progress value.
                    EditorProj.Document.ReloadPageList();

                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(
                            new MethodInvoker(delegate
                                                  {
                                                      this.UpdateUI();
                                                  }));
                    }
                    else
                    {
                        this.UpdateUI();
                    }

                    break;
                }
            }
        }

        #region "Procedure"

        /// <summary>
        /// Re-enters itself on the UI thread with a blocking Invoke and returns, so the body below
        /// always runs on the UI thread.
        /// </summary>
        private void FileLoaded()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.FileLoaded));
                return;
            }

            // InitUEData has to come first: the collect calls below read globleUEData, which it
            // fills from the project.
            UEBaseData.InitUEData(EditorProj);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020901", "OpenSuccess");
            UEDataCollect.CustomStringDataCollect("101042030601", UEBaseData.globleUEData.PDFProducer);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020602", UEBaseData.GetDetailVersion(UEBaseData.globleUEData.PDFVersion));
            UEDataCollect.CustomStringDataCollect("101042030603", UEBaseData.globleUEData.PDFSize);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020604", UEBaseData.globleUEData.PDFPageSize);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020605", UEBaseData.globleUEData.PDFPagesCount);
            // On a save-as reload the view mode, zoom and navigation pane are not set again and
            // keep their state.
            if (!this.EditorProj.IsSaveAs)
            {
                this.InitViewModeAndZoom();
                this.pdfNavigation.ShowDefaultNav();
            }

            this.EditorProj.ViewJump.InitViewJump();

            // SaveChanged and UndoRedoChanged are attached here, per load, on the Document just
            // loaded.
            this.EditorProj.Document.SaveChanged += Document_SaveChanged;
            this.EditorProj.Document.UndoRedoChanged += Document_UndoRedoChanged;

            this.SetTitle();

            // The save button's start state comes from IsCanSave; the menus then switch to the
            // loaded state.
            qatTop.DicGcontrol[ctlSave].Enabled = IsCanSave();
            UpdatepnlSwitchPageState();
            this.menuMgr.SetMenuState(StateType.DocumentLoaded);
        }

        private void Document_UndoRedoChanged(object sender, EventArgs e)
        {
            UpdateUndoRedoState();
        }

        /// <summary>
        /// Updates both save buttons, in the quick access toolbar and in the file tab panel, from
        /// IsCanSave. Off the UI thread the update is queued without blocking.
        /// </summary>
        private void Document_SaveChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                    {
                        qatTop.DicGcontrol[ctlSave].Enabled = IsCanSave();
                        this.fileTabPanel.DicGControls[saveKey].Enabled = IsCanSave();
                    }));
            }
            else
            {
                qatTop.DicGcontrol[ctlSave].Enabled = IsCanSave();
                this.fileTabPanel.DicGControls[saveKey].Enabled = IsCanSave();
            }
        }

        /// <summary>
        /// Builds "file - AppName (Unregistered)". For example, loaded a.pdf in an unregistered
        /// non-beta build gives "a.pdf - AppName (Unregistered)" with localized text. A registered
        /// or Beta build drops the suffix, and no loaded file drops the name part.
        /// </summary>
        private void SetTitle()
        {
            MethodInvoker method = delegate
                {
                    string fileName = this.EditorProj.Loaded ? string.Format("{0} - ", Path.GetFileName(this.EditorProj.FileName)) : string.Empty;
                    string sec = this.registerMgr.Registered || AppEnvironment.VersionType == VersionType.Beta ? string.Empty : string.Format(" ({0})", CommonLanguages.Unregistered);
                    this.Text = string.Format("{0}{1}{2}", fileName, CommonLanguages.AppName, sec);
                    this.Invalidate();
                };

            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method.Invoke();
            }
        }

        /// <summary>
        /// menuMgr raises StateChange from whatever thread calls SetMenuState; ModifyMenuState is
        /// run on the UI thread, waiting with Invoke.
        /// </summary>
        private void menuMgr_StateChange(StateType stateType)
        {
            MethodInvoker method = delegate
            {
                this.ModifyMenuState(stateType);
            };

            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                this.ModifyMenuState(stateType);
            }
        }

        #endregion

        #region "Function"

        /// <summary>
        /// With no Document open, undo, redo and save all report false.
        /// </summary>
        private bool IsCanUndo()
        {
            return (this.EditorProj.Document == null) ? false : this.EditorProj.Document.CanUndo;
        }

        private bool IsCanRedo()
        {
            return (this.EditorProj.Document == null) ? false : this.EditorProj.Document.CanRedo;
        }

        private bool IsCanSave()
        {
            // A new file can be saved even while the document reports CanSave as false.
            return (this.EditorProj.Document == null) ? false : (this.EditorProj.Document.CanSave || this.EditorProj.IsNewFile);
        }

        #endregion

        private void DefineToolBarLayout()
        {
            // Puts cbForFont alone in the first row of a large group, with the bold, italic,
            // color, size and zoom controls in the second row.
            this.rtbFmtFont.LayoutDefinition = "[{Large,[{Row1,[cbForFont]},{Row2,[rbForBold,rbForItalic,rsForColor,cbFontSize,rbForFontZoomIn,rbForFontZoomOut]}]},]";
        }

        /// <summary>
        /// Set only inside this class, by InitializeProject.
        /// </summary>
        public EditorProj EditorProj
        {
            get;
            private set;
        }

        public PageStatus PageStatus
        {
            // Forwards to PdfListView's page status, the same object whose ToolType
            // PageStatus_PageStatusChanged reads.
            get { return this.PdfListView.PageStatus; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so Load handlers run before LoadLanguage sets the
            // menu texts.
            base.OnLoad(e);
            LoadLanguage();
        }

        /// <summary>
        /// Fills the context menus' texts and tooltips from CommonLanguages: insert, watermark,
        /// stacking, quick access, help, bottom toolbar and bookmark page-mode items.
        /// </summary>
        private void LoadLanguage()
        {
            MenuItemInsStickyNote.Text = CommonLanguages.Info_MenuItemInsStickyNote;
            MenuItemNewWatermark.Text = CommonLanguages.Info_MenuItemNewWatermark;
            MenuItemPencil.Text = CommonLanguages.Info_MenuItemPencil;
            MenuItemNewLink.Text = CommonLanguages.Info_MenuItemNewLink;

            MenuItemInsStickyNote.ToolTipText = CommonLanguages.Info_Info_MenuItemInsStickyNote_Tooltip;
            MenuItemNewWatermark.ToolTipText = CommonLanguages.Info_Info_MenuItemNewWatermark_Tooltip;
            MenuItemPencil.ToolTipText = CommonLanguages.Info_Info_MenuItemPencil_Tooltip;
            MenuItemNewLink.ToolTipText = CommonLanguages.Info_Info_MenuItemNewLink_Tooltip;

            MenuItemDelWatermark.Text = CommonLanguages.Menu_MenuWatermark_MenuItemDelWatermark;
            replaceWatermarkToolStripMenuItem1.Text = CommonLanguages.Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1;
            MenuItemStackH.Text = CommonLanguages.Menu_menuStackWnd_MenuItemStackH;
            MenuItemStackV.Text = CommonLanguages.Menu_menuStackWnd_MenuItemStackV;
            MenuItemStackH.ToolTipText = CommonLanguages.Info_Menu_menuStackWnd_MenuItemStackH_Tooltip;
            MenuItemStackV.ToolTipText = CommonLanguages.Info_Menu_menuStackWnd_MenuItemStackV_Tooltip;

            MenuItemInsTxtBox.Text = CommonLanguages.Menu_menuTextBox_MenuItemInsTxtBox;
            MenuItemPencilEraser.Text = CommonLanguages.Menu_MenuPencil_MenuItemPencilEraser;

            MenuItemInsEditLink.Text = CommonLanguages.Menu_menuInsLink_MenuItemInsEditLink;

            MenuItemRemoveAccess.Text = CommonLanguages.Menu_MenuQATEx_MenuItemRemoveAccess;
            MenuItemAddQuickAccess.Text = CommonLanguages.Menu_MenuQATEx_MenuItemAddQuickAccess;
            MenuItemAddGroupQucikAccess.Text = CommonLanguages.Menu_MenuQATEx_MenuItemAddGroupQucikAccess;
            MenuItemShowAccess.Text = CommonLanguages.Menu_MenuQATEx_MenuItemShowAccess;
            MenuItemMinimizeRibbon.Text = CommonLanguages.Menu_MenuQATEx_MenuItemMinimizeRibbon;

            MenuItemOnlineHelp.Text = CommonLanguages.Menu_Menuhelp_MenuItemOnlineHelp;
            MenuItemPurchase.Text = CommonLanguages.Menu_Menuhelp_MenuItemPurchase;
            MenuItemRegister.Text = CommonLanguages.Menu_Menuhelp_MenuItemRegister;
            MenuItemSupportCenter.Text = CommonLanguages.Menu_Menuhelp_MenuItemSupportCenter;
            MenuItemContact.Text = CommonLanguages.Menu_Menuhelp_MenuItemContact;
            MenuItemProductPage.Text = CommonLanguages.Menu_Menuhelp_MenuItemProductPage;
            MenuItemUpdates.Text = CommonLanguages.Menu_Menuhelp_MenuItemUpdates;
            MenuItemHelper.Text = CommonLanguages.Menu_Menuhelp_MenuItemHelper;
            MenuItemAbout.Text = CommonLanguages.Menu_Menuhelp_MenuItemAbout;

            MenuItemProcess.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemProcess;
            MenuItemFirstPage.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemFirstPage;
            MenuItemPreviousPage.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemPreviousPage;
            MenuItemGotoPage.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemGotoPage;
            MenuItemNextPage.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemNextPage;
            MenuItemLastPage.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemLastPage;
            MenuItemSingle.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemSingle;
            MenuItemContinuous.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemContinuous;
            MenuItemFacing.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemFacing;
            MenuItemFacingContinuous.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemFacingContinuous;
            MenuItemPercentList.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemPercentList;
            MenuItemFitWidth.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemFitWidth;
            MenuItemFitPage.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemFitPage;
            MenuItemZoomSlider.Text = CommonLanguages.Menu_MenuBottomTS_MenuItemZoomSlider;

            MenuItemBMSingle.Text = CommonLanguages.Menu_MenuBmPageMode_MenuItemBMSingle;
            MenuItemBMContinuous.Text = CommonLanguages.Menu_MenuBmPageMode_MenuItemBMContinuous;
            MenuItemBMFacing.Text = CommonLanguages.Menu_MenuBmPageMode_MenuItemBMFacing;
            MenuItemBMFacingCon.Text = CommonLanguages.Menu_MenuBmPageMode_MenuItemBMFacingCon;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Non-beta builds start a registration check; an unregistered copy sends an empty
            // email. The result comes back through ProductClient.CheckComplete, which
            // EditorForm_Load subscribes to in the same builds.
            if (AppEnvironment.VersionType != VersionType.Beta)
            {
                ProductClient.RegCheck(registerMgr.Registered ? registerMgr.Email : "", CommonTools.GetMultilanguageName(), RegCheckType.CheckOnStart);
            }
        }

        /// <summary>
        /// Removes the handlers this form attached to ProductClient and registerMgr, so they no
        /// longer call into a disposed form.
        /// </summary>
        private void EditorForm_Disposed(object sender, EventArgs e)
        {
            ProductClient.CheckComplete -= GARNOVORegCheckClient_CheckComplete;
            if (this.registerMgr != null)
            {
                this.registerMgr.RegisterChanged -= this.registerMgr_RegisterChanged;
            }
        }

        /// <summary>
        /// The check result can arrive on another thread. BeginInvoke needs a live window handle,
        /// so nothing is queued once the form is disposed or before its handle exists.
        /// </summary>
        private void GARNOVORegCheckClient_CheckComplete(RegCheckResult CheckResult, string Message)
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                this.BeginInvoke(new RegCheckCallBack(this.GARNOVOCheck), new object[]
                                                                          {
                                                                              CheckResult,
                                                                              Message
                                                                          });
            }
        }

        private void GARNOVOCheck(RegCheckResult CheckResult, string Message)
        {
            // The form can be disposed between the BeginInvoke and this call running, so this is
            // tested again.
            if (this.IsDisposed)
            {
                return;
            }

            Trace.WriteLine("GARNOVOCheck: " + CheckResult);
            // OK, Warning and Error share one path, Quit unregisters; any other result is only
            // traced.
            switch (CheckResult)
            {
                case RegCheckResult.OK:
                case RegCheckResult.Warning:
                case RegCheckResult.Error:
                    GARNOVOCheckOk(CheckResult, Message);
                    break;

                case RegCheckResult.Quit:
                    GARNOVOCheckQuit(CheckResult, Message);
                    break;
            }
        }

        private void GARNOVOCheckOk(RegCheckResult CheckResult, string Message)
        {
            // Only a Warning shows VictimForm. It appears at most once per form because of
            // checkWarnReminded, and only while ShowVictimInfo is on; OK and Error do nothing
            // here.
            if (CheckResult == RegCheckResult.Warning && AppSetting.Insance.ShowVictimInfo && !checkWarnReminded)
            {
                checkWarnReminded = true;
                using (VictimForm victimForm = new VictimForm(Message))
                {
                    // A dialog owned by a minimized form is centered on the screen instead of on
                    // the form.
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        victimForm.StartPosition = FormStartPosition.CenterScreen;
                    }

                    victimForm.ShowDialog(this);
                }
            }
        }

        private void GARNOVOCheckQuit(RegCheckResult CheckResult, string Message)
        {
            // Unregisters first, so SetTitle picks up the unregistered suffix straight away.
            this.registerMgr.DoUnregistered();
            this.SetTitle();
            // ShowVictimInfo is turned back on, so a later Warning result can show its dialog
            // again.
            AppSetting.Insance.ShowVictimInfo = true;
            // checkQuitReminded limits the failure dialog to once per form, though each Quit still
            // unregisters.
            if (!checkQuitReminded)
            {
                checkQuitReminded = true;
                using (FailRegisterForm failRegisterForm = new FailRegisterForm(Message))
                {
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        failRegisterForm.StartPosition = FormStartPosition.CenterScreen;
                    }

                    failRegisterForm.ShowDialog(this);
                }
            }
        }
        /// <summary>
        /// Runs a registration check through the task dispatcher queue rather than on the UI
        /// thread, only for a registered non-beta build.
        /// </summary>
        private void CheckAfterRegisted()
        {
            if (registerMgr.Registered && AppEnvironment.VersionType != VersionType.Beta)
            {
                SimpleActionTaskItem simpleActionTaskItem = new SimpleActionTaskItem(delegate(object _arg)
                {
                    ProductClient.RegCheck(registerMgr.Email, CommonTools.GetMultilanguageName(), RegCheckType.CheckOnRegister);
                });
                QueueTaskDispatcherAgent.Instance.AddTaskItem(simpleActionTaskItem, null, null);
            }
        }

        public string[] pdfFileNames
        { get; set; }

        /// <summary>
        /// this() runs the parameterless constructor first; the file names are only stored here.
        /// </summary>
        public EditorForm(string[] pdfFileNames)
            : this()
        {
            this.pdfFileNames = pdfFileNames;
        }

        private void pdfListView_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling asks the list view to work out which pages need rendering now.
            pdfListView.GetNeedRenderPages();
        }

        /// <summary>
        /// Runs the form's startup steps in a fixed order and records a timing snapshot after each
        /// one. It subscribes to EditorProj events, so InitializeProject must already have created
        /// the project.
        /// </summary>
        private void EditorForm_Load(object sender, EventArgs e)
        {
            Trace.WriteLine("EditorForm_Load");
            TraceTimer.Snap("EditorForm_Load:Start", Program.StartupTimerTrace);

            this.InitCreator();

            TraceTimer.Snap("EditorForm_Load:InitCreator_End", Program.StartupTimerTrace);

            // Setting the update period is queued on the task dispatcher, so it does not hold up
            // the load.
            SimpleActionTaskItem simpleActionTaskItem = new SimpleActionTaskItem(delegate(object a)
            {
                LiveUpdate.LiveUpdate.SetUpdatePeriod(Config.Instance.update.UpdatePeriod);
            });
            QueueTaskDispatcherAgent.Instance.AddTaskItem(simpleActionTaskItem, null, null);

            TraceTimer.Snap("EditorForm_Load:LiveUpdate.LiveUpdate.SetUpdatePeriod_End", Program.StartupTimerTrace);

            this.InitContentViews();

            TraceTimer.Snap("EditorForm_Load:InitContentViews_End", Program.StartupTimerTrace);

            this.InitSearchStatusBar();

            TraceTimer.Snap("EditorForm_Load:InitSearchStatusBar_End", Program.StartupTimerTrace);

            this.SetReactionMenu(false);

            TraceTimer.Snap("EditorForm_Load:SetReactionMenu_End", Program.StartupTimerTrace);

            this.EditorProj.NeedOwnerPwdChanged += Document_NeedOwnerPwdChanged;

            //视图为改变的时候更改下一页，上一页的可用状态
            this.EditorProj.ViewJump.CurrentViewChangedEvent += ViewJump_CurrentViewChangedEvent;

            // Beta builds that have not yet been told they can upgrade start an asynchronous check
            // through the delegate's BeginInvoke. The answer comes through CheckAppCanUpdateEvent
            // to LiveUpdate_CheckAppCanUpdate.
            if (AppEnvironment.VersionType == VersionType.Beta && !canUpgradeGloble)
            {
                LiveUpdate.LiveUpdate.CheckAppCanUpdateEvent += this.LiveUpdate_CheckAppCanUpdate;
                LiveUpdate.LiveUpdate.AsycCheckAppCanUpdteHandler asycCheckAppCanUpdteHandler = new LiveUpdate.LiveUpdate.AsycCheckAppCanUpdteHandler(LiveUpdate.LiveUpdate.CheckCanAppUpdate);
                asycCheckAppCanUpdteHandler.BeginInvoke(AppSetting.ProductId, RegisterMgr.EditorRegister.Email, CommonTools.GetVersion(CommonTools.GetAppVersion(), 3), null, null);
            }

            TraceTimer.Snap("EditorForm_Load:UpdateHandle_End", Program.StartupTimerTrace);

            this.SetTitle();

            TraceTimer.Snap("EditorForm_Load:SetTitle_End", Program.StartupTimerTrace);

            this.UpdateRegistControl();

            TraceTimer.Snap("EditorForm_Load:UpdateRegistControl_End", Program.StartupTimerTrace);

            // Registration events are hooked only in non-beta builds, the same condition OnShown
            // uses to start the check.
            if (AppEnvironment.VersionType != VersionType.Beta)
            {
                this.registerMgr.RegisterChanged += new Register.RegisterEventHandle(registerMgr_RegisterChanged);
                ProductClient.CheckComplete += new RegCheckCallBack(GARNOVORegCheckClient_CheckComplete);
            }

            FixMultiLanguage();

            TraceTimer.Snap("EnditorForm_Loaded_End", Program.StartupTimerTrace);
        }

        #region Creator

        private void InitCreator()
        {
            Creator.Creator.Instance.Init();
        }

        #endregion Creator

        #region viewJump Nav

        //视图为改变的时候更改下一页，上一页的可用状态
        private void ViewJump_CurrentViewChangedEvent(bool isAddNewView)
        {
            // Right after a new view is added, Next is disabled whatever CanNextView reports;
            // Previous always follows CanPrevView.
            rbViewNext.Enabled = !isAddNewView && EditorProj.ViewJump.CanNextView;
            rbViewPrevious.Enabled = EditorProj.ViewJump.CanPrevView;
        }

        #endregion viewJump Nav

        #region "LiveUpdata"

        private void LiveUpdate_CheckAppCanUpdate(bool canUpdate)
        {
            // The update check calls back from its asynchronous call; Invoke moves it to the UI
            // thread and waits.
            if (this.InvokeRequired)
            {
                {
                    this.Invoke(new LiveUpdate.LiveUpdate.CheckAppCanUpdateEventHandler(this.CheckCanUpdateEnd), new object[]
						{
							canUpdate
						});
                    return;
                }
            }

            this.CheckCanUpdateEnd(canUpdate);
        }

        private void CheckCanUpdateEnd(bool canUpdate)
        {
            // Stores the answer in canUpgradeGloble, which EditorForm_Load tests before starting
            // the beta update check, then refreshes the registration controls.
            canUpgradeGloble = canUpdate;
            this.UpdateRegistControl();
        }

        #endregion "LiveUpdata"

        private void Document_NeedOwnerPwdChanged(object sender, EventArgs e)
        {
            // A change in owner-password need only moves the menus to the permission state;
            // EditorProj_NeedOwnerPwdChanged handles the protected-view panel.
            this.menuMgr.SetMenuState(StateType.PermissionChange);
        }

        private void InitializeProject()
        {
            // Creates the shared managers and the project, hooks the project events and sets the
            // render DPI, then builds the QAT, ribbon and file tab panel.
            nDecimalSeparator = CommonTools.GetLocalNumberDecimalSeparator();

            editorFormMgr = EditorFormMgr.Instance;

            registerMgr = RegisterMgr.EditorRegister;

            DefineToolBarLayout();

            this.GotFocus += EditorForm_GotFocus;

            this.Disposed += EditorForm_Disposed;

            // menuMgr must exist before any handler calls SetMenuState, so it is created before
            // the project and its events.
            menuMgr = new MenuStateMgr();
            menuMgr.StateChange += menuMgr_StateChange;

            this.EditorProj = new EditorProj();

            EditorProj.FileLoaded += EditorProj_FileLoaded;
            EditorProj.FileClosed += EditorProj_FileClosed;

            EditorProj.NeedOwnerPwdChanged += EditorProj_NeedOwnerPwdChanged;

            EditorProj.CurrentSelectObjChanged += EditorProj_CurrentSelectObjChanged;

            using (Graphics g = CreateGraphics())
            {
                // The form's horizontal DPI, cast to int, becomes LibPdfPage.DefaultDpi: 96 at
                // 100% scaling, 144 at 150%.
                LibPdfPage.DefaultDpi = (int)g.DpiX;
            }

            this.InitQAT();
            this.InitRibbon();
            this.InitFileTabPanel();
        }

        /// <summary>
        /// Watermark progress from regWatermarkNotifyObj is mapped into a share of the progress bar
        /// sized by regWatermarkProgress.
        /// </summary>
        private void regWatermarkNotifyObj_OnNotifyEvent(object sender, PdfEventArgs e)
        {
            switch (e.NotifyId)
            {
                case ClrNotification.Type.WatermarkAddCallBack:
                case ClrNotification.Type.WatermarkReplaceCallBack:
                case ClrNotification.Type.WatermarkDeleteCallBack:
                    {
                        int progress = 0;
                        ClrProgressData data = e.Data as ClrProgressData;
                        if (data == null)
                        {
                            int num;
                            int.TryParse(e.Data.ToString(), out num);
                            progress = num;
                        }
                        else
                        {
                            progress = data.Permill / 10;
                        }
                        if (this.pgsForm != null)
                        {
                            // Multiplying before dividing keeps integer precision: progress 50
                            // with regWatermarkProgress 40 gives 2000 / 100 = 20, whereas 40 / 100
                            // first would give 0.
                            this.pgsForm.Progress = progress * this.regWatermarkProgress / 100;
                        }
                        break;
                    }
            }
        }

        private void EditorProj_NeedOwnerPwdChanged(object sender, EventArgs e)
        {
            // The protected-view panel is visible exactly when CanUserPerssion is true.
            this.pnlProtectedView.Visible = EditorProj.PermissionInstance.CanUserPerssion;
        }
    }
}
