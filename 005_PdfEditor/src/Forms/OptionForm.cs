/*
 * Runs the modal Options dialog, which edits general, font, conversion, OCR and update settings
 * held in the Config.Instance sections. ShowOptionWnd builds the form. The constructor's Init
 * captures the config sections, and the Load handler fills the choice lists and then shows the
 * saved values. While the user edits, typed font names and sizes are checked on Enter, on focus
 * loss and on list selection. Each check falls back to the last accepted value kept in the prev*
 * fields. On OK, UpdateLastData copies every control back into the config objects before
 * Config.Instance.Save runs, so nothing is written on Cancel except the recent-file list, which
 * btnClearList empties at once.
 */
using PdfEditor.Forms.OCR;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using PdfEditor.BLL;
using PdfEditor.Utils;
using nsPDFEditor_CLR;
using PdfEditor.Base;
using LiveUpdate;
using Common.Utils;
using BLL;
using BLL.Configs;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms
{
    public partial class OptionForm : BaseDialogForm
    {
        /// <summary>
        /// Raised only while the Enter path of editListCount runs, so that a LostFocus fired in
        /// that window does not run SetEditListCount a second time.
        /// </summary>
        private bool isEnterEditing = false;
        /// <summary>
        /// Smallest and largest entries of ShareDefine.GetFontSizeList. They are assigned in
        /// OptionForm_Load after LoadData, and until then both are zero.
        /// </summary>
        private float minFontSize;
        private float maxFontSize;
        /// <summary>
        /// Last font name accepted for the textbox font combo, used when the user types a name that
        /// is not in fontList. Null until the first successful UpdateFontStyle.
        /// </summary>
        private string prevTxtboxFont;
        private float prevTxtboxFontSize;
        private string prevTxtFont;
        private float prevTxtFontSize;
        /// <summary>
        /// Local number decimal separator, used by GetNewFontSize to find the fractional digits of
        /// a size string.
        /// </summary>
        private string nDecimalSeparator;
        private PageType currentPageType;

        /// <summary>
        /// Config sections captured once in Init. UpdateLastData writes the dialog's values into
        /// these objects, and btnOk_Click then calls Config.Instance.Save.
        /// </summary>
        private PdfEditor.BLL.GeneralConfig generalConfig;
        private PdfEditor.BLL.FontConfig fontConfig;
        private PdfEditor.BLL.UpdateConfig updateConfig;
        private PdfEditor.BLL.ConvertConfig convertConfig;
        private PdfEditor.BLL.OcrConfig ocrConfig;

        /// <summary>
        /// Fonts reported by PdfDocument.GetFontList, filled in LoadData. Both font combos list
        /// these names, and GetNewFont and CheckFontExist search them.
        /// </summary>
        private List<ClrFontData> fontList;

        /// <summary>
        /// Private, so ShowOptionWnd is the only way to open the dialog. The LostFocus handlers are
        /// attached here in code rather than in the designer. Both font combos share
        /// cbTxtFont_LostFocus, which works out the combo from the sender.
        /// </summary>
        private OptionForm()
        {
            InitializeComponent();
            Init();

            //text input event
            cbTxtboxFontSize.LostFocus += new EventHandler(cbTxtboxFontSize_LostFocus);
            cbTxtFontSize.LostFocus+=new EventHandler(cbTxtFontSize_LostFocus);
            cbTxtboxFont.LostFocus += new EventHandler(cbTxtFont_LostFocus);
            cbTxtFont.LostFocus += new EventHandler(cbTxtFont_LostFocus);
            editListCount.LostFocus += editListCount_LostFocus;
        }

        #region Prev Font
        private string PrevTxtboxFont
        {
            get
            {
                // While no font has been accepted yet, the saved textbox font from the config is
                // the fallback.
                if (prevTxtboxFont == null)
                    return Config.Instance.font.TxtboxFont;
                else
                    return prevTxtboxFont;
            }
            set
            {
                if (prevTxtboxFont != value)
                    prevTxtboxFont = value;
            }
        }

        private float PrevTxtboxFontSize
        {
            get
            {
                // A stored size outside [minFontSize, maxFontSize] counts as unset. This includes
                // the initial 0 once the bounds are loaded, and in that case the saved config size
                // is returned instead.
                if (prevTxtboxFontSize < minFontSize || prevTxtboxFontSize > maxFontSize)
                    return Config.Instance.font.TxtboxFontSize;
                else
                    return prevTxtboxFontSize;
            }
            set
            {
                if (prevTxtboxFontSize != value)
                    prevTxtboxFontSize = value;
            }
        }

        private string PrevTxtFont
        {
            get
            {
                if (prevTxtFont == null)
                    return Config.Instance.font.TxtFont;
                else
                    return prevTxtFont;
            }
            set
            {
                if (prevTxtFont != value)
                    prevTxtFont = value;
            }
        }

        private float PrevTxtFontSize
        {
            get
            {
                if (prevTxtFontSize < minFontSize || prevTxtFontSize > maxFontSize)
                    return Config.Instance.font.TxtFontSize;
                else
                    return prevTxtFontSize;
            }
            set
            {
                if (prevTxtFontSize != value)
                    prevTxtFontSize = value;
            }
        }
        #endregion

        /// <summary>
        /// 显示 设置 窗体
        /// </summary>
        public static void ShowOptionWnd(EditorProj Proj)
        {
            // The using block disposes the form whichever way the dialog closes. The recent-file
            // list is refreshed only on OK, after btnOk_Click has saved the new RecentListCount.
            using (OptionForm form = new OptionForm())
            {
                form.EditorProj = Proj;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    PdfEditor.BLL.HistoryFileList.Instance.Refresh();
                }
            }
        }

        #region 事件处理
        private void cbTxtFont_LostFocus(object sender, EventArgs e)
        {
            GComboBox cbFont = sender as GComboBox;
            if (cbFont != null)
                UpdateFontStyle(cbFont);
        }

        private void cbTxtboxFontSize_LostFocus(object sender, EventArgs e)
        {
            // Normalizes whatever was typed: it is clamped and cut to one decimal, or replaced by
            // the previous size if it does not parse. The result is written back so the box always
            // shows the accepted value.
            PrevTxtboxFontSize = GetNewFontSize(cbTxtboxFontSize.Text.Trim(), PrevTxtboxFontSize);
            cbTxtboxFontSize.Text = PrevTxtboxFontSize.ToString();
        }

        private void cbTxtFontSize_LostFocus(object sender, EventArgs e)
        {
            PrevTxtFontSize = GetNewFontSize(cbTxtFontSize.Text.Trim(), PrevTxtFontSize);
            cbTxtFontSize.Text = PrevTxtFontSize.ToString();
        }
        #endregion

        #region 保存设置
        /// <summary>
        /// Called from the constructor before any event can fire, so the config fields are set
        /// before LoadData and the handlers use them.
        /// </summary>
        private void Init()
        {
            nDecimalSeparator = CommonTools.GetLocalNumberDecimalSeparator();
            generalConfig = Config.Instance.general;
            fontConfig = Config.Instance.font;
            updateConfig = Config.Instance.update;
            convertConfig = Config.Instance.convert;
            ocrConfig = Config.Instance.OcrConfig;
        }

        /// <summary>
        /// Restores the General page defaults: start page shown, 20 recent documents, automatic
        /// layout and zoom.
        /// </summary>
        private void ResetGeneralSetting()
        {
            chkShowStartpage.Checked = true;
            editListCount.Value = 20;
            cbPageLayout.SelectedItem = PageLayoutMode.Automatic;
            cbZoom.SelectedItem = ZoomMode.Automatic;
            this.chkMatchCase.Checked = false;
        }

        private void ResetFontSetting()
        {
            ResetTextFont();
            ResetCommentFont();
            // Besides resetting both font sections, this also sets the Match case box, which sits
            // on the General page.
            this.chkMatchCase.Checked = true;
        }

        /// <summary>
        /// Resets the textbox font section (the cbTxtbox* controls). UpdateFontStyle runs right
        /// after the name is set so the style list is rebuilt for that font, and it falls back to
        /// the previous font if the default name is not in fontList.
        /// </summary>
        private void ResetTextFont()
        {
            cbTxtboxFont.Text = OptionsDefaultValue.DefaultTxtFont;
            UpdateFontStyle(cbTxtboxFont);
            cbTxtboxFontSize.Text = 10f.ToString();
            pnlTxtboxFontColor.BackColor = OptionsDefaultValue.defaultTxtColor;
        }

        private void ResetCommentFont()
        {
            cbTxtFont.Text = OptionsDefaultValue.DefaultCtFont;
            UpdateFontStyle(cbTxtFont);
            cbTxtFontSize.Text = 10f.ToString();
            pnlTxtFontColor.BackColor = OptionsDefaultValue.defaultCtColor;
        }

        private void ResetUpdatSetting()
        {
            cbUpdatePeriod.SelectedItem = UpdatePeriod.EveryDay;
        }

        /// <summary>
        /// Writes every page's controls back into the config objects. It requires a selection in
        /// cbPageLayout, cbZoom and both style combos, because the as-cast result is dereferenced
        /// directly. Both size texts must also parse with float.Parse in the current culture.
        /// </summary>
        private void UpdateLastData()
        {

            //常规
            generalConfig.ShowStartPage = chkShowStartpage.Checked;
            generalConfig.RecentListCount = (int)editListCount.Value;
            PageLayoutMode pageLayoutModeItem = cbPageLayout.SelectedItem as PageLayoutMode;
            generalConfig.DefaultPageLayout = pageLayoutModeItem.index;
            ZoomMode zoomModeItem = cbZoom.SelectedItem as ZoomMode;
            generalConfig.DefaultZoom = zoomModeItem.index;
            generalConfig.MatchCase = chkMatchCase.Checked;

            //字体
            //文本框字体
            fontConfig.TxtboxFont = cbTxtboxFont.Text.Trim();
            fontConfig.TxtboxFontSize = float.Parse(cbTxtboxFontSize.Text.Trim());
            FontMode modeTxtboxStyle = cbTxtboxStyle.SelectedItem as FontMode;
            fontConfig.TxtboxStyle = modeTxtboxStyle.index;
            // Each Color component is a byte, so formatting and reparsing it gives the 0–255
            // channel value stored in the config.
            fontConfig.TxtboxColorR = int.Parse(pnlTxtboxFontColor.BackColor.R.ToString());
            fontConfig.TxtboxColorG = int.Parse(pnlTxtboxFontColor.BackColor.G.ToString());
            fontConfig.TxtboxColorB = int.Parse(pnlTxtboxFontColor.BackColor.B.ToString());
            //批注字体
            fontConfig.TxtFont = cbTxtFont.Text;
            fontConfig.TxtFontSize = float.Parse(cbTxtFontSize.Text.Trim());
            FontMode modeCommentStyle = cbTxtStyle.SelectedItem as FontMode;
            fontConfig.TxtStyle = modeCommentStyle.index;
            fontConfig.TxtColorR = int.Parse(pnlTxtFontColor.BackColor.R.ToString());
            fontConfig.TxtColorG = int.Parse(pnlTxtFontColor.BackColor.G.ToString());
            fontConfig.TxtColorB = int.Parse(pnlTxtFontColor.BackColor.B.ToString());


            //自动更新
            UpdatePeriod modeUpdateMethod = cbUpdatePeriod.SelectedItem as UpdatePeriod;
            // The update period is saved only when a period is selected. Otherwise the existing
            // config value stays.
            if (modeUpdateMethod != null)
            {
                updateConfig.UpdatePeriod = modeUpdateMethod.Period;
            }

            //convert
            convertConfig.EPUBCoverImagePath = this.txtEPUBCover.Text.Trim();
            convertConfig.EPUBIgnoreHyperlinks = this.cbEPUBIgnoreHyperlink.Checked;
            convertConfig.EPUBIgnoreImages = this.cbEPUBIgnoreImage.Checked;
            if (rdobtnEPUBTextAndImage.Checked)
            {
                convertConfig.EPUBTextImage = EPUBTextImageMode.TextAndImages;
            }
            else if (rdobtnEPUBEachPageAsImage.Checked)
            {
                convertConfig.EPUBTextImage = EPUBTextImageMode.EachPageAsImage;
            }
            // With no cover, the remembered chooser folder is cleared. With a cover, it becomes
            // the folder of the chosen path, or empty when no path was picked. The path text
            // itself is saved in both cases.
            if (rdobtnEPUBNoCover.Checked)
            {
                convertConfig.EPUBBookCover = EPUBBookCoverMode.NoCover;
                convertConfig.EPUBBookConverInitialFolder = "";
            }
            else if (rdobtnEPUBAddCover.Checked)
            {
                convertConfig.EPUBBookCover = EPUBBookCoverMode.HasCover;
                convertConfig.EPUBBookConverInitialFolder = string.IsNullOrEmpty(convertConfig.EPUBCoverImagePath) ? "" : System.IO.Path.GetDirectoryName(convertConfig.EPUBCoverImagePath);
            }


            // The value-format sub-option is recorded only in per-page mode. If neither sub-radio
            // is checked, the old ExcelValueFormat is kept. Combined mode always stores None.
            if (rdobtnExcelEachPageInOneSheet.Checked)
            {
                convertConfig.ExcelConvertMethod = ConvertExcelMode.EachPageIntoSingleExcelSheet;
                if (rdobtnExcelRetainWithoutFormat.Checked)
                {
                    convertConfig.ExcelValueFormat = RetainExcelValueFormatMode.WithoutFormat;
                }
                else if (rdobtnExcelWithFormat.Checked)
                {
                    convertConfig.ExcelValueFormat = RetainExcelValueFormatMode.Format;
                }
            }
            else if (rdobtnExcelAllPageInOneSheet.Checked)
            {
                convertConfig.ExcelConvertMethod = ConvertExcelMode.CombineAllPageInExcelSheet;
                convertConfig.ExcelValueFormat = RetainExcelValueFormatMode.None;
            }
            convertConfig.ExcelOnlyRetainTableContent = this.cbExcelRetainTableContent.Checked;

            if (rdobtnImageEachPageasImage.Checked)
            {
                convertConfig.ImageExtract = ExtractImagesMode.EachPagePDFAsAnImage;
            }
            else if (rdobtnImageExtractAllImages.Checked)
            {
                convertConfig.ImageExtract = ExtractImagesMode.AllImageInPDF;
            }
            convertConfig.HTMLIgnoreHyperlinks = this.cbHTMLIgnoreHyperlinks.Checked;
            convertConfig.HTMLIgnoreImages = this.cbHTMLIgnoreImage.Checked;

            //OCR
            ocrConfig.SelectedLanguages = ocrLanguageOption1.GetSelectedOcrLanguanges();

        }

        /// <summary>
        /// Shows the saved config in the controls. It must run after LoadData has filled the
        /// combos, because assigning SelectedItem only selects items already in the list. Setting
        /// each radio's Checked raises its CheckedChanged handler, which also sets the enabled
        /// state of the dependent controls.
        /// </summary>
        private void LoadSavedData()
        {
            //常规
            chkShowStartpage.Checked = generalConfig.ShowStartPage;
            editListCount.Value = generalConfig.RecentListCount;
            PageLayoutMode pageLayoutMode;
            // An unknown stored key leaves the combo as it was, with no selection on first load.
            if (PageLayoutMode.All.TryGetValue(generalConfig.DefaultPageLayout, out pageLayoutMode))
                cbPageLayout.SelectedItem = pageLayoutMode;
            ZoomMode zoomMode;
            if (ZoomMode.All.TryGetValue(generalConfig.DefaultZoom, out zoomMode))
                cbZoom.SelectedItem = zoomMode;
            chkMatchCase.Checked = generalConfig.MatchCase;

            //字体
            cbTxtboxFont.Text = fontConfig.TxtboxFont;
            // This rebuilds cbTxtboxStyle for the loaded font, so it has to come before the style
            // selection below.
            UpdateFontStyle(cbTxtboxFont);
            cbTxtboxFontSize.Text = fontConfig.TxtboxFontSize.ToString();
            FontMode txtboxStyle;
            FontMode.All.TryGetValue(fontConfig.TxtboxStyle, out txtboxStyle);
            // A key missing from FontMode.All leaves txtboxStyle null. Both that case and a style
            // the font does not support fall back to the first listed style.
            if (!cbTxtboxStyle.Items.Contains(txtboxStyle))
                cbTxtboxStyle.SelectedIndex = 0;
            else
                cbTxtboxStyle.SelectedItem = txtboxStyle;
            pnlTxtboxFontColor.BackColor = Color.FromArgb(fontConfig.TxtboxColorR, fontConfig.TxtboxColorG, fontConfig.TxtboxColorB);
            cbTxtFont.Text = fontConfig.TxtFont;
            UpdateFontStyle(cbTxtFont);
            cbTxtFontSize.Text = fontConfig.TxtFontSize.ToString();
            FontMode commentStyle;
            FontMode.All.TryGetValue(fontConfig.TxtStyle, out commentStyle);
            if (!cbTxtStyle.Items.Contains(commentStyle))
                cbTxtStyle.SelectedIndex = 0;
            else
                cbTxtStyle.SelectedItem = commentStyle;
            pnlTxtFontColor.BackColor = Color.FromArgb(fontConfig.TxtColorR, fontConfig.TxtColorG, fontConfig.TxtColorB);

            //自动更新
            UpdatePeriod updateMethod;
            if (UpdatePeriod.All.TryGetValue(updateConfig.UpdatePeriod, out updateMethod))
                cbUpdatePeriod.SelectedItem = updateMethod;
            
            //convert
            if (convertConfig.ExcelConvertMethod == ConvertExcelMode.EachPageIntoSingleExcelSheet)
            {
                rdobtnExcelEachPageInOneSheet.Checked = true;
                if (convertConfig.ExcelValueFormat == RetainExcelValueFormatMode.WithoutFormat)
                {
                    rdobtnExcelRetainWithoutFormat.Checked = true;
                }
                else
                {
                    rdobtnExcelWithFormat.Checked = true;
                }
            }
            else
            {
                rdobtnExcelAllPageInOneSheet.Checked = true;
                // The checkbox is set only when the saved flag is true. Otherwise it keeps its
                // current state.
                if (convertConfig.ExcelOnlyRetainTableContent)
                {
                    cbExcelRetainTableContent.Checked = convertConfig.ExcelOnlyRetainTableContent;
                }
            }

            // The ignore-image and ignore-hyperlink flags are loaded only in text-and-images mode,
            // the only mode in which those boxes are enabled.
            if (convertConfig.EPUBTextImage == EPUBTextImageMode.TextAndImages)
            {
                rdobtnEPUBTextAndImage.Checked = true;
                cbEPUBIgnoreImage.Checked = convertConfig.EPUBIgnoreImages;
                cbEPUBIgnoreHyperlink.Checked = convertConfig.EPUBIgnoreHyperlinks;
            }
            else
            {
                rdobtnEPUBEachPageAsImage.Checked = true;
            }
            if (convertConfig.EPUBBookCover == EPUBBookCoverMode.NoCover)
            {
                rdobtnEPUBNoCover.Checked = true;
            }
            else
            {
                rdobtnEPUBAddCover.Checked = true;
                txtEPUBCover.Text = convertConfig.EPUBCoverImagePath;
            }

            if (convertConfig.ImageExtract == ExtractImagesMode.EachPagePDFAsAnImage)
            {
                rdobtnImageEachPageasImage.Checked = true;
            }
            else
            {
                rdobtnImageExtractAllImages.Checked = true;
            }
            cbHTMLIgnoreHyperlinks.Checked = convertConfig.HTMLIgnoreHyperlinks;
            cbHTMLIgnoreImage.Checked = convertConfig.HTMLIgnoreImages;

            //OCR
            ocrLanguageOption1.InitLanguages();
            ocrLanguageOption1.SetSelectedOcrLanguage(ocrConfig.SelectedLanguages);
        }
        #endregion

        /// <summary>
        /// Each call appends another copy of every list item, because nothing is cleared first.
        /// OptionForm_Load calls it once.
        /// </summary>
        public void LoadData()
        {

            foreach (UpdatePeriod updatePeriod in UpdatePeriod.All.Values)
            {
                cbUpdatePeriod.Items.Add(updatePeriod);
            }

            //字体大小
            float[] fontSizeList = ShareDefine.GetFontSizeList();
            for (int i = 0; i < fontSizeList.Length; i++)
            {
                cbTxtboxFontSize.Items.Add(fontSizeList[i]);
                cbTxtFontSize.Items.Add(fontSizeList[i]);
            }
            //字体
            fontList = PdfDocument.GetFontList();
            // If no fonts are reported, both font combos stay empty and GetNewFont can never find
            // a match.
            if (fontList.Count > 0)
            {
                foreach (ClrFontData data in fontList)
                {
                    cbTxtboxFont.Items.Add(data.FontName);
                    cbTxtFont.Items.Add(data.FontName);
                }
            }
            //页面版式
            foreach (PageLayoutMode layoutMode in PageLayoutMode.All.Values)
            {
                cbPageLayout.Items.Add(layoutMode);
            }
            //显示比例
            foreach (ZoomMode zoomMode in ZoomMode.All.Values)
            {
                cbZoom.Items.Add(zoomMode);
            }
            LoadSavedData();
        }

        /// <summary>
        /// 根据输入的字体更新相关的样式名
        /// </summary>
        /// <param name="cbFont">当前字体下拉列表</param>
        private void UpdateFontStyle(GComboBox cbFont)
        {
            // The fallback comes from the combo being edited, so the textbox and text sections
            // keep separate histories.
            string prevFont = (cbFont == cbTxtboxFont) ? PrevTxtboxFont : PrevTxtFont;
            ClrFontData data = GetNewFont(cbFont.Text.Trim(), prevFont);
            // When neither the typed name nor the fallback is in fontList, the text and style list
            // stay as they are and no previous font is recorded.
            if (data != null)
            {
                // Writes the list's own spelling back, for example "arial " becomes "Arial".
                cbFont.Text = data.FontName;
                SetFontStyle(data, cbFont);

                if (cbFont == cbTxtboxFont)
                    PrevTxtboxFont = data.FontName;
                else
                    PrevTxtFont = data.FontName;
            }
        }
        /// <summary>
        /// 获取新的字体
        /// </summary>
        /// <param name="newFont">用户输入的字体名称</param>
        /// <param name="defaultFont">使用的默认字体名称</param>
        /// <returns>可用的字体</returns>
        private ClrFontData GetNewFont(string newFont, string defaultFont)
        {
            // Search order: the typed name first, then the fallback. Both searches ignore case and
            // trim spaces. Example: "TIMES NEW ROMAN" finds "Times New Roman". An unknown "Foo" is
            // replaced by the fallback entry, and the result is null if that is missing too.
            string name = newFont.Trim();
            ClrFontData data = null;
            foreach (ClrFontData fontData in fontList)
            {
                if (string.Compare(fontData.FontName.Trim(), name, true) == 0)
                {
                    data = fontData;
                    break;
                }
            }
            if (data == null)//字体没找到
            {
                name = defaultFont.Trim();
                foreach (ClrFontData fontData in fontList)
                {
                    if (string.Compare(fontData.FontName.Trim(), name, true) == 0)
                    {
                        data = fontData;
                        break;
                    }
                }
            }
            return data;
        }
        /// <summary>
        /// 根据字体设置列表
        /// </summary>
        /// <param name="data">对应的字体数据结构</param>
        /// <param name="cbFont">当前字体下拉列表</param>
        private void SetFontStyle(ClrFontData data, GComboBox cbFont)
        {
            // The style list is rebuilt from the font's capability flags in a fixed order
            // (Regular, Bold, Italic, BoldItalic), and the first entry is selected. Changing font
            // therefore drops the earlier style choice.
            GComboBox cbStyle = (cbFont == cbTxtboxFont) ? cbTxtboxStyle : cbTxtStyle;
            cbStyle.Items.Clear();
            if (data.CanNormal)
                cbStyle.Items.Add(FontMode.Regular);
            if (data.CanBold)
                cbStyle.Items.Add(FontMode.Bold);
            if (data.CanItalic)
                cbStyle.Items.Add(FontMode.Italic);
            if (data.CanItalicBold)
                cbStyle.Items.Add(FontMode.BoldItalic);
            cbStyle.SelectedIndex = 0;
        }

        //OK 
        private new void btnOk_Click(object sender, EventArgs e)
        {
            // The dialog is blocked from closing until at least one OCR language is selected. In
            // that case it returns without saving anything.
            List<nsPDFEditor_CLR.OcrEngine.RecognizeLanguages>  ocrs = this.ocrLanguageOption1.GetSelectedOcrLanguanges();
            if (ocrs.Count == 0)
            {
                MsgForm.ShowMsg(this, CommonLanguages.OcrSelectOneLanguage);
                return;
            }

            UpdateLastData();
            PdfEditor.BLL.Config.Instance.Save();
            // After saving, the chosen update period is also passed to LiveUpdate.
            LiveUpdate.LiveUpdate.SetUpdatePeriod(PdfEditor.BLL.Config.Instance.update.UpdatePeriod);

            // Setting DialogResult closes the modal dialog and makes ShowOptionWnd refresh the
            // history list.
            this.DialogResult = DialogResult.OK;
        }

        //cancel
        private new void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied back to the config on this path.
            this.Close();
        }
        /// <summary>
        /// 恢复默认
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Only the General and Font pages have reset logic. Any other page type does nothing.
            switch (currentPageType)
            {
                case PageType.General:
                    ResetGeneralSetting();
                    break;
                case PageType.Font://恢复默认字体设置
                    ResetFontSetting();
                    break;
                default:
                    break;
            }
        }

        #region 新界面
        private void lvNavigate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index is used directly as the page index. This works because the designer
            // adds the navigation items and the wizard pages in the same order: General, Font,
            // Convert, OCR, Update.
            this.mainPageControl.ActivePage = mainPageControl.Pages[lvNaviga.SelectedIndex];
        }
        #endregion

        #region 颜色处理
        private void pnlFontColor_Click(object sender, EventArgs e)
        {
            // Shared by both color swatches. A swatch's BackColor is the only place the chosen
            // color is kept until UpdateLastData reads it.
            GPanel pnlFontColor = sender as GPanel;
            if (pnlFontColor != null)
            {
                using (ColorDialog colorDlg = new ColorDialog())
                {
                    if (colorDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        pnlFontColor.BackColor = colorDlg.Color;
                    }
                }
            }
        }
        #endregion

        #region 收藏夹设置
        private void btnClearList_Click(object sender, EventArgs e)
        {
            // The history is cleared as soon as the user confirms. Pressing Cancel afterwards does
            // not restore it.
            if (MsgForm.ShowQuestion(global::BLL.CommonLanguages.RemoveAllHistory) == DialogResult.Yes)
            {
                PdfEditor.BLL.HistoryFileList.Instance.Clear();
            }
        }

        #endregion
        /// <summary>
        /// Shared by both font combos. Picking a name from the list resolves it and rebuilds the
        /// matching style list.
        /// </summary>
        private void cbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            GComboBox cbFont = sender as GComboBox;
            if (cbFont != null)
                UpdateFontStyle(cbFont);
        }

        private void OptionForm_Load(object sender, EventArgs e)
        {
            InitLanguageLowout();
            this.LoadData();
            navGeneral.Selected = true;

            // The size bounds are the first and last entries of the shared size list, so that list
            // is expected to be in ascending order.
            float[] fontSizeList = ShareDefine.GetFontSizeList();
            minFontSize = fontSizeList[0];
            maxFontSize = fontSizeList[fontSizeList.Length - 1];

            // Removes the context menu from the three drop-down-only combos.
            cbUpdatePeriod.ContextMenu = null;
            cbPageLayout.ContextMenu = null;
            cbZoom.ContextMenu = null;


            // The OCR language picker can be used only when LibOcrMgr reports that OCR is
            // available.
            this.ocrLanguageOption1.Enabled = (PdfEditor.Base.LibOcrMgr.CanOcr);
        }

        private void InitLanguageLowout()
        {
            // The labels auto-size, so each editor is placed 3 pixels after its label's right edge
            // and the clear button 3 pixels after the spin box.
            this.editListCount.Left = this.lblRecentListCount.Right + 3;
            this.btnClearList.Left = this.editListCount.Right + 3;

            this.cbPageLayout.Left = this.lblLayout.Right + 3;
            this.cbZoom.Left = this.lblZoom.Right + 3;

        }

        /// <summary>
        /// Wired to the Default button of the textbox-font section (btnDefaultTxtboxFont).
        /// ResetTextFont resets the cbTxtbox* controls.
        /// </summary>
        private void btnDefaultTxtFont_Click(object sender, EventArgs e)
        {
            ResetTextFont();
        }

        /// <summary>
        /// Wired to the Default button of the text-font section (btnDefaultTxtFont), and resets the
        /// cbTxt* controls.
        /// </summary>
        private void btnDefaultCommFont_Click(object sender, EventArgs e)
        {
            ResetCommentFont();
        }
        private void cbTxtbFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the same size normalization as losing focus.
            if (e.KeyCode == Keys.Return)
            {
                PrevTxtboxFontSize = GetNewFontSize(cbTxtboxFontSize.Text.Trim(), PrevTxtboxFontSize);
                cbTxtboxFontSize.Text = PrevTxtboxFontSize.ToString();
            }
        }

        private void cbTxtFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                PrevTxtFontSize = GetNewFontSize(cbTxtFontSize.Text.Trim(), PrevTxtFontSize);
                cbTxtFontSize.Text = PrevTxtFontSize.ToString();
            }
        }
        #region 字体大小检验


        /// <summary>
        /// 根据输入的字体大小获取新的字体大小
        /// </summary>
        /// <param name="newFontSize">用户输入的字体大小</param>
        /// <param name="defaultFontSize">使用的默认字体大小</param>
        /// <returns>可用的字体大小</returns>
        private float GetNewFontSize(string newFontSize, float defaultFontSize)
        {
            // float.TryParse uses the current culture, the same one nDecimalSeparator comes from.
            float size;
            if (float.TryParse(newFontSize.Trim(), out size))
            {
                // Clamps to the list's bounds. A value above maxFontSize becomes maxFontSize and
                // one below minFontSize becomes minFontSize.
                size = size > maxFontSize ? maxFontSize : (size < minFontSize ? minFontSize : size);
                //检验小数点位数
                string strSizeFix = size.ToString();
                // Cuts the value to one decimal without rounding, and drops a trailing ".0". With
                // "." as separator: 10.25 gives "10.25", the separator is at 2 and 5 >= 5, so it
                // is cut to "10.2". 12.04 gives "12.0", which has ".0" and becomes "12". 9.5 is
                // shorter than the limit and stays unchanged.
                if (strSizeFix.Contains(nDecimalSeparator) && strSizeFix.Length >= strSizeFix.IndexOf(nDecimalSeparator) + 3)
                {
                    strSizeFix = strSizeFix.Remove(strSizeFix.IndexOf(nDecimalSeparator) + 2);
                    if (strSizeFix.Contains(nDecimalSeparator + "0"))
                    {
                        strSizeFix = strSizeFix.Remove(strSizeFix.IndexOf(nDecimalSeparator));
                    }
                    size = PdfEditorUtil.ParseFloat(strSizeFix);
                }
            }
            else
                size = defaultFontSize;
            return size;
        }
        /// <summary>
        ///  判断指定名称的字体是否存在
        /// </summary>
        /// <param name="fontName"></param>
        /// <returns></returns>
        private bool CheckFontExist(string fontName)
        {
            bool exist = false;
            string name = fontName.Trim();
            foreach (ClrFontData fontData in fontList)
            {
                // Unlike GetNewFont, this comparison is case-sensitive and trims only the list
                // entry and the given name.
                if (fontData.FontName.Trim() == name)
                {
                    exist = true;
                    break;
                }
            }
            return exist;
        }
        #endregion


        private void cbTxtboxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records a size picked from the list as the new fallback without rewriting the box
            // text.
            PrevTxtboxFontSize = GetNewFontSize(cbTxtboxFontSize.Text.Trim(), PrevTxtboxFontSize); ;
        }

        private void cbTxtFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrevTxtFontSize = GetNewFontSize(cbTxtFontSize.Text.Trim(), PrevTxtFontSize);
        }

        private void cbTxtboxFont_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter resolves the typed font name at once instead of waiting for focus loss.
            if (e.KeyCode == Keys.Return)
                UpdateFontStyle(cbTxtboxFont);
        }

        private void cbTxtFont_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                UpdateFontStyle(cbTxtFont);
        }


        #region 文档列表设置

        private void editListCount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.isEnterEditing = true;

                SetEditListCount();

                this.isEnterEditing = false;
            }
        }

        private void editListCount_LostFocus(object sender, EventArgs e)
        {
            if (this.isEnterEditing == false)
            {
                SetEditListCount();
            }
        }

        private void SetEditListCount()
        {
            // Falls back to the spin box's current Value when the text does not parse.
            int newCount = GetNewEditCount(this.editListCount.Text.Trim(), this.editListCount.Value);
            editListCount.Value = newCount;
        }

        /// <summary>
        /// 获取 最后可用的 编辑框数量
        /// </summary>
        private int GetNewEditCount(string newCount, int defaultCount)
        {
            //INT型
            int min = this.editListCount.Minimum;
            int max = this.editListCount.Maximum;

            int newValue;
            // Example with the designer Maximum of 25: "40" becomes 25, a value below Minimum
            // becomes Minimum, and "abc" keeps the default.
            if (int.TryParse(newCount.Trim(), out newValue) == false)
            {
                newValue = defaultCount;
            }
            else
            {
                if (newValue < min)
                {
                    newValue = min;
                }
                else if (newValue > max)
                {
                    newValue = max;
                }
            }

            return newValue;

        }


        #endregion

        #region convert
        /// <summary>
        /// 转换成Excel
        /// </summary>
        private void rdobtnExcelEachPageInOneSheet_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when a radio is checked and when it is unchecked, so both
            // Excel mode radios route to one method that reads the current state.
            this.ConverterExcelControl();
        }
        /// <summary>
        /// 转换成为EXCEL
        /// </summary>
        private void rdobtnExcelAllPageInOneSheet_CheckedChanged(object sender, EventArgs e)
        {
            this.ConverterExcelControl();
        }
        private void ConverterExcelControl()
        {
            // In per-page mode the format choices are enabled and table-content is disabled. If no
            // format is chosen, "without formatting" is checked so UpdateLastData has one to read.
            if (this.rdobtnExcelEachPageInOneSheet.Checked)
            {
                this.rdobtnExcelRetainWithoutFormat.Enabled = true;
                this.rdobtnExcelWithFormat.Enabled = true;
                this.cbExcelRetainTableContent.Enabled = false;
                if (!this.rdobtnExcelRetainWithoutFormat.Checked && !this.rdobtnExcelWithFormat.Checked)
                {
                    this.rdobtnExcelRetainWithoutFormat.Checked = true;
                }
            }
            if (this.rdobtnExcelAllPageInOneSheet.Checked)
            {
                this.rdobtnExcelRetainWithoutFormat.Enabled = false;
                this.rdobtnExcelWithFormat.Enabled = false;
                this.cbExcelRetainTableContent.Enabled = true;
            }
        }

        /// <summary>
        /// 转换成为EPUB
        /// </summary>
        private void rdobtnEPUBTextAndImage_CheckedChanged(object sender, EventArgs e)
        {
            this.ConverterEPUBControl();
        }
        /// <summary>
        /// 转换成为EPUB
        /// </summary>
        private void rdobtnEPUBEachPageAsImage_CheckedChanged(object sender, EventArgs e)
        {
            this.ConverterEPUBControl();
        }
        private void ConverterEPUBControl()
        {
            // The ignore options apply only to text-and-images output and are disabled when each
            // page becomes an image.
            if (this.rdobtnEPUBTextAndImage.Checked)
            {
                this.cbEPUBIgnoreImage.Enabled = true;
                this.cbEPUBIgnoreHyperlink.Enabled = true;
            }
            if (this.rdobtnEPUBEachPageAsImage.Checked)
            {
                this.cbEPUBIgnoreImage.Enabled = false;
                this.cbEPUBIgnoreHyperlink.Enabled = false;
            }
        }

        private void rdobtnEPUBNoCover_CheckedChanged(object sender, EventArgs e)
        {
            this.ConverterEPUBConver();
        }
        private void rdobtnEPUBAddCover_CheckedChanged(object sender, EventArgs e)
        {
            this.ConverterEPUBConver();
        }
        private void ConverterEPUBConver()
        {
            // The cover path box and chooser are usable only when "Add a book cover" is checked.
            if (this.rdobtnEPUBNoCover.Checked)
            {
                this.txtEPUBCover.Enabled = false;
                this.btnEPUBChooseCover.Enabled = false;
            }
            if (this.rdobtnEPUBAddCover.Checked)
            {
                this.txtEPUBCover.Enabled = true;
                this.btnEPUBChooseCover.Enabled = true;
            }
        }

        /// <summary>
        /// 选择封面
        /// </summary>
        private void btnEPUBChooseCover_Click(object sender, EventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "All Images(*.jpg,*.png,*.bmp,*.gif,*.tiff)|*.jpg;*.png;*.bmp;*.gif;*.tiff|JPG(*.jpg)|*.jpg|PNG(*.png)|*.png|BMP(*.bmp)|*.bmp|GIF(*.gif)|*.gif|TIFF(*.tiff)|*.tiff";
                dialog.Multiselect = false;
                // The dialog opens in the last remembered cover folder. An empty value leaves the
                // choice to the file dialog.
                dialog.InitialDirectory = this.convertConfig.EPUBBookConverInitialFolder;   //设置默认打开的文件夹

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtEPUBCover.Text = dialog.FileName;
                    // Remembers the folder in the config object right away. UpdateLastData later
                    // sets it again from the saved path when a cover is selected.
                    this.convertConfig.EPUBBookConverInitialFolder = System.IO.Path.GetDirectoryName(dialog.FileName);
                }
            }
        }
        #endregion

        private void glblOcrPage_Click(object sender, EventArgs e)
        {
            // Opens the OCR page address from AgentMgr, passing true as the second argument.
            CommonTools.OpenUrl(AgentMgr.OcrPage,true);
        }
    }
}
