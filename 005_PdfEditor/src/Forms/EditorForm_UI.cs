/*
 * Lays out part of the editor form: page-mode and zoom menus, the ribbon's tabs, and the Home
 * tab's button groups, wiring each item's click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Common;
using LiveUpdate;
using PdfEditor.Controls;
using PdfEditor.Properties;
using PdfEditor.Utils;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;
using DORLAVIO.RibbonCtrls;
using Point = System.Drawing.Point;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Threading.Timer;

namespace PdfEditor.Forms
{
    /// <summary>
    /// Editor main form.
    /// </summary>
    public partial class EditorForm
    {
        /// <summary>
        /// The resource manager supplies only rbGbCnerHome's ReduceOrder, and every other value is
        /// set inline.
        /// </summary>
        private void InitializeComponentPart2()
        {
            var resources = new ComponentResourceManager(typeof(EditorForm));
            MenuItemZoomSlider.Checked = true;
            MenuItemZoomSlider.CheckState = CheckState.Checked;
            MenuItemZoomSlider.Name = "MenuItemZoomSlider";
            MenuItemZoomSlider.Size = new Size(174, 22);
            MenuItemZoomSlider.Text = "Zoom Slider";
            MenuItemZoomSlider.Visible = false;
            MenuItemZoomSlider.Click += new EventHandler(MenuItemZoomSlider_Click);
            MenuItemInsNote.Name = "MenuItemInsNote";
            MenuItemInsNote.Size = new Size(32, 19);
            MenuItemInsBookmark.Name = "MenuItemInsBookmark";
            MenuItemInsBookmark.Size = new Size(32, 19);
            MenuItemSelectTool.Name = "MenuItemSelectTool";
            MenuItemSelectTool.Size = new Size(32, 19);
            MenuItemHandTool.Name = "MenuItemHandTool";
            MenuItemHandTool.Size = new Size(32, 19);
            MenuItemTextEditor.Name = "MenuItemTextEditor";
            MenuItemTextEditor.Size = new Size(32, 19);
            MenuItemMoveTool.Name = "MenuItemMoveTool";
            MenuItemMoveTool.Size = new Size(32, 19);
            MenuItemPreviousView.Name = "MenuItemPreviousView";
            MenuItemPreviousView.Size = new Size(32, 19);
            MenuItemNextView.Name = "MenuItemNextView";
            MenuItemNextView.Size = new Size(32, 19);
            MenuItemRotateClockwise.Name = "MenuItemRotateClockwise";
            MenuItemRotateClockwise.Size = new Size(32, 19);
            MenuItemPrint.Name = "MenuItemPrint";
            MenuItemPrint.Size = new Size(32, 19);
            MenuItemTxtCopy.Name = "MenuItemTxtCopy";
            MenuItemTxtCopy.Size = new Size(32, 19);
            MenuItemTxtHighlight.Name = "MenuItemTxtHighlight";
            MenuItemTxtHighlight.Size = new Size(32, 19);
            MenuItemTxtStrikethrough.Name = "MenuItemTxtStrikethrough";
            MenuItemTxtStrikethrough.Size = new Size(32, 19);
            MenuItemTxtInsNote.Name = "MenuItemTxtInsNote";
            MenuItemTxtInsNote.Size = new Size(32, 19);
            MenuItemTxtInsBK.Name = "MenuItemTxtInsBK";
            MenuItemTxtInsBK.Size = new Size(32, 19);
            MenuItemTxtInsLink.Name = "MenuItemTxtInsLink";
            MenuItemTxtInsLink.Size = new Size(32, 19);
            MenuBmPageMode.Items.AddRange(new ToolStripItem[]
            {
                MenuItemBMSingle,
                MenuItemBMContinuous,
                MenuItemBMFacing,
                MenuItemBMFacingCon
            });
            MenuBmPageMode.Name = "MenuBmPageMode";
            MenuBmPageMode.Size = new Size(175, 92);
            MenuBmPageMode.ItemClicked += new ToolStripItemClickedEventHandler(MenuBmPageMode_ItemClicked);
            MenuItemBMSingle.Image = Resources.Single;
            MenuItemBMSingle.Name = "MenuItemBMSingle";
            MenuItemBMSingle.Size = new Size(174, 22);
            MenuItemBMSingle.Text = "Single";
            MenuItemBMSingle.Click += new EventHandler(MenuItemSingle_Click);
            MenuItemBMContinuous.Checked = true;
            MenuItemBMContinuous.CheckState = CheckState.Checked;
            MenuItemBMContinuous.Image = Resources.Continuous;
            MenuItemBMContinuous.Name = "MenuItemBMContinuous";
            MenuItemBMContinuous.Size = new Size(174, 22);
            MenuItemBMContinuous.Text = "Continuous";
            MenuItemBMContinuous.Click += new EventHandler(MenuItemContinuous_Click);
            MenuItemBMFacing.Image = Resources.Facing;
            MenuItemBMFacing.Name = "MenuItemBMFacing";
            MenuItemBMFacing.Size = new Size(174, 22);
            MenuItemBMFacing.Text = "Facing";
            MenuItemBMFacing.Click += new EventHandler(MenuItemFacing_Click);
            MenuItemBMFacingCon.Image = Resources.FacingContinuous;
            MenuItemBMFacingCon.Name = "MenuItemBMFacingCon";
            MenuItemBMFacingCon.Size = new Size(174, 22);
            MenuItemBMFacingCon.Text = "Facing Continuous";
            MenuItemBMFacingCon.Click += new EventHandler(MenuItemFacingContinuous_Click);
            menuZoomStatus.Items.AddRange(new ToolStripItem[]
            {
                MenuItemZoom10s,
                MenuItemZoom25s,
                MenuItemZoom50s,
                MenuItemZoom75s,
                MenuItemZoom100s,
                MenuItemZoom125s,
                MenuItemZoom150s,
                MenuItemZoom200s,
                MenuItemZoom300s,
                MenuItemZoom400s,
                MenuItemZoom600s
            });
            menuZoomStatus.Name = "menuZoomStatus";
            menuZoomStatus.Size = new Size(103, 246);
            menuZoomStatus.ItemClicked += new ToolStripItemClickedEventHandler(menuZoom_ItemClicked);
            MenuItemZoom10s.Name = "MenuItemZoom10s";
            MenuItemZoom10s.Size = new Size(102, 22);
            MenuItemZoom10s.Text = "10%";
            MenuItemZoom10s.Click += new EventHandler(MenuItemZoom10s_Click);
            MenuItemZoom25s.Name = "MenuItemZoom25s";
            MenuItemZoom25s.Size = new Size(102, 22);
            MenuItemZoom25s.Text = "25%";
            MenuItemZoom25s.Click += new EventHandler(MenuItemZoom25s_Click);
            MenuItemZoom50s.Name = "MenuItemZoom50s";
            MenuItemZoom50s.Size = new Size(102, 22);
            MenuItemZoom50s.Text = "50%";
            MenuItemZoom50s.Click += new EventHandler(MenuItemZoom50s_Click);
            MenuItemZoom75s.Name = "MenuItemZoom75s";
            MenuItemZoom75s.Size = new Size(102, 22);
            MenuItemZoom75s.Text = "75%";
            MenuItemZoom75s.Click += new EventHandler(MenuItemZoom75s_Click);
            MenuItemZoom100s.Name = "MenuItemZoom100s";
            MenuItemZoom100s.Size = new Size(102, 22);
            MenuItemZoom100s.Text = "100%";
            MenuItemZoom100s.Click += new EventHandler(MenuItemZoom100s_Click);
            MenuItemZoom125s.Name = "MenuItemZoom125s";
            MenuItemZoom125s.Size = new Size(102, 22);
            MenuItemZoom125s.Text = "125%";
            MenuItemZoom125s.Click += new EventHandler(MenuItemZoom125s_Click);
            MenuItemZoom150s.Name = "MenuItemZoom150s";
            MenuItemZoom150s.Size = new Size(102, 22);
            MenuItemZoom150s.Text = "150%";
            MenuItemZoom150s.Click += new EventHandler(MenuItemZoom150s_Click);
            MenuItemZoom200s.Name = "MenuItemZoom200s";
            MenuItemZoom200s.Size = new Size(102, 22);
            MenuItemZoom200s.Text = "200%";
            MenuItemZoom200s.Click += new EventHandler(MenuItemZoom200s_Click);
            MenuItemZoom300s.Name = "MenuItemZoom300s";
            MenuItemZoom300s.Size = new Size(102, 22);
            MenuItemZoom300s.Text = "300%";
            MenuItemZoom300s.Click += new EventHandler(MenuItemZoom300s_Click);
            MenuItemZoom400s.Name = "MenuItemZoom400s";
            MenuItemZoom400s.Size = new Size(102, 22);
            MenuItemZoom400s.Text = "400%";
            MenuItemZoom400s.Click += new EventHandler(MenuItemZoom400s_Click);
            MenuItemZoom600s.Name = "MenuItemZoom600s";
            MenuItemZoom600s.Size = new Size(102, 22);
            MenuItemZoom600s.Text = "600%";
            MenuItemZoom600s.Click += new EventHandler(MenuItemZoom600s_Click);
            RibbonTopMenu.ActiveExpand = new Padding(0, 0, 0, 2);
            RibbonTopMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            RibbonTopMenu.DisabledSetDropDown = false;
            RibbonTopMenu.Dock = DockStyle.Top;
            RibbonTopMenu.ForeColor = Color.FromArgb(59, 59, 59);
            RibbonTopMenu.HeaderMargin = new Padding(55, 0, 250, 0);
            RibbonTopMenu.Location = new Point(0, 25);
            RibbonTopMenu.Margin = new Padding(0);
            RibbonTopMenu.Name = "RibbonTopMenu";
            RibbonTopMenu.Padding = new Padding(0);
            RibbonTopMenu.Size = new Size(1016, 125);
            RibbonTopMenu.TabButtonAdjustableNormal = 8;
            RibbonTopMenu.TabButtonPadding = new Padding(2, 3, 3, 3);
            RibbonTopMenu.TabPages.AddRange(new[]
            {
                tpHome,
                tpInsert,
                tpPages,
                tpView,
                tpConvert,
                tpSecurity,
                tpSupport,
                tpFormat
            });
            RibbonTopMenu.TabStop = false;
            RibbonTopMenu.HeaderButtonMouseDown += new MouseEventHandler(RibbonTopMenu_HeaderButtonMouseDown);
            RibbonTopMenu.ExpandChanged += new EventHandler(RibbonTopMenu_ExpandChanged);
            RibbonTopMenu.SizeChanged += new EventHandler(RibbonTopMenu_SizeChanged);

            //
            // tpHome
            //
            tpHome.GControls.Add(rbGbCnerHome);
            tpHome.GControls.Add(rbGbCnerHomeRegister);
            tpHome.GControls.Add(rbGbCnerHomeFeedBack);
            tpHome.GControls.Add(rbGbCnerHomeUpgrade);
            tpHome.Margin = new Padding(0);
            tpHome.Name = "tpHome";
            tpHome.Size = new Size(1016, 98);
            tpHome.Text = "Home";
            //
            // rbGbCnerHome
            //
            rbGbCnerHome.BackColor = Color.Transparent;
            rbGbCnerHome.DefaultScrollButtonWidth = 13;
            rbGbCnerHome.Dock = DockStyle.Fill;
            rbGbCnerHome.GControls.Add(rpHomeTools);
            rbGbCnerHome.GControls.Add(rpHomeClipboard);
            rbGbCnerHome.GControls.Add(rpHomeAnno);
            rbGbCnerHome.GControls.Add(rpHomeMarkups);
            rbGbCnerHome.GControls.Add(rpHomePencil);
            rbGbCnerHome.Location = new Point(0, 0);
            rbGbCnerHome.Margin = new Padding(0);
            rbGbCnerHome.Name = "rbGbCnerHome";
            rbGbCnerHome.ReduceOrder = resources.GetString("rbGbCnerHome.ReduceOrder");
            rbGbCnerHome.ScrollBars = GScrollBars.None;
            rbGbCnerHome.Size = new Size(740, 98);
            rbGbCnerHome.Skins = "RpTopBkg";
            rbGbCnerHome.TabStop = false;
            //
            // rpHomeTools
            //
            rpHomeTools.BackColor = Color.Transparent;
            rpHomeTools.BottomLabelSkin = "";
            rpHomeTools.DisabledSetDropDown = false;
            rpHomeTools.Dock = DockStyle.Left;
            rpHomeTools.ForeColor = Color.FromArgb(102, 109, 124);
            rpHomeTools.Items.Add(rbHomeHand);
            rpHomeTools.Items.Add(rbHomeSelTxt);
            rpHomeTools.Items.Add(rbHomeEdit);
            rpHomeTools.Items.Add(rbHomeOCR);
            rpHomeTools.Location = new Point(0, 0);
            rpHomeTools.MoreBtnVisible = false;
            rpHomeTools.MoreButtonSkin = "";
            rpHomeTools.Name = "rpHomeTools";
            rpHomeTools.OverFlowModeArrowHeight = 46;
            rpHomeTools.OverFlowModeTextHeight = 14;
            rpHomeTools.Padding = new Padding(2, 2, 6, 2);
            rpHomeTools.Size = new Size(201, 98);
            rpHomeTools.SkinName = "GBToolsBKG";
            rpHomeTools.TabIndex = 1;
            rpHomeTools.TabStop = false;
            rpHomeTools.Text = "Tools";
            //
            // rbHomeHand
            //
            rbHomeHand.ArrowAreaSkin = "ArrowGlyph";
            rbHomeHand.AutoCheck = true;
            rbHomeHand.CheckAsPressed = false;
            rbHomeHand.Enabled = false;
            rbHomeHand.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeHand.GroupIndex = 1;
            rbHomeHand.LargeModeArrowAreaHeight = 14;
            rbHomeHand.LargeModeControlHeight = 66;
            rbHomeHand.LargeModeTextAreaHeight = 14;
            rbHomeHand.Location = new Point(2, 2);
            rbHomeHand.Margin = new Padding(0, 0, 2, 0);
            rbHomeHand.Name = "rbHomeHand";
            rbHomeHand.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeHand.RibbonGlyphSkins = "HomeHandGlyph";
            rbHomeHand.SizeDefinition = "Large,Middle";
            rbHomeHand.TabStop = true;
            rbHomeHand.Text = "Hand";
            rbHomeHand.TextEffect = TextEffect.NoEffect;
            rbHomeHand.ToolTip = "Hand tool for pan around the document.";
            rbHomeHand.Click += new EventHandler(rbHomeHand_Click);
            //
            // rbHomeSelTxt
            //
            rbHomeSelTxt.ArrowAreaSkin = "";
            rbHomeSelTxt.AutoCheck = true;
            rbHomeSelTxt.CheckAsPressed = false;
            rbHomeSelTxt.Checked = true;
            rbHomeSelTxt.Enabled = false;
            rbHomeSelTxt.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeSelTxt.GroupIndex = 1;
            rbHomeSelTxt.LargeModeArrowAreaHeight = 14;
            rbHomeSelTxt.LargeModeControlHeight = 66;
            rbHomeSelTxt.LargeModeControlWidth = 63;
            rbHomeSelTxt.LargeModeTextAreaHeight = 14;
            rbHomeSelTxt.Location = new Point(46, 2);
            rbHomeSelTxt.Margin = new Padding(0, 0, 2, 0);
            rbHomeSelTxt.Name = "rbHomeSelTxt";
            rbHomeSelTxt.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeSelTxt.RibbonGlyphSkins = "HomeSelectGlyph";
            rbHomeSelTxt.SizeDefinition = "Large,Middle";
            rbHomeSelTxt.SuperToolTipBackgroundSkin = "PopUpSkin";
            rbHomeSelTxt.TabStop = true;
            rbHomeSelTxt.Text = "Select Text";
            rbHomeSelTxt.TextEffect = TextEffect.NoEffect;
            rbHomeSelTxt.ToolTip = "Selection tool for text and images.";
            rbHomeSelTxt.Click += new EventHandler(rbHomeSelTxt_Click);
            //
            // rbHomeEdit
            //
            rbHomeEdit.ArrowAreaSkin = "";
            rbHomeEdit.AutoCheck = true;
            rbHomeEdit.CheckAsPressed = false;
            rbHomeEdit.Enabled = false;
            rbHomeEdit.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeEdit.GroupIndex = 1;
            rbHomeEdit.LargeModeArrowAreaHeight = 14;
            rbHomeEdit.LargeModeControlHeight = 66;
            rbHomeEdit.LargeModeTextAreaHeight = 14;
            rbHomeEdit.Location = new Point(111, 2);
            rbHomeEdit.Margin = new Padding(0, 0, 2, 0);
            rbHomeEdit.Name = "rbHomeEdit";
            rbHomeEdit.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeEdit.RibbonGlyphSkins = "HomeTxtEditorGlyph";
            rbHomeEdit.SizeDefinition = "Large,Middle";
            rbHomeEdit.SuperToolTipBackgroundSkin = "PopUpSkin";
            rbHomeEdit.TabStop = true;
            rbHomeEdit.Text = "Edit";
            rbHomeEdit.TextEffect = TextEffect.NoEffect;
            rbHomeEdit.ToolTip = "Edit the texts or objects.";
            rbHomeEdit.Click += new EventHandler(rbHomeEditObj_Click);
            //
            // rbHomeOCR
            //
            rbHomeOCR.ArrowAreaSkin = "";
            rbHomeOCR.Enabled = false;
            rbHomeOCR.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeOCR.GroupIndex = 1;
            rbHomeOCR.LargeModeArrowAreaHeight = 14;
            rbHomeOCR.LargeModeControlHeight = 66;
            rbHomeOCR.LargeModeTextAreaHeight = 14;
            rbHomeOCR.Location = new Point(155, 2);
            rbHomeOCR.Margin = new Padding(0, 0, 2, 0);
            rbHomeOCR.Name = "rbHomeOCR";
            rbHomeOCR.RibbonBackgroundSkins = "OCRBtnBKG";
            rbHomeOCR.RibbonGlyphSkins = "HomeOCRGlyph";
            rbHomeOCR.SizeDefinition = "Large,Middle";
            rbHomeOCR.SuperToolTipBackgroundSkin = "PopUpSkin";
            rbHomeOCR.TabStop = true;
            rbHomeOCR.Text = "OCR";
            rbHomeOCR.TextEffect = TextEffect.NoEffect;
            rbHomeOCR.ToolTip = "Recognize scanned image as searchable and editable texts.";
            rbHomeOCR.CheckedChanged += new EventHandler(rbHomeOCR_CheckedChanged);
            rbHomeOCR.Click += new EventHandler(rbHomeOCR_Click);
            //
            // rpHomeClipboard
            //
            rpHomeClipboard.BackColor = Color.Transparent;
            rpHomeClipboard.BorderColor = Color.Transparent;
            rpHomeClipboard.BottomLabelSkin = "";
            rpHomeClipboard.DisabledSetDropDown = false;
            rpHomeClipboard.Dock = DockStyle.Left;
            rpHomeClipboard.ForeColor = Color.FromArgb(102, 109, 124);
            rpHomeClipboard.Items.Add(rbHomePaste);
            rpHomeClipboard.Items.Add(rbHomeCut);
            rpHomeClipboard.Items.Add(rbHomeCopy);
            rpHomeClipboard.Items.Add(rbHomeSelectAll);
            rpHomeClipboard.Location = new Point(201, 0);
            rpHomeClipboard.MoreBtnVisible = false;
            rpHomeClipboard.MoreButtonSkin = "Button";
            rpHomeClipboard.Name = "rpHomeClipboard";
            rpHomeClipboard.OverFlowModeArrowHeight = 46;
            rpHomeClipboard.OverFlowModeTextHeight = 14;
            rpHomeClipboard.Padding = new Padding(2, 2, 6, 2);
            rpHomeClipboard.Size = new Size(126, 98);
            rpHomeClipboard.SkinName = "GBClipboardBKG";
            rpHomeClipboard.TabIndex = 9;
            rpHomeClipboard.TabStop = false;
            rpHomeClipboard.Text = "Clipboard";
            //
            // rbHomePaste
            //
            rbHomePaste.ArrowAreaSkin = "";
            rbHomePaste.CheckAsPressed = false;
            rbHomePaste.DropDownMenuStrip = menuTextBox;
            rbHomePaste.Enabled = false;
            rbHomePaste.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomePaste.LargeModeArrowAreaHeight = 14;
            rbHomePaste.LargeModeControlHeight = 66;
            rbHomePaste.LargeModeTextAreaHeight = 14;
            rbHomePaste.Location = new Point(2, 2);
            rbHomePaste.Name = "rbHomePaste";
            rbHomePaste.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomePaste.RibbonGlyphSkins = "HomePasteGlyph";
            rbHomePaste.SizeDefinition = "Large";
            rbHomePaste.TabStop = true;
            rbHomePaste.Text = "Paste";
            rbHomePaste.TextEffect = TextEffect.NoEffect;
            rbHomePaste.ToolTip = "Paste the contents of the Clipboard.";
            rbHomePaste.Click += new EventHandler(rbHomePaste_Click);
            //
            // rbHomeCut
            //
            rbHomeCut.ArrowAreaSkin = "";
            rbHomeCut.Enabled = false;
            rbHomeCut.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeCut.LargeModeControlHeight = 66;
            rbHomeCut.Location = new Point(44, 2);
            rbHomeCut.Name = "rbHomeCut";
            rbHomeCut.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeCut.RibbonControlSize = RibbonControlSize.Large;
            rbHomeCut.RibbonGlyphSkins = "HomeCutGlyph";
            rbHomeCut.SizeDefinition = "Middle";
            rbHomeCut.TabStop = true;
            rbHomeCut.Text = "Cut";
            rbHomeCut.TextEffect = TextEffect.NoEffect;
            rbHomeCut.ToolTip = "Cut the selection and put it on the Clipboard.";
            rbHomeCut.Click += new EventHandler(rbHomeCut_Click);
            //
            // rbHomeCopy
            //
            rbHomeCopy.ArrowAreaSkin = "";
            rbHomeCopy.Enabled = false;
            rbHomeCopy.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeCopy.LargeModeControlHeight = 66;
            rbHomeCopy.Location = new Point(44, 24);
            rbHomeCopy.Name = "rbHomeCopy";
            rbHomeCopy.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeCopy.RibbonControlSize = RibbonControlSize.Large;
            rbHomeCopy.RibbonGlyphSkins = "HomeCopyGlyph";
            rbHomeCopy.SizeDefinition = "Middle";
            rbHomeCopy.TabStop = true;
            rbHomeCopy.Text = "Copy";
            rbHomeCopy.TextEffect = TextEffect.NoEffect;
            rbHomeCopy.ToolTip = "Copy the selection and put it on the Clipboard.";
            rbHomeCopy.Click += new EventHandler(rbHomeCopy_Click);
            //
            // rbHomeSelectAll
            //
            rbHomeSelectAll.ArrowAreaSkin = "";
            rbHomeSelectAll.Enabled = false;
            rbHomeSelectAll.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeSelectAll.LargeModeControlHeight = 66;
            rbHomeSelectAll.Location = new Point(44, 46);
            rbHomeSelectAll.Name = "rbHomeSelectAll";
            rbHomeSelectAll.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeSelectAll.RibbonControlSize = RibbonControlSize.Large;
            rbHomeSelectAll.RibbonGlyphSkins = "HomeSelectPageGlyph";
            rbHomeSelectAll.SizeDefinition = "Middle";
            rbHomeSelectAll.TabStop = true;
            rbHomeSelectAll.Text = "Select All";
            rbHomeSelectAll.TextEffect = TextEffect.NoEffect;
            rbHomeSelectAll.ToolTip = "Select all contents of the current page.";
            rbHomeSelectAll.Click += new EventHandler(rbHomeSelectPage_Click);
            //
            // rpHomeAnno
            //
            rpHomeAnno.BackColor = Color.Transparent;
            rpHomeAnno.BorderColor = Color.Transparent;
            rpHomeAnno.BottomLabelSkin = "";
            rpHomeAnno.DisabledSetDropDown = false;
            rpHomeAnno.Dock = DockStyle.Left;
            rpHomeAnno.ForeColor = Color.FromArgb(102, 109, 124);
            rpHomeAnno.Items.Add(rbHomeInsNote);
            rpHomeAnno.Items.Add(rbHomeHighlight);
            rpHomeAnno.Items.Add(rbHomeUnderline);
            rpHomeAnno.Items.Add(rbHomeStrike);
            rpHomeAnno.Location = new Point(327, 0);
            rpHomeAnno.MoreBtnVisible = false;
            rpHomeAnno.MoreButtonSkin = "Button";
            rpHomeAnno.Name = "rpHomeAnno";
            rpHomeAnno.OverFlowModeArrowHeight = 46;
            rpHomeAnno.OverFlowModeTextHeight = 14;
            rpHomeAnno.Padding = new Padding(2, 2, 6, 2);
            rpHomeAnno.Size = new Size(177, 98);
            rpHomeAnno.SkinName = "GBAnnotationsBKG";
            rpHomeAnno.TabIndex = 3;
            rpHomeAnno.TabStop = false;
            rpHomeAnno.Text = "Annotations";
            //
            // rbHomeInsNote
            //
            rbHomeInsNote.ArrowAreaSkin = "ArrowGlyph";
            rbHomeInsNote.CheckAsPressed = false;
            rbHomeInsNote.DropDownMenuStrip = menuTextBox;
            rbHomeInsNote.Enabled = false;
            rbHomeInsNote.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeInsNote.IsWordWrap = true;
            rbHomeInsNote.LargeModeArrowAreaHeight = 14;
            rbHomeInsNote.LargeModeControlHeight = 66;
            rbHomeInsNote.LargeModeControlWidth = 69;
            rbHomeInsNote.LargeModeTextAreaHeight = 14;
            rbHomeInsNote.Location = new Point(2, 2);
            rbHomeInsNote.MediumModeTextAreaWidth = 0;
            rbHomeInsNote.Name = "rbHomeInsNote";
            rbHomeInsNote.RibbonBackgroundSkins = "SplitBtnBKG";
            rbHomeInsNote.RibbonGlyphSkins = "HomeInsStickyGlyph";
            rbHomeInsNote.SizeDefinition = "Large";
            rbHomeInsNote.TabStop = true;
            rbHomeInsNote.Text = "Insert Sticky/nNote";
            rbHomeInsNote.TextEffect = TextEffect.NoEffect;
            rbHomeInsNote.ToolTip = "Insert a sticky note to the document.";
            rbHomeInsNote.Click += new EventHandler(rbHomeInsNote_Click);
            //
            // rbHomeHighlight
            //
            rbHomeHighlight.ArrowAreaSkin = "";
            rbHomeHighlight.AutoCheck = true;
            rbHomeHighlight.CheckAsPressed = false;
            rbHomeHighlight.Enabled = false;
            rbHomeHighlight.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeHighlight.GroupIndex = 4;
            rbHomeHighlight.LargeModeControlHeight = 66;
            rbHomeHighlight.Location = new Point(71, 2);
            rbHomeHighlight.Name = "rbHomeHighlight";
            rbHomeHighlight.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeHighlight.RibbonControlSize = RibbonControlSize.Large;
            rbHomeHighlight.RibbonGlyphSkins = "HomeHighLightGlyph";
            rbHomeHighlight.SizeDefinition = "Middle";
            rbHomeHighlight.TabStop = true;
            rbHomeHighlight.Text = "Highlight";
            rbHomeHighlight.TextEffect = TextEffect.NoEffect;
            rbHomeHighlight.ToolTip = "Make text look like it was marked with a highlighter pen.";
            rbHomeHighlight.Click += new EventHandler(rbHomeHighlight_Click);
            //
            // rbHomeUnderline
            //
            rbHomeUnderline.ArrowAreaSkin = "";
            rbHomeUnderline.AutoCheck = true;
            rbHomeUnderline.CheckAsPressed = false;
            rbHomeUnderline.Enabled = false;
            rbHomeUnderline.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeUnderline.GroupIndex = 4;
            rbHomeUnderline.LargeModeControlHeight = 66;
            rbHomeUnderline.Location = new Point(71, 24);
            rbHomeUnderline.Name = "rbHomeUnderline";
            rbHomeUnderline.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeUnderline.RibbonControlSize = RibbonControlSize.Large;
            rbHomeUnderline.RibbonGlyphSkins = "HomeUnderlineGlyph";
            rbHomeUnderline.SizeDefinition = "Middle";
            rbHomeUnderline.TabStop = true;
            rbHomeUnderline.Text = "Underline";
            rbHomeUnderline.TextEffect = TextEffect.NoEffect;
            rbHomeUnderline.ToolTip = "Underline the selected text.";
            rbHomeUnderline.Click += new EventHandler(rbHomeUnderline_Click);
            //
            // rbHomeStrike
            //
            rbHomeStrike.ArrowAreaSkin = "";
            rbHomeStrike.AutoCheck = true;
            rbHomeStrike.CheckAsPressed = false;
            rbHomeStrike.Enabled = false;
            rbHomeStrike.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeStrike.GroupIndex = 4;
            rbHomeStrike.LargeModeControlHeight = 66;
            rbHomeStrike.Location = new Point(71, 46);
            rbHomeStrike.Name = "rbHomeStrike";
            rbHomeStrike.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeStrike.RibbonControlSize = RibbonControlSize.Large;
            rbHomeStrike.RibbonGlyphSkins = "HomeStrikeGlyph";
            rbHomeStrike.SizeDefinition = "Middle";
            rbHomeStrike.TabStop = true;
            rbHomeStrike.Text = "Strikethrough";
            rbHomeStrike.TextEffect = TextEffect.NoEffect;
            rbHomeStrike.ToolTip = "Draw a line through the middle of the selected text.";
            rbHomeStrike.Click += new EventHandler(rbHomeStrike_Click);
            //
            // rpHomeMarkups
            //
            rpHomeMarkups.BackColor = Color.Transparent;
            rpHomeMarkups.BottomLabelSkin = "";
            rpHomeMarkups.DisabledSetDropDown = false;
            rpHomeMarkups.Dock = DockStyle.Left;
            rpHomeMarkups.ForeColor = Color.FromArgb(102, 109, 124);
            rpHomeMarkups.Items.Add(rgHomeMarkups);
            rpHomeMarkups.Location = new Point(504, 0);
            rpHomeMarkups.MoreBtnVisible = false;
            rpHomeMarkups.MoreButtonSkin = "Button";
            rpHomeMarkups.Name = "rpHomeMarkups";
            rpHomeMarkups.OverFlowModeArrowHeight = 46;
            rpHomeMarkups.OverFlowModeTextHeight = 14;
            rpHomeMarkups.Padding = new Padding(2, 4, 6, 2);
            rpHomeMarkups.Size = new Size(115, 98);
            rpHomeMarkups.SkinName = "GBMarkupsBKG";
            rpHomeMarkups.TabIndex = 10;
            rpHomeMarkups.TabStop = false;
            rpHomeMarkups.Text = "Drawing Markups";
            //
            // rgHomeMarkups
            //
            rgHomeMarkups.AutoScrollMinSize = new Size(0, 52);
            rgHomeMarkups.AutoSize = true;
            rgHomeMarkups.BorderColor = Color.FromArgb(194, 201, 211);
            rgHomeMarkups.BorderStyle = BorderStyle.FixedSingle;
            rgHomeMarkups.ButtonsVisible = false;
            rgHomeMarkups.Enabled = false;
            rgHomeMarkups.GControls.Add(btnLine);
            rgHomeMarkups.GControls.Add(btnPolygon);
            rgHomeMarkups.GControls.Add(btnEllipse);
            rgHomeMarkups.GControls.Add(btnPolygonline);
            rgHomeMarkups.GControls.Add(btnRect);
            rgHomeMarkups.GControls.Add(btnArrow);
            rgHomeMarkups.GControls.Add(btnCloud);
            rgHomeMarkups.GControlsMargin = new Padding(5);
            rgHomeMarkups.IsCollapsed = false;
            rgHomeMarkups.ItemSize = new Size(16, 16);
            rgHomeMarkups.Location = new Point(2, 4);
            rgHomeMarkups.Margin = new Padding(0);
            rgHomeMarkups.MinItemsPerRow = 4;
            rgHomeMarkups.Name = "rgHomeMarkups";
            rgHomeMarkups.ScrollBars = GScrollBars.None;
            rgHomeMarkups.Size = new Size(107, 55);
            //
            // btnLine
            //
            btnLine.AutoCheck = true;
            btnLine.AutoSize = true;
            btnLine.BackgroundSkin = "CheckAsPressBtnBKG";
            btnLine.GlyphSkin = "HomeLineGlyph(1)";
            btnLine.GroupIndex = 5;
            btnLine.Location = new Point(6, 6);
            btnLine.Margin = new Padding(5);
            btnLine.Name = "btnLine";
            btnLine.PressOffset = new Point(0, 0);
            btnLine.Size = new Size(16, 16);
            btnLine.ToolTip = "Line";
            btnLine.Click += new EventHandler(rbHomeLine_Click);
            //
            // btnPolygon
            //
            btnPolygon.AutoCheck = true;
            btnPolygon.AutoSize = true;
            btnPolygon.BackgroundSkin = "CheckAsPressBtnBKG";
            btnPolygon.GlyphSkin = "HomePolygonGlyph(1)";
            btnPolygon.GroupIndex = 5;
            btnPolygon.Location = new Point(32, 6);
            btnPolygon.Margin = new Padding(5);
            btnPolygon.Name = "btnPolygon";
            btnPolygon.PressOffset = new Point(0, 0);
            btnPolygon.Size = new Size(16, 16);
            btnPolygon.ToolTip = "Polygon";
            btnPolygon.Click += new EventHandler(rbHomePolygon_Click);
            //
            // btnEllipse
            //
            btnEllipse.AutoCheck = true;
            btnEllipse.AutoSize = true;
            btnEllipse.BackgroundSkin = "CheckAsPressBtnBKG";
            btnEllipse.GlyphSkin = "HomeEllipseGlyph(1)";
            btnEllipse.GroupIndex = 5;
            btnEllipse.Location = new Point(58, 6);
            btnEllipse.Margin = new Padding(5);
            btnEllipse.Name = "btnEllipse";
            btnEllipse.PressOffset = new Point(0, 0);
            btnEllipse.Size = new Size(16, 16);
            btnEllipse.ToolTip = "Oval";
            btnEllipse.Click += new EventHandler(rbHomeEllipse_Click);
            //
            // btnPolygonline
            //
            btnPolygonline.AutoCheck = true;
            btnPolygonline.AutoSize = true;
            btnPolygonline.BackgroundSkin = "CheckAsPressBtnBKG";
            btnPolygonline.GlyphSkin = "HomePolygonLineGlyph(1)";
            btnPolygonline.GroupIndex = 5;
            btnPolygonline.Location = new Point(84, 6);
            btnPolygonline.Margin = new Padding(5);
            btnPolygonline.Name = "btnPolygonline";
            btnPolygonline.PressOffset = new Point(0, 0);
            btnPolygonline.Size = new Size(16, 16);
            btnPolygonline.ToolTip = "Connected lines";
            btnPolygonline.Click += new EventHandler(rbHomePolygonLine_Click);
            //
            // btnRect
            //
            btnRect.AutoCheck = true;
            btnRect.AutoSize = true;
            btnRect.BackgroundSkin = "CheckAsPressBtnBKG";
            btnRect.GlyphSkin = "HomeRectGlyph(1)";
            btnRect.GroupIndex = 5;
            btnRect.Location = new Point(6, 32);
            btnRect.Margin = new Padding(5);
            btnRect.Name = "btnRect";
            btnRect.PressOffset = new Point(0, 0);
            btnRect.Size = new Size(16, 16);
            btnRect.ToolTip = "Rectangle";
            btnRect.Click += new EventHandler(btnHomeRect_Click);
            //
            // btnArrow
            //
            btnArrow.AutoCheck = true;
            btnArrow.AutoSize = true;
            btnArrow.BackgroundSkin = "CheckAsPressBtnBKG";
            btnArrow.GlyphSkin = "HomeArrowGlyph(1)";
            btnArrow.GroupIndex = 5;
            btnArrow.Location = new Point(32, 32);
            btnArrow.Margin = new Padding(5);
            btnArrow.Name = "btnArrow";
            btnArrow.PressOffset = new Point(0, 0);
            btnArrow.Size = new Size(16, 16);
            btnArrow.ToolTip = "Arrow";
            btnArrow.Click += new EventHandler(rbHomeArrow_Click);
            //
            // btnCloud
            //
            btnCloud.AutoCheck = true;
            btnCloud.AutoSize = true;
            btnCloud.BackgroundSkin = "CheckAsPressBtnBKG";
            btnCloud.GlyphSkin = "HomeCloudGlyph(1)";
            btnCloud.GroupIndex = 5;
            btnCloud.Location = new Point(58, 32);
            btnCloud.Margin = new Padding(5);
            btnCloud.Name = "btnCloud";
            btnCloud.PressOffset = new Point(0, 0);
            btnCloud.Size = new Size(16, 16);
            btnCloud.ToolTip = "Cloud";
            btnCloud.Click += new EventHandler(rbHomeCloud_Click);
            //
            // rpHomePencil
            //
            rpHomePencil.BackColor = Color.Transparent;
            rpHomePencil.BottomLabelSkin = "";
            rpHomePencil.DisabledSetDropDown = false;
            rpHomePencil.Dock = DockStyle.Left;
            rpHomePencil.ForeColor = Color.FromArgb(102, 109, 124);
            rpHomePencil.Items.Add(rbHomePencil);
            rpHomePencil.Location = new Point(619, 0);
            rpHomePencil.MoreBtnVisible = false;
            rpHomePencil.MoreButtonSkin = "Button";
            rpHomePencil.Name = "rpHomePencil";
            rpHomePencil.OverFlowModeArrowHeight = 46;
            rpHomePencil.OverFlowModeTextHeight = 14;
            rpHomePencil.Padding = new Padding(2, 2, 6, 2);
            rpHomePencil.Size = new Size(48, 98);
            rpHomePencil.SkinName = "GBPencilBKG";
            rpHomePencil.TabIndex = 8;
            rpHomePencil.TabStop = false;
            rpHomePencil.Text = "Pencil";
            //
            // rbHomePencil
            //
            rbHomePencil.ArrowAreaSkin = "ArrowGlyph";
            rbHomePencil.CheckAsPressed = false;
            rbHomePencil.DropDownMenuStrip = MenuPencil;
            rbHomePencil.Enabled = false;
            rbHomePencil.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomePencil.LargeModeArrowAreaHeight = 14;
            rbHomePencil.LargeModeControlHeight = 66;
            rbHomePencil.LargeModeTextAreaHeight = 14;
            rbHomePencil.Location = new Point(2, 2);
            rbHomePencil.MediumModeTextAreaWidth = 0;
            rbHomePencil.Name = "rbHomePencil";
            rbHomePencil.RibbonBackgroundSkins = "SplitBtnBKG";
            rbHomePencil.RibbonGlyphSkins = "CommPencilGlyph";
            rbHomePencil.TabIndex = 1;
            rbHomePencil.TabStop = true;
            rbHomePencil.Text = "Pencil";
            rbHomePencil.TextEffect = TextEffect.NoEffect;
            rbHomePencil.ToolTip = "Click and drag the pointer to insert a freehand drawing in the document.";
            rbHomePencil.Click += new EventHandler(rbHomePencil_Click);
            //
            // rbGbCnerHomeRegister
            //
            rbGbCnerHomeRegister.BottomLabelSkin = "";
            rbGbCnerHomeRegister.DisabledSetDropDown = false;
            rbGbCnerHomeRegister.Dock = DockStyle.Right;
            rbGbCnerHomeRegister.ForeColor = Color.FromArgb(102, 109, 124);
            rbGbCnerHomeRegister.Items.Add(rbHomePurchase);
            rbGbCnerHomeRegister.Items.Add(rbHomeRegiste);
            rbGbCnerHomeRegister.Location = new Point(883, 0);
            rbGbCnerHomeRegister.MoreBtnVisible = false;
            rbGbCnerHomeRegister.MoreButtonSkin = "Button";
            rbGbCnerHomeRegister.Name = "rbGbCnerHomeRegister";
            rbGbCnerHomeRegister.OverFlowModeArrowHeight = 46;
            rbGbCnerHomeRegister.OverFlowModeTextHeight = 14;
            rbGbCnerHomeRegister.Padding = new Padding(4, 4, 2, 0);
            rbGbCnerHomeRegister.Size = new Size(133, 98);
            rbGbCnerHomeRegister.SkinName = "RpBkgLeft";
            rbGbCnerHomeRegister.TabIndex = 4;
            rbGbCnerHomeRegister.TabStop = false;
            //
            // rbHomePurchase
            //
            rbHomePurchase.ArrowAreaSkin = "";
            rbHomePurchase.DropDownMenuStrip = menuTextBox;
            rbHomePurchase.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomePurchase.IsWordWrap = true;
            rbHomePurchase.LargeModeArrowAreaHeight = 14;
            rbHomePurchase.LargeModeControlHeight = 66;
            rbHomePurchase.LargeModeControlWidth = 53;
            rbHomePurchase.LargeModeTextAreaHeight = 14;
            rbHomePurchase.Location = new Point(4, 4);
            rbHomePurchase.Name = "rbHomePurchase";
            rbHomePurchase.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomePurchase.RibbonGlyphSkins = "PurchaseGlyph";
            rbHomePurchase.SizeDefinition = "Large";
            rbHomePurchase.TabIndex = 2;
            rbHomePurchase.TabStop = true;
            rbHomePurchase.Text = "Purchase";
            rbHomePurchase.TextEffect = TextEffect.NoEffect;
            rbHomePurchase.Click += new EventHandler(rbPurchase_Click);
            //
            // rbHomeRegiste
            //
            rbHomeRegiste.ArrowAreaSkin = "";
            rbHomeRegiste.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeRegiste.LargeModeArrowAreaHeight = 14;
            rbHomeRegiste.LargeModeControlHeight = 66;
            rbHomeRegiste.LargeModeControlWidth = 73;
            rbHomeRegiste.LargeModeTextAreaHeight = 14;
            rbHomeRegiste.Location = new Point(57, 4);
            rbHomeRegiste.Name = "rbHomeRegiste";
            rbHomeRegiste.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeRegiste.RibbonGlyphSkins = "RegisterGlyph";
            rbHomeRegiste.TabIndex = 1;
            rbHomeRegiste.TabStop = true;
            rbHomeRegiste.Text = "Register Now";
            rbHomeRegiste.TextEffect = TextEffect.NoEffect;
            rbHomeRegiste.ToolTip = "Register Syromex PDF Editor.";
            rbHomeRegiste.Click += new EventHandler(rbHomeRegiste_Click);
            //
            // rbGbCnerHomeFeedBack
            //
            rbGbCnerHomeFeedBack.BackColor = Color.Transparent;
            rbGbCnerHomeFeedBack.BottomLabelSkin = "";
            rbGbCnerHomeFeedBack.DisabledSetDropDown = false;
            rbGbCnerHomeFeedBack.Dock = DockStyle.Right;
            rbGbCnerHomeFeedBack.ForeColor = Color.FromArgb(102, 109, 124);
            rbGbCnerHomeFeedBack.Items.Add(rbHomeFeedBack);
            rbGbCnerHomeFeedBack.Location = new Point(816, 0);
            rbGbCnerHomeFeedBack.MoreBtnVisible = false;
            rbGbCnerHomeFeedBack.MoreButtonSkin = "Button";
            rbGbCnerHomeFeedBack.Name = "rbGbCnerHomeFeedBack";
            rbGbCnerHomeFeedBack.OverFlowModeArrowHeight = 46;
            rbGbCnerHomeFeedBack.OverFlowModeTextHeight = 14;
            rbGbCnerHomeFeedBack.Padding = new Padding(4, 4, 2, 0);
            rbGbCnerHomeFeedBack.Size = new Size(67, 98);
            rbGbCnerHomeFeedBack.SkinName = "RpBkgLeft";
            rbGbCnerHomeFeedBack.TabIndex = 5;
            rbGbCnerHomeFeedBack.TabStop = false;
            rbGbCnerHomeFeedBack.Text = "Support";
            //
            // rbHomeFeedBack
            //
            rbHomeFeedBack.ArrowAreaSkin = "";
            rbHomeFeedBack.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeFeedBack.LargeModeArrowAreaHeight = 14;
            rbHomeFeedBack.LargeModeControlHeight = 66;
            rbHomeFeedBack.LargeModeControlWidth = 55;
            rbHomeFeedBack.LargeModeTextAreaHeight = 14;
            rbHomeFeedBack.Location = new Point(4, 4);
            rbHomeFeedBack.Name = "rbHomeFeedBack";
            rbHomeFeedBack.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeFeedBack.RibbonGlyphSkins = "FeedbackGlyph";
            rbHomeFeedBack.TabStop = true;
            rbHomeFeedBack.Text = "Feedback";
            rbHomeFeedBack.TextEffect = TextEffect.NoEffect;
            rbHomeFeedBack.Click += new EventHandler(FeedBack_Click);
            //
            // rbGbCnerHomeUpgrade
            //
            rbGbCnerHomeUpgrade.BottomLabelSkin = "";
            rbGbCnerHomeUpgrade.DisabledSetDropDown = false;
            rbGbCnerHomeUpgrade.Dock = DockStyle.Right;
            rbGbCnerHomeUpgrade.ForeColor = Color.FromArgb(102, 109, 124);
            rbGbCnerHomeUpgrade.Items.Add(rbHomeUpgrade);
            rbGbCnerHomeUpgrade.Location = new Point(740, 0);
            rbGbCnerHomeUpgrade.MoreBtnVisible = false;
            rbGbCnerHomeUpgrade.MoreButtonSkin = "Button";
            rbGbCnerHomeUpgrade.Name = "rbGbCnerHomeUpgrade";
            rbGbCnerHomeUpgrade.OverFlowModeArrowHeight = 46;
            rbGbCnerHomeUpgrade.OverFlowModeTextHeight = 14;
            rbGbCnerHomeUpgrade.Padding = new Padding(4, 4, 2, 0);
            rbGbCnerHomeUpgrade.Size = new Size(76, 98);
            rbGbCnerHomeUpgrade.SkinName = "RpBkgLeft";
            rbGbCnerHomeUpgrade.TabIndex = 6;
            rbGbCnerHomeUpgrade.TabStop = false;
            rbGbCnerHomeUpgrade.Text = "Upgrade";
            rbGbCnerHomeUpgrade.Visible = false;
            //
            // rbHomeUpgrade
            //
            rbHomeUpgrade.ArrowAreaSkin = "";
            rbHomeUpgrade.ForeColor = Color.FromArgb(59, 59, 59);
            rbHomeUpgrade.IsWordWrap = true;
            rbHomeUpgrade.LargeModeArrowAreaHeight = 14;
            rbHomeUpgrade.LargeModeControlHeight = 66;
            rbHomeUpgrade.LargeModeControlWidth = 63;
            rbHomeUpgrade.LargeModeTextAreaHeight = 14;
            rbHomeUpgrade.Location = new Point(4, 4);
            rbHomeUpgrade.Name = "rbHomeUpgrade";
            rbHomeUpgrade.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbHomeUpgrade.RibbonGlyphSkins = "UpgradeGlyph";
            rbHomeUpgrade.TabIndex = 1;
            rbHomeUpgrade.TabStop = true;
            rbHomeUpgrade.Text = "Upgrade to/nFull Version";
            rbHomeUpgrade.TextEffect = TextEffect.NoEffect;
            rbHomeUpgrade.Click += new EventHandler(rbHomeUpgrade_Click);
            //
            // tpInsert
            //
            tpInsert.GControls.Add(rbGbCnerInsert);
            tpInsert.GControls.Add(rbGbCnerInsRegister);
            tpInsert.GControls.Add(rbGbCnerInsFeedBack);
            tpInsert.GControls.Add(rbGbCnerInsUpgrade);
            tpInsert.Margin = new Padding(0);
            tpInsert.Name = "tpInsert";
            tpInsert.Text = "Insert";
            //
            // rbGbCnerInsert
            //
            rbGbCnerInsert.DefaultScrollButtonWidth = 13;
            rbGbCnerInsert.Dock = DockStyle.Fill;
            rbGbCnerInsert.GControls.Add(rpInsPages);
            rbGbCnerInsert.GControls.Add(rpInsText);
            rbGbCnerInsert.GControls.Add(rpInsPicture);
            rbGbCnerInsert.GControls.Add(rpInsNav);
            rbGbCnerInsert.GControls.Add(rpInsWatermark);
            rbGbCnerInsert.Location = new Point(0, 0);
            rbGbCnerInsert.Margin = new Padding(0);
            rbGbCnerInsert.Name = "rbGbCnerInsert";
            rbGbCnerInsert.ReduceOrder =
                "rpInsPages,rpInsPages,rpInsPages,rpInsText,rpInsText,rpInsText,rpInsPicture,rpInsPicture,rpInsPicture,rpInsNav,rpInsNav,rpInsNav,rpInsWatermark,rpInsWatermark,rpInsWatermark";
            rbGbCnerInsert.ScrollBars = GScrollBars.None;
            rbGbCnerInsert.Size = new Size(740, 100);
            rbGbCnerInsert.Skins = "RpTopBkg";
            rbGbCnerInsert.TabStop = false;
            //
            // rpInsPages
            //
            rpInsPages.BottomLabelSkin = "";
            rpInsPages.DisabledSetDropDown = false;
            rpInsPages.Dock = DockStyle.Left;
        }
    }
}
