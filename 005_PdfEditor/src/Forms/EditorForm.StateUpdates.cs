/*
 * Keeps the editor window's ribbon, quick-access toolbar, file tab panel, search status bar and
 * page view in step with the loaded project, the registration state and the edition type. Init
 * methods wire controls and event handlers once, while Update and Set methods re-derive Enabled,
 * Visible and Checked flags from the shared EditorProj, registerMgr and config values whenever
 * those change. Search results and thread-pool print work arrive off the UI thread and are
 * marshalled back with Invoke or BeginInvoke before touching controls. On first show the form
 * opens any files it was given, may arm a one-shot update check, and queues a task that fills the
 * font lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using nsPDFEditor_CLR;
using PdfEditor.Controls;
using PdfEditor.Forms.Register;
using PdfEditor.BLL;
using PdfEditor.Base;
using PdfEditor.Forms.GARNOVO;
using PdfEditor.Controls.Search;

using DORLAVIO.Ctrls;
using DORLAVIO.RibbonCtrls;

using TextAlignment = DORLAVIO.COMMCTRL.TextAlignment;

using BLL;

namespace PdfEditor.Forms
{
    public partial class EditorForm : BaseForm
    {
        #region Private Method (Lgc)
        private void EditorForm_GotFocus(object sender, EventArgs e)
        {
            // Paste depends on both a loaded document and the list view, so it is only
            // re-evaluated when both exist; otherwise the paste button keeps its last state.
            if (EditorProj.Loaded && pdfListView != null)
            {
                // The paste state is recomputed each time the form gains focus, so it reflects
                // whatever CanPaste reports at that moment rather than when the document was
                // opened.
                rbHomePaste.Enabled = EditorProj.PermissionInstance.CanPaste(EditorProj, pdfListView);
            }

            // Marks this form's project as the current one whenever the window is focused, so code
            // reading CurrentEditProj sees the project of the last focused editor.
            EditorProj.CurrentEditProj = EditorProj;
        }
        #endregion

        #region Register
        private void registerMgr_RegisterChanged(object sender, RegisterEventArgs e)
        {
            SetTitle();

            // Only a change to Registered clears the two reminder flags; other register types
            // leave them as they were.
            if (e.RegisterType == RegisterType.Registered)
            {
                checkWarnReminded = false;
                checkQuitReminded = false;
            }

            UpdateRegistControl();
        }

        /// <summary>
        /// Sorts the extra ribbon buttons into three mutually exclusive groups: register buttons
        /// for a non-beta build that is not registered, feedback buttons for a beta that cannot
        /// upgrade, and upgrade buttons for a beta that can. For example a beta with
        /// canUpgradeGloble true shows only the upgrade group, while a registered non-beta build
        /// shows none of them.
        /// </summary>
        private void UpdateRegistControl()
        {
            bool registered = registerMgr.Registered;
            bool isBeta = AppEnvironment.VersionType == VersionType.Beta;
            bool canUpgrade = canUpgradeGloble;
            // The Sec and Sup tabs have a register button but no feedback or upgrade button, so in
            // a beta build those two tabs show none of these controls.
            rbGbCnerHomeRegister.Visible = !isBeta && !registered;
            rbGbCnerInsRegister.Visible = !isBeta && !registered;
            rbGbCnerPagesRegister.Visible = !isBeta && !registered;
            rbGbCnerViewRegister.Visible = !isBeta && !registered;
            rbGbCnerConvRegister.Visible = !isBeta && !registered;
            rbGbCnerForRegister.Visible = !isBeta && !registered;
            rbGbCnerSecRegister.Visible = !isBeta && !registered;
            rbGbCnerSupRegister.Visible = !isBeta && !registered;

            rbGbCnerHomeFeedBack.Visible = isBeta && !canUpgrade;
            rbGbCnerInsFeedBack.Visible = isBeta && !canUpgrade;
            rbGbCnerPageFeedBack.Visible = isBeta && !canUpgrade;
            rbGbCnerViewFeedBack.Visible = isBeta && !canUpgrade;
            rbGbCnerConvFeedBack.Visible = isBeta && !canUpgrade;
            rbGbCnerForFeedback.Visible = isBeta && !canUpgrade;

            rbGbCnerHomeUpgrade.Visible = isBeta && canUpgrade ;
            rbGbCnerInsUpgrade.Visible = isBeta && canUpgrade;
            rbGbCnerPageUpgrade.Visible = isBeta && canUpgrade;
            rbGbCnerViewUpgrade.Visible = isBeta && canUpgrade;
            rbGbCnerConvUpgrade.Visible = isBeta && canUpgrade;
            rbGbCnerForUpgrade.Visible = isBeta && canUpgrade;
        }

        private void UpdateRegistWatermark()
        {
            if (EditorProj.Loaded)
            {
                // Captured by the lambda so the worker thread can pass its result back to this
                // method.
                bool modifyWatermark = false;
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        // The progress value is set to 100 before the removal starts, so the
                        // progress display does not advance step by step during this operation.
                        regWatermarkProgress = 100;
                        modifyWatermark = EditorProj.Document.WatermarkMgr.RemoveRegisterWatermarks(regWatermarkNotifyObj);
                    }
                    finally
                    {
                        // The finally block ends the progress display even if watermark removal
                        // throws.
                        EndWorkByProgress();
                    }
                });
                DoWorkByProgress(thread);

                // The UI is refreshed and the document marked savable only when
                // RemoveRegisterWatermarks reported that it changed something.
                if (modifyWatermark)
                {
                    UpdateUI();
                    EditorProj.Document.CanSave = true;
                }
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// Must run after pdfListView and EditorProj exist, since it subscribes to their events;
        /// the DocSearch instance is created in FastSearch mode and its two events drive the search
        /// result handlers below.
        /// </summary>
        private void InitSearchStatusBar()
        {
            txtCurrPage.LostFocus += txtCurrPage_LostFocus;
            EditorProj.CurrentPageIndexChanged += EditorProj_CurrentPageIndexChanged;
            pdfListView.PageSizeChanged += pdfListView_PageSizeChanged;
            pdfListView.ZoomChanged += pdfListView_ZoomChanged;

            searchCache = new DocSearch(EditorProj, SearchType.FastSearch);
            searchCache.GetSearchResult += searchCache_GetSearchResult;
            searchCache.SearchOver += searchCache_SearchOver;
        }

        void pdfListView_ZoomChanged(object sender, ZoomChangeArgs e)
        {
            // The list view zoom is a factor and the tab expects a percent, so 1.5 becomes 150;
            // Convert.ToInt32 rounds halves to the nearest even integer, so 0.745 gives 74 after
            // scaling to 74.5.
            SetNewPageZoom(ZoomToTabValue(Convert.ToInt32(pdfListView.Zoom * 100)));
        }

        void txtCurrPage_LostFocus(object sender, EventArgs e)
        {
            if(EditorProj.Loaded)
            {
                // Rewrites the box with the 1-based current page, e.g. index 0 shows "1", so any
                // text left in it on leaving focus is replaced.
                txtCurrPage.Text = (EditorProj.CurPageIndex + 1).ToString();
            }
        }

        void pdfListView_PageSizeChanged(object sender, EventArgs e)
        {
            SetNewPageZoom(ZoomToTabValue(Convert.ToInt32(pdfListView.Zoom * 100)));
        }

        void searchCache_GetSearchResult(DocSearchEventArgs args)
        {
            // Only fast-search results are handled here; other search types raised through this
            // cache are ignored.
            if (args.SearchTypeOjb == SearchType.FastSearch)
            {
                // BeginInvoke queues the handler on the UI thread without blocking the search
                // thread that raised the event.
                this.BeginInvoke(new DocSearch.DocSearchEventHandler(FastSearchResult), args);
            }
        }

        private void FastSearchResult(DocSearchEventArgs args)
        {
            if (args.IsNoResultInDoc == false)
            {
                // HighLightPage.PageNumber is 1-based while GotoPage takes a 0-based index, so
                // page 3 becomes index 2; the second argument is the p3 value of the first
                // highlight object on that page.
                pdfListView.GotoPage(args.HighLightPage.PageNumber - 1, args.HighLightObj[args.HighLightPage][0].p3);
                pdfListView.SearchResultHighlightRects = args.HighLightObj;
            }
            else
            {
                // With no match the user gets a message box, and the editor window is activated
                // again afterwards.
                MsgForm.ShowMsg(this, global::BLL.CommonLanguages.Search_NoResult);
                Activate();
            }
        }

        void searchCache_SearchOver(object sender, EventArgs e)
        {
            // Invoke blocks the search thread until the UI thread has run the handler with false,
            // unlike the non-blocking result handler above.
            this.Invoke(new DocSearch.FastSearchEndEventHandler(SynFastSearchState), new object[] { false });
        }
        #endregion

        #region Page Num Lgc
        private void EditorProj_CurrentPageIndexChanged(object sender, EventArgs e)
        {
            CurrPageChange();
        }
        #endregion

        #region File Panel
        private void InitFileTabPanel()
        {
            // The panel starts hidden and is added to GControls before any buttons are added.
            fileTabPanel = new FileTabPanel();
            fileTabPanel.Visible = false;
            GControls.Add(fileTabPanel);

            // Each key passed here is later used to look the control up in DicGControls, so every
            // key read in UpdateFileTabItemStatus must be added in this method first.
            fileTabPanel.AddGlyphButton(saveKey, "SaveGlyph", saveToolStripMenuItem_Click, saveKey);
            fileTabPanel.AddGlyphButton(saveAsKey, "SaveAsGlyph", saveAsToolStripMenuItem_Click, saveAsKey);
            fileTabPanel.AddGlyphButton(emailKey, "EmailGlyph", attachToEamilToolStripMenuItem_Click, emailKey);
            fileTabPanel.AddGlyphButton(exportKey, "ExportGlyph", exportWordToolStripMenuItem_Click, exportKey);
            fileTabPanel.AddGlyphButton(openKey, "OpenGlyph", openToolStripMenuItem_Click, openKey);
            fileTabPanel.AddGlyphButton(closeKey, "CloseGlyph", closeToolStripMenuItem_Click, closeKey);
            fileTabPanel.AddSplit();
            // Tab buttons are typed by the content control they host and receive a data object;
            // print gets a PrintData wrapping the project rather than the project itself.
            fileTabPanel.AddTabButton<FileProperty>(infoKey, EditorProj, infoKey);
            fileTabPanel.AddTabButton<FileRecent>(recentKey, EditorProj, recentKey);
            fileTabPanel.AddTabButton<PrintControl>(printKey, new PrintData() { EditorProj = EditorProj }, printKey);
            fileTabPanel.AddTabButton<FileHelp>(helpKey, EditorProj, helpKey);
            fileTabPanel.AddGlyphButton(optionKey, "OptionGlyph", settingToolStripMenuItem_Click, optionKey);
            fileTabPanel.AddGlyphButton(exitKey, "ExitGlyph", quitToolStripMenuItem_Click, exitKey);
            // Layout is refreshed once after every button and the split have been added.
            fileTabPanel.RefreshLayout();
        }

        /// <summary>
        /// Open, Recent, Help, Options and Exit are never touched here, so they stay enabled with
        /// or without a document.
        /// </summary>
        private void UpdateFileTabItemStatus()
        {
            bool isLoaded = EditorProj.Loaded;
            // Save follows IsCanSave rather than just Loaded, so a loaded but unchanged document
            // can leave Save disabled.
            fileTabPanel.DicGControls[saveKey].Enabled = IsCanSave();
            fileTabPanel.DicGControls[saveAsKey].Enabled = isLoaded;
            fileTabPanel.DicGControls[emailKey].Enabled = isLoaded;
            fileTabPanel.DicGControls[exportKey].Enabled = isLoaded;
            fileTabPanel.DicGControls[closeKey].Enabled = isLoaded;
            fileTabPanel.DicGControls[infoKey].Enabled = isLoaded;
            // Printing needs both a loaded document and the document permission for printing.
            fileTabPanel.DicGControls[printKey].Enabled = isLoaded && EditorProj.PermissionInstance.CanPrinting;
        }
        #endregion
        #region Qat
        private void InitQAT()
        {
            // The QatConfig value passed for each button is the saved flag that SaveQatState
            // writes back from the button's Visible state, and the trailing ctl key is the lookup
            // key in DicGcontrol.
            qatTop.AddQatButton("",
                                "NormalBtnBKG",
                                "OpenGlyph",
                                CommonLanguages.QAT_Open,
                                QatConfig.Open,
                                QATOpen,
                                CommonLanguages.Menu_Open,
                                null, ctlOpen);

            qatTop.AddQatButton("",
                                "NormalBtnBKG",
                                "SaveGlyph",
                                CommonLanguages.QAT_Save,
                                QatConfig.Save,
                                QATSave,
                                CommonLanguages.Menu_Save,
                                null,
                                ctlSave);

            qatTop.AddQatButton("",
                                "NormalBtnBKG",
                                "EmailGlyph",
                                CommonLanguages.QAT_Email,
                                QatConfig.AttachEmail,
                                QATEmail,
                                CommonLanguages.Menu_Email,
                                null,
                                ctlEmail);

            qatTop.AddQatButton("",
                                "NormalBtnBKG",
                                "QuickPrintGlyph",
                                CommonLanguages.QAT_QPrint,
                                QatConfig.QuickPrint,
                                QATQuickPrint,
                                CommonLanguages.Menu_QuickPrint,
                                null,
                                ctlQPrint);

            qatTop.AddQatButton("",
                                "NormalBtnBKG",
                                "PrintViewGlyph",
                                CommonLanguages.QAT_PrintView,
                                QatConfig.PrintPreview,
                                QATPrintPreview,
                                CommonLanguages.Menu_PreviewandPrint,
                                null,
                                ctlPrint);

            qatTop.AddQatButton("",
                                "NormalBtnBKG",
                                "UndoGlyph",
                                CommonLanguages.QAT_Undo,
                                QatConfig.Undo,
                                QATUndo,
                                CommonLanguages.Menu_Undo,
                                null,
                                ctlUndo);

            qatTop.AddQatButton("",
                                "NormalBtnBKG",
                                "RedoGlyph",
                                CommonLanguages.QAT_Redo,
                                QatConfig.Redo,
                                QATRedo,
                                CommonLanguages.Menu_Redo,
                                null,
                                ctlRedo);

            qatTop.AddQatButton("",
                                "NormalBtnBKG",
                                "OpenRecentFileGlyph",
                                CommonLanguages.QAT_OpenRecent,
                                QatConfig.OpenRecent,
                                QATOpenRecent,
                                CommonLanguages.Menu_OpenRecentFile,
                                null,
                                ctlPRecent);

            qatTop.AddMenuSeparator();
            qatTop.AddMenuClickItem(CommonLanguages.Menu_MinimizeRibbon, null, MiniRibbon, ctlMiniRibbon);

            // Buttons that need a document start disabled; Open and Open Recent stay usable with
            // no file loaded.
            qatTop.DicGcontrol[ctlSave].Enabled = false;
            qatTop.DicGcontrol[ctlUndo].Enabled = false;
            qatTop.DicGcontrol[ctlRedo].Enabled = false;
            qatTop.DicGcontrol[ctlEmail].Enabled = false;
            qatTop.DicGcontrol[ctlQPrint].Enabled = false;
            qatTop.DicGcontrol[ctlPrint].Enabled = false;

            qatTop.DicGcontrol[ctlPRecent].Enabled = true;
        }

        /// <summary>
        /// Writes back the Visible flag of each of the eight QAT buttons, so a button the user hid
        /// from the toolbar stays hidden on the next InitQAT.
        /// </summary>
        private void SaveQatState()
        {
            QatConfig.Open = qatTop.DicGcontrol[ctlOpen].Visible;
            QatConfig.Save = qatTop.DicGcontrol[ctlSave].Visible;
            QatConfig.Undo = qatTop.DicGcontrol[ctlUndo].Visible;
            QatConfig.Redo = qatTop.DicGcontrol[ctlRedo].Visible;
            QatConfig.AttachEmail = qatTop.DicGcontrol[ctlEmail].Visible;
            QatConfig.QuickPrint = qatTop.DicGcontrol[ctlQPrint].Visible;
            QatConfig.PrintPreview = qatTop.DicGcontrol[ctlPrint].Visible;
            QatConfig.OpenRecent = qatTop.DicGcontrol[ctlPRecent].Visible;
        }

        #endregion

        #region Ribbon
        private void InitRibbon()
        {
            txtFlashSearch.GotFocus += txtFlashSearch_GotFocus;
            cbFontSize.LostFocus += cbFontSize_LostFocus;
            isFontSetting = false;
        }

        /// <summary>
        /// Keeps three views of the same state consistent: the ribbon's Expand flag, the checked
        /// state of the minimize menu item and of btnShowRibbon, plus the button glyph, where a
        /// collapsed ribbon checks both and uses skin (1).
        /// </summary>
        private void SetRibbonExpand(bool isExpand)
        {
            RibbonTopMenu.Expand = isExpand;
            qatTop.DicMenuItem[ctlMiniRibbon].Checked = !isExpand;
            btnShowRibbon.Checked = !isExpand;

            if (btnShowRibbon.Checked)
                btnShowRibbon.GlyphSkin = "IconbtnShowRibbon(1)";
            else
                btnShowRibbon.GlyphSkin = "IconbtnShowRibbon(0)";
        }

        /// <summary>
        /// Hiding first selects the format tab, hides it, then returns to the previously selected
        /// tab, or to tab 0 if the format tab was the one selected; showing only acts when the tab
        /// is currently hidden and then selects it.
        /// </summary>
        private void SetReactionMenu(bool visible)
        {
            if (!visible)
            {
                int oldIndex = RibbonTopMenu.SelectedIndex;
                RibbonTopMenu.SelectedTab = RibbonTopMenu.TabPages[formatIndex];
                RibbonTopMenu.TabPages[formatIndex].Visible = visible;

                if (oldIndex == formatIndex)
                    oldIndex = 0;
                RibbonTopMenu.SelectedTab = RibbonTopMenu.TabPages[oldIndex];
            }
            else
            {
                if (!RibbonTopMenu.TabPages[formatIndex].Visible)
                {
                    RibbonTopMenu.TabPages[formatIndex].Visible = visible;
                    RibbonTopMenu.SelectedTab = RibbonTopMenu.TabPages[formatIndex];
                }
            }
        }

        private void MiniRibbon(object sender, EventArgs e)
        {
            // The menu item's check is toggled by hand, and the ribbon is expanded exactly when
            // the item ends up unchecked.
            ToolStripMenuItem m = (ToolStripMenuItem)sender;
            m.Checked = !m.Checked;
            SetRibbonExpand(!m.Checked);
        }
        #endregion

        #region Ribbon Funtion
        #region Ribbon UndoRedo
        /// <summary>
        /// Callable from any thread: off the UI thread the same two assignments are queued with
        /// BeginInvoke and the method returns at once, so the buttons update later rather than
        /// before the caller continues.
        /// </summary>
        private void UpdateUndoRedoState()
        {
            MethodInvoker method = null;
            if (InvokeRequired)
            {
                if (method == null) { method = new MethodInvoker(() =>
                    {
                        qatTop.DicGcontrol[ctlUndo].Enabled = IsCanUndo();
                        qatTop.DicGcontrol[ctlRedo].Enabled = IsCanRedo();
                    });
                }

                BeginInvoke(method);
                return;
            }

            qatTop.DicGcontrol[ctlUndo].Enabled = IsCanUndo();
            qatTop.DicGcontrol[ctlRedo].Enabled = IsCanRedo();
        }
        #endregion
        /// <summary>
        /// Each QAT handler runs the shared logic first and then records a usage count with the
        /// same id and a per-button name.
        /// </summary>
        private void QATOpen(object sender, EventArgs e)
        {
            OpenFileLgc();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "QATOpen");
        }

        private void QATSave(object sender, EventArgs e)
        {
            SaveFileLgc();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "QATSave");
        }

        private void QATEmail(object sender, EventArgs e)
        {
            AttachToEmailLgc();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "QATEmail");
        }

        private void QATUndo(object sender, EventArgs e)
        {
            // The wait cursor covers only the undo itself; the usage count is recorded only when
            // IsCanUndo allowed the undo to run.
            Cursor = Cursors.WaitCursor;

            if (IsCanUndo())
            {
                Undo();
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "QATUndo");
            }

            Cursor = Cursors.Default;
        }

        private void QATRedo(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // As with undo, Redo runs only when IsCanRedo allows it, and the cursor returns to
            // default either way.
            if (IsCanRedo())
            {
                Redo();
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "QATRedo");
            }

            Cursor = Cursors.Default;
        }

        private void QATOpenRecent(object sender, EventArgs e)
        {
            // Opening recent files means switching the file panel to its Recent tab and checking
            // the File button so that panel is shown.
            fileTabPanel.SelectFileTab<FileRecent>();
            btnFile.Checked = true;

            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "QATRecent");
        }

        private void QATQuickPrint(object sender, EventArgs e)
        {
             // Selected page numbers are 1-based, matching the fallback below: with no selection
             // and CurPageIndex 4, only page 5 is printed.
             List<int> listn=  PdfNavigation.GetlSelectedPageNums();

            if (listn.Count==0)
            {
                //快速打印的时候，当前页码如果没有被选中的话则选中当前页
                listn.Add(EditorProj.CurPageIndex + 1);
            }
            

            // The print control is created only for this call and disposed once QuickPrint
            // returns.
            using (PrintControl print = new PrintControl())
            {
                print.DataObject = new PrintData() { EditorProj = EditorProj, PageNums= listn};
                print.LoadDatas();
                print.QuickPrint();
            }

            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "QATQuickPrint");
        }

        private void QuickPrintAll()
        {
            // This flag stops a second print-all from starting while one is queued or running. It
            // is cleared once printing finishes, whether or not QuickPrint throws.
            if (printControlRunningNow)
            {
                return;
            }

            // An empty document prints nothing and leaves printControlRunningNow false; otherwise
            // every page is listed 1-based, so three pages give 1, 2 and 3.
            if (EditorProj.Document.PageCount > 0)
            {
                List<int> pageNums = new List<int>();
                for (int i = 0; i < EditorProj.Document.PageCount; i++)
                {
                    pageNums.Add(i + 1);
                }

                // Set before queueing so a second call made before the queued work runs already
                // sees the flag.
                printControlRunningNow = true;
                ThreadPool.QueueUserWorkItem((a) =>
                    {
                        // Printing is posted from the thread pool back onto the UI thread through
                        // BeginInvoke, so the print control is always created on the UI thread.
                        this.BeginInvoke(new Action<object>((e) =>
                            {
                                try
                                {
                                    using (PrintControl print = new PrintControl())
                                    {
                                        print.DataObject = new PrintData() { EditorProj = EditorProj, PageNums = pageNums };
                                        print.LoadDatas();
                                        print.QuickPrint();
                                    }
                                }
                                finally
                                {
                                    printControlRunningNow = false;
                                }
                            }), new object[] { null });
                    });
            }
        }

        /// <summary>
        /// Passing null lets PrintPages pick the pages itself; this method does not choose any.
        /// </summary>
        private void QATPrintPreview(object sender, EventArgs e)
        {
            PrintPages(null);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "QATPrintPreview");
        }
        #endregion

        #region Forms UI Refresh
        /// <summary>
        /// Null means the command-line "print" switch decides whether files are printed on open; a
        /// true or false value set before the form is shown overrides that switch.
        /// </summary>
        public bool? IsNeedToOpenWithPrint { get; set;}

        private void EditorForm_Shown(object sender, EventArgs e)
        {
            global::BLL.TraceProfiles.TraceTimer.Snap("EditorForm_Shown_Start", Program.StartupTimerTrace);
            // With no file names the guide page may be shown instead, subject to VisibleGuidePage
            // and the start page setting.
            if (pdfFileNames != null && pdfFileNames.Length > 0)
            {
                bool needToPrint = false;
                if (IsNeedToOpenWithPrint == null)
                {
                    needToPrint = Common.Utils.CommonTools.FindSwitch("print");
                }
                else
                {
                    needToPrint = IsNeedToOpenWithPrint.Value;
                }

                OpenFile(pdfFileNames,needToPrint);
            }
            else
            {
                VisibleGuidePage(true);
            }

            // The update check setup runs only for the first editor form; the flag is cleared at
            // once so later windows skip it.
            if (AppSetting.FirstForm == true)
            {
                AppSetting.FirstForm = false;
                if (global::BLL.Configs.AgentMgr.AutoUpdate)
                {
                    // A timer is started only when auto update is on and the configured period is
                    // above zero; when auto update is off the period is set to 0 instead.
                    if (Config.Instance.update.UpdatePeriod > 0)
                    {
                        autoUpdateTimer = new System.Windows.Forms.Timer();
                        autoUpdateTimer.Tick += autoUpdateTimer_Tick;
                        // Interval in milliseconds, so the first tick, and the only update check,
                        // comes about 6 seconds after the form is shown.
                        autoUpdateTimer.Interval = 6000;
                        autoUpdateTimer.Enabled = true;
                    }
                }
                else
                {
                    LiveUpdate.LiveUpdate.SetUpdatePeriod(0);
                }
            }

            System.Action<object> action = null;
            action = (a) =>
            {
                // The font list is cleared before refilling, so running this action again does not
                // duplicate entries.
                cbForFont.Fonts.Clear();
                List<ClrFontData> fontList = PdfDocument.GetFontList();
                if (fontList.Count > 0)
                {
                    foreach (ClrFontData cFont in fontList)
                    {
                        cbForFont.Fonts.Add(new RibbonFontItem(cFont.FontName.Trim()));
                        // Names are trimmed on both sides before comparing, so the configured font
                        // matches despite surrounding spaces; if several fonts match, the last one
                        // wins, and if none match SelectedFont and oldFontName are left unchanged.
                        if (cFont.FontName.Trim() == Config.Instance.font.TxtFont.Trim())
                        {
                            cbForFont.SelectedFont = cFont.FontName.Trim();
                            oldFontName = cbForFont.SelectedFont;
                        }
                    }
                }
                float[] listSize = ShareDefine.GetFontSizeList();
                for (int i = 0; i < listSize.Length; i++)
                    cbFontSize.Items.Add(listSize[i]);
                
                // The font size box shows the configured size, which is also remembered as
                // oldFontSize even if it is not in the size list.
                cbFontSize.Text = Config.Instance.font.TxtFontSize.ToString();
                oldFontSize = Config.Instance.font.TxtFontSize;

                // isFontSetting stays false from InitRibbon until both font lists have been filled
                // here.
                isFontSetting = true;
            };

            // The task may run on another thread, so it forwards the action to the UI thread with
            // a blocking Invoke, or runs it directly when already on the UI thread.
            Common.Tasks.SimpleActionTaskItem task = new Common.Tasks.SimpleActionTaskItem((a) =>
            {
                if (InvokeRequired)
                {
                    Invoke(action, new object[] { null });
                    return;
                }

                action(null);
            });

            QueueTaskDispatcherAgent.Instance.AddTaskItem(task, null, null);
            global::BLL.TraceProfiles.TraceTimer.StopAndSnap("EditorForm_Shown_End", Program.StartupTimerTrace);
            global::BLL.TraceProfiles.JetBrainProfileUti.StopAndSaveSnapShot();
        }
        
        private void VisibleGuidePage(bool visible)
        {
            // The guide page needs both the caller's request and the ShowStartPage setting;
            // passing true with the setting off still hides it.
            guidePage.Visible = Config.Instance.general.ShowStartPage && visible;

            // When a document is loaded and the guide page is hidden, the navigation pane falls
            // back to its default view.
            if (EditorProj.Loaded && !guidePage.Visible)
            {
                pdfNavigation.ShowDefaultNav();
            }
        }

        #endregion

        #region Auto Update
        private void autoUpdateTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled and disposed on its first tick, so the update check runs once
            // per application start.
            autoUpdateTimer.Enabled = false;
            autoUpdateTimer.Dispose();
            LiveUpdate.LiveUpdate.CheckAppUpdate(this,
                LiveUpdate.CheckUpdateMethod.cumAuto,
                AppSetting.ProductId,
                RegisterMgr.EditorRegister.Email);
        }
        #endregion

        #region Close Event
        private void EditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // formClosing is true only while CloseFile runs and is reset before this handler
            // returns.
            formClosing = true;
            // Returning Cancel from CloseFile cancels the form close, so the window stays open.
            if (CloseFile() == DialogResult.Cancel) { e.Cancel = true; } ;
            formClosing = false;
            // The QAT layout is saved even when the close was cancelled.
            SaveQatState();
        }
        #endregion

        #region Contents Views

        private void InitContentViews()
        {
            // The list view is created before navigation is set up.
            InitPDFListView();
            InitNavagation();
        }

        private void InitPDFListView()
        {
            pdfListView = new PdfListView();
            pnlMain.GControls.Add(pdfListView);

            //
            // pdfListView
            //
            pdfListView.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right));
            // Size and location values are layout defaults; with Dock set to Fill the control is
            // sized by its parent panel.
            pdfListView.AutoScrollMinSize = new Size(1252, 0);
            pdfListView.BackColor = Color.Transparent;
            pdfListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pdfListView.ContextMenuStrip = MenuPdfListView;
            pdfListView.Dock = DockStyle.Fill;
            // EditorProj is cleared while the control is configured and assigned only after the
            // PdfListView property is set, a few lines below.
            pdfListView.EditorProj = null;
            pdfListView.IconSpacing = new Size(8, 12);
            pdfListView.Padding = new Padding(10);
            pdfListView.Location = new Point(6, 3);
            pdfListView.Name = "pdfListView";
            pdfListView.Size = new Size(1256, 625);
            pdfListView.ScrollBarSize = new Size(15, 15);
            pdfListView.TabIndex = 0;
            pdfListView.TabStop = false;
            pdfListView.Visible = false; // 解决窗体延遲顯示的問題
            pdfListView.VisibleChanged += pdfListView_VisibleChanged;

            pdfListView.Scroll += pdfListView_Scroll;

            PdfListView = pdfListView;
            pdfListView.EditorProj = EditorProj;
            // Handlers are attached through both the pdfListView field and the PdfListView
            // property, which hold the same instance after the assignment above.
            PdfListView.PageStatus.PageStatusChanged += PageStatus_PageStatusChanged;
            pdfListView.GotFocus += pdfListView_GotFocus;
            PdfListView.CurrentElementFontChanged += pdfListView_CurrentElementFontChanged;
            PdfListView.AnnotFinish += pdfListView_AnnotFinish;
            PdfListView.ListViewItemChanged += item_PageChanged;

            // Both adding and removing a child GControl go to the same handler.
            pdfListView.GControlAdded += pdfListView_GControlChange;
            pdfListView.GControlRemoved += pdfListView_GControlChange;
        }

        /// <summary>
        /// For a ZoomSize setting the zoom comes from PageSizeModeToZoom and is applied with the
        /// extra true argument; for a fit mode the size mode is set first, and the zoom the list
        /// view then reports is read back, e.g. 0.8 shown as 80.
        /// </summary>
        private void InitViewModeAndZoom()
        {
            SetPageViewModeState(GetOptionsViewMode());
            PageSizeMode sizeMode = GetOptionsSizeMode();

            if (sizeMode == PageSizeMode.ZoomSize)
            {
                SetNewPageZoom(ZoomToTabValue(PageSizeModeToZoom(sizeMode)), true);
            }
            else
            {
                pdfListView.PageSizeMode = sizeMode;
                SetNewPageZoom(ZoomToTabValue(Convert.ToInt32(pdfListView.Zoom * 100)));
            }
        }

        /// <summary>
        /// Automatic is treated the same as single page continuous, which is also the fallback for
        /// any unlisted layout value.
        /// </summary>
        private PageViewMode GetOptionsViewMode()
        {
            PageViewMode pageMode = PageViewMode.SinglePageContinue;

            switch (Config.Instance.general.DefaultPageLayoutType)
            {
                case PageLayoutType.Automatic:
                case PageLayoutType.SinglePageContinuous:
                    pageMode = PageViewMode.SinglePageContinue;
                    break;
                case PageLayoutType.SinglePage:
                    pageMode = PageViewMode.SinglePage;
                    break;
                case PageLayoutType.Facing:
                    pageMode = PageViewMode.DoublePage;
                    break;
                case PageLayoutType.FacingContinuous:
                    pageMode = PageViewMode.DoublePageContinue;
                    break;
                default:
                    pageMode = PageViewMode.SinglePageContinue;
                    break;
            }

            return pageMode;
        }

        /// <summary>
        /// Every fixed percentage and Automatic map to ZoomSize, the three fit options map to their
        /// size modes, and any other value keeps ActualSize.
        /// </summary>
        private PageSizeMode GetOptionsSizeMode()
        {
            PageSizeMode pageSize = PageSizeMode.ActualSize;
            switch (Config.Instance.general.DefaultZoomType)
            {
                case ZoomType.Automatic:
                case ZoomType.Percent10:
                case ZoomType.Percent25:
                case ZoomType.Percent50:
                case ZoomType.Percent75:
                case ZoomType.Percent100:
                case ZoomType.Percent125:
                case ZoomType.Percent150:
                case ZoomType.Percent200:
                case ZoomType.Percent400:
                case ZoomType.Percent600:
                    pageSize = PageSizeMode.ZoomSize;
                    break;
                case ZoomType.FitHeight:
                    pageSize = PageSizeMode.FitHeigh;
                    break;
                case ZoomType.FitPage:
                    pageSize = PageSizeMode.FitPage;
                    break;
                case ZoomType.FitWidth:
                    pageSize = PageSizeMode.FitWidth;
                    break;
                default:
                    break;
            }

            return pageSize;
        }

        #endregion
    }
}
