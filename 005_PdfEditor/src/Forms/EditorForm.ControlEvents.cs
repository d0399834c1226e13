/*
 * Handles the editor window's controls: annotation tools, zoom, page navigation, quick search,
 * undo and redo, status-bar layout, picture insertion, window switching and title-bar hit testing.
 * Most handlers change shared state such as PageStatus, EditorProj.CurPageIndex or pdfListView,
 * then refresh the matching controls. Zoom is held in two forms: a percent on pdfListView, and a
 * slider position on tbZoom. ZoomToTabValue and TabValueToZoom convert between them, and the
 * isTrackBarTrigger flag keeps slider changes made in code from being applied back to the view.
 * The status-bar panels are laid out again whenever the form, the bottom panel or the zoom button
 * changes size or visibility.
 */
namespace PdfEditor.Forms {
    using Microsoft.Win32;
    using PdfEditor.BLL;
    using PdfEditor.Controls;
    using PdfEditor.Controls.Search;
    using PdfEditor.Forms.GARNOVO;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;
    using Common.Utils;
    using DORLAVIO.Ctrls;
    using DORLAVIO.Forms;
    using DORLAVIO.RibbonCtrls;
    using BLL;
    using LiveUpdate;

    partial class EditorForm {

        #region 控件自带事件处理
        /// <summary>
        /// Arms the rectangle annotation tool. The click is recorded first. Nothing else happens
        /// unless the document permissions allow commenting.
        /// </summary>
        private void btnHomeRect_Click(object sender,EventArgs e) {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","Rect");
            // Clearing the list selection before switching ToolType keeps an existing selection
            // from staying active under the new drawing tool.
            if(EditorProj.PermissionInstance.CanComment) {
                if(pdfListView != null)
                    pdfListView.ClearSelection();
                PageStatus.ToolType = ToolType.AnnotationEdit;
                PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectRectPoint;
                UpdateAnnotState(false,true,false);
            }
        }

        /// <summary>
        /// Works like btnHomeRect_Click; only the AnnotationStatus start state differs, here
        /// polygon point selection.
        /// </summary>
        private void rbHomePolygon_Click(object sender,EventArgs e) {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","Polygon");
            if(EditorProj.PermissionInstance.CanComment) {
                if(pdfListView != null)
                    pdfListView.ClearSelection();
                PageStatus.ToolType = ToolType.AnnotationEdit;
                PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectPolygonPoint;
                UpdateAnnotState(false,true,false);
            }
        }

        /// <summary>
        /// Works like btnHomeRect_Click, but starts arrow point selection.
        /// </summary>
        private void rbHomeArrow_Click(object sender,EventArgs e) {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","Arrow");
            if(EditorProj.PermissionInstance.CanComment) {
                if(pdfListView != null)
                    pdfListView.ClearSelection();
                PageStatus.ToolType = ToolType.AnnotationEdit;
                PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectArrowPoint;
                UpdateAnnotState(false,true,false);
            }
        }

        /// <summary>
        /// Works like btnHomeRect_Click, but starts ellipse point selection.
        /// </summary>
        private void rbHomeEllipse_Click(object sender,EventArgs e) {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","Ellipse");
            if(EditorProj.PermissionInstance.CanComment) {
                if(pdfListView != null)
                    pdfListView.ClearSelection();
                PageStatus.ToolType = ToolType.AnnotationEdit;
                PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectEllipesPoint;
                UpdateAnnotState(false,true,false);
            }
        }

        /// <summary>
        /// Works like btnHomeRect_Click, but starts cloud point selection.
        /// </summary>
        private void rbHomeCloud_Click(object sender,EventArgs e) {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","Cloud");
            if(EditorProj.PermissionInstance.CanComment) {
                if(pdfListView != null)
                    pdfListView.ClearSelection();
                PageStatus.ToolType = ToolType.AnnotationEdit;
                PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectCloudPoint;
                UpdateAnnotState(false,true,false);
            }
        }

        /// <summary>
        /// Works like btnHomeRect_Click, but starts polyline point selection.
        /// </summary>
        private void rbHomePolygonLine_Click(object sender,EventArgs e) {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","PolygonLine");
            if(EditorProj.PermissionInstance.CanComment) {
                if(pdfListView != null)
                    pdfListView.ClearSelection();
                PageStatus.ToolType = ToolType.AnnotationEdit;
                PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectPolygonLinePoint;
                UpdateAnnotState(false,true,false);
            }
        }
        #endregion

        #region 缩放与状态栏事件处理

        /// <summary>
        /// Applies a slider move to the view only when isTrackBarTrigger is true. SetNewPageZoom
        /// clears the flag before it sets the slider from code, so that change is skipped here. The
        /// flag is then set back to true, so later user moves are applied.
        /// </summary>
        private void tbZoom_ValueChanged(object sender,EventArgs e) {
            if(isTrackBarTrigger) {
                SetNewPageZoom(tbZoom.Value,true,true);
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","ZoomBar");
            }
            isTrackBarTrigger = true;
        }

        /// <summary>
        /// 滑动条进行调整
        /// </summary>
        /// <param name="tabValue"></param>
        /// <param name="isTarckBar"></param>
        private void SetNewPageZoom(int tabValue,bool updatePdfListView = false,bool isTarckBar = false) {
            // Updates the zoom labels, buttons and menu checks for a slider position, and can also
            // push the zoom to pdfListView. Example: tabValue 250 gives a zoom of 50, the label
            // "50%" and pdfListView.Zoom 0.5 when updatePdfListView is true.
            int zoom = TabValueToZoom(tabValue);
            // When the call does not come from the slider, isTarckBar is false, so the flag stays
            // false while tbZoom.Value is assigned. tbZoom_ValueChanged then skips a second
            // SetNewPageZoom call.
            isTrackBarTrigger = isTarckBar;
            if(!isTarckBar && tbZoom.Value != tabValue) {
                tbZoom.Value = tabValue;
            }
            // Sets the flag back to true so that later slider moves by the user take effect.
            isTrackBarTrigger = true;
            btnZoom.Text = string.Format("{0}%",zoom);
            rbViewPercent.Text = btnZoom.Text;
            // The zoom-out and zoom-in buttons are disabled at the slider's ends, so they can't
            // push the value past its range.
            btnZoomOut.Enabled = (tbZoom.Value > tbZoom.Minimum);
            btnZoomIn.Enabled = (tbZoom.Value < tbZoom.Maximum);
            UpdateZoomMenuState(tbZoom.Value);
            if(updatePdfListView)
                pdfListView.Zoom = zoom / 100d;
        }

        /// <summary>
        /// Checks the preset zoom item that matches the slider position. Each preset has a twin
        /// item with an "s" suffix that mirrors it.
        /// </summary>
        private void UpdateZoomMenuState(int tabValue) {
            // Every slider value from 0 to 50 maps to 10%, so the 10% item is checked for that
            // whole range instead of one exact value.
            MenuItemZoom10.Checked = (tabValue <= 50);
            MenuItemZoom10s.Checked = MenuItemZoom10.Checked;

            MenuItemZoom25.Checked = (tabValue == ZoomToTabValue(25));
            MenuItemZoom25s.Checked = MenuItemZoom25.Checked;

            MenuItemZoom50.Checked = (tabValue == ZoomToTabValue(50));
            MenuItemZoom50s.Checked = MenuItemZoom50.Checked;

            MenuItemZoom75.Checked = (tabValue == ZoomToTabValue(75));
            MenuItemZoom75s.Checked = MenuItemZoom75.Checked;

            MenuItemZoom100.Checked = (tabValue == ZoomToTabValue(100));
            MenuItemZoom100s.Checked = MenuItemZoom100.Checked;

            MenuItemZoom125.Checked = (tabValue == ZoomToTabValue(125));
            MenuItemZoom125s.Checked = MenuItemZoom125.Checked;

            MenuItemZoom150.Checked = (tabValue == ZoomToTabValue(150));
            MenuItemZoom150s.Checked = MenuItemZoom150.Checked;

            MenuItemZoom200.Checked = (tabValue == ZoomToTabValue(200));
            MenuItemZoom200s.Checked = MenuItemZoom200.Checked;

            MenuItemZoom300.Checked = (tabValue == ZoomToTabValue(300));
            MenuItemZoom300s.Checked = MenuItemZoom300.Checked;

            MenuItemZoom400.Checked = (tabValue == ZoomToTabValue(400));
            MenuItemZoom400s.Checked = MenuItemZoom400.Checked;

            MenuItemZoom600.Checked = (tabValue == ZoomToTabValue(600));
            MenuItemZoom600s.Checked = MenuItemZoom600.Checked;
        }

        /// <summary>
        /// Maps a zoom percent to a slider position in three segments. Zoom up to 10% gives 0. Zoom
        /// from 11% to 100% is multiplied by 5, so 50% gives 250. Zoom above 100% has 400 added, so
        /// 150% gives 550 and 600% gives 1000.
        /// </summary>
        private int ZoomToTabValue(int zoom) {
            int tabValue = tbZoom.Value;
            if(zoom > 10 && zoom <= 100) {
                tabValue = zoom * 5;
            } else if(zoom <= 10) {
                tabValue = 0;
            } else {
                tabValue = zoom + 400;
            }
            return tabValue;
        }

        /// <summary>
        /// Inverse of ZoomToTabValue. Positions 51 to 500 are divided by 5, so 275 gives 55%.
        /// Positions 0 to 50 all give 10%. Higher positions have 400 subtracted, so 700 gives 300%.
        /// Integer division drops remainders: 254 gives 50%.
        /// </summary>
        private int TabValueToZoom(int tabValue) {
            int zoom = 100;
            if(tabValue > 50 && tabValue <= 500) {
                zoom = tabValue / 5;
            } else if(tabValue >= 0 && tabValue <= 50) {
                zoom = 10;
            } else {
                zoom = tabValue - 400;
            }
            return zoom;
        }

        private void btnZoom_Click(object sender,EventArgs e) {
            // Opens the zoom menu above the button, shifted left by the width difference so the
            // menu's right edge lines up with the button's right edge.
            menuZoomStatus.Show(pnlDisplay.PointToScreen(new Point(btnZoom.Location.X - (menuZoomStatus.Width - btnZoom.Width),btnZoom.Location.Y - 10)),ToolStripDropDownDirection.AboveRight);
        }

        private void btnFitPage_Click(object sender,EventArgs e) {
            // The view works out its own zoom for the fit mode. That zoom is read back and
            // converted to a slider position.
            pdfListView.PageSizeMode = PageSizeMode.FitPage;
            // Passes updatePdfListView false, so the zoom the view chose is not written back to
            // it; only the controls are synced.
            SetNewPageZoom(ZoomToTabValue(Convert.ToInt32(pdfListView.Zoom * 100)),false,false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","StatusFitPage");
        }

        private void btnFitWidth_Click(object sender,EventArgs e) {
            // Same pattern as btnFitPage_Click, but for fit-to-width.
            pdfListView.PageSizeMode = PageSizeMode.FitWidth;
            SetNewPageZoom(ZoomToTabValue(Convert.ToInt32(pdfListView.Zoom * 100)),false,false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","StatusFitWidth");
        }

        private void btnPageaDisPlayMode_Click(object sender,EventArgs e) {

        }

        private void btnZoomOut_Click(object sender,EventArgs e) {
            // Steps the zoom down by 10 points and converts the result to a slider position.
            // Example: 100% becomes 90%, which is position 450. At 15% the result is 5%, which
            // maps to 0 and is raised to 50, the lowest position that still means 10%.
            int newTabValue = ZoomToTabValue(Convert.ToInt32(pdfListView.Zoom * 100 - 10));
            if(newTabValue < 50) newTabValue = 50;
            // Only the slider is moved here. The zoom itself reaches the view through
            // tbZoom_ValueChanged, because isTrackBarTrigger is true at this point.
            tbZoom.Value = newTabValue;
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","ZoomOut");
        }

        private void btnZoomIn_Click(object sender,EventArgs e) {
            // Steps the zoom up by 10 points. Example: 600% becomes 610%, which maps to 1010 and
            // is capped at 1000 (600%).
            int newTabValue = ZoomToTabValue(Convert.ToInt32(pdfListView.Zoom * 100 + 10));
            if(newTabValue > 1000) newTabValue = 1000;
            tbZoom.Value = newTabValue;
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","ZoomIn");
        }

        private void menuZoom_ItemClicked(object sender,ToolStripItemClickedEventArgs e) {
        }

        /// <summary>
        /// Makes the page-mode menu behave like a radio group: every menu item is unchecked, then
        /// the clicked item is checked. Clicks on items that are not menu items are ignored.
        /// </summary>
        private void MenuBmPageMode_ItemClicked(object sender,ToolStripItemClickedEventArgs e) {
            ToolStripMenuItem clickedItem = (e.ClickedItem as ToolStripMenuItem);
            if(clickedItem != null) {
                foreach(ToolStripItem item in MenuBmPageMode.Items) {
                    ToolStripMenuItem menuItem = (item as ToolStripMenuItem);
                    if(menuItem.Checked)
                        menuItem.Checked = false;
                }
                clickedItem.Checked = true;
            }
        }

        /// <summary>
        /// Switches the page layout, then syncs the ribbon button, the status-bar button and both
        /// menus. The menus are updated by calling their click handlers directly with built event
        /// args. The Items indexes 0 to 3 follow the order of the cases here. View modes not listed
        /// fall through and change nothing.
        /// </summary>
        private void SetPageViewModeState(PageViewMode viewMode) {
            switch(viewMode) {
                case PageViewMode.SinglePage:
                    SinglePage();
                    rbViewSingle.Checked = true;
                    btnSingle.Checked = true;
                    MenuBmPageMode_ItemClicked(MenuBmPageMode,new ToolStripItemClickedEventArgs(MenuBmPageMode.Items[0]));
                    MenuBottomTS_ItemClicked(MenuBottomTS,new ToolStripItemClickedEventArgs(MenuItemSingle));
                    break;
                case PageViewMode.SinglePageContinue:
                    SingleContinuousPage();
                    rbViewContinuous.Checked = true;
                    btnContinuous.Checked = true;
                    MenuBmPageMode_ItemClicked(MenuBmPageMode,new ToolStripItemClickedEventArgs(MenuBmPageMode.Items[1]));
                    MenuBottomTS_ItemClicked(MenuBottomTS,new ToolStripItemClickedEventArgs(MenuItemContinuous));
                    break;
                case PageViewMode.DoublePage:
                    FacingPage();
                    rbViewFacing.Checked = true;
                    btnFacing.Checked = true;
                    MenuBmPageMode_ItemClicked(MenuBmPageMode,new ToolStripItemClickedEventArgs(MenuBmPageMode.Items[2]));
                    MenuBottomTS_ItemClicked(MenuBottomTS,new ToolStripItemClickedEventArgs(MenuItemFacing));
                    break;
                case PageViewMode.DoublePageContinue:
                    FacingContinuousPage();
                    rbViewFaContiuous.Checked = true;
                    btnFaceContinuous.Checked = true;
                    MenuBmPageMode_ItemClicked(MenuBmPageMode,new ToolStripItemClickedEventArgs(MenuBmPageMode.Items[3]));
                    MenuBottomTS_ItemClicked(MenuBottomTS,new ToolStripItemClickedEventArgs(MenuItemFacingContinuous));
                    break;
            }
        }
        #endregion

        #region 底部切换页面事件处理

        /// <summary>
        /// On Enter, jumps to the typed page. The user types a 1-based number, so 1 becomes index
        /// 0.
        /// </summary>
        private void txtCurrPage_KeyDown(object sender,KeyEventArgs e) {
            if(e.KeyCode == Keys.Return) {
                bool GetAndSetTabValue = false;
                string input = txtCurrPage.Text.Trim();
                int pageNumber;
                // Empty text, non-numeric text or an out-of-range number, such as "0" (index -1),
                // leaves the flag false. The box then shows the current page again.
                if(!string.IsNullOrEmpty(input) && int.TryParse(input,out pageNumber) && SetNewCurrentPageIndex(pageNumber - 1))
                    GetAndSetTabValue = true;
                if(!GetAndSetTabValue) {
                    txtCurrPage.Text = (EditorProj.CurPageIndex + 1).ToString();
                }
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","SpecifiedPage");
            }
        }

        /// <summary>
        /// Refreshes the navigation controls only after the project has loaded and the view has a
        /// current page.
        /// </summary>
        private void CurrPageChange() {
            if(!EditorProj.Loaded || pdfListView == null || pdfListView.CurrentPage == null)
                return;
            UpdatepnlSwitchPageState();
        }

        /// <summary>
        /// Accepts an index only from 0 to Items.Count - 1, then moves EditorProj.CurPageIndex and
        /// refreshes the controls. It returns false, and changes nothing, for any other index,
        /// including every index when the list is empty.
        /// </summary>
        private bool SetNewCurrentPageIndex(int newPageIndex) {
            bool result = false;
            if(newPageIndex >= 0 && newPageIndex <= pdfListView.Items.Count - 1) {
                EditorProj.CurPageIndex = newPageIndex;
                UpdatepnlSwitchPageState();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Works out the target page index for First, Previous, Next or Last. In the two
        /// double-page modes a step moves 1 or 2 pages, depending on whether the page count and the
        /// current index are even.
        /// </summary>
        private int GetPageIndexFromOrientation(OrientationType orientation) {
            int newPageIndex = EditorProj.CurPageIndex;
            // Example for Next with 5 pages (odd count): from index 2 (even) it moves +1 to 3, and
            // from index 3 it moves +2 to 5, which is then clamped to 4. With 6 pages (even
            // count): from index 0 it moves +2 to 2, and from index 1 it moves +1 to 2.
            bool isEven = pdfListView.Items.Count % 2 == 0;
            bool curIndxIsEven = EditorProj.CurPageIndex % 2 == 0;
            switch(orientation) {
                case OrientationType.First:
                    newPageIndex = 0;
                    break;
                case OrientationType.Previous:
                    if(pdfListView.PageViewMode == PageViewMode.DoublePage || pdfListView.PageViewMode == PageViewMode.DoublePageContinue) {
                        if(!isEven) {
                            if(curIndxIsEven)
                                newPageIndex -= 1;
                            else
                                newPageIndex -= 2;
                        } else {
                            if(!curIndxIsEven)
                                newPageIndex -= 1;
                            else
                                newPageIndex -= 2;
                        }
                    } else
                        newPageIndex -= 1;
                    break;
                case OrientationType.Next:
                    if(pdfListView.PageViewMode == PageViewMode.DoublePage || pdfListView.PageViewMode == PageViewMode.DoublePageContinue) {
                        if(!isEven) {
                            if(curIndxIsEven)
                                newPageIndex += 1;
                            else
                                newPageIndex += 2;
                        } else {
                            if(!curIndxIsEven)
                                newPageIndex += 1;
                            else
                                newPageIndex += 2;
                        }
                    } else
                        newPageIndex += 1;
                    break;
                case OrientationType.Last:
                    newPageIndex = pdfListView.Items.Count - 1;
                    break;
            }
            // Keeps the result inside 0 to Items.Count - 1, so a step past either end stops on the
            // first or last page.
            if(newPageIndex < 0)
                newPageIndex = 0;
            else if(newPageIndex > pdfListView.Items.Count - 1)
                newPageIndex = pdfListView.Items.Count - 1;
            return newPageIndex;
        }

        /// <summary>
        /// The first and previous buttons share one enabled state, and so do the last and next
        /// buttons. The bounds come from pdfListView.Items, while the total label shows
        /// Document.PageCount.
        /// </summary>
        private void UpdatepnlSwitchPageState() {
            btnFirstPage.Enabled = EditorProj.CurPageIndex > 0;
            btnPrevPage.Enabled = btnFirstPage.Enabled;
            btnLastPage.Enabled = EditorProj.CurPageIndex < pdfListView.Items.Count - 1;
            btnNextPage.Enabled = btnLastPage.Enabled;
            txtCurrPage.Text = (EditorProj.CurPageIndex + 1).ToString();
            lblTotalPages.Text = EditorProj.Document.PageCount.ToString();
        }
        #endregion

        #region 快速查找事件处理

        private void btnSearchNext_Click(object sender,EventArgs e) {
            // Searches forward from the current page with the quick-search text.
            Find(SearchDirection.Down,this.txtFlashSearch);
        }

        private void btnSearchPrev_Click(object sender,EventArgs e) {
            Find(SearchDirection.Up,this.txtFlashSearch);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804","ShiftF3");
        }

        private void txtFlashSearch_KeyDown(object sender,KeyEventArgs e) {
            // Enter in the search box searches forward, the same as the next button.
            if(e.KeyCode == Keys.Return) Find(SearchDirection.Down,this.txtFlashSearch);
        }

        private void txtFlashSearch_GotFocus(object sender,EventArgs e) {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","Find");
        }

        /// <summary>
        /// Starts a quick search from the current page, given as a 1-based number. It returns early
        /// when the keyword is invalid or the box is disabled, and the box is disabled while a
        /// search is under way. Selection and crop are cleared first so they don't stay on screen
        /// while results come in.
        /// </summary>
        private void Find(SearchDirection direction,GEdit txtControl) {
            if(!CheckSearchKeyWordValid(txtControl))
                return;
            if(!txtFlashSearch.Enabled)
                return;
            if(pdfListView != null) {
                pdfListView.ClearSelection();
                pdfListView.ClearCrop();
            }
            // Disables the box and its buttons. They stay disabled until SynFastSearchState(false)
            // runs.
            SynFastSearchState(true);
            // The direction is stored on searchCache before the call, and the same stored value is
            // then passed to ToSearch.
            searchCache.globleSearchDirn = direction;
            searchCache.ToSearch(this.txtFlashSearch.Text.Trim(),searchCache.globleSearchDirn,EditorProj.CurPageIndex + 1);
        }

        /// <summary>
        /// Turns the search box and its three buttons on or off together. When they come back on,
        /// focus returns to the box with its text selected, so the next query replaces the old one.
        /// </summary>
        private void SynFastSearchState(bool isSearching) {
            txtFlashSearch.Enabled = !isSearching;
            btnClear.Enabled = !isSearching;
            btnSearchPrev.Enabled = !isSearching;
            btnSearchNext.Enabled = !isSearching;
            if(txtFlashSearch.Enabled) {
                txtFlashSearch.Focus();
                txtFlashSearch.SelectAll();
            }
        }

        /// <summary>
        /// The search buttons stay disabled while the box is empty, and the clear button's glyph
        /// changes with that state. Emptying the box closes the document search.
        /// </summary>
        private void txtFlashSearch_TextChanged(object sender,EventArgs e) {
            bool btnStatus = !string.IsNullOrEmpty(txtFlashSearch.Text);
            btnSearchNext.Enabled = btnStatus;
            btnSearchPrev.Enabled = btnStatus;
            btnClear.Enabled = btnStatus;
            btnClear.GlyphSkin = btnClear.Enabled ? "IconBtnClear" : "IconBtnClearSearch";
            if(string.IsNullOrEmpty(txtFlashSearch.Text)) {
                searchCache.CloseDocSearch();
            }
        }

        private void btnClear_Click(object sender,EventArgs e) {
            this.txtFlashSearch.Text = string.Empty;
            this.txtFlashSearch.Focus();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","Search");
        }
        #endregion

        #region 主窗口事件处理
        /// <summary>
        /// Undoes only when the document allows it. The selection is cleared first, because the
        /// selected objects may not survive the undo. After a successful undo, CheckCursor runs on
        /// the current page item. Returns whether the undo took place.
        /// </summary>
        private bool Undo() {
            bool result = false;
            if(EditorProj.Document.CanUndo) {
                pdfListView.ClearSelection();
                result = EditorProj.Document.Undo();
                if(result)
                    PdfListView.Items[EditorProj.CurPageIndex].CheckCursor();
            }
            return result;
        }

        /// <summary>
        /// Mirror of Undo for redo, with the same selection clearing and cursor refresh.
        /// </summary>
        private bool Redo() {
            bool result = false;
            if(EditorProj.Document.CanRedo) {
                pdfListView.ClearSelection();
                result = EditorProj.Document.Redo();
                if(result)
                    PdfListView.Items[EditorProj.CurPageIndex].CheckCursor();
            }
            return result;
        }

        private void RibbonTopMenu_SizeChanged(object sender,EventArgs e) {
        }

        private void EditorForm_Resize(object sender,EventArgs e) {
        }
        #endregion

        #region 下状态栏响应事件处理
        /// <summary>
        /// Centres the page switcher in the bottom bar. The zoom panel is shown only if the space
        /// to the switcher's right is more than 10 px wider than the display and zoom panels
        /// together. Example: bottom width 1000 and switcher width 200 put the switcher at 400,
        /// leaving 400; panels of 150 and 200 need 360, so the zoom panel is shown.
        /// </summary>
        private void UpdateStatuBarItemVisible() {
            pnlSwitchPage.Location = new Point((this.pnlBottom.Width - pnlSwitchPage.Width) / 2,pnlSwitchPage.Location.Y);
            bool isVisible = this.pnlBottom.Width - this.pnlSwitchPage.Location.X - this.pnlSwitchPage.Width > this.pnlDisplay.Width + this.pnlChangeZoom.Width + 10;
            this.pnlChangeZoom.Visible = isVisible;
            // When both panels fit, the zoom panel is placed against the right edge and the
            // display panel directly to its left. Otherwise the display panel takes the right edge
            // alone.
            if(isVisible) {
                this.pnlChangeZoom.Location = new System.Drawing.Point(this.pnlBottom.Width - this.pnlChangeZoom.Width,this.pnlChangeZoom.Location.Y);
                this.pnlDisplay.Location = new System.Drawing.Point(this.pnlChangeZoom.Location.X - this.pnlDisplay.Width,this.pnlDisplay.Location.Y);
            } else {
                this.pnlDisplay.Location = new System.Drawing.Point(this.pnlBottom.Width - this.pnlDisplay.Width,this.pnlDisplay.Location.Y);
            }
        }

        private void UpdatePermPnlShow() {
            // Makes the password label reach to 20 px short of the enable-edit button.
            this.lblEnterPwd.Width = this.btnEnableEdit.Location.X - this.lblEnterPwd.Location.X - 20;
        }

        private void EditorForm_SizeChanged(object sender,EventArgs e) {
            UpdatePermPnlShow();
            UpdateStatuBarItemVisible();
            // Saves the window size only when the window is not minimized, so a minimized size is
            // never stored.
            if(this.WindowState != FormWindowState.Minimized) {
                AppSetting.Insance.LastWindowWidth = this.Width;
                AppSetting.Insance.LastWindowHeight = this.Height;
            }
        }

        private void EditorForm_WindowStateChanged(object sender,WindowStateChangedEventArgs e) {
            UpdatePermPnlShow();
            UpdateStatuBarItemVisible();
            if(this.WindowState != FormWindowState.Minimized) {
                // A Minimized state is never stored as the last window state.
                AppSetting.Insance.LastWindowState = this.WindowState;
            }
            // Resets MinButton.Hot after every window state change.
            MinButton.Hot = false;
        }

        private void pnlBottom_SizeChanged(object sender,EventArgs e) {
            UpdateStatuBarItemVisible();
        }

        private void btnEnableEdit_LocationChanged(object sender,EventArgs e) {
            UpdatePermPnlShow();
        }

        /// <summary>
        /// Resizes the display panel when the zoom button is shown or hidden. When it is hidden,
        /// the panel ends at btnFitPage and moves right by the button's width, so its right edge
        /// stays in place.
        /// </summary>
        private void btnZoom_VisibleChanged(object sender,EventArgs e) {
            if(!btnZoom.Visible) {
                pnlDisplay.Size = new System.Drawing.Size(btnFitPage.Right + 2,pnlDisplay.Height);
                pnlDisplay.Location = new System.Drawing.Point(pnlDisplay.Location.X + btnZoom.Width,pnlDisplay.Location.Y);
            } else {
                // When the button is shown again, the panel grows to include it and is placed
                // directly left of the zoom panel.
                pnlDisplay.Size = new System.Drawing.Size(btnZoom.Right + 2,pnlDisplay.Height);
                pnlDisplay.Location = new System.Drawing.Point(this.pnlChangeZoom.Location.X - this.pnlDisplay.Width,this.pnlDisplay.Location.Y);
            }
            // If the display panel would now reach the page switcher, the zoom panel is hidden and
            // the display panel moves to the right edge.
            if(pnlDisplay.Left <= pnlSwitchPage.Right) {
                this.pnlChangeZoom.Visible = false;
                this.pnlDisplay.Location = new System.Drawing.Point(this.pnlBottom.Width - this.pnlDisplay.Width,this.pnlDisplay.Location.Y);
            }
        }
        #endregion

        #region 选项卡响应事件处理
        private void RibbonTopMenu_HeaderButtonMouseDown(object sender,MouseEventArgs e) {
            HideFilePanel();
        }
        #endregion

        #region 菜单响应事件处理
        private void FeedBack_Click(object sender,EventArgs e) {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.FeedbackPage,false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","Feedback");
        }
        #endregion

        #region 保护模式栏事件
        private void btnClose_Click(object sender,EventArgs e) {
            pnlProtectedView.Visible = false;
        }
        #endregion

        #region 插入响应事件处理
        private void rbInsPicture_Click(object sender,EventArgs e) {
            // Lets the user pick an image file and inserts it on the current page.
            using(OpenFileDialog dlg = new OpenFileDialog()) {
                Bitmap img = null;
                dlg.Title = global::BLL.CommonLanguages.SelectPictureDlgTitle;
                dlg.Filter = global::BLL.CommonLanguages.SelectPictureDlgFileFilter;
                dlg.InitialDirectory = AppSetting.Insance.DefaultImageFolder;
                // Loads the image while the dialog is still open. A file that fails to load shows
                // a warning and sets Cancel, so the dialog stays open for another choice. If the
                // loaded image is not a Bitmap, a new Bitmap is made from it.
                dlg.FileOk += (sender2,e2) => {
                    string filename = dlg.FileName;
                    try {
                        var sImage = Image.FromFile(filename);
                        img = sImage as Bitmap;
                        if(img == null && sImage != null)
                            img = new Bitmap(sImage);
                    } catch {
                        MsgForm.ShowWarning(global::BLL.CommonLanguages.ImageFileError);
                        e2.Cancel = true;
                    }
                };
                // EditorFormMgr.ModelForm points at this form only while the dialog is open, and
                // is set back to null afterwards.
                EditorFormMgr.ModelForm = this;
                if(DialogResult.OK == dlg.ShowDialog(this)) {
                    // On OK, the view switches to object edit mode and the chosen folder becomes
                    // the next starting folder. The image is then inserted at its own pixel size.
                    ToObjEditMode();
                    AppSetting.Insance.DefaultImageFolder = Path.GetDirectoryName(dlg.FileName);
                    PdfListView.CurrentPage.InsertImage(img,dlg.FileName,img.Size);
                }
                EditorFormMgr.ModelForm = null;
            }
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803","InsPicture");
        }
        #endregion

        #region 窗口切换菜单
        /// <summary>
        /// Rebuilds the window menu each time it opens, with one item for each editor form whose
        /// FileName is not empty. Each item's Tag holds its form, and the item for this form is
        /// checked.
        /// </summary>
        private void menuSwitchWnd_Opening(object sender,CancelEventArgs e) {
            menuSwitchWnd.Items.Clear();
            for(int i = 0;i < editorFormMgr.FormsCount;i++) {
                EditorForm form = editorFormMgr.GetEditorForm(i);
                string formTitle = form.EditorProj.FileName;
                if(!string.IsNullOrEmpty(formTitle)) {
                    ToolStripMenuItem menuItemSwitch = new ToolStripMenuItem();
                    menuItemSwitch.Text = formTitle;
                    menuItemSwitch.Tag = form;
                    menuItemSwitch.Click += new EventHandler(SwitchWndMenu_Click);
                    menuItemSwitch.Checked = form == this;
                    menuSwitchWnd.Items.Add(menuItemSwitch);
                }
            }
        }

        private void SwitchWndMenu_Click(object sender,EventArgs e) {
            // Reads the form back from the item's Tag and brings that form's window to the front
            // by its handle.
            EditorFormMgr.BringFormToFront((((sender as ToolStripMenuItem).Tag as EditorForm).Handle));
        }
        #endregion

        #region 功能区模式
        private void RibbonTopMenu_ExpandChanged(object sender,EventArgs e) {
            SetRibbonExpand(RibbonTopMenu.Expand);
        }
        #endregion

        #region 窗口拖动
        /// <summary>
        /// Adjusts the hit-test result that base.WndProc has already put in m.Result. Only HTCLIENT
        /// and HTCAPTION results are changed. The quick access toolbar is always reported as
        /// client, so its buttons stay clickable.
        /// </summary>
        private void WmNCHitTest(ref Message m) {
            if((int)m.Result == HTCLIENT || (int)m.Result == HTCAPTION) {
                // LParam holds the screen point. Its low word is X and its high word is Y, which
                // the Point(int) constructor splits apart.
                Point point = new Point((int)m.LParam);
                Point pointCtrlClient = qatTop.PointToClient(point);
                if(qatTop.ClientRectangle.Contains(pointCtrlClient)) {
                    m.Result = (IntPtr)HTCLIENT;
                    return;
                }
                point = this.PointToClient(point);
                GControl ctrl = GetControlAtPoint(point);
                // An empty spot inside the top padding band, with no GControl under it, is
                // reported as caption, so the window can be dragged from there. Every other point
                // becomes client.
                if(ctrl == null && point.X > 0 && point.X < ClientSize.Width
                    && point.Y < Padding.Top) {
                    m.Result = (IntPtr)HTCAPTION;
                } else {
                    m.Result = (IntPtr)HTCLIENT;
                }
            }
        }
        #endregion

        /// <summary>
        /// Passing false covers the whole client area with customEnabledPanel. Passing true runs
        /// Application.DoEvents, so queued messages are processed while the overlay is still in
        /// place, and then removes the panel.
        /// </summary>
        public void CustomEnabled(bool enable) {
            if(enable) {
                Application.DoEvents();
                GControls.Remove(customEnabledPanel);
            } else {
                customEnabledPanel.Width = this.ClientRectangle.Width;
                customEnabledPanel.Height = this.ClientRectangle.Height;
                customEnabledPanel.Location = new System.Drawing.Point(0,0);
                GControls.Add(customEnabledPanel);
            }
        }

        /// <summary>
        /// The base handler runs first, so WmNCHitTest sees the default hit-test result. Exceptions
        /// from either step are written to Trace instead of being raised.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m) {
            try {
                base.WndProc(ref m);
                switch(m.Msg) {
                    case WM_NCHITTEST: //响应鼠标点击
                        WmNCHitTest(ref m);
                        break;
                }
            } catch(Exception ex) {
                Trace.WriteLine(ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Does nothing until a project has loaded. Otherwise it asks PasswordForm to check the
        /// owner password for the project.
        /// </summary>
        private void btnEnableEdit_Click(object sender,EventArgs e) {
            if(!EditorProj.Loaded)
                return;
            PasswordForm.CheckOwnerPassword(EditorProj);
        }

        /// <summary>
        /// Combines the ribbon's bold and italic toggles into one FontStyle. With both checked the
        /// result is Bold | Italic; with neither it is Regular.
        /// </summary>
        private System.Drawing.FontStyle GetFormatFontStyle() {
            FontStyle result = FontStyle.Regular;
            if(rbForBold.Checked)
                result |= FontStyle.Bold;
            if(rbForItalic.Checked)
                result |= FontStyle.Italic;
            return result;
        }
    }
}
