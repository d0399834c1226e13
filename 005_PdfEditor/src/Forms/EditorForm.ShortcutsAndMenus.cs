/*
 * Handles keyboard shortcuts, the right-click menu over the page list and the bottom status-bar
 * menu of the editor window. Key presses enter through EditorForm_KeyDown, which uses the
 * actionExecuting flag to drop nested key events. It sends each key to SysShorCutAfterLoad or
 * SysShortCutBeforeLoad depending on whether a loaded project exists. The context menu is rebuilt
 * each time it opens: MenuPdfListView_Opening clears MenuPdfListView, reads the current tool type
 * and the page's CurrMouseDownElementType, and hands off to the Create* builders, which append
 * items enabled from EditorProj.PermissionInstance and page checks. Most menu items reuse existing
 * ribbon click handlers, and the bottom-menu handlers keep the four page-layout items exclusive,
 * toggle zoom controls and forward navigation and layout choices to the form's own methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Utils;
using PdfEditor.BLL;
using PdfEditor.Controls;
using PdfEditor.Forms.GARNOVO;
using DORLAVIO.Ctrls;
using DORLAVIO.RibbonCtrls;
using PdfEditor.Base;
using System.Windows.Input;
using System.ComponentModel;
using System.Drawing.Printing;



using global::BLL;

namespace PdfEditor.Forms
{
    /// <summary>
    /// 文件编辑主窗体
    /// </summary>
    public partial class EditorForm : BaseForm
    {
        #region 快捷键

        /// <summary>
        /// 执行系统快捷键
        /// </summary>
        /// <param name="e"></param>
        private void SysShortCutBeforeLoad(KeyEventArgs e)
        {
            // Shift combinations are tested first, so Ctrl+Shift and Shift+F6 never reach the
            // Ctrl-only or plain branches below.
            if (e.Shift)
            {
                // Ctrl+Shift with J, K or L calls the cascade and tile methods of editorFormMgr;
                // any other key in this combination does nothing.
                if (e.Control && !e.Alt)
                {
                    switch (e.KeyCode)
                    {

                        case Keys.J:
                            editorFormMgr.CascadeWindow();
                            break;

                        case Keys.K:
                            editorFormMgr.TileHorizontalWindow();
                            break;

                        case Keys.L:
                            editorFormMgr.TileVerticalWindow();
                            break;
                    }
                }
                else if (e.Alt && !e.Control)
                {
                }
                else
                {
                    // Reached by Shift alone or by Ctrl+Alt+Shift together; only F6 is handled,
                    // stepping the ribbon to the previous tab.
                    switch (e.KeyCode)
                    {
                        case Keys.F6:
                            GoToRibbonPrevTab();
                            break;

                        default:
                            break;
                    }
                }
            }
            else if (e.Control && !e.Alt)
            {
                // Ctrl without Alt and without Shift.
                switch (e.KeyCode)
                {
                    case Keys.N:
                        // Passes null and EventArgs.Empty so the ribbon's new-window handler runs
                        // as if its button had been clicked.
                        rbViewNewWnd_Click(null, EventArgs.Empty);
                        // Passes a fixed code and the tag "CtrlN" to UEDataCollect; the same code
                        // is reused with other tags for Ctrl+O and Alt+F4.
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlN");
                        break;

                    case Keys.O://ctrl+O
                        OpenFileLgc();
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "CtrlO");
                        break;

                    case Keys.F1:
                        // Ctrl+F1 flips the ribbon's Expand state, so pressing it twice restores
                        // the original state.
                        RibbonTopMenu.Expand = !(RibbonTopMenu.Expand);
                        break;

                    case Keys.F6:
                        // Ctrl+F6 asks editorFormMgr for the next form and Alt+F6 for the previous
                        // one, both relative to this form.
                        editorFormMgr.ViewNextForm(this);
                        break;

                    case Keys.F12:
                        // Ctrl+F12 runs the same open logic as Ctrl+O but without the
                        // UEDataCollect call.
                        OpenFileLgc();
                        break;

                    default:
                        break;
                }
            }
            else if (e.Alt && !e.Control)
            {
                // Alt without Ctrl and without Shift.
                switch (e.KeyCode)
                {
                    case Keys.F4:
                        // Alt+F4 is only passed to UEDataCollect here; this method itself does not
                        // close the form.
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", "AltF4");
                        break;

                    case Keys.F5:
                        break;

                    case Keys.F6:
                        editorFormMgr.ViewPreviousForm(this);
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Reached with no modifier at all or with Ctrl and Alt together (no Shift), so
                // Ctrl+Alt+F1 also opens the help page.
                switch (e.KeyCode)
                {
                    case Keys.F1:
                        // Opens the help page address held by AgentMgr through
                        // CommonTools.OpenUrl, with false as the second argument.
                        CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.HelpPage,false);
                        break;

                    case Keys.F6:
                        // Plain F6 steps the ribbon to the next tab; Shift+F6 above goes the other
                        // way.
                        GoToRibbonNextTab();
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Key-down entry point of the form; the shortcut set used depends on whether a project is
        /// open and loaded.
        /// </summary>
        private void EditorForm_KeyDown(object sender, KeyEventArgs e)
        {
            // actionExecuting drops any KeyDown that arrives while a previous shortcut handler on
            // this form is still running, so one shortcut never re-enters another.
            if (actionExecuting)
            {
                return;
            }
            actionExecuting = true;
            try
            {
                // Both checks are needed: a null EditorProj, or one not yet Loaded, falls back to
                // the reduced shortcut set.
                if (EditorProj != null && EditorProj.Loaded)
                {
                    // With a loaded project every key goes here instead, so the shortcuts in
                    // SysShortCutBeforeLoad apply only while no project is loaded.
                    SysShorCutAfterLoad(e);
                }
                else
                {
                    SysShortCutBeforeLoad(e);
                }
            }
            finally
            {
                // Reset in finally so an exception in a shortcut handler does not leave every
                // later key press ignored.
                actionExecuting = false;
            }
        }

        #region 右键菜单

        /// <summary>
        /// 创建右键菜单
        /// </summary>
        private void MenuPdfListView_Opening(object sender, CancelEventArgs e)
        {
            // Cancels the menu when GetControlAtPoint finds no control of pdfListView under the
            // current cursor position.
            if (pdfListView.GetControlAtPoint(pdfListView.PointToClient(Control.MousePosition)) == null)
            {
                e.Cancel = true;
                return;
            }

            // The menu is rebuilt on every open; clearing first keeps items from the previous open
            // from piling up.
            MenuPdfListView.Items.Clear();
            // Restores full opacity because CreateTxtEditorTxt sets it to 0 when there is no text
            // selection, which would otherwise hide every later menu.
            MenuPdfListView.Opacity = 1;

            ToolType pageMode = this.PdfListView.PageStatus.ToolType;
            // The element type is taken from the page at CurPageIndex and drives which items each
            // builder adds.
            PdfPageView.MouseDownElementType elementType = PdfListView.Items[EditorProj.CurPageIndex].CurrMouseDownElementType;

            switch (pageMode)
            {
                // In Read and Hand modes the general builder runs first and CreateAnnoMenu then
                // appends; for an Annot element the first adds nothing, so annotation items start
                // at index 0.
                case ToolType.Read:
                case ToolType.Hand:
                    CreateHandBlankTxtBlankMenu(pageMode, elementType);
                    CreateAnnoMenu(elementType);
                    break;

                case ToolType.TextEdit:
                case ToolType.TemporaryTextEdit:
                    // Text-edit mode, including the temporary variant, builds only the text
                    // editing menu, which needs a text selection object.
                    CreateTxtEditorTxt(elementType);
                    break;

                case ToolType.ObjEdit:
                case ToolType.TemporaryObjEdit:
                    // Object-edit mode builds the same cut/copy/paste/delete menu for every
                    // element type, with a blank area limiting what is enabled.
                    CreateObjBlankMenu(elementType);
                    break;

                case ToolType.LinkEdit:
                    CreateLinkAreaBlank(elementType);
                    break;

                // Annotation-edit mode builds items only when the selection is an annotation with
                // SelectAnnot set; Highlight, StrikeOut and Underline get the annotation items,
                // and any other annotation type leaves the cleared menu empty.
                case ToolType.AnnotationEdit:
                    SelectObject currSelObj = EditorProj.CurrentSelectObj;
                    if (currSelObj != null && currSelObj.SelectObjType == SelectObjType.Annotation && currSelObj.SelectAnnot != null)
                    {
                        PdfEditor.Base.AnnotationType annoType = currSelObj.SelectAnnot.AnnotType;
                        switch (annoType)
                        {
                            case PdfEditor.Base.AnnotationType.Highlight:
                            case PdfEditor.Base.AnnotationType.StrikeOut:
                            case PdfEditor.Base.AnnotationType.Underline:
                                CreateAnnoMenu(elementType);
                                break;
                        }
                    }
                    else
                    {
                        // No annotation selected: the menu is cancelled rather than shown empty.
                        e.Cancel = true;
                        return;
                    }
                    break;

                default:
                    // Any other tool type gets no context menu.
                    e.Cancel = true;
                    break;
            }
        }

        #region Context Menu Items

        /// <summary>
        /// Handler for the Delete items built in the object, text-edit and link menus; each of them
        /// ends in the form's Delete method.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void InsertBookmark_Click(object sender, EventArgs e)
        {
            // The UEDataCollect call comes before the permission check, so it runs even when
            // inserting a bookmark is not allowed.
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "InsBookmark");
            if (EditorProj.PermissionInstance.CanInsBookmark)
            {
                // Shows the bookmark tab of the navigation pane before inserting, passing true as
                // the second argument.
                pdfNavigation.ShowNavigation(NavigationTabType.Bookmark, true);

                string defaultName = ShareDefine.defaultBookmarkName;
                // With a text selection the bookmark is named after the selected string shortened
                // by CommonTools.GetLengthString with a limit of 20; an empty result falls back to
                // the shared default name.
                if (EditorProj.CurrentSelectObj.SelectObjType == SelectObjType.Text)
                {
                    defaultName = CommonTools.GetLengthString(EditorProj.CurrentSelectObj.SelectString, 20);
                    if (string.IsNullOrEmpty(defaultName))
                    {
                        defaultName = ShareDefine.defaultBookmarkName;
                    }
                }

                // Runs only when CanInsBookmark was true above; otherwise the click has no effect
                // beyond the UEDataCollect call.
                pdfNavigation.InsertBookmark(defaultName);
            }
        }

        /// <summary>
        /// Forwards sender and arguments unchanged to the ribbon highlight handler, so the context
        /// item and the ribbon button share one code path; Strikethrough_Click does the same for
        /// strike.
        /// </summary>
        private void Highlight_Click(object sender, EventArgs e)
        {
            rbHomeHighlight_Click(sender, e);
        }

        private void Strikethrough_Click(object sender, EventArgs e)
        {
            rbHomeStrike_Click(sender, e);
        }

        /// <summary>
        /// Calls PrintPages with null as its argument.
        /// </summary>
        private void PrintPages_Click(object sender, EventArgs e)
        {
            PrintPages(null);
        }

        #endregion Context Menu Items

        /// <summary>
        /// Builds the Read/Hand menu; isAble is true only for a Text element whose current
        /// selection has a non-empty string.
        /// </summary>
        private void CreateHandBlankTxtBlankMenu(ToolType pageMode, PdfPageView.MouseDownElementType elementType)
        {
            bool isAble;
            if (elementType == PdfPageView.MouseDownElementType.Text)
            { isAble = !string.IsNullOrEmpty(EditorProj.CurrentSelectObj.SelectString); }
            else
            {
                isAble = false;
            }
            // A blank area, or text without a selection, gets the general menu: sticky note and
            // bookmark, tool switches, previous/next view and print, split by separators.
            if ((elementType == PdfPageView.MouseDownElementType.Null) || (elementType == PdfPageView.MouseDownElementType.Text && !isAble))
            {
                ToolStripMenuItem tsmiNote = new ToolStripMenuItem(CommonLanguages.Menu_InsStickyNote, null, new EventHandler(rbHomeInsNote_Click));
                tsmiNote.Enabled = EditorProj.PermissionInstance.CanInsNote;
                ToolStripMenuItem tSMIPreView = new ToolStripMenuItem(CommonLanguages.Menu_PreView, null, new EventHandler(rbViewPrevious_Click));
                // Previous and next view items are enabled only when ViewJump reports CanPrevView
                // or CanNextView; the Select and Hand tool items keep the default enabled state.
                tSMIPreView.Enabled = (EditorProj.ViewJump.CanPrevView);
                ToolStripMenuItem tSMINextView = new ToolStripMenuItem(CommonLanguages.Menu_NextView, null, new EventHandler(rbViewNext_Click));
                tSMINextView.Enabled = (EditorProj.ViewJump.CanNextView);
                ToolStripMenuItem tsmiTxtEditor = new ToolStripMenuItem(CommonLanguages.Menu_TxtEditor, null, new EventHandler(rbHomeEditTxt_Click));
                tsmiTxtEditor.Enabled = EditorProj.PermissionInstance.CanToEditTxtMode;
                ToolStripMenuItem tsmiMoveTool = new ToolStripMenuItem(CommonLanguages.Menu_MoveTool, null, new EventHandler(rbHomeEditObj_Click));
                tsmiMoveTool.Enabled = EditorProj.PermissionInstance.CanToEditObjMode;
                ToolStripMenuItem tsmiInsertBK = new ToolStripMenuItem(CommonLanguages.Menu_InsBK, null, new EventHandler(InsertBookmark_Click));
                tsmiInsertBK.Enabled = EditorProj.PermissionInstance.CanInsBookmark;

                ToolStripMenuItem tsmiPrint = new ToolStripMenuItem(CommonLanguages.Menu_Print, null, new EventHandler(PrintPages_Click));
                tsmiPrint.Enabled = EditorProj.PermissionInstance.CanPrinting;

                MenuPdfListView.Items.Clear();
                MenuPdfListView.Items.AddRange(new ToolStripItem[] { 
        		    tsmiNote,tsmiInsertBK,
                    new ToolStripSeparator(), 
                    new ToolStripMenuItem(CommonLanguages.Menu_SelectTool, null, new EventHandler(rbHomeSelTxt_Click)),
                    new ToolStripMenuItem(CommonLanguages.Menu_HandTool, null, new EventHandler(rbHomeHand_Click)),
                    tsmiTxtEditor,tsmiMoveTool,
                    new ToolStripSeparator(),
                    tSMIPreView,
                    tSMINextView,
                    new ToolStripSeparator(),
                    tsmiPrint
        		});
                // Returning here means the Read-mode selection items are never added alongside the
                // general menu.
                return;
            }
            // Hand mode with selected text or an image adds nothing here; only Read mode builds
            // the selection items.
            if (pageMode == ToolType.Read)
            {
                CreateTxtEditorImageMenu(elementType);
            }
        }

        /// <summary>
        /// Builds items for a Read-mode right-click on selected text or on an image; any other
        /// element type adds nothing.
        /// </summary>
        private void CreateTxtEditorImageMenu(PdfPageView.MouseDownElementType elementType)
        {
            bool isAble;
            if (elementType == PdfPageView.MouseDownElementType.Text)
            { isAble = !string.IsNullOrEmpty(EditorProj.CurrentSelectObj.SelectString); }
            else
            {
                isAble = false;
            }
            // Example: right-click on selected text gives Copy, separator, Highlight,
            // Strikethrough, note-to-text, separator, then Bookmark and Link from the next block,
            // eight items in all; on an image only Bookmark and Link appear.
            if (elementType == PdfPageView.MouseDownElementType.Text && isAble)
            {
                ToolStripMenuItem tsmiHighLight = new ToolStripMenuItem(CommonLanguages.Menu_Highlight, null, new EventHandler(Highlight_Click));
                tsmiHighLight.Enabled = EditorProj.PermissionInstance.CanHighlight;
                ToolStripMenuItem tbmiStrike = new ToolStripMenuItem(CommonLanguages.Menu_Strikethrough, null, new EventHandler(Strikethrough_Click));
                tbmiStrike.Enabled = EditorProj.PermissionInstance.CanStrike;

                ToolStripMenuItem tsmiInsertNoteToTxt = new ToolStripMenuItem(CommonLanguages.Menu_InsNoteToTxt, null, (sender, e) =>
                {
                    // Acts on pdfListView.CurrentPage at click time, not on a page stored when the
                    // menu was built.
                    pdfListView.CurrentPage.InsertNoteToText();
                });
                tsmiInsertNoteToTxt.Enabled = EditorProj.PermissionInstance.CanInsNote;

                ToolStripMenuItem tsmiInsertCopy = new ToolStripMenuItem(CommonLanguages.Menu_Copy, null, new EventHandler(rbHomeCopy_Click));
                // Copy is enabled by the permission object's CanCopy, which is given the project
                // and list view rather than reading a fixed flag.
                tsmiInsertCopy.Enabled = EditorProj.PermissionInstance.CanCopy(EditorProj, pdfListView);
                MenuPdfListView.Items.AddRange(new ToolStripItem[] {tsmiInsertCopy, new ToolStripSeparator(), tsmiHighLight, tbmiStrike,tsmiInsertNoteToTxt, new ToolStripSeparator() });
            }
            if ((elementType == PdfPageView.MouseDownElementType.Text && isAble) ||elementType == PdfPageView.MouseDownElementType.Image)
            {
                ToolStripMenuItem tsmiInsertBK = new ToolStripMenuItem(CommonLanguages.Menu_InsBK, null, new EventHandler(InsertBookmark_Click));
                tsmiInsertBK.Enabled = EditorProj.PermissionInstance.CanInsBookmark;

                // The lambda captures elementType from when the menu was built, so the branch
                // taken at click time matches the element that was right-clicked.
                ToolStripMenuItem tsmiCreatLink = new ToolStripMenuItem(CommonLanguages.Menu_InsLink, null, (sender, e) =>
                {
                    if (elementType == PdfPageView.MouseDownElementType.Text)
                    {
                        pdfListView.CurrentPage.CreateLinkOnSelectedText();
                    }
                    else if (elementType == PdfPageView.MouseDownElementType.Image)
                    {
                        pdfListView.CurrentPage.CreateLinkOnSelectImage();
                    }
                });
                // Link creation is gated by CanInsLink for both text and image targets.
                tsmiCreatLink.Enabled = EditorProj.PermissionInstance.CanInsLink;
                MenuPdfListView.Items.AddRange(new ToolStripItem[] { tsmiInsertBK,tsmiCreatLink});
            }
        }

        /// <summary>
        /// Builds the object-edit menu; isBlankArea means the recorded element type is Null.
        /// </summary>
        private void CreateObjBlankMenu(PdfPageView.MouseDownElementType elementType)
        {
            bool isBlankArea = elementType == PdfPageView.MouseDownElementType.Null;
            ToolStripMenuItem tsmiSelectPage = new ToolStripMenuItem(CommonLanguages.Menu_SelectPage, null, new EventHandler(rbHomeSelectPage_Click));
            // Select-page is enabled from the current page's CanSelectAll, not from the permission
            // object.
            tsmiSelectPage.Enabled = pdfListView.Items[EditorProj.CurPageIndex].CanSelectAll();

            ToolStripMenuItem tsmiCut = new ToolStripMenuItem(CommonLanguages.Menu_Cut, null, new EventHandler(rbHomeCut_Click));
            // On a blank area Cut, Copy and Delete are disabled whatever the permissions say,
            // while Paste depends only on CanPaste, so pasting into empty space stays possible.
            tsmiCut.Enabled = (!isBlankArea && EditorProj.PermissionInstance.CanCut(EditorProj, pdfListView));

            ToolStripMenuItem tsmiCopy = new ToolStripMenuItem(CommonLanguages.Menu_Copy, null, new EventHandler(rbHomeCopy_Click));
            tsmiCopy.Enabled = (!isBlankArea && EditorProj.PermissionInstance.CanCopy(EditorProj,pdfListView));

            ToolStripMenuItem tsmiPaste = new ToolStripMenuItem(CommonLanguages.Menu_Paste, null, new EventHandler(rbHomePaste_Click));
            tsmiPaste.Enabled = EditorProj.PermissionInstance.CanPaste(EditorProj,pdfListView);

            ToolStripMenuItem tsmiDelete = new ToolStripMenuItem(CommonLanguages.Menu_Delete, null, new EventHandler(Delete_Click));
            tsmiDelete.Enabled = (!isBlankArea && EditorProj.PermissionInstance.CanDelete(EditorProj,pdfListView));

            MenuPdfListView.Items.AddRange(new ToolStripItem[] { tsmiCut,tsmiCopy,tsmiPaste,tsmiDelete, new ToolStripSeparator(), tsmiSelectPage });
        }

        /// <summary>
        /// Builds the text-edit menu when the current selection is text; the element type itself is
        /// not consulted.
        /// </summary>
        private void CreateTxtEditorTxt(PdfPageView.MouseDownElementType elementType)
        {
            SelectObject currSelObj = EditorProj.CurrentSelectObj;
            if (currSelObj != null && currSelObj.SelectObjType == SelectObjType.Text)
            {
                ToolStripMenuItem tsmiSelectPage = new ToolStripMenuItem(CommonLanguages.Menu_SelectPage, null, new EventHandler(rbHomeSelectPage_Click));
                tsmiSelectPage.Enabled = pdfListView.Items[EditorProj.CurPageIndex].CanSelectAll();

                bool isTextSeleted = !string.IsNullOrEmpty(EditorProj.CurrentSelectObj.SelectString);
                ToolStripMenuItem tsmiCut = new ToolStripMenuItem(CommonLanguages.Menu_Cut, null, new EventHandler(rbHomeCut_Click));
                // Cut and Copy are enabled from the permission checks alone, without looking at
                // the selected string.
                tsmiCut.Enabled = EditorProj.PermissionInstance.CanCut(EditorProj,pdfListView);

                ToolStripMenuItem tsmiCopy = new ToolStripMenuItem(CommonLanguages.Menu_Copy, null, new EventHandler(rbHomeCopy_Click));
                tsmiCopy.Enabled = EditorProj.PermissionInstance.CanCopy(EditorProj,pdfListView);

                ToolStripMenuItem tsmiPaste = new ToolStripMenuItem(CommonLanguages.Menu_Paste, null, new EventHandler(rbHomePaste_Click));
                tsmiPaste.Enabled = EditorProj.PermissionInstance.CanPaste(EditorProj,pdfListView);

                ToolStripMenuItem tsmiDelete = new ToolStripMenuItem(CommonLanguages.Menu_Delete, null, new EventHandler(Delete_Click));
                tsmiDelete.Enabled = isTextSeleted && EditorProj.PermissionInstance.CanDelete(EditorProj,pdfListView); //如果有Text选中触发菜单时，删除功能可用。反之，删除不可用。

                MenuPdfListView.Items.AddRange(new ToolStripItem[] { tsmiCut, tsmiCopy, tsmiPaste, tsmiDelete, new ToolStripSeparator(), tsmiSelectPage });
            }
            else
            {
                // With no text selection nothing is added and the menu is made fully transparent
                // instead of cancelled; MenuPdfListView_Opening sets Opacity back to 1 on the next
                // open.
                MenuPdfListView.Opacity = 0;
            }
        }

        /// <summary>
        /// Builds the link-edit menu: a blank area gets the general menu, a Link element gets edit
        /// items, and any other element adds nothing.
        /// </summary>
        private void CreateLinkAreaBlank(PdfPageView.MouseDownElementType elementType)
        {
            if (elementType == PdfPageView.MouseDownElementType.Null)
            {
                ToolStripMenuItem tsmiTxtEditor = new ToolStripMenuItem(CommonLanguages.Menu_TxtEditor, null, new EventHandler(rbHomeEditTxt_Click));
                tsmiTxtEditor.Enabled = EditorProj.PermissionInstance.CanToEditTxtMode;
                ToolStripMenuItem tsmiMoveTool = new ToolStripMenuItem(CommonLanguages.Menu_MoveTool, null, new EventHandler(rbHomeEditObj_Click));
                tsmiMoveTool.Enabled = EditorProj.PermissionInstance.CanToEditObjMode;
                ToolStripMenuItem tsmiPrint = new ToolStripMenuItem(CommonLanguages.Menu_Print, null, new EventHandler(PrintPages_Click));
                tsmiPrint.Enabled = EditorProj.PermissionInstance.CanPrinting;
                ToolStripMenuItem tsmiNote = new ToolStripMenuItem(CommonLanguages.Menu_InsStickyNote, null, new EventHandler(rbHomeInsNote_Click));
                tsmiNote.Enabled = EditorProj.PermissionInstance.CanInsNote;
                ToolStripMenuItem tsmiInsertBK = new ToolStripMenuItem(CommonLanguages.Menu_InsBK, null, new EventHandler(InsertBookmark_Click));
                tsmiInsertBK.Enabled = EditorProj.PermissionInstance.CanInsBookmark;
                ToolStripMenuItem tsmiPaste = new ToolStripMenuItem(CommonLanguages.Menu_Paste, null, new EventHandler(rbHomePaste_Click));
                // Paste here follows the current page's CanPaste instead of the permission object,
                // and the previous/next view items below are created without any Enabled check.
                tsmiPaste.Enabled = PdfListView.Items[EditorProj.CurPageIndex].CanPaste(); 
     
                MenuPdfListView.Items.AddRange(new ToolStripItem[] { 
                    tsmiPaste,
                    new ToolStripSeparator(),
        		    tsmiNote,tsmiInsertBK,
                    new ToolStripSeparator(), 
                    new ToolStripMenuItem(CommonLanguages.Menu_SelectTool, null, new EventHandler(rbHomeSelTxt_Click)),
                    new ToolStripMenuItem(CommonLanguages.Menu_HandTool, null, new EventHandler(rbHomeHand_Click)),
                    tsmiTxtEditor,tsmiMoveTool,
                    new ToolStripSeparator(),
                    new ToolStripMenuItem(CommonLanguages.Menu_PreView, null, new EventHandler(rbViewPrevious_Click)), 
                    new ToolStripMenuItem(CommonLanguages.Menu_NextView, null, new EventHandler(rbViewNext_Click)),
                    new ToolStripSeparator(),
                    tsmiPrint
        		});
                return;
            }
            if (elementType == PdfPageView.MouseDownElementType.Link)
            {
                ToolStripMenuItem tsmiInsertLink = new ToolStripMenuItem(CommonLanguages.EditLink, null, (sender, e) =>
                {
                    pdfListView.CurrentPage.PopLinkProperty();
                });
                // Edit link is enabled only with CanComment and when the current selection is not
                // a multi-selection.
                tsmiInsertLink.Enabled = EditorProj.PermissionInstance.CanComment && !EditorProj.CurrentSelectObj.MultiSelect;

                // Cut, Copy, Paste and Delete in this branch set no Enabled value, so they keep
                // the ToolStripMenuItem default of enabled.
                ToolStripMenuItem tsmiCut = new ToolStripMenuItem(CommonLanguages.Menu_Cut, null, new EventHandler(rbHomeCut_Click));

                ToolStripMenuItem tsmiCopy = new ToolStripMenuItem(CommonLanguages.Menu_Copy, null, new EventHandler(rbHomeCopy_Click));

                ToolStripMenuItem pasteMenu = new ToolStripMenuItem(CommonLanguages.Menu_Paste, null, new EventHandler(rbHomePaste_Click));

                ToolStripMenuItem deleteMenu = new ToolStripMenuItem(CommonLanguages.Menu_Delete, null, new EventHandler(Delete_Click));

                ToolStripMenuItem tsmiPopupPageTo = new ToolStripMenuItem(CommonLanguages.Menu_SelectPage, null, new EventHandler(rbHomeSelectPage_Click));
                tsmiPopupPageTo.Enabled = pdfListView.Items[EditorProj.CurPageIndex].CanSelectAll();

                MenuPdfListView.Items.AddRange(new ToolStripItem[] {
                    tsmiCut,
                    tsmiCopy,
                    pasteMenu,
                    deleteMenu,
                    tsmiInsertLink,
                    new ToolStripSeparator(),
                    tsmiPopupPageTo,
                   });
            }
        }

        /// <summary>
        /// Adds annotation items only when an Annot element was hit; every caller reaches it with
        /// an empty menu, which the FreeText removal below depends on.
        /// </summary>
        private void CreateAnnoMenu(PdfPageView.MouseDownElementType elementType)
        {
            if (elementType == PdfPageView.MouseDownElementType.Annot)
            {
                ToolStripMenuItem tsmiDeleteAnno = new ToolStripMenuItem(CommonLanguages.Menu_Delete, null, (sender, e) =>
                {
                    // Deletes the current annotations of PdfListView.CurrentPage at click time;
                    // the item is enabled only with CanComment.
                    PdfListView.CurrentPage.DeleteCurrentAnnots();
                });
                tsmiDeleteAnno.Enabled = EditorProj.PermissionInstance.CanComment;

                ToolStripMenuItem tsmiMakeDefault = new ToolStripMenuItem(CommonLanguages.MakeDefault, null, (sender, e) =>
                {
                    PdfListView.CurrentPage.SetCurrentAnnotPropertyAsDefault();
                });
                // Make-default and Properties are disabled for a multi-selection; Open popup and
                // Delete do not check it.
                tsmiMakeDefault.Enabled = EditorProj.CurrentSelectObj.MultiSelect == false;

                ToolStripMenuItem tsmiAnnoProperty = new ToolStripMenuItem(CommonLanguages.Menu_Properties, null, (sender, e) =>
                {
                    PdfListView.CurrentPage.AnnotPropertySet();
                });
                tsmiAnnoProperty.Enabled = EditorProj.CurrentSelectObj.MultiSelect == false;

                ToolStripMenuItem tsmiOpenPopupMenu = new ToolStripMenuItem(CommonLanguages.Menu_OpenPop, null, (sender, e) =>
                    {
                        PdfListView.CurrentPage.OpenCurrentAnnotPopUps();
                    });

                MenuPdfListView.Items.AddRange(new ToolStripItem[]
                    {
                        tsmiOpenPopupMenu,
                        new ToolStripSeparator(),
                        tsmiDeleteAnno,
                        new ToolStripSeparator(),
                        tsmiMakeDefault,
                        tsmiAnnoProperty
                    });

                //添加对单个文字批注挂接菜单
                if (EditorProj.CurrentSelectObj != null && EditorProj.CurrentSelectObj.SelectObjType == SelectObjType.Annotation && EditorProj.CurrentSelectObj.SelectAnnot.AnnotType == PdfEditor.Base.AnnotationType.FreeText)
                {
                    // When the selected annotation is FreeText the first two items, the Open popup
                    // entry and its separator, are removed; this holds only because the menu was
                    // empty before the AddRange above, so any builder adding items earlier would
                    // shift these indices.
                    MenuPdfListView.Items.RemoveAt(0);
                    MenuPdfListView.Items.RemoveAt(0);
                }
            }
        }

        #endregion 右键菜单

        #region 底部菜单

        /// <summary>
        /// 底部菜单中：页面布局互斥逻辑
        /// </summary>
        private void MenuBottomTS_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the four layout items take part; other items, and non-menu items where the cast
            // gives null, are ignored.
            ToolStripMenuItem tsmi = e.ClickedItem as ToolStripMenuItem;
            if (tsmi != null)
            {
                if (tsmi == MenuItemSingle || tsmi == MenuItemContinuous || tsmi == MenuItemFacing || tsmi == MenuItemFacingContinuous)
                {
                    // Clicking the item that is already checked changes nothing, so this handler
                    // never leaves all four unchecked once one is checked.
                    if (!tsmi.Checked)
                    {
                        // Each assignment is true only for the clicked item, e.g. clicking Facing
                        // checks Facing and clears Single, Continuous and FacingContinuous.
                        MenuItemSingle.Checked = tsmi == MenuItemSingle;
                        MenuItemContinuous.Checked = tsmi == MenuItemContinuous;
                        MenuItemFacing.Checked = tsmi == MenuItemFacing;
                        MenuItemFacingContinuous.Checked = tsmi == MenuItemFacingContinuous;
                    }
                }
            }
        }

        /// <summary>
        /// 底部菜单中：页面工具互斥逻辑
        /// </summary>
        private void MenuItemProcess_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                // Plain toggle of the clicked item's check mark with no effect on any other item.
                tsmi.Checked = !tsmi.Checked;
            }
        }

        /// <summary>
        /// 第一页
        /// </summary>
        private void MenuItemFirstPage_Click(object sender, EventArgs e)
        {
            FirstPage();
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void MenuItemPreviousPage_Click(object sender, EventArgs e)
        {
            PreviousPage();
        }
        /// <summary>
        /// 跳转页
        /// </summary>
        private void MenuItemGotoPage_Click(object sender, EventArgs e)
        {
            // Opens the go-to dialog with the page count and current index; a result of -1 skips
            // navigation and any other value is passed to GotoPage.
            int currPageIndex = GotoPageForm.ShowGotoPageForm(EditorProj.Document.PageCount, EditorProj.CurPageIndex);

            if (-1 != currPageIndex)
            {
                GotoPage(currPageIndex);
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void MenuItemNextPage_Click(object sender, EventArgs e)
        {
            NextPage();
        }

        /// <summary>
        /// 最后一页
        /// </summary>
        private void MenuItemLastPage_Click(object sender, EventArgs e)
        {
            LastPage();
        }

        /// <summary>
        /// 单页左右方向排版
        /// </summary>
        private void MenuItemSingle_Click(object sender, EventArgs e)
        {
            PageViewMode viewMode = PageViewMode.SinglePage;
            // Applies the layout through SetPageViewModeState, then calls UEDataCollect with a tag
            // naming the layout; the three layout handlers below follow the same order.
            SetPageViewModeState(viewMode);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusSingle");
        }

        /// <summary>
        /// 单页上下方向连续排版
        /// </summary>
        private void MenuItemContinuous_Click(object sender, EventArgs e)
        {
            PageViewMode viewMode = PageViewMode.SinglePageContinue;
            SetPageViewModeState(viewMode);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusSingleContinuous");
        }

        /// <summary>
        /// 双页左右方向排版
        /// </summary>
        private void MenuItemFacing_Click(object sender, EventArgs e)
        {
            PageViewMode viewMode = PageViewMode.DoublePage;
            SetPageViewModeState(viewMode);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusFacing");
        }

        /// <summary>
        /// 双页上下方向连续排版
        /// </summary>
        private void MenuItemFacingContinuous_Click(object sender, EventArgs e)
        {
            PageViewMode viewMode = PageViewMode.DoublePageContinue;
            SetPageViewModeState(viewMode);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "StatusFacingContinuous");
        }

        /// <summary>
        /// 是否显示压缩按钮
        /// </summary>
        private void MenuItemPercentList_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                // The button's visibility follows the new check state, so the menu item and
                // btnZoom stay in step.
                tsmi.Checked = !tsmi.Checked;
                btnZoom.Visible = tsmi.Checked;
            }
        }

        /// <summary>
        /// 适合宽度
        /// </summary>
        private void MenuItemFitWidth_Click(object sender, EventArgs e)
        {
            // Sets the fit mode on the list view directly; no menu check marks are updated here.
            PdfListView.PageSizeMode = PageSizeMode.FitWidth;
        }

        /// <summary>
        /// 适合页面
        /// </summary>
        private void MenuItemFitPage_Click(object sender, EventArgs e)
        {
            PdfListView.PageSizeMode = PageSizeMode.FitPage;
        }

        /// <summary>
        /// 是否显示缩放下拉条
        /// </summary>
        private void MenuItemZoomSlider_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                // Toggles the check and shows or hides pnlChangeZoom to match it.
                tsmi.Checked = !tsmi.Checked;
                pnlChangeZoom.Visible = tsmi.Checked;
            }
        }

        #endregion 底部菜单

        #region 工具栏

        /// <summary>
        /// 字符列表
        /// </summary>
        private void DropDownFontList()
        {
            // Acts only when the tab at formatIndex is visible; it selects that tab first so the
            // font combo box is on screen before its drop-down is toggled open or closed.
            if (RibbonTopMenu.TabPages[formatIndex].Visible)
            {
                RibbonTopMenu.SelectedIndex = formatIndex;
                cbForFont.DroppedDown = !(cbForFont.DroppedDown);
            }
        }

        /// <summary>
        /// 字符大小列表
        /// </summary>
        private void DropDownFontSizeList()
        {
            // Same pattern as DropDownFontList for the font-size combo box; a second call closes a
            // list that is already open.
            if (RibbonTopMenu.TabPages[formatIndex].Visible)
            {
                RibbonTopMenu.SelectedIndex = formatIndex;
                cbFontSize.DroppedDown = !(cbFontSize.DroppedDown);
            }
        }
        #endregion 工具栏
        #endregion
    }
}
