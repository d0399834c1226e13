/*
 * Turns keyboard shortcuts into editor commands by splitting on the modifier keys (Shift with
 * Ctrl, Alt or neither; Ctrl alone; Alt alone; no modifier). Each command either runs directly or
 * calls an existing ribbon or menu click handler with a null sender and EventArgs.Empty. Many
 * branches also pass a fixed code and a label naming the shortcut to UEDataCollect. Ribbon tab
 * cycling wraps around and skips tabs whose header button is hidden. The page buttons, help menu
 * items, search-text check and ribbon visibility helpers reuse the same navigation, URL and form
 * calls as the shortcuts.
 */
using System;
using System.Windows.Forms;
#region using
using Common.Utils;
using PdfEditor.BLL;
using PdfEditor.Controls;
using PdfEditor.Controls.Search;
using PdfEditor.Forms.GARNOVO;



using DORLAVIO.Ctrls;



using System.IO.Compression;


using System.IO.Pipes;
using LiveUpdate;
#endregion

namespace PdfEditor.Forms
{
    public partial class EditorForm : BaseForm
    {
        /// <summary>
        /// The Shift branch splits into Ctrl+Shift, Alt+Shift, and a fallback that takes Shift
        /// alone and also Ctrl+Alt+Shift. Without Shift, the order is Ctrl alone, then Alt alone,
        /// then a fallback for no modifier or Ctrl+Alt. e.Handled is set only for Alt+Shift+B,
        /// Ctrl+W and Ctrl+F4.
        /// </summary>
        private void SysShorCutAfterLoad(KeyEventArgs e)
        {
            if (e.Shift)
            {
                #region Ctrl + Shift
                // In the Ctrl+Shift group every handled key returns at once, and keys not listed
                // fall through and do nothing.
                if (e.Control && !e.Alt)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.B:
                            this.Bold();
                            return;

                        case Keys.D:
                            // The page indices come from the navigation pane's current selection,
                            // so the dialog acts on whatever pages are selected there.
                            this.DeletePagesDialog(pdfNavigation.GetSelectedPagesIndex());
                            return;

                        case Keys.F:
                            DropDownFontList();
                            return;

                        case Keys.I:
                            this.Italic();
                            return;

                        case Keys.J:
                            // Ctrl+Shift+J, K and L only arrange the editor windows through
                            // editorFormMgr and do not touch the current document.
                            this.editorFormMgr.CascadeWindow();
                            return;

                        case Keys.K:
                            this.editorFormMgr.TileHorizontalWindow();
                            return;

                        case Keys.L:
                            this.editorFormMgr.TileVerticalWindow();
                            return;

                        case Keys.P:
                            DropDownFontSizeList();
                            return;

                        case Keys.Q:
                            rbInsBlankPage_Click(null, EventArgs.Empty);
                            return;

                        case Keys.S:
                            this.saveAsToolStripMenuItem_Click(null, EventArgs.Empty);
                            // Ctrl+Shift+S runs the same handler as F12, and each reports its own
                            // label.
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlShiftS");
                            return;

                        case Keys.D1:
                            // Only Ctrl+Shift+1 passes true to SetNavVisible. Keys 2 to 5 pass
                            // false for the thumbnail, bookmark, search and annotation tabs.
                            this.pdfNavigation.SetNavVisible(true, NavigationTabType.Thumbnail);
                            return;

                        case Keys.D2:
                            this.pdfNavigation.SetNavVisible(false, NavigationTabType.Thumbnail);
                            return;

                        case Keys.D3:
                            this.pdfNavigation.SetNavVisible(false, NavigationTabType.Bookmark);
                            return;

                        case Keys.D4:
                            this.pdfNavigation.SetNavVisible(false, NavigationTabType.Search);
                            return;

                        case Keys.D5:
                            this.pdfNavigation.SetNavVisible(false, NavigationTabType.Annotation);
                            return;
                    }

                }
                #endregion
                #region Alt + Shift
                else if (e.Alt && !e.Control)
                {
                    // Alt+Shift repeats the bold, delete-pages and font-list commands of
                    // Ctrl+Shift. Digits 1 to 9 choose drawing and annotation tools by calling
                    // their ribbon click handlers. For example, Alt+Shift+3 goes through
                    // rbHomeLine_Click.
                    switch (e.KeyCode)
                    {
                        case Keys.B:
                            this.Bold();
                            // This is the only case in the Shift group that marks the key event as
                            // handled.
                            e.Handled = true;
                            return;

                        case Keys.D:
                            this.DeletePagesDialog(pdfNavigation.GetSelectedPagesIndex());
                            return;

                        case Keys.E:
                            MenuItemPencilEraser_Click(null, EventArgs.Empty);
                            return;

                        case Keys.F:
                            DropDownFontList();
                            return;
                        case Keys.P:
                            rbHomePencil_Click(null, EventArgs.Empty);
                            return;

                        case Keys.D1:
                            rbHomeInsNote_Click(null, EventArgs.Empty);
                            return;

                        case Keys.D2:
                            MenuItemInsTxtBox_Click(null, EventArgs.Empty);
                            return;

                        case Keys.D3:
                            rbHomeLine_Click(null, EventArgs.Empty);
                            return;

                        case Keys.D4:
                            this.rbHomeArrow_Click(null, EventArgs.Empty);
                            return;

                        case Keys.D5:
                            this.rbHomeEllipse_Click(null, EventArgs.Empty);
                            return;

                        case Keys.D6:
                            btnHomeRect_Click(null, EventArgs.Empty);
                            return;

                        case Keys.D7:
                            this.rbHomePolygon_Click(null, EventArgs.Empty);
                            return;

                        case Keys.D8:
                            rbHomeCloud_Click(null, EventArgs.Empty);
                            return;

                        case Keys.D9:
                            rbHomePolygonLine_Click(null, EventArgs.Empty);
                            return;

                        default:
                            break;
                    }
                }
                #endregion
                else
                {
                    // Reached with Shift alone, or with Ctrl, Alt and Shift together, because both
                    // modifier tests above need exactly one of Ctrl or Alt.
                    switch (e.KeyCode)
                    {
                        case Keys.F3:
                            // Shift+F3 searches backward only while the quick search box has
                            // focus. Otherwise the key is consumed with no effect and nothing is
                            // reported.
                            if (txtFlashSearch.Focused)
                            {
                                Find(SearchDirection.Up, txtFlashSearch);
                            }
                            return;

                        case Keys.F6:
                            // Shift+F6 moves to the previous visible ribbon tab, the counterpart
                            // of F6 alone.
                            GoToRibbonPrevTab();

                            return;

                        case Keys.F12:
                            // Shift+F12 calls SaveFile, while Ctrl+S goes through SaveFileLgc. The
                            // two shortcuts are not interchangeable.
                            this.SaveFile();
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "ShiftF12");
                            return;
                    }
                }
            }                                                   //常规快捷键（ctrl）
            else if (e.Control && !e.Alt)
            {
                // Oemplus and OemMinus (187 and 189) are the main keyboard's =/+ and - keys. Keys.Add
                // and Keys.Subtract cover the numeric keypad, so both rows zoom.
                if (e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add)   //e.KeyValue=187:数字键盘以外的Key
                {
                    // Zoom steps are delegated to SetViewZoom. Each press moves one step in the
                    // given direction.
                    this.SetViewZoom(EnlargeReduceType.Enlarge);
                    UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlPlus");
                }
                else if (e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
                {
                    this.SetViewZoom(EnlargeReduceType.Reduce);
                    UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlMinus");
                }
                else
                {
                    // Cases here end with break instead of return. Nothing follows the switch, so
                    // the effect is the same.
                    switch (e.KeyCode)
                    {
                        case Keys.A:
                            // Ctrl+A is left to the navigation pane when it has focus. Otherwise
                            // it selects everything on the current page only in the read, text
                            // edit, temporary text edit, object edit and link edit tools, and in
                            // other tools it only reports.
                            if (this.PdfNavigation != null && this.PdfNavigation.Focused)
                            {
                                return;
                            }
                            switch (this.pdfListView.PageStatus.ToolType)
                            {
                                case ToolType.Read:
                                case ToolType.TextEdit:
                                case ToolType.TemporaryTextEdit:
                                case ToolType.ObjEdit:
                                case ToolType.LinkEdit:
                                    this.pdfListView.CurrentPage.SelectAll();
                                    break;
                            }
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlA");
                            break;
                        case Keys.B:
                            // Ctrl+B depends on the ribbon. With the tab page at formatIndex
                            // visible it toggles bold, and otherwise it inserts a bookmark, each
                            // under its own label.
                            if (this.RibbonTopMenu.TabPages[formatIndex].Visible)
                            {
                                this.Bold();
                                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlB");
                            }
                            else
                            {
                                InsertBookmark_Click(null, EventArgs.Empty);
                                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlBBookmark");
                            }
                            break;
                        case Keys.C:
                            this.Copy();
                            // After copying, the paste button is enabled or disabled again from
                            // the permission check, but only when a project is loaded. The Ctrl+V
                            // branch relies on this state.
                            if (EditorProj.Loaded)
                            {
                                this.rbHomePaste.Enabled = EditorProj.PermissionInstance.CanPaste(EditorProj, this.pdfListView);
                            }
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlC");
                            break;
                        case Keys.D:
                            // Ctrl+D makes the same SetNavVisible call as Ctrl+Shift+5.
                            pdfNavigation.SetNavVisible(false, NavigationTabType.Annotation);
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlD");
                            break;
                        case Keys.E:
                            // Ctrl+E, H, L, M and T switch the page tool mode through the matching
                            // To...Mode methods and report nothing.
                            this.ToEditTxtMode();
                            break;
                        case Keys.F:
                            txtFlashSearch.Focus();
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlF");
                            break;
                        case Keys.H:
                            this.ToHandEditMode();
                            break;
                        case Keys.I:
                            this.Italic();
                            break;
                        case Keys.L:
                            ToLinkEditMode();
                            break;
                        case Keys.M:
                            this.ToObjEditMode();
                            break;
                        case Keys.N:
                            rbViewNewWnd_Click(null, EventArgs.Empty);
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlN");
                            break;
                        case Keys.O:
                            this.OpenFileLgc();
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlO");
                            break;
                        case Keys.P:
                            // Printing runs only when the document's permissions allow it, but the
                            // shortcut is reported either way. Ctrl+F2 reports only when printing
                            // is allowed.
                            if (EditorProj.PermissionInstance.CanPrinting)
                            {
                                this.PrintPages(null);
                            }
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlP");
                            break;
                        case Keys.S:
                            SaveFileLgc();
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlS");
                            break;
                        case Keys.T:
                            this.ToSelTxtEditMode();
                            break;
                        case Keys.U:
                            // Underline follows the ribbon button: if rbHomeUnderline is disabled,
                            // Ctrl+U is ignored.
                            if (this.rbHomeUnderline.Enabled)
                            {
                                this.Underline();
                            }
                            break;
                        case Keys.V:
                            // Paste needs three conditions: the paste button is enabled, the page
                            // list exists and it has focus. Ctrl+V in any other control does not
                            // paste here, but the report is still sent.
                            if (this.rbHomePaste.Enabled && this.pdfListView != null && this.pdfListView.Focused)
                            {
                                this.Paste();
                            }
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlV");
                            break;
                        case Keys.W:
                            closeToolStripMenuItem_Click(null, EventArgs.Empty);
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlW");
                            // Ctrl+W and Ctrl+F4 both close and mark the key as handled, but they
                            // call different methods.
                            e.Handled = true;
                            break;
                        case Keys.X:
                            this.Cut();
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlX");
                            break;
                        case Keys.Y:
                            // When focus is in an edit control, Ctrl+Y exits before redo and
                            // before the report, leaving the key to that control. Ctrl+Z is
                            // handled the same way for undo.
                            if (DORLAVIOTools.IsFocusInEditControl(this))
                            {
                                break;
                            }
                            QATRedo(null, EventArgs.Empty);
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlY");
                            break;
                        case Keys.Z:
                            var b = DORLAVIOTools.IsFocusInEditControl(this);
                            if (b)
                            {
                                break;
                            }
                            QATUndo(null, EventArgs.Empty);
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlZ");
                            break;
                        case Keys.D1:
                        case Keys.NumPad1:
                            // Both the main-row 1 and keypad 1 set 100 percent zoom, converted
                            // through ZoomToTabValue before SetNewPageZoom.
                            SetNewPageZoom(ZoomToTabValue(100), true, false);
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "Ctrl1");
                            break;
                        case Keys.D2:
                            // Ctrl+2 and Ctrl+3 set the page list's size mode directly. Ctrl+4 to
                            // Ctrl+7 go through SetPageViewModeState for single, single
                            // continuous, double and double continuous layouts.
                            this.pdfListView.PageSizeMode = PageSizeMode.FitWidth;
                            break;
                        case Keys.D3:
                            this.pdfListView.PageSizeMode = PageSizeMode.FitPage;
                            break;
                        case Keys.D4:
                            SetPageViewModeState(PageViewMode.SinglePage);
                            break;
                        case Keys.D5:
                            SetPageViewModeState(PageViewMode.SinglePageContinue);
                            break;
                        case Keys.D6:
                            SetPageViewModeState(PageViewMode.DoublePage);
                            break;
                        case Keys.D7:
                            SetPageViewModeState(PageViewMode.DoublePageContinue);
                            break;

                        case Keys.Home:
                            // Ctrl+Home goes to index 0 and Ctrl+End to Items.Count - 1, so with
                            // 10 pages it goes to index 9. With no items the index passed is -1.
                            // Both also scroll the list to the matching end.
                            this.GotoPage(0);
                            this.pdfListView.ScrollToTop();
                            break;
                        case Keys.End:
                            this.GotoPage(this.pdfListView.Items.Count - 1);
                            this.pdfListView.ScrollToBottom();
                            break;

                        case Keys.F10:
                            // Ctrl+F10 only maximizes the window and never restores it.
                            WindowState = FormWindowState.Maximized;
                            break;

                        case Keys.F12:
                            this.OpenFileLgc();
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlF12");
                            break;

                        case Keys.F2:
                            if (EditorProj.PermissionInstance.CanPrinting)
                            {
                                this.PrintPages(null);
                                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlF2");
                            }
                            break;

                        case Keys.F4:
                            CloseFileWithForm();
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlF4");
                            e.Handled = true;
                            break;

                        case Keys.F6:
                            // F6 comes in four forms: Ctrl+F6 moves to the next editor form and
                            // Alt+F6 to the previous one. F6 alone and Shift+F6 cycle ribbon tabs
                            // instead.
                            this.editorFormMgr.ViewNextForm(this);
                            break;

                        case Keys.F3:
                        // Ctrl+F3 and Ctrl with the pipe key are taken here so they do nothing.
                        case Keys.OemPipe:
                            break;

                        case Keys.OemOpenBrackets:
                            // Ctrl+[ and Ctrl+] change the font size only when the format tab is
                            // the selected ribbon tab and the matching button is enabled. This is
                            // stricter than Ctrl+B, which only checks that the tab page is
                            // visible.
                            if (this.RibbonTopMenu.SelectedIndex == formatIndex && this.rbForFontZoomOut.Enabled)
                                this.FontZoomOut();
                            break;
                        case Keys.OemCloseBrackets:
                            if (this.RibbonTopMenu.SelectedIndex == formatIndex && this.rbForFontZoomIn.Enabled)
                                this.FontZoomIn();
                            break;
                        case Keys.F1:
                            if (btnFile.Checked)
                                return;//由于外挂Form.ShowForm会导致Ribbon区域，无法叠加Panel。所以特意判断 “文件”菜单显示时，不执行此处功能。
                            // Otherwise Ctrl+F1 flips the ribbon between expanded and collapsed.
                            this.RibbonTopMenu.Expand = !this.RibbonTopMenu.Expand;
                            break;
                    }
                }
            }                                                   //快捷键（alt）
            else if (e.Alt && !e.Control)
            {
                // With Alt alone, F4 is only reported and returns, with no close call here. F5
                // does nothing, F6 goes to the previous editor form, and every other key returns.
                switch (e.KeyCode)
                {
                    case Keys.F4:
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "AltF4");
                        return;

                    case Keys.F5:
                        break;

                    case Keys.F6:
                        this.editorFormMgr.ViewPreviousForm(this);
                        break;

                    default:
                        return;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    // Escape closes any crop in progress, then cancels the pending operation on
                    // the item at EditorProj.CurPageIndex.
                    case Keys.Escape:
                        {
                            if (this.PdfListView == null)
                                return;
                            this.PdfListView.CloseCrop();
                            this.pdfListView.Items[EditorProj.CurPageIndex].Cancel();
                            break;
                        }
                    case Keys.Return:
                        {
                            // Enter opens the crop settings only when the page list has focus, so
                            // Enter in other controls is not taken.
                            if (this.PdfListView != null && this.PdfListView.Focused)
                                this.PdfListView.EnterCropSettings();
                            break;
                        }
                    case Keys.F1:
                        CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.HelpPage, false);
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "F1");
                        break;
                    case Keys.F3:
                        {
                            // F3 searches forward only while the quick search box has focus, but
                            // it is reported in every case.
                            if (this.txtFlashSearch.Focused)
                            {
                                Find(SearchDirection.Down, this.txtFlashSearch);
                            }
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "F3");
                            break;
                        }
                    case Keys.Delete:
                        {
                            // The Delete report comes before the free-text check, so it is counted
                            // even when deletion is skipped. Deletion is skipped while a free-text
                            // annotation on the current page is being edited.
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "Del");
                            if (this.PdfListView != null && this.PdfListView.Items[EditorProj.CurPageIndex].IsCurrentFreeTextEditing)
                                return;
                            Delete();
                            break;
                        }
                    case Keys.F5:
                        break;

                    case Keys.F6:
                        // F6 alone moves to the next visible ribbon tab. Shift+F6 moves back.
                        GoToRibbonNextTab();
                        break;

                    case Keys.Home:
                        // Home and End without modifiers are only reported here. The page jump
                        // belongs to Ctrl+Home and Ctrl+End.
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "Home");
                        break;
                    case Keys.End:
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "End");
                        break;
                    case Keys.PageUp:
                        // PageUp and PageDown change page only when the navigation pane does not
                        // have focus, but both are always reported.
                        if (!this.pdfNavigation.Focused)
                            SetNewCurrentPageIndex(this.GetPageIndexFromOrientation(OrientationType.Previous));
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "PageUp");
                        break;
                    case Keys.PageDown:
                        if (!this.pdfNavigation.Focused)
                            SetNewCurrentPageIndex(this.GetPageIndexFromOrientation(OrientationType.Next));
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "PageDown");
                        break;

                    case Keys.F11:
                        break;

                    case Keys.F12:
                        // F12 is Save As, Shift+F12 is Save and Ctrl+F12 is Open.
                        this.saveAsToolStripMenuItem_Click(null, EventArgs.Empty);
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "F12");
                        break;
                }
            }
        }



        private void GoToRibbonNextTab()
        {
            // Both ribbon moves assign the index found by GetNextVisibleTabIndex, so hidden tabs
            // are never selected this way.
            RibbonTopMenu.SelectedIndex = GetNextVisibleTabIndex(true);
        }
        private void GoToRibbonPrevTab()
        {
            RibbonTopMenu.SelectedIndex = GetNextVisibleTabIndex(false);
        }

        /// <summary>
        /// Steps one tab at a time from the selected index, wrapping at both ends, until a tab with
        /// a visible header button is found. For example, with 5 tabs, tab 2 selected and tabs 3
        /// and 4 hidden, moving right checks 3, then 4, then wraps and returns 0. If the current
        /// tab is the only visible one, a full cycle returns it again.
        /// </summary>
        private int GetNextVisibleTabIndex(bool right)
        {
            int i = RibbonTopMenu.SelectedIndex;
            int len = RibbonTopMenu.TabPages.Count;
            do
            {
                if (right)
                {
                    i++;
                }
                else
                {
                    i--;
                }

                // Wrapping after each step lets moving left from index 0 continue at len - 1, and
                // moving right from the last tab continue at 0.
                if (i < 0)
                {
                    i = len - 1;
                }
                else if (i >= len)
                {
                    i = 0;
                }
            } while (!RibbonTopMenu.GetHeaderButtonVisibled(i));

            return i;
        }

        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            // The first, last, previous and next page buttons resolve the target index with
            // GetPageIndexFromOrientation and pass it to SetNewCurrentPageIndex. PageUp and
            // PageDown use the same path.
            SetNewCurrentPageIndex(GetPageIndexFromOrientation(OrientationType.First));
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FirstPage");
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            SetNewCurrentPageIndex(GetPageIndexFromOrientation(OrientationType.Last));
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "LastPage");
        }

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            SetNewCurrentPageIndex(GetPageIndexFromOrientation(OrientationType.Previous));
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "PreviousPage");
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            SetNewCurrentPageIndex(GetPageIndexFromOrientation(OrientationType.Next));
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "NextPage");
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
        }


        #region Ribbon Edit Item

        /// <summary>
        /// Returns false in two cases. Text made only of whitespace is cleared with no message.
        /// Empty text shows the Err_Blank message. Anything else returns true and keeps the text as
        /// typed, so " a " passes untrimmed. In all three cases focus goes back to the search box.
        /// </summary>
        private bool CheckSearchKeyWordValid(GEdit txtSearch)
        {
            var res = true;
            if (txtSearch.Text.Length > 0 && string.IsNullOrEmpty(txtSearch.Text.Trim()))
            {
                txtSearch.Clear();
                res = false;
            }
            else if (string.IsNullOrEmpty(txtSearch.Text))
            {
                MsgForm.ShowMsg(this, global::BLL.CommonLanguages.Err_Blank);
                res = false;
            }

            txtSearch.Focus();
            return res;
        }

        #endregion

        private void btnShowRibbon_Click(object sender, EventArgs e)
        {
            // The sender is cast to GButton, so this handler expects to be wired to a GButton.
            // After the toggle, the ribbon is expanded when btnShowRibbon is unchecked and
            // collapsed when it is checked.
            GButton gBtn = (GButton)sender;
            gBtn.Checked = !gBtn.Checked;
            this.SetRibbonExpand(!btnShowRibbon.Checked);
        }
        /// <summary>
        /// A true value shows the quick access toolbar, the ribbon, the File button, the search box
        /// with its clear, previous and next buttons, and the show-ribbon button. False hides all
        /// of them together.
        /// </summary>
        private void HideRibbon(bool isShowing)
        {
            this.qatTop.Visible = isShowing;
            this.RibbonTopMenu.Visible = isShowing;
            this.btnFile.Visible = isShowing;

            this.txtFlashSearch.Visible = isShowing;
            this.btnClear.Visible = isShowing;
            this.btnSearchPrev.Visible = isShowing;
            this.btnSearchNext.Visible = isShowing;
            this.btnShowRibbon.Visible = isShowing;


        }
        #region Menu

        #region 帮助

        private void MenuItemOnlineHelp_Click(object sender, EventArgs e)
        {
            // Each help item opens a page address taken from AgentMgr through CommonTools.OpenUrl,
            // always passing false as the second argument. Plain F1 opens the same help page.
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.HelpPage, false);
        }

        private void MenuItemPurchase_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.OrderPage, false);
        }

        private void MenuItemSupportCenter_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.SupportPage, false);
        }

        private void MenuItemContact_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.ContactPage, false);
        }

        private void MenuItemProductPage_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.ProductPage, false);
        }

        private void MenuItemUpdates_Click(object sender, EventArgs e)
        {
            // Starts a manual update check, passing this form, the product id and the registered
            // email.
            LiveUpdate.LiveUpdate.CheckAppUpdate(this, CheckUpdateMethod.cumManual, AppSetting.ProductId, RegisterMgr.EditorRegister.Email);
        }

        private void MenuItemHelper_Click(object sender, EventArgs e)
        {

        }

        private void MenuItemAbout_Click(object sender, EventArgs e)
        {
            // The About form is shown modally over this window and disposed by the using block
            // when it closes.
            using (AboutForm f = new AboutForm())
            {
                f.ShowDialog(this);
            }
        }

        #endregion

        #endregion

        private void rbHomeLine_Click(object sender, EventArgs e)
        {
            // The click is reported before the permission check, so it is counted even when
            // commenting is not allowed.
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Line");
            if (!EditorProj.PermissionInstance.CanComment)//打开加锁文件后禁用注释编辑功能
            {
                return;
            }
            if (this.pdfListView != null)
            {
                // The selection is cleared before the tool switch, so no selected object stays
                // active while line points are picked.
                this.pdfListView.ClearSelection();
            }
            // Entering line drawing sets the tool type to annotation edit and the status to the
            // first line-point step. UpdateAnnotState then refreshes the annotation controls.
            this.PageStatus.ToolType = ToolType.AnnotationEdit;
            this.PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectLinePoint;
            this.UpdateAnnotState(false, true, false);
        }
    }
}
