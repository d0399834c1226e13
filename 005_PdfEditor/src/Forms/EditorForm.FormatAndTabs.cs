/*
 * Connects the ribbon's text-format controls (font name, bold, italic, size, color) to the text
 * selected in the page view, and handles the custom-painted caption, window tiling, page zoom and
 * view mode, web links, the security dialog and the conversion menus. The format handlers share
 * the fields oldFontName, oldFontSize, oldBold, oldItalic and isEnterEditing. SetSelTxtFontInfo
 * loads those fields from a selection and the handlers compare against them. Changes are sent
 * through the SetSelTxt* wrappers to pdfListView, and GetFocus then hands keyboard focus back to
 * the current page. Most user actions also add a usage count through UEDataCollect under one
 * shared id plus an action label.
 */
using System;
using System.Windows.Forms;
using DORLAVIO.RibbonCtrls;
using PdfEditor.BLL;
using PdfEditor.Controls;
using PdfEditor.Base;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using nsPDFEditor_CLR;
using DORLAVIO.Ctrls;
using System.Management;
using System.Drawing.Drawing2D;
using PdfEditor.Forms.GARNOVO;
using PdfEditor.Forms.Creator;
using static PdfEditor.BLL.RegisterMgr;
using Common.Utils;

namespace PdfEditor.Forms
{
    public partial class EditorForm : BaseForm
    {

        #region 字体属性区域

        #region 字体名称或样式
        /// <summary>
        /// The font is applied only while isFontSetting is set and a document is loaded, so
        /// selection changes made while the flag is off never reach the document.
        /// </summary>
        private void cbForFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFontSetting && EditorProj.Loaded)
                SetNewFont(cbForFont.SelectedFont);
        }

        /// <summary>
        /// Enter (character 13) commits a typed font name. isEnterEditing is raised around the
        /// commit so that cbForFont_LostFocus, which may fire while the commit moves focus or shows
        /// the error box, skips its own revert.
        /// </summary>
        private void cbForFont_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                isEnterEditing = true;
                bool res = SetNewFont(cbForFont.Text.Trim());
                if (!res)
                    MsgForm.ShowMsg(global::BLL.CommonLanguages.Error_InvalidFont);
                isEnterEditing = false;
            }
        }

        /// <summary>
        /// Leaving the combo without pressing Enter discards the typed text and shows the last
        /// applied font name again.
        /// </summary>
        private void cbForFont_LostFocus(object sender, EventArgs e)
        {
            if (!isEnterEditing)
                cbForFont.Text = oldFontName;
        }

        /// <summary>
        /// UpdateSelTxtNewFontName changes oldFontName only on success. Resetting the combo text
        /// afterwards therefore shows the new name on success and the previous name on failure.
        /// Returns false when the name matches no font in the font list or the view rejects it.
        /// </summary>
        private bool SetNewFont(string newFontName)
        {
            bool res = UpdateSelTxtNewFontName(newFontName);
            cbForFont.Text = oldFontName;
            if (res)
            {
                GetFocus();
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Font");
            }
            return res;
        }
        /// <summary>
        /// Moves focus back to the page list item so keystrokes go to the document view;
        /// CurPageIndex must be a valid index into PdfListView.Items.
        /// </summary>
        private void GetFocus()
        {
            PdfListView.Items[EditorProj.CurPageIndex].Focus();
        }

        private void rbForBold_Click(object sender, EventArgs e)
        {
            Bold();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Bold");
        }

        private void rbForItalic_Click(object sender, EventArgs e)
        {
            Italic();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Italic");
        }

        /// <summary>
        /// Acts only when the ribbon's format tab is the selected one and the button is enabled.
        /// The check state is flipped before GetFormatFontStyle is called, so the style it builds
        /// sees the new state, and the result is applied to the selected text.
        /// </summary>
        private void Bold()
        {
            if (RibbonTopMenu.SelectedIndex == formatIndex
                && rbForBold.Enabled)
            {
                rbForBold.Checked = !(rbForBold.Checked);
                SetSelTxtNewFontStyle(GetFormatFontStyle());
                GetFocus();
            }
        }

        /// <summary>
        /// Same sequence as Bold, using the italic button: flip the check state, rebuild the style,
        /// apply it, return focus.
        /// </summary>
        private void Italic()
        {
            if (RibbonTopMenu.SelectedIndex == formatIndex
                && rbForItalic.Enabled)
            {
                rbForItalic.Checked = !(rbForItalic.Checked);
                SetSelTxtNewFontStyle(GetFormatFontStyle());
                GetFocus();
            }
        }
        #endregion

        #region 字号
        private void rbForFontZoomIn_Click(object sender, EventArgs e)
        {
            FontZoomIn();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "LargerSize");
        }

        private void rbForFontZoomOut_Click(object sender, EventArgs e)
        {
            FontZoomOut();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "SmallerSize");
        }
        /// <summary>
        /// Reduce maps to GetOneZoominFontSize, which steps down the size list. The stepped size
        /// becomes oldFontSize and is shown in the combo before it is applied.
        /// </summary>
        private void FontZoomOut()
        {
            oldFontSize = CalFontSizeByZoom(EnlargeReduceType.Reduce);
            cbFontSize.Text = oldFontSize.ToString();
            SetSelTxtNewFontSize(oldFontSize);           
            GetFocus();
        }

        /// <summary>
        /// Enlarge maps to GetOneZoomOutFontSize, which steps up the size list. The result is
        /// stored, shown and applied in the same order as FontZoomOut.
        /// </summary>
        private void FontZoomIn()
        {            
            oldFontSize = CalFontSizeByZoom(EnlargeReduceType.Enlarge);
            cbFontSize.Text = oldFontSize.ToString();
            SetSelTxtNewFontSize(oldFontSize);            
            GetFocus();
        }

        /// <summary>
        /// Starts from the number typed in cbFontSize, or oldFontSize if the text does not parse,
        /// and moves one entry along ShareDefine's size list. For example, if the list held 10, 11
        /// and 12 and the box showed 11.5, Enlarge gives 12 and Reduce gives 11. No 1–800 check is
        /// made here.
        /// </summary>
        private float CalFontSizeByZoom(EnlargeReduceType zoomFontType)
        {
            float fontSize = GetNewFontSize(cbFontSize.Text.Trim(), oldFontSize);
            if (zoomFontType == EnlargeReduceType.Reduce)
                fontSize = GetOneZoominFontSize(fontSize);
            else if (zoomFontType == EnlargeReduceType.Enlarge)
                fontSize = GetOneZoomOutFontSize(fontSize);

            // Refreshes the zoom buttons so the one that can step no further is disabled.
            UpdateZoomInOutState(fontSize);
            return fontSize;
        }

        /// <summary>
        /// A size picked from the list is applied without the 1–800 range check that typed sizes
        /// get. oldFontSize is updated only after the size has been sent to the view.
        /// </summary>
        private void cbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            float newFontSize = GetNewFontSize(cbFontSize.Text, oldFontSize);
            SetSelTxtNewFontSize(newFontSize);
            UpdateZoomInOutState(newFontSize);
            oldFontSize = newFontSize;
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FontSize");
            GetFocus();
        }

        /// <summary>
        /// Parses with the current culture's number format. For example, "abc" or an empty string
        /// yields defaultFontSize.
        /// </summary>
        private float GetNewFontSize(string newFontSize, float defaultFontSize)
        {
            float newFontSize2 = 0;
            if (!float.TryParse(newFontSize.Trim(), out newFontSize2))
                newFontSize2 = defaultFontSize;

            return newFontSize2;
        }

        /// <summary>
        /// isEnterEditing is held during validation. A LostFocus raised inside
        /// SetUserDefineFontSize, for example when the error box takes focus, then does not run the
        /// same validation a second time.
        /// </summary>
        private void cbFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                isEnterEditing = true;
                SetUserDefineFontSize();
                isEnterEditing = false;
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FontSize");
                GetFocus();
            }
        }

        /// <summary>
        /// Leaving the box commits the typed value the same way Enter does. The usage count is
        /// added even when the value is unchanged or rejected.
        /// </summary>
        private void cbFontSize_LostFocus(object sender, EventArgs e)
        {
            if (!isEnterEditing)
            {
                SetUserDefineFontSize();
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FontSize");
                GetFocus();
            }
        }

        /// <summary>
        /// Unparsable text, or a value equal to oldFontSize, restores the formatted old size and
        /// applies nothing. A value outside 1–800 shows an error and restores the old text.
        /// Otherwise the value becomes oldFontSize and is applied. Example: old 12 and typed
        /// "12.50" gives 12.5, shown as "12.5" and applied; typed "900" gives the error and "12".
        /// </summary>
        private void SetUserDefineFontSize()
        {
            float newFontSize = oldFontSize;
            if (float.TryParse(this.cbFontSize.Text.Trim(), out newFontSize))
            {
                if (newFontSize != oldFontSize)
                {
                    if (newFontSize >= 1f
                        && newFontSize <= 800f)
                    {
                        this.cbFontSize.Text = newFontSize.ToString();
                        oldFontSize = newFontSize;
                    }
                    else
                    {
                        // The message appends the allowed range, built from the same 1 and 800
                        // limits tested above.
                        MsgForm.ShowError(global::BLL.CommonLanguages.Error_FontSizeArea + "  " + "\" " + 1f.ToString() + " - " + 800f.ToString() + " \".");
                        this.cbFontSize.Text = oldFontSize.ToString();
                        return;
                    }
                }
                else
                {
                    this.cbFontSize.Text = FormatFontSize(oldFontSize);
                    return;
                }
            }
            else
            {
                this.cbFontSize.Text = FormatFontSize(oldFontSize);
                return;
            }

            // Reached only when a new in-range size was accepted; every other path has already
            // returned.
            SetSelTxtNewFontSize(oldFontSize);
            UpdateZoomInOutState(oldFontSize);            
        }
        #endregion

        #region 颜色
        /// <summary>
        /// Reapplies the color currently held by rsForColor to the selection and counts the action.
        /// </summary>
        private void rsForColor_Click(object sender, EventArgs e)
        {
            SetSelTxtNewFontColor(rsForColor.SelectedColor);                        
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Color");
        }

        /// <summary>
        /// Applies a newly chosen color to the selection right away; nothing happens when
        /// pdfListView is null.
        /// </summary>
        private void rsForColor_ColorChanged(object sender, EventArgs e)
        {
            SetSelTxtNewFontColor(rsForColor.SelectedColor);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Color");
        }
        #endregion

        #region 方法
        /// <summary>
        /// 按比例变更字号
        /// </summary>
        private float GetOneZoomOutFontSize(float curFontSize)
        {
            // Returns the first entry strictly greater than curFontSize, so the list is expected
            // in ascending order. When no entry is greater, the size is returned unchanged.
            // Example: with entries 8, 9 and 10, 9.5 gives 10 and 10 gives 10.
            float fontSize = curFontSize;
            float[] FONTSIZE_LIST = ShareDefine.GetFontSizeList();
            for (int i = 0; i < FONTSIZE_LIST.Length; i++)
            {
                if (FONTSIZE_LIST[i] > curFontSize)
                {
                    fontSize = FONTSIZE_LIST[i];
                    break;
                }
            }
            return fontSize;
        }

        /// <summary>
        /// 根据参数获取相应的Font Size值
        /// </summary>
        /// <param name="curFontSize">当前字号</param>
        private float GetOneZoominFontSize(float curFontSize)
        {
            // Scans from the end for the largest entry strictly below curFontSize. When none is
            // smaller it returns 0, not the current size. UpdateZoomInOutState disables the reduce
            // button once the size is at or below the first entry.
            float fontSize = 0;
            float[] FONTSIZE_LIST = ShareDefine.GetFontSizeList();
            for (int i = FONTSIZE_LIST.Length - 1; i >= 0; i--)
            {
                if (FONTSIZE_LIST[i] < curFontSize)
                {
                    fontSize = FONTSIZE_LIST[i];
                    break;
                }
            }
            return fontSize;
        }

        /// <summary>
        /// 获取所选文字之间的字符差异至工具栏
        /// </summary>
        private void SetSelTxtFontInfo(List<FontInfo> selectedFonts)
        {
            // With several runs, the size shown is the largest among the first run and every run
            // whose font is found. The name is cleared when any run's name differs from the first.
            // curFontCanBold and curFontCanItalic stay true once any found font allows them.
            // oldBold and oldItalic are overwritten per found run, so the last such run decides.
            // Example: Arial 10 and Arial 14 give "Arial" and 14.
            if (selectedFonts == null ||
                selectedFonts.Count < 1)
                return;
            oldBold = oldItalic = false;
            bool curFontCanBold = false;
            bool curFontCanItalic = false;
            oldFontName = string.Empty;
            bool isDiffFont = false;
            ClrFontData curFont = null;
            if (selectedFonts.Count > 1)
            {
                oldFontSize = selectedFonts[0].FontSize;
                oldFontName = selectedFonts[0].FontName;
                foreach (FontInfo curInfo in selectedFonts)
                {
                    curFont = GetFontFromSys(curInfo.FontName.Trim());
                    if (curFont != null)
                    {
                        if (curFont.CanBold && curFont.CanNormal)
                            curFontCanBold = true;
                        if (curFont.CanItalic && curFont.CanNormal)
                            curFontCanItalic = true;

                        if (curInfo.Bold && curFontCanBold)
                            oldBold = true;
                        else
                            oldBold = false;

                        if (curInfo.Italic && curFontCanItalic)
                            oldItalic = true;
                        else
                            oldItalic = false;

                        if (curInfo.FontSize >= oldFontSize)
                            oldFontSize = curInfo.FontSize;
                    }

                    if (curInfo.FontName != oldFontName)
                        isDiffFont = true;
                }
                if (isDiffFont)
                    oldFontName = string.Empty;
            }
            else
            {
                // A single run takes its bold and italic flags as stored, without the capability
                // filter used for several runs; an unknown font only disables the buttons.
                curFont = GetFontFromSys(selectedFonts[0].FontName.Trim());
                oldFontName = selectedFonts[0].FontName.Trim();
                oldFontSize = selectedFonts[0].FontSize;
                curFontCanBold = ((curFont != null) && curFont.CanBold && curFont.CanNormal);
                curFontCanItalic = ((curFont != null) && curFont.CanItalic && curFont.CanNormal);
                oldBold = selectedFonts[0].Bold;
                oldItalic = selectedFonts[0].Italic;
            }
            cbForFont.Text = oldFontName;
            string newFontSize = FormatFontSize(oldFontSize);
            // The handler is detached while the combo is filled, so showing the selection's size
            // does not apply that size back to the text or add a usage count.
            cbFontSize.SelectedIndexChanged -= cbFontSize_SelectedIndexChanged;
            cbFontSize.SelectedItem = newFontSize;
            cbFontSize.Text = newFontSize;
            cbFontSize.SelectedIndexChanged += cbFontSize_SelectedIndexChanged;
            rbForBold.Enabled = curFontCanBold;
            rbForItalic.Enabled = curFontCanItalic;
            rbForBold.Checked = oldBold;
            rbForItalic.Checked = oldItalic;
            // Enables the step buttons for the displayed size, matching what the size combo now
            // shows.
            UpdateZoomInOutState(oldFontSize);           
        }

        /// <summary>
        /// 转化, 使得数字的标准格式是不被允许末尾是.0的
        /// </summary>
        private string FormatFontSize(float fontsize)
        {
            // Formats with one decimal in the current culture and strips a trailing separator plus
            // zero. 12 shows as "12", 12.5 as "12.5", and longer fractions are rounded to one
            // digit. The check depends on nDecimalSeparator matching the separator the culture
            // emits.
            string result = fontsize.ToString("F1");
            if (result.EndsWith(nDecimalSeparator + "0"))
                result = result.Remove(result.Length - 2);
            return result;
        }

        /// <summary>
        /// 针对粗体和斜体变更工具栏按钮状态，如果需要，并进行相关处理。
        /// </summary>
        private bool UpdateForBoldItalic(ClrFontData fontData)
        {
            // Returns true when the current bold or italic state cannot be kept in the new font,
            // so the caller sends name and style together. A button is enabled only if the font
            // has both that style and a normal face. Its check is restored only when enabled, so a
            // disabled button keeps its previous check.
            bool res = false;
            if ((oldBold && !fontData.CanBold)
                || (oldItalic && !fontData.CanItalic))
            {
                res = true;
            }
            rbForBold.Enabled = fontData.CanBold && fontData.CanNormal;
            if (rbForBold.Enabled)
                rbForBold.Checked = oldBold;
            rbForItalic.Enabled = fontData.CanItalic && fontData.CanNormal;
            if (rbForItalic.Enabled)
                rbForItalic.Checked = oldItalic;
            return res;
        }

        /// <summary>
        /// 在选择文字状态下设置文字属性
        /// </summary>
        private bool SetSelTxtNewFontNameStyle(string newFontName, FontStyle newFontStyle)
        {
            // This wrapper and the four below return false without calling the view when
            // pdfListView is null; otherwise the view's own result is returned.
            return (pdfListView != null)
                && pdfListView.SetCurrentElementFont(newFontName, newFontStyle);
        }

        /// <summary>
        /// 在选择文字状态下设置文字名称
        /// </summary>
        private bool SetSelTxtNewFontName(string newFontName)
        {
            return (pdfListView != null)
                && pdfListView.SetCurrentElementFontName(newFontName);
        }

        /// <summary>
        /// 在选择文字状态下设置文字样式
        /// </summary>
        private bool SetSelTxtNewFontStyle(FontStyle newStyle)
        {
            return (pdfListView != null)
                && pdfListView.SetCurrentElementFontStyle(newStyle);
        }

        /// <summary>
        /// 在选择文字状态下设置文字大小
        /// </summary>
        private bool SetSelTxtNewFontSize(float fontSize)
        {
            return (pdfListView != null)
                && pdfListView.SetCurrentElementFontSize(fontSize);
        }

        /// <summary>
        /// 在选择文字状态下设置文字颜色
        /// </summary>
        private bool SetSelTxtNewFontColor(Color fontColor)
        {
            return (pdfListView != null)
                 && pdfListView.SetCurrentElementFontColor(fontColor);
        }

        private ClrFontData GetFontFromSys(string fontName)
        {
            // Matches names trimmed and lower-cased with the current culture, and the first match
            // wins. Returns null when the list is empty or nothing matches.
            List<ClrFontData> fontList = PdfDocument.GetFontList();
            ClrFontData fontData = null;
            if (fontList.Count > 0)
            { 
                foreach (ClrFontData fd in fontList)
                {
                    if (fd.FontName.Trim().ToLower() == fontName.Trim().ToLower())
                    {
                        fontData = fd;
                        break;
                    }
                }
            }
            return fontData;
        }

        private void UpdateZoomInOutState(float fontSize)
        {
            float[] FONTSIZE_LIST = ShareDefine.GetFontSizeList();
            // Each button is enabled only while the size is strictly inside the list's range; a
            // size equal to the last entry disables enlarging, and one equal to the first disables
            // reducing.
            rbForFontZoomIn.Enabled = (fontSize < FONTSIZE_LIST[FONTSIZE_LIST.Length - 1]);
            rbForFontZoomOut.Enabled = (fontSize > FONTSIZE_LIST[0]);
        }

        private bool UpdateSelTxtNewFontName(string newFontName)
        {
            // An unknown name fails without touching the selection. When UpdateForBoldItalic
            // reports that the current style cannot be kept, name and the rebuilt style are
            // applied in one call; otherwise only the name is applied. The canonical name from the
            // font list, not the typed text, is stored in oldFontName.
            bool res = true;            
            string curFontName = newFontName.Trim();
            ClrFontData fontData = GetFontFromSys(curFontName);
            if (fontData == null)
            {
                res = false;
            }
            else
            {
                if (UpdateForBoldItalic(fontData))
                {
                    res = SetSelTxtNewFontNameStyle(fontData.FontName.Trim(), GetFormatFontStyle());
                }
                else
                {
                    res = SetSelTxtNewFontName(fontData.FontName.Trim());
                }
                if (res)
                    oldFontName = fontData.FontName.Trim(); 
            }

            return res;
        }
        #endregion
        #endregion

        #region 标题区域

        private void EditorForm_Paint(object sender, PaintEventArgs e)
        {
            // Draws the window title itself in 10-point type from the form's font family. It is
            // centered in the band between the quick-access toolbar's right edge and the minimize
            // button, fixed at y 4, and cut at a word with an ellipsis when too long.
            using (Font textFont = new Font(this.Font.FontFamily, 10, FontStyle.Regular))
            {
                SizeF fontSize = Common.Utils.CommonTools.MeasuerText(e.Graphics, textFont, Text);
                int x = GetCaptionX();
                int width = GetCaptionWidth();

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisWord;
                using (Brush brush = new SolidBrush(this.captionTextColor))
                {
                    e.Graphics.DrawString(this.Text, textFont, brush,
                        new RectangleF(x, 4, width, fontSize.Height), sf);                   
                }

            }
        }

        private void EditorForm_Activated(object sender, EventArgs e)
        {
            // The caption turns black while the form is active, and Deactivate turns it gray. Size
            // and state are stored in AppSetting only when the window is not minimized, so a
            // minimized window never overwrites them.
            captionTextColor = Color.Black;
            if (WindowState != FormWindowState.Minimized)
            {
                AppSetting.Insance.LastWindowWidth = this.Width;
                AppSetting.Insance.LastWindowHeight = this.Height;
                AppSetting.Insance.LastWindowState = WindowState;
            }
            // Registers this form as the active editor before EditorFormMgr.ActivedModelForm runs.
            EditorFormMgr.ActivedForm = this;
            EditorFormMgr.ActivedModelForm();
        }

        private void EditorForm_Deactivate(object sender, EventArgs e)
        {
            captionTextColor = Color.Gray;
        }

        private int GetCaptionX()
        {
            return GetQATXWidth();
        }

        private int GetCaptionWidth()
        {
            // The caption band runs from the quick-access toolbar's right edge to the minimize
            // button's X position.
            return GetMiniBtnX() - GetQATXWidth();
        }

        private int GetMiniBtnX()
        {
            return this.MinButton.Bounds.X;
        }

        private int GetQATXWidth()
        {
            return qatTop.Location.X + qatTop.Width;
        }
        #endregion

        #region Tab: Window
        private void MenuItemStackH_Click(object sender, EventArgs e)
        {
            this.editorFormMgr.TileHorizontalWindow();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "TileHorizontally");
        }

        private void MenuItemStackV_Click(object sender, EventArgs e)
        {
            this.editorFormMgr.TileVerticalWindow();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "TileVertically");
        }

        private void menuSwitchWnd_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Switch");
        }
        #endregion

        #region 搜索框

        /// <summary>
        /// The password link opens the same view as the File button.
        /// </summary>
        private void lblEnterPwd_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            btnFile_Click(null, EventArgs.Empty);
        }
        #endregion

        #region 页

        /// <summary>
        /// Zoom is a fraction, so 0.9 becomes 90 percent. Enlarge takes the first list entry above
        /// it and Reduce scans from the end for the first entry below. With entries 50, 75 and 100,
        /// Enlarge gives 100 and Reduce gives 75. When no entry qualifies, the current percentage
        /// is kept. Convert.ToInt32 rounds to the nearest integer before ZoomToTabValue maps it.
        /// </summary>
        private void SetViewZoom(EnlargeReduceType erType)
        {
            double viewZoom = pdfListView.Zoom * 100d;
            double[] FONTSIZE_LIST = ShareDefine.GetViewZoomList();
            for (int i = 0; i < FONTSIZE_LIST.Length; i++)
            {
                if (erType == EnlargeReduceType.Enlarge)
                {
                    if (FONTSIZE_LIST[i] > viewZoom)
                    {
                        viewZoom = FONTSIZE_LIST[i];
                        break;
                    }
                }
                else
                {
                    if (FONTSIZE_LIST[FONTSIZE_LIST.Length - 1 - i] < viewZoom)
                    {
                        viewZoom = FONTSIZE_LIST[FONTSIZE_LIST.Length - 1 - i];
                        break;
                    }
                }
            }
            SetNewPageZoom(ZoomToTabValue(Convert.ToInt32(viewZoom)), true, false);
        }

        #endregion

        #region 工具栏选项

        #region 支持
        private void rbSupFacebook_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.FacebookPage, false);
        }
        #endregion

        #region 主页
        private void rbHomeUpgrade_Click(object sender, EventArgs e)
        {            
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.BetaUpdatePage, true);
        }
        #endregion

        #region 支持
        private void rbSupportFAQ_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.TutorialFAQPage, false);
        }

        private void rbSupportReview_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.WriteReviewPage, false);
        }

        /// <summary>
        /// Registered copies open the suite page; others open its trial variant.
        /// </summary>
        private void rbSupportSuite_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(EditorRegister.Registered ? global::BLL.Configs.AgentMgr.SuitePage : global::BLL.Configs.AgentMgr.SuitePageTrial, false);
        }
        #endregion

        #region 插入
        #region 链接
        /// <summary>
        /// Shares the ribbon's insert-link handler, so both paths behave the same.
        /// </summary>
        private void MenuItemInsLink_Click(object sender, EventArgs e)
        {
            rbInsertLink_Click(null, EventArgs.Empty);
        }

        private void MenuItemInsEditLink_Click(object sender, EventArgs e)
        {
            ToLinkEditMode();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "InsEditLink");
        }
        #endregion       

        #region 购买
        private void rbPurchase_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.PurchasePage, false);
        }
        #endregion

        #endregion

        #region 视图
        private void rbViewPercent_Click(object sender, EventArgs e)
        {
            SetNewPageZoom(ZoomToTabValue(100), true, false);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonZoom100Up");
        }

        /// <summary>
        /// Keeps the next-page button 3 pixels and the last-page button 2 pixels to the right of
        /// the preceding control as the page-count label grows or shrinks.
        /// </summary>
        private void lblTotalPages_SizeChanged(object sender, EventArgs e)
        {
            btnNextPage.Location = new Point(lblTotalPages.Location.X + lblTotalPages.Width + 3, btnNextPage.Location.Y);
            btnLastPage.Location = new Point(btnNextPage.Location.X + btnNextPage.Width + 2, btnLastPage.Location.Y);
        }

        private void btnSingle_Click(object sender, EventArgs e)
        {
            SetPageViewModeState(PageViewMode.SinglePage);
        }

        private void btnContinuous_Click(object sender, EventArgs e)
        {
            SetPageViewModeState(PageViewMode.SinglePageContinue);
        }

        private void btnFacing_Click(object sender, EventArgs e)
        {
            SetPageViewModeState(PageViewMode.DoublePage);
        }

        private void btnFaceContinuous_Click(object sender, EventArgs e)
        {
            SetPageViewModeState(PageViewMode.DoublePageContinue);
        }

        #endregion

        #region 转换

        private void rbConvCreatePDF_Click(object sender, EventArgs e)
        {
            CreatorForm.ShowForm(this);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Create");
        }
        #endregion

        #region 安全
        /// <summary>
        /// For a document opened with user permission, the owner password must be confirmed first;
        /// declining returns without opening the dialog or adding the usage count.
        /// </summary>
        private void rbSecPassword_Click(object sender, EventArgs e)
        {
            if (EditorProj.PermissionInstance.AuthorizationType == ClrDocument.ClrPermissionType.UserPermission &&
                (!PasswordForm.CheckOwnerPassword(EditorProj, global::BLL.CommonLanguages.Info_SecurityOwnerPw)))
            {
                return;
            }
            using (SecurityForm passwordDlg = new SecurityForm(EditorProj))
            {
                passwordDlg.ShowDialog(this);
            }
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Password");
        }
        #endregion

        #region 更多

        /// <summary>
        /// Each item stores its FileFormat in Tag and shares menuItem_Click. Null or empty items
        /// give an empty strip.
        /// </summary>
        ContextMenuStrip CreateContextMenuStrip(bool showImageMargin, params ConvertContextMenuItem[] items)
        {
            ContextMenuStrip menuStrip = new ContextMenuStrip();            
            menuStrip.ShowImageMargin = showImageMargin;
            if (items != null && items.Length > 0)
            {
                ToolStripMenuItem item;
                foreach (ConvertContextMenuItem info in items)
                {
                    item = new ToolStripMenuItem();
                    item.Text = info.ControlText;
                    item.Tag = info.Format;
                    if (info.Icon != null)
                        item.Image = info.Icon;
                    item.Click += new EventHandler(menuItem_Click);
                    menuStrip.Items.Add(item);
                }
            }
            return menuStrip;
        }

        /// <summary>
        /// The split button's face carries a format in its Tag, so clicking the face converts
        /// directly through the same handler as the drop-down items.
        /// </summary>
        void InitConvertSplitButton(RibbonSplitButton splitButton, ConvertContextMenuItem menuItem)
        {
            splitButton.Text = menuItem.ControlText;
            splitButton.Tag = menuItem.Format;
            splitButton.Click += menuItem_Click;
        }

        /// <summary>
        /// Runs only with a loaded document. The format is read from the Tag of either a menu item
        /// or a split button, and any other sender is ignored; the cast requires the Tag to hold a
        /// FileFormat. A face click is counted as "Word", "Excel" or "PPT", while a drop-down item
        /// is counted under its format's label, so Word counts as "ToWord" from the menu.
        /// </summary>
        void menuItem_Click(object sender, EventArgs e)
        {
            if (EditorProj.Loaded)
            {
                object tag = null;
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item != null)
                {
                    tag = item.Tag;
                }
                else
                {
                    RibbonSplitButton button = sender as RibbonSplitButton;
                    if (button != null)
                    {
                        tag = button.Tag;
                    }
                }
                if (tag != null)
                {
                    FileFormat format = (FileFormat)tag;
                    HideFilePanel();

                    ConvertByFileFormat(format);
                    string methodName = string.Empty;
                    if (sender == this.rbConOfficeWord)
                        methodName = "Word";
                    else if (sender == this.rbConOfficeExcel)
                        methodName = "Excel";
                    else if (sender == this.rbConOfficePPT)
                        methodName = "PPT";
                    else
                    {
                        switch (format)
                        {
                            case FileFormat.Excel:
                                methodName = "ToExcel";
                                break;
                            case FileFormat.Excel2003:
                                methodName = "ToExcel03";
                                break;
                            case FileFormat.Word:
                                methodName = "ToWord";
                                break;
                            case FileFormat.Word2003:
                                methodName = "ToWord03";
                                break;
                            case FileFormat.PPT:
                                methodName = "ToPPT";
                                break;
                            case FileFormat.PPT2003:
                                methodName = "ToPPT03";
                                break;
                            case FileFormat.BMP:
                                methodName = "BMP";
                                break;
                            case FileFormat.Epub:
                                methodName = "EPUB";
                                break;
                            case FileFormat.GIF:
                                methodName = "GIF";
                                break;
                            case FileFormat.Html:
                                methodName = "HTML";
                                break;
                            case FileFormat.JPG:
                                methodName = "JPG";
                                break;
                            case FileFormat.PNG:
                                methodName = "PNG";
                                break;
                            case FileFormat.TIFF:
                                methodName = "TIFF";
                                break;
                            case FileFormat.Txt:
                                methodName = "TXT";
                                break;
                            case FileFormat.RTF:
                                methodName = "ConvertRTF";
                                break;
                            default:
                                methodName = "unKnown_FileFormat";
                                break;
                        }
                    }
                    UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", methodName);
                }
            }
        }
        /// <summary>
        /// The Word, Excel and PPT faces convert to the newer formats, and their drop-downs also
        /// offer the 2003 formats. Images and other formats are reachable only from drop-downs. All
        /// five buttons are left disabled here.
        /// </summary>
        private void AppendConvertContextMenu()
        {                     
            InitConvertSplitButton(this.rbConOfficeWord, new ConvertContextMenuItem(FileFormat.Word));
            InitConvertSplitButton(this.rbConOfficeExcel, new ConvertContextMenuItem(FileFormat.Excel));
            InitConvertSplitButton(this.rbConOfficePPT, new ConvertContextMenuItem(FileFormat.PPT));
            this.rbConOfficeWord.DropDownMenuStrip = CreateContextMenuStrip(true,
                new ConvertContextMenuItem(FileFormat.Word),
                new ConvertContextMenuItem(FileFormat.Word2003));
            this.rbConOfficeExcel.DropDownMenuStrip = CreateContextMenuStrip(true,
                new ConvertContextMenuItem(FileFormat.Excel),
                new ConvertContextMenuItem(FileFormat.Excel2003));
            this.rbConOfficePPT.DropDownMenuStrip = CreateContextMenuStrip(true,
                new ConvertContextMenuItem(FileFormat.PPT),
                new ConvertContextMenuItem(FileFormat.PPT2003));
            rbConOfficeImage.DropDownMenuStrip = CreateContextMenuStrip(true, 
                new ConvertContextMenuItem(FileFormat.JPG),
                new ConvertContextMenuItem(FileFormat.PNG),
                new ConvertContextMenuItem(FileFormat.GIF),
                new ConvertContextMenuItem(FileFormat.BMP),
                new ConvertContextMenuItem(FileFormat.TIFF));
            rbConOfficeOther.DropDownMenuStrip = CreateContextMenuStrip(true,
                new ConvertContextMenuItem(FileFormat.Epub),
                new ConvertContextMenuItem(FileFormat.Html), 
                new ConvertContextMenuItem(FileFormat.Txt),
                new ConvertContextMenuItem(FileFormat.RTF));

            this.rbConOfficeWord.Enabled = false;
            this.rbConOfficeExcel.Enabled = false;
            this.rbConOfficePPT.Enabled = false;
            this.rbConOfficeImage.Enabled = false;
            this.rbConOfficeOther.Enabled = false;  
        }
        #endregion

        private void rbHomeOCR_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
