/*
 * Part of the editor form that sets the enabled, checked and visible state of the ribbon, quick
 * access toolbar and search controls. The state comes from the document state and the permission
 * object on EditorProj. The file also holds two small nested data classes. ModifyMenuState reads
 * the given state and the list view's current tool, and combines them with the matching
 * PermissionInstance flag for each control. When the document closes, it also resets the tool
 * choice, the annotation state and the font controls from the saved configuration. UpdateUI
 * separately asks the list view and navigation controls to refresh themselves.
 */
using System.Drawing;
using System.Windows.Forms;
using Common.Utils;
using DORLAVIO.Ctrls;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Controls;
using PdfEditor.Utils;
using DORLAVIO.RibbonCtrls;
namespace PdfEditor.Forms {
    public partial class EditorForm : BaseForm {
        #region 菜单状态
        /// <summary>
        /// Static, so shared by every EditorForm instance in the process.
        /// </summary>
        private static bool canUpgradeGloble = false;
        private static bool checkWarnReminded = false;
        private static bool checkQuitReminded = false;

        private void UpdateUI() {
            PdfListView.UpdateControls();
            PdfNavigation.UpdateControls();
        }

        /// <summary>
        /// 根据文档状态和权限更新菜单及工具栏状态
        /// </summary>
        /// <param name="stateType">文档状态</param>
        public void ModifyMenuState(StateType stateType) {
            // Only the DocumentClosed and DocumentLoaded states drive the isClosed and isLoaded
            // branches; any other state, such as EditModeChange, sets both flags to false.
            bool isClosed = stateType == StateType.DocumentClosed;
            bool isLoaded = stateType == StateType.DocumentLoaded;
            // toolType stays Null unless the page status holds a non-default tool.
            ToolType toolType = ToolType.Null;
            if (pdfListView.PageStatus.ToolType != default(ToolType)) {
                toolType = pdfListView.PageStatus.ToolType;
            }

            txtFlashSearch.Enabled = !isClosed;
            // The search-next and search-previous buttons are only forced off here; in other
            // states they keep whatever state they had.
            if (isClosed) {
                btnSearchNext.Enabled = false;
                btnSearchPrev.Enabled = false;
            }
            if (isLoaded) {
                // On load, the protected view panel appears only with the CanUserPerssion
                // permission. States other than load and close leave the panel as it is.
                pnlProtectedView.Visible = !isClosed && EditorProj.PermissionInstance.CanUserPerssion;
            } else if (isClosed) {
                pnlProtectedView.Visible = false;
            }

            qatTop.DicGcontrol[ctlSave].Enabled = !isClosed && IsCanSave();
            // Undo and Redo depend only on their own checks, not on whether a document is open.
            qatTop.DicGcontrol[ctlUndo].Enabled = IsCanUndo();
            qatTop.DicGcontrol[ctlRedo].Enabled = IsCanRedo();
            qatTop.DicGcontrol[ctlEmail].Enabled = !isClosed;
            qatTop.DicGcontrol[ctlQPrint].Enabled = EditorProj.PermissionInstance.CanPrinting && !isClosed;
            qatTop.DicGcontrol[ctlPrint].Enabled = EditorProj.PermissionInstance.CanPrinting && !isClosed;
            qatTop.DicGcontrol[ctlPRecent].Enabled = !isClosed;

            rbHomeHand.Enabled = !isClosed;
            rbHomeSelTxt.Enabled = !isClosed;
            rbHomeEdit.Enabled = !isClosed && EditorProj.PermissionInstance.CanToEditTxtMode;
            // When LibOcrMgr.CanOcr is true, OCR also needs the CanUseOCR permission; otherwise an
            // open document is enough.
            rbHomeOCR.Enabled = LibOcrMgr.CanOcr ? !isClosed && EditorProj.PermissionInstance.CanUseOCR : !isClosed;
            rbHomePaste.Enabled = !isClosed && EditorProj.PermissionInstance.CanPaste(EditorProj, pdfListView);
            rbHomeCopy.Enabled = !isClosed && EditorProj.PermissionInstance.CanCopy(EditorProj, pdfListView);
            rbHomeCut.Enabled = !isClosed && EditorProj.PermissionInstance.CanCut(EditorProj, pdfListView);
            if (pdfListView.Items.Count > 0) {
                // Uses EditorProj.CurPageIndex to index Items, so it expects that index to be in
                // range whenever the list has items. The current page must also allow select-all.
                rbHomeSelectAll.Enabled = !isClosed && toolType != ToolType.Hand && pdfListView.Items[EditorProj.CurPageIndex].CanSelectAll();
            } else {
                rbHomeSelectAll.Enabled = !isClosed && toolType != ToolType.Hand;
            }
            rbHomeInsNote.Enabled = EditorProj.PermissionInstance.CanInsNote && !isClosed;
            rbHomeUnderline.Enabled = EditorProj.PermissionInstance.CanUnderline && !isClosed;
            rbHomeStrike.Enabled = EditorProj.PermissionInstance.CanStrike && !isClosed;
            rbHomeHighlight.Enabled = EditorProj.PermissionInstance.CanHighlight && !isClosed;
            rgHomeMarkups.Enabled = EditorProj.PermissionInstance.CanMarkups && !isClosed;
            rbHomePencil.Enabled = EditorProj.PermissionInstance.CanPencil && !isClosed;
            if (isClosed) {
                // Closing switches to the select-text tool and clears the annotation state.
                rbHomeSelTxt.Checked = true;
                UpdateAnnotState(false, false, false);
            }

            rbInsBlankPage.Enabled = EditorProj.PermissionInstance.CanInsPage && !isClosed;
            rbInsFromPDF.Enabled = EditorProj.PermissionInstance.CanInsPage && !isClosed;
            rbInsText.Enabled = EditorProj.PermissionInstance.CanInsText && !isClosed;
            rbInsPicture.Enabled = EditorProj.PermissionInstance.CanInsImage && !isClosed;
            rbInsertLink.Enabled = EditorProj.PermissionInstance.CanInsLink && !isClosed;
            RbInsBookmark.Enabled = EditorProj.PermissionInstance.CanInsBookmark && !isClosed;
            rbInsWatermark.Enabled = EditorProj.PermissionInstance.CanInsWatermark && !isClosed;

            rbPagesDel.Enabled = EditorProj.PermissionInstance.CanDelPage && !isClosed;
            rbPagesExtract.Enabled = EditorProj.PermissionInstance.CanExtractPage && !isClosed;
            rbPagesCrop.Enabled = EditorProj.PermissionInstance.CanCropPage && !isClosed;
            // Only on an edit-mode change, and only when the crop tool is no longer active, is the
            // crop button unchecked.
            if (stateType == StateType.EditModeChange && pdfListView.PageStatus.ToolType != ToolType.PageCrop) {
                rbPagesCrop.Checked = false;
            }
            rbPagesSplit.Enabled = EditorProj.PermissionInstance.CanSplitPage && !isClosed;
            rbPageRotate.Enabled = !isClosed && EditorProj.PermissionInstance.CanRotatePage;

            rbViewSingle.Enabled = !isClosed;
            rbViewContinuous.Enabled = !isClosed;
            rbViewFacing.Enabled = !isClosed;
            rbViewFaContiuous.Enabled = !isClosed;
            rbViewPercent.Enabled = !isClosed;
            rbViewFitHeight.Enabled = !isClosed;
            rbViewFitWidth.Enabled = !isClosed;
            rbViewFitPage.Enabled = !isClosed;
            if (isClosed) {
                rbViewPrevious.Enabled = false;
                rbViewNext.Enabled = false;
            }
            rbViewSwitchWnd.Enabled = !isClosed;

            rbConOfficeWord.Enabled = !isClosed;
            rbConOfficeExcel.Enabled = !isClosed;
            rbConOfficePPT.Enabled = !isClosed;
            rbConOfficeImage.Enabled = !isClosed;
            rbConOfficeOther.Enabled = !isClosed;
            rbSecPassword.Enabled = !isClosed;

            if (isClosed) {
                // On close, the font controls are reloaded from the configured text font and then
                // enabled. Bold and italic are only ever set to checked here, never cleared; for
                // example, BoldItalic checks both.
                cbForFont.Text = BLL.Config.Instance.font.TxtFont;
                cbFontSize.Text = BLL.Config.Instance.font.TxtFontSize.ToString();
                FontType fontType = BLL.Config.Instance.font.TxtStyleType;
                if (fontType == FontType.Bold || fontType == FontType.BoldItalic) {
                    rbForBold.Checked = true;
                }
                if (fontType == FontType.Italic || fontType == FontType.BoldItalic) {
                    rbForItalic.Checked = true;
                }
                cbForFont.Enabled = true;
                rbForBold.Enabled = true;
                rbForItalic.Enabled = true;
                rbForFontZoomOut.Enabled = true;
                rbForFontZoomIn.Enabled = true;
                rsForColor.Enabled = true;
                cbFontSize.Enabled = true;
            }

            // && binds tighter than ||, so TemporaryTextEdit alone is enough, while TextEdit also
            // needs the current selection to be an Element or Text.
            SetReactionMenu(pdfListView.PageStatus.ToolType == ToolType.TemporaryTextEdit
                || pdfListView.PageStatus.ToolType == ToolType.TextEdit
                    && (EditorProj.CurrentSelectObj.SelectObjType == SelectObjType.Element
                        || EditorProj.CurrentSelectObj.SelectObjType == SelectObjType.Text));
        }
        #endregion

        #region 内部类
        /// <summary>
        /// Pairs a GControl with the tooltip text to give it.
        /// </summary>
        private class CacheFixRibbonButtonToolTipData {
            public GControl Button;
            public string ToolTip;
        }

        /// <summary>
        /// Describes one convert menu entry. Its text and icon come from FileFormatMgr for the
        /// given format at construction and can be replaced later, while Format can only be set by
        /// the constructor.
        /// </summary>
        private class ConvertContextMenuItem {
            private string controlText;

            public ConvertContextMenuItem(FileFormat format) {
                Format = format;
                controlText = FileFormatMgr.GetButtonText(format);
                Icon = FileFormatMgr.GetIcon(format);
            }

            public FileFormat Format { get; private set; }

            public string ControlText {
                get {
                    return controlText;
                }
                set {
                    controlText = value;
                }
            }

            public Image Icon { get; set; }
        }
        #endregion
    }
}
