/*
 * Sets layout, skins, text and event handlers for the Support and Format ribbon tabs and the
 * bottom status bar's zoom, view and page controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PdfEditor.Utils;
using DORLAVIO;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;
using DORLAVIO.RibbonCtrls;
using System.Runtime.InteropServices;

namespace PdfEditor.Forms
{
    public partial class EditorForm : BaseForm
    {
        /// <summary>
        /// Only assigns properties to existing fields, so those controls must already be created
        /// before this runs.
        /// </summary>
        private void InitializeComponentPart5()
		{
			this.rbSupportRegister.ArrowAreaSkin = "";
			this.rbSupportRegister.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbSupportRegister.LargeModeArrowAreaHeight = 14;
			this.rbSupportRegister.LargeModeControlHeight = 66;
			this.rbSupportRegister.LargeModeControlWidth = 73;
			this.rbSupportRegister.LargeModeTextAreaHeight = 14;
			this.rbSupportRegister.Location = new System.Drawing.Point(57, 4);
			this.rbSupportRegister.Name = "rbSupportRegister";
			this.rbSupportRegister.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbSupportRegister.RibbonGlyphSkins = "RegisterGlyph";
			this.rbSupportRegister.TabIndex = 1;
			this.rbSupportRegister.TabStop = true;
			this.rbSupportRegister.Text = "Register Now";
			this.rbSupportRegister.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbSupportRegister.ToolTip = "Register Syromex PDF Editor.";
			this.rbSupportRegister.Click += new System.EventHandler(this.rbHomeRegiste_Click);
			//
			// rbGbCnerSupprot
			//
			this.rbGbCnerSupprot.BackColor = System.Drawing.Color.Transparent;
			this.rbGbCnerSupprot.DefaultScrollButtonWidth = 13;
			this.rbGbCnerSupprot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rbGbCnerSupprot.GControls.Add(this.rpSupport);
			this.rbGbCnerSupprot.GControls.Add(this.rpProduct);
			this.rbGbCnerSupprot.Location = new System.Drawing.Point(0, 0);
			this.rbGbCnerSupprot.Margin = new System.Windows.Forms.Padding(0);
			this.rbGbCnerSupprot.Name = "rbGbCnerSupprot";
			this.rbGbCnerSupprot.ReduceOrder = "rpSupport,rpSupport,rpSupport,rpProduct,rpProduct,rpProduct";
			this.rbGbCnerSupprot.ScrollBars = DORLAVIO.Ctrls.GScrollBars.None;
			this.rbGbCnerSupprot.Size = new System.Drawing.Size(67, 100);
			this.rbGbCnerSupprot.Skins = "RpTopBkg";
			this.rbGbCnerSupprot.TabIndex = 7;
			this.rbGbCnerSupprot.TabStop = false;
			//
			// rpSupport
			//
			this.rpSupport.BackColor = System.Drawing.Color.Transparent;
			this.rpSupport.BottomLabelSkin = "";
			this.rpSupport.DisabledSetDropDown = false;
			this.rpSupport.Dock = System.Windows.Forms.DockStyle.Left;
			this.rpSupport.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(102)))), ((Int32)(((Byte)(109)))), ((Int32)(((Byte)(124)))));
			this.rpSupport.Items.Add(this.rbSupFacebook);
			this.rpSupport.Items.Add(this.rbSupportFAQ);
			this.rpSupport.Items.Add(this.rbSupportReview);
			this.rpSupport.Location = new System.Drawing.Point(0, 0);
			this.rpSupport.MoreBtnVisible = false;
			this.rpSupport.MoreButtonSkin = "";
			this.rpSupport.Name = "rpSupport";
			this.rpSupport.OverFlowModeArrowHeight = 46;
			this.rpSupport.OverFlowModeTextHeight = 14;
			this.rpSupport.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
			this.rpSupport.Size = new System.Drawing.Size(115, 100);
			this.rpSupport.SkinName = "GBToolsBKG";
			this.rpSupport.TabIndex = 1;
			this.rpSupport.TabStop = false;
			this.rpSupport.Text = "Support";
			//
			// rbSupFacebook
			//
			this.rbSupFacebook.ArrowAreaSkin = "";
			this.rbSupFacebook.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbSupFacebook.GroupIndex = 1;
			this.rbSupFacebook.LargeModeArrowAreaHeight = 14;
			this.rbSupFacebook.LargeModeControlHeight = 66;
			this.rbSupFacebook.LargeModeTextAreaHeight = 14;
			this.rbSupFacebook.Location = new System.Drawing.Point(2, 2);
			this.rbSupFacebook.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.rbSupFacebook.Name = "rbSupFacebook";
			this.rbSupFacebook.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbSupFacebook.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Middle;
			this.rbSupFacebook.RibbonGlyphSkins = "FacebookGlyph";
			this.rbSupFacebook.SizeDefinition = "Middle,Small";
			this.rbSupFacebook.SuperToolTipBackgroundSkin = "PopUpSkin";
			this.rbSupFacebook.TabStop = true;
			this.rbSupFacebook.Text = "Facebook";
			this.rbSupFacebook.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbSupFacebook.Click += new System.EventHandler(this.rbSupFacebook_Click);
			//
			// rbSupportFAQ
			//
			this.rbSupportFAQ.ArrowAreaSkin = "";
			this.rbSupportFAQ.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbSupportFAQ.GroupIndex = 1;
			this.rbSupportFAQ.LargeModeArrowAreaHeight = 14;
			this.rbSupportFAQ.LargeModeControlHeight = 66;
			this.rbSupportFAQ.LargeModeTextAreaHeight = 14;
			this.rbSupportFAQ.Location = new System.Drawing.Point(2, 24);
			this.rbSupportFAQ.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.rbSupportFAQ.Name = "rbSupportFAQ";
			this.rbSupportFAQ.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbSupportFAQ.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Middle;
			this.rbSupportFAQ.RibbonGlyphSkins = "TutorialFAQGlyph";
			this.rbSupportFAQ.SizeDefinition = "Middle,Small";
			this.rbSupportFAQ.SuperToolTipBackgroundSkin = "PopUpSkin";
			this.rbSupportFAQ.TabIndex = 1;
			this.rbSupportFAQ.TabStop = true;
			this.rbSupportFAQ.Text = "Tutorial & FAQ ";
			this.rbSupportFAQ.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbSupportFAQ.Click += new System.EventHandler(this.rbSupportFAQ_Click);
			//
			// rbSupportReview
			//
			this.rbSupportReview.ArrowAreaSkin = "";
			this.rbSupportReview.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbSupportReview.GroupIndex = 1;
			this.rbSupportReview.LargeModeArrowAreaHeight = 14;
			this.rbSupportReview.LargeModeControlHeight = 66;
			this.rbSupportReview.LargeModeTextAreaHeight = 14;
			this.rbSupportReview.Location = new System.Drawing.Point(2, 46);
			this.rbSupportReview.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.rbSupportReview.Name = "rbSupportReview";
			this.rbSupportReview.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbSupportReview.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Middle;
			this.rbSupportReview.RibbonGlyphSkins = "WriteReviewGlyph";
			this.rbSupportReview.SizeDefinition = "Middle,Small";
			this.rbSupportReview.SuperToolTipBackgroundSkin = "PopUpSkin";
			this.rbSupportReview.TabIndex = 2;
			this.rbSupportReview.TabStop = true;
			this.rbSupportReview.Text = "Write a Review ";
			this.rbSupportReview.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbSupportReview.Click += new System.EventHandler(this.rbSupportReview_Click);
			//
			// rpProduct
			//
			this.rpProduct.BackColor = System.Drawing.Color.Transparent;
			this.rpProduct.BorderColor = System.Drawing.Color.Transparent;
			this.rpProduct.BottomLabelSkin = "";
			this.rpProduct.DisabledSetDropDown = false;
			this.rpProduct.Dock = System.Windows.Forms.DockStyle.Left;
			this.rpProduct.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(102)))), ((Int32)(((Byte)(109)))), ((Int32)(((Byte)(124)))));
			this.rpProduct.Items.Add(this.rbSupportSuite);
			this.rpProduct.Items.Add(this.rbProdUpdate);
			this.rpProduct.Items.Add(this.rbSupportAbout);
			this.rpProduct.Location = new System.Drawing.Point(115, 0);
			this.rpProduct.MoreBtnVisible = false;
			this.rpProduct.MoreButtonSkin = "";
			this.rpProduct.Name = "rpProduct";
			this.rpProduct.OverFlowModeArrowHeight = 46;
			this.rpProduct.OverFlowModeTextHeight = 14;
			this.rpProduct.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
			this.rpProduct.Size = new System.Drawing.Size(178, 100);
			this.rpProduct.SkinName = "GBClipboardBKG";
			this.rpProduct.TabIndex = 9;
			this.rpProduct.TabStop = false;
			this.rpProduct.Text = "Product";
			//
			// rbSupportSuite
			//
			this.rbSupportSuite.ArrowAreaSkin = "";
			this.rbSupportSuite.DropDownMenuStrip = this.menuTextBox;
			this.rbSupportSuite.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbSupportSuite.IsWordWrap = true;
			this.rbSupportSuite.LargeModeArrowAreaHeight = 14;
			this.rbSupportSuite.LargeModeControlHeight = 66;
			this.rbSupportSuite.LargeModeControlWidth = 74;
			this.rbSupportSuite.LargeModeTextAreaHeight = 14;
			this.rbSupportSuite.Location = new System.Drawing.Point(2, 2);
			this.rbSupportSuite.Name = "rbSupportSuite";
			this.rbSupportSuite.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbSupportSuite.RibbonGlyphSkins = "SuiteGlyph";
			this.rbSupportSuite.SizeDefinition = "Large";
			this.rbSupportSuite.TabIndex = 1;
			this.rbSupportSuite.TabStop = true;
			this.rbSupportSuite.Text = "Syromex/nSuite ";
			this.rbSupportSuite.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbSupportSuite.Click += new System.EventHandler(this.rbSupportSuite_Click);
			//
			// rbProdUpdate
			//
			this.rbProdUpdate.ArrowAreaSkin = "";
			this.rbProdUpdate.DropDownMenuStrip = this.menuTextBox;
			this.rbProdUpdate.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbProdUpdate.IsWordWrap = true;
			this.rbProdUpdate.LargeModeArrowAreaHeight = 14;
			this.rbProdUpdate.LargeModeControlHeight = 66;
			this.rbProdUpdate.LargeModeControlWidth = 55;
			this.rbProdUpdate.LargeModeTextAreaHeight = 14;
			this.rbProdUpdate.Location = new System.Drawing.Point(76, 2);
			this.rbProdUpdate.Name = "rbProdUpdate";
			this.rbProdUpdate.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbProdUpdate.RibbonGlyphSkins = "CheckUpdteGlyph";
			this.rbProdUpdate.SizeDefinition = "Large";
			this.rbProdUpdate.TabStop = true;
			this.rbProdUpdate.Text = "Check for/nUpdates";
			this.rbProdUpdate.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbProdUpdate.Click += new System.EventHandler(this.MenuItemUpdates_Click);
			//
			// rbSupportAbout
			//
			this.rbSupportAbout.ArrowAreaSkin = "";
			this.rbSupportAbout.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbSupportAbout.GroupIndex = 1;
			this.rbSupportAbout.LargeModeArrowAreaHeight = 14;
			this.rbSupportAbout.LargeModeControlHeight = 66;
			this.rbSupportAbout.LargeModeTextAreaHeight = 14;
			this.rbSupportAbout.Location = new System.Drawing.Point(131, 2);
			this.rbSupportAbout.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.rbSupportAbout.Name = "rbSupportAbout";
			this.rbSupportAbout.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbSupportAbout.RibbonGlyphSkins = "AboutGlyph";
			this.rbSupportAbout.SizeDefinition = "Large,Middle";
			this.rbSupportAbout.SuperToolTipBackgroundSkin = "PopUpSkin";
			this.rbSupportAbout.TabIndex = 3;
			this.rbSupportAbout.TabStop = true;
			this.rbSupportAbout.Text = "About";
			this.rbSupportAbout.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbSupportAbout.Click += new System.EventHandler(this.MenuItemAbout_Click);
			//
			// tpFormat
			//
			this.tpFormat.BorderColor = System.Drawing.Color.Transparent;
			this.tpFormat.GControls.Add(this.rbGbCnerFormat);
			this.tpFormat.GControls.Add(this.rbGbCnerForRegister);
			this.tpFormat.GControls.Add(this.rbGbCnerForFeedback);
			this.tpFormat.GControls.Add(this.rbGbCnerForUpgrade);
			this.tpFormat.Name = "tpFormat";
			this.tpFormat.Text = "Format";
			//
			// rbGbCnerFormat
			//
			this.rbGbCnerFormat.BorderColor = System.Drawing.Color.Transparent;
			this.rbGbCnerFormat.DefaultScrollButtonWidth = 13;
			this.rbGbCnerFormat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rbGbCnerFormat.GControls.Add(this.rpFormatFont);
			this.rbGbCnerFormat.GControls.Add(this.rpFormatRotate);
			this.rbGbCnerFormat.Location = new System.Drawing.Point(0, 0);
			this.rbGbCnerFormat.Margin = new System.Windows.Forms.Padding(0);
			this.rbGbCnerFormat.Name = "rbGbCnerFormat";
			this.rbGbCnerFormat.ReduceOrder = "rpFormatFont,rpFormatFont,rpFormatFont,rpFormatRotate,rpFormatRotate,rpFormatRotate";
			this.rbGbCnerFormat.ScrollBars = DORLAVIO.Ctrls.GScrollBars.None;
			this.rbGbCnerFormat.Size = new System.Drawing.Size(740, 100);
			this.rbGbCnerFormat.Skins = "RpTopBkg";
			this.rbGbCnerFormat.TabStop = false;
			this.rbGbCnerFormat.Text = "ribbonTopPanel7";
			//
			// rpFormatFont
			//
			this.rpFormatFont.BottomLabelSkin = "";
			this.rpFormatFont.DisabledSetDropDown = false;
			this.rpFormatFont.Dock = System.Windows.Forms.DockStyle.Left;
			this.rpFormatFont.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(102)))), ((Int32)(((Byte)(109)))), ((Int32)(((Byte)(124)))));
			this.rpFormatFont.Items.Add(this.rtbFmtFont);
			this.rpFormatFont.Location = new System.Drawing.Point(0, 0);
			this.rpFormatFont.MoreBtnVisible = false;
			this.rpFormatFont.MoreButtonSkin = "Button";
			this.rpFormatFont.Name = "rpFormatFont";
			this.rpFormatFont.OverFlowModeArrowHeight = 46;
			this.rpFormatFont.OverFlowModeTextHeight = 14;
			this.rpFormatFont.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
			this.rpFormatFont.Size = new System.Drawing.Size(226, 100);
			this.rpFormatFont.SkinName = "GBFontBKG";
			this.rpFormatFont.TabIndex = 2;
			this.rpFormatFont.TabStop = false;
			this.rpFormatFont.Text = "Font";
			//
			// rtbFmtFont
			//
			this.rtbFmtFont.AutoScrollMinSize = new System.Drawing.Size(213, 180);
			this.rtbFmtFont.BackColor = System.Drawing.Color.Transparent;
			this.rtbFmtFont.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbFmtFont.GControls.Add(this.cbForFont);
			this.rtbFmtFont.GControls.Add(this.rbForBold);
			this.rtbFmtFont.GControls.Add(this.rbForItalic);
			this.rtbFmtFont.GControls.Add(this.rsForColor);
			this.rtbFmtFont.GControls.Add(this.cbFontSize);
			this.rtbFmtFont.GControls.Add(this.rbForFontZoomIn);
			this.rtbFmtFont.GControls.Add(this.rbForFontZoomOut);
			this.rtbFmtFont.LayoutDefinition = "";
			this.rtbFmtFont.Location = new System.Drawing.Point(5, 5);
			this.rtbFmtFont.Name = "rtbFmtFont";
			this.rtbFmtFont.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Small;
			this.rtbFmtFont.ScrollBars = DORLAVIO.Ctrls.GScrollBars.None;
			this.rtbFmtFont.SeparatorWidth = 9;
			this.rtbFmtFont.Size = new System.Drawing.Size(213, 180);
			this.rtbFmtFont.SizeDefinition = "Small";
			this.rtbFmtFont.SkinName = "RibbonToolBar";
			this.rtbFmtFont.TabStop = false;
			//
			// cbForFont
			//
			this.cbForFont.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.cbForFont.AutoCompleteSource = DORLAVIO.Ctrls.GComboBoxAutoCompleteSource.ListItems;
			this.cbForFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbForFont.DropDownHeight = 280;
			this.cbForFont.DropDownListItemHighlightBackColor = System.Drawing.SystemColors.Highlight;
			this.cbForFont.DropDownListItemHighlightForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbForFont.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.cbForFont.HideSelection = false;
			this.cbForFont.IsShowNotFoundFontMessage = false;
			this.cbForFont.ItemsSkin = "ComboBox";
			this.cbForFont.Location = new System.Drawing.Point(3, 3);
			this.cbForFont.Name = "cbForFont";
			this.cbForFont.NotFoundFontMessageFormat = "There is no this font, Please make sure this font \'{0}\' exists really!";
			this.cbForFont.Size = new System.Drawing.Size(207, 21);
			this.cbForFont.TabStop = false;
			this.cbForFont.SelectedIndexChanged += new System.EventHandler(this.cbForFont_SelectedIndexChanged);
			this.cbForFont.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbForFont_KeyPress);
			this.cbForFont.LostFocus += new System.EventHandler(this.cbForFont_LostFocus);
			//
			// rbForBold
			//
			this.rbForBold.ArrowAreaSkin = "";
			this.rbForBold.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbForBold.Location = new System.Drawing.Point(0, 27);
			this.rbForBold.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.rbForBold.Name = "rbForBold";
			this.rbForBold.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForBold.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Small;
			this.rbForBold.RibbonGlyphSkins = "ForBoldGlyph";
			this.rbForBold.TabStop = true;
			this.rbForBold.Text = "ribbonButton3";
			this.rbForBold.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForBold.ToolTip = "Make the selected text bold.";
			this.rbForBold.Click += new System.EventHandler(this.rbForBold_Click);
			//
			// rbForItalic
			//
			this.rbForItalic.ArrowAreaSkin = "";
			this.rbForItalic.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbForItalic.Location = new System.Drawing.Point(0, 49);
			this.rbForItalic.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.rbForItalic.Name = "rbForItalic";
			this.rbForItalic.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForItalic.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Small;
			this.rbForItalic.RibbonGlyphSkins = "ForItalicGlyph";
			this.rbForItalic.TabIndex = 1;
			this.rbForItalic.TabStop = true;
			this.rbForItalic.Text = "ribbonButton4";
			this.rbForItalic.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForItalic.ToolTip = "Italicize the selected text.";
			this.rbForItalic.Click += new System.EventHandler(this.rbForItalic_Click);
			//
			// rsForColor
			//
			this.rsForColor.ArrowAreaSkin = "ArrowGlyph";
			this.rsForColor.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rsForColor.IsShowColorPanel = true;
			this.rsForColor.Location = new System.Drawing.Point(0, 71);
			this.rsForColor.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.rsForColor.MediumModeTextAreaWidth = 0;
			this.rsForColor.MediumOrSmallModeColorBlockHeight = 3;
			this.rsForColor.Name = "rsForColor";
			this.rsForColor.RibbonBackgroundSkins = "SplitBtnBKG";
			this.rsForColor.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Small;
			this.rsForColor.RibbonGlyphSkins = "ForColorGlyph";
			this.rsForColor.TabStop = true;
			this.rsForColor.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rsForColor.ColorChanged += new System.EventHandler(this.rsForColor_ColorChanged);
			this.rsForColor.Click += new System.EventHandler(this.rsForColor_Click);
			//
			// cbFontSize
			//
			this.cbFontSize.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.cbFontSize.Location = new System.Drawing.Point(0, 93);
			this.cbFontSize.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.cbFontSize.Name = "cbFontSize";
			this.cbFontSize.NumberOnly = true;
			this.cbFontSize.Size = new System.Drawing.Size(56, 21);
			this.cbFontSize.TabStop = false;
			this.cbFontSize.SelectedIndexChanged += new System.EventHandler(this.cbFontSize_SelectedIndexChanged);
			this.cbFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbFontSize_KeyDown);
			//
			// rbForFontZoomIn
			//
			this.rbForFontZoomIn.ArrowAreaSkin = "";
			this.rbForFontZoomIn.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbForFontZoomIn.Location = new System.Drawing.Point(0, 114);
			this.rbForFontZoomIn.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.rbForFontZoomIn.Name = "rbForFontZoomIn";
			this.rbForFontZoomIn.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForFontZoomIn.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Small;
			this.rbForFontZoomIn.RibbonGlyphSkins = "ForZoomOutFontGlyph";
			this.rbForFontZoomIn.TabIndex = 2;
			this.rbForFontZoomIn.TabStop = true;
			this.rbForFontZoomIn.Text = "ribbonButton5";
			this.rbForFontZoomIn.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForFontZoomIn.ToolTip = "Increase the font size.";
			this.rbForFontZoomIn.Click += new System.EventHandler(this.rbForFontZoomIn_Click);
			//
			// rbForFontZoomOut
			//
			this.rbForFontZoomOut.ArrowAreaSkin = "";
			this.rbForFontZoomOut.Location = new System.Drawing.Point(0, 136);
			this.rbForFontZoomOut.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.rbForFontZoomOut.Name = "rbForFontZoomOut";
			this.rbForFontZoomOut.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForFontZoomOut.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Small;
			this.rbForFontZoomOut.RibbonGlyphSkins = "ForZoomInFontGlyph";
			this.rbForFontZoomOut.TabIndex = 3;
			this.rbForFontZoomOut.TabStop = true;
			this.rbForFontZoomOut.Text = "ribbonButton6";
			this.rbForFontZoomOut.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForFontZoomOut.ToolTip = "Decrease the font size.";
			this.rbForFontZoomOut.Click += new System.EventHandler(this.rbForFontZoomOut_Click);
			//
			// rpFormatRotate
			//
			this.rpFormatRotate.BottomLabelSkin = "";
			this.rpFormatRotate.DisabledSetDropDown = false;
			this.rpFormatRotate.Dock = System.Windows.Forms.DockStyle.Left;
			this.rpFormatRotate.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(102)))), ((Int32)(((Byte)(109)))), ((Int32)(((Byte)(124)))));
			this.rpFormatRotate.Items.Add(this.rbForLeft90);
			this.rpFormatRotate.Items.Add(this.rbForRight90);
			this.rpFormatRotate.Items.Add(this.spinForRotate);
			this.rpFormatRotate.Location = new System.Drawing.Point(226, 0);
			this.rpFormatRotate.MoreBtnVisible = false;
			this.rpFormatRotate.MoreButtonSkin = "Button";
			this.rpFormatRotate.Name = "rpFormatRotate";
			this.rpFormatRotate.OverFlowModeArrowHeight = 46;
			this.rpFormatRotate.OverFlowModeTextHeight = 14;
			this.rpFormatRotate.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
			this.rpFormatRotate.Size = new System.Drawing.Size(156, 100);
			this.rpFormatRotate.SkinName = "GBForRotateBKG";
			this.rpFormatRotate.TabIndex = 3;
			this.rpFormatRotate.TabStop = false;
			this.rpFormatRotate.Text = "Rotate";
			this.rpFormatRotate.Visible = false;
			//
			// rbForLeft90
			//
			this.rbForLeft90.ArrowAreaSkin = "";
			this.rbForLeft90.Enabled = false;
			this.rbForLeft90.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbForLeft90.LargeModeControlHeight = 66;
			this.rbForLeft90.Location = new System.Drawing.Point(2, 2);
			this.rbForLeft90.Name = "rbForLeft90";
			this.rbForLeft90.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForLeft90.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Middle;
			this.rbForLeft90.RibbonGlyphSkins = "ForLeftGlyph";
			this.rbForLeft90.SizeDefinition = "Middle,Small";
			this.rbForLeft90.TabStop = true;
			this.rbForLeft90.Text = "Rotate Left 90°";
			this.rbForLeft90.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForLeft90.Click += new System.EventHandler(this.rbForLeft90_Click);
			//
			// rbForRight90
			//
			this.rbForRight90.ArrowAreaSkin = "";
			this.rbForRight90.Enabled = false;
			this.rbForRight90.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbForRight90.LargeModeControlHeight = 66;
			this.rbForRight90.Location = new System.Drawing.Point(2, 24);
			this.rbForRight90.Name = "rbForRight90";
			this.rbForRight90.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForRight90.RibbonControlSize = DORLAVIO.RibbonCtrls.RibbonControlSize.Middle;
			this.rbForRight90.RibbonGlyphSkins = "ForRightGlyph";
			this.rbForRight90.SizeDefinition = "Middle,Small";
			this.rbForRight90.TabStop = true;
			this.rbForRight90.Text = "Rotate Right 90°";
			this.rbForRight90.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForRight90.Click += new System.EventHandler(this.rbForRight90_Click);
			//
			// spinForRotate
			//
			this.spinForRotate.ButtonWidth = 16;
			this.spinForRotate.ControlName = "Rotate";
			this.spinForRotate.Enabled = false;
			this.spinForRotate.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.spinForRotate.Increment = 1.5F;
			this.spinForRotate.Location = new System.Drawing.Point(2, 46);
			this.spinForRotate.Margin = new System.Windows.Forms.Padding(0);
			this.spinForRotate.Mininum = -10;
			this.spinForRotate.Name = "spinForRotate";
			this.spinForRotate.NumberOnly = true;
			this.spinForRotate.PlaceHolderStyle = DORLAVIO.Ctrls.PlaceHolderStyle.LeftArrow;
			this.spinForRotate.Size = new System.Drawing.Size(122, 20);
			this.spinForRotate.SkinName = "ForRotateSpinEdit";
			this.spinForRotate.TabStop = false;
			this.spinForRotate.TextAreaWidth = 60;
			this.spinForRotate.Value = 0F;
			//
			// rbGbCnerForRegister
			//
			this.rbGbCnerForRegister.BottomLabelSkin = "";
			this.rbGbCnerForRegister.DisabledSetDropDown = false;
			this.rbGbCnerForRegister.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbGbCnerForRegister.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(102)))), ((Int32)(((Byte)(109)))), ((Int32)(((Byte)(124)))));
			this.rbGbCnerForRegister.Items.Add(this.rbForPurchase);
			this.rbGbCnerForRegister.Items.Add(this.rbForRegister);
			this.rbGbCnerForRegister.Location = new System.Drawing.Point(67, 0);
			this.rbGbCnerForRegister.MoreBtnVisible = false;
			this.rbGbCnerForRegister.MoreButtonSkin = "Button";
			this.rbGbCnerForRegister.Name = "rbGbCnerForRegister";
			this.rbGbCnerForRegister.OverFlowModeArrowHeight = 46;
			this.rbGbCnerForRegister.OverFlowModeTextHeight = 14;
			this.rbGbCnerForRegister.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
			this.rbGbCnerForRegister.Size = new System.Drawing.Size(133, 100);
			this.rbGbCnerForRegister.SkinName = "RpBkgLeft";
			this.rbGbCnerForRegister.TabIndex = 2;
			this.rbGbCnerForRegister.TabStop = false;
			//
			// rbForPurchase
			//
			this.rbForPurchase.ArrowAreaSkin = "";
			this.rbForPurchase.DropDownMenuStrip = this.menuTextBox;
			this.rbForPurchase.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbForPurchase.IsWordWrap = true;
			this.rbForPurchase.LargeModeArrowAreaHeight = 14;
			this.rbForPurchase.LargeModeControlHeight = 66;
			this.rbForPurchase.LargeModeControlWidth = 53;
			this.rbForPurchase.LargeModeTextAreaHeight = 14;
			this.rbForPurchase.Location = new System.Drawing.Point(4, 4);
			this.rbForPurchase.Name = "rbForPurchase";
			this.rbForPurchase.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForPurchase.RibbonGlyphSkins = "PurchaseGlyph";
			this.rbForPurchase.SizeDefinition = "Large";
			this.rbForPurchase.TabIndex = 2;
			this.rbForPurchase.TabStop = true;
			this.rbForPurchase.Text = "Purchase";
			this.rbForPurchase.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForPurchase.Click += new System.EventHandler(this.rbPurchase_Click);
			//
			// rbForRegister
			//
			this.rbForRegister.ArrowAreaSkin = "";
			this.rbForRegister.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbForRegister.LargeModeArrowAreaHeight = 14;
			this.rbForRegister.LargeModeControlHeight = 66;
			this.rbForRegister.LargeModeControlWidth = 73;
			this.rbForRegister.LargeModeTextAreaHeight = 14;
			this.rbForRegister.Location = new System.Drawing.Point(57, 4);
			this.rbForRegister.Name = "rbForRegister";
			this.rbForRegister.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForRegister.RibbonGlyphSkins = "RegisterGlyph";
			this.rbForRegister.TabIndex = 1;
			this.rbForRegister.TabStop = true;
			this.rbForRegister.Text = "Register Now";
			this.rbForRegister.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForRegister.ToolTip = "Register Syromex PDF Editor.";
			this.rbForRegister.Click += new System.EventHandler(this.rbHomeRegiste_Click);
			//
			// rbGbCnerForFeedback
			//
			this.rbGbCnerForFeedback.BackColor = System.Drawing.Color.Transparent;
			this.rbGbCnerForFeedback.BottomLabelSkin = "";
			this.rbGbCnerForFeedback.DisabledSetDropDown = false;
			this.rbGbCnerForFeedback.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbGbCnerForFeedback.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(102)))), ((Int32)(((Byte)(109)))), ((Int32)(((Byte)(124)))));
			this.rbGbCnerForFeedback.Items.Add(this.rbForFeedBack);
			this.rbGbCnerForFeedback.Location = new System.Drawing.Point(0, 0);
			this.rbGbCnerForFeedback.MoreBtnVisible = false;
			this.rbGbCnerForFeedback.MoreButtonSkin = "Button";
			this.rbGbCnerForFeedback.Name = "rbGbCnerForFeedback";
			this.rbGbCnerForFeedback.OverFlowModeArrowHeight = 46;
			this.rbGbCnerForFeedback.OverFlowModeTextHeight = 14;
			this.rbGbCnerForFeedback.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
			this.rbGbCnerForFeedback.Size = new System.Drawing.Size(67, 100);
			this.rbGbCnerForFeedback.SkinName = "RpBkgLeft";
			this.rbGbCnerForFeedback.TabIndex = 3;
			this.rbGbCnerForFeedback.TabStop = false;
			this.rbGbCnerForFeedback.Text = "Support";
			//
			// rbForFeedBack
			//
			this.rbForFeedBack.ArrowAreaSkin = "";
			this.rbForFeedBack.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbForFeedBack.LargeModeArrowAreaHeight = 14;
			this.rbForFeedBack.LargeModeControlHeight = 66;
			this.rbForFeedBack.LargeModeControlWidth = 55;
			this.rbForFeedBack.LargeModeTextAreaHeight = 14;
			this.rbForFeedBack.Location = new System.Drawing.Point(4, 4);
			this.rbForFeedBack.Name = "rbForFeedBack";
			this.rbForFeedBack.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForFeedBack.RibbonGlyphSkins = "FeedbackGlyph";
			this.rbForFeedBack.TabStop = true;
			this.rbForFeedBack.Text = "Feedback";
			this.rbForFeedBack.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForFeedBack.Click += new System.EventHandler(this.FeedBack_Click);
			//
			// rbGbCnerForUpgrade
			//
			this.rbGbCnerForUpgrade.BottomLabelSkin = "";
			this.rbGbCnerForUpgrade.DisabledSetDropDown = false;
			this.rbGbCnerForUpgrade.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbGbCnerForUpgrade.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(102)))), ((Int32)(((Byte)(109)))), ((Int32)(((Byte)(124)))));
			this.rbGbCnerForUpgrade.Items.Add(this.rbForUpgrade);
			this.rbGbCnerForUpgrade.Location = new System.Drawing.Point(-76, 0);
			this.rbGbCnerForUpgrade.MoreBtnVisible = false;
			this.rbGbCnerForUpgrade.MoreButtonSkin = "Button";
			this.rbGbCnerForUpgrade.Name = "rbGbCnerForUpgrade";
			this.rbGbCnerForUpgrade.OverFlowModeArrowHeight = 46;
			this.rbGbCnerForUpgrade.OverFlowModeTextHeight = 14;
			this.rbGbCnerForUpgrade.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
			this.rbGbCnerForUpgrade.Size = new System.Drawing.Size(76, 100);
			this.rbGbCnerForUpgrade.SkinName = "RpBkgLeft";
			this.rbGbCnerForUpgrade.TabIndex = 7;
			this.rbGbCnerForUpgrade.TabStop = false;
			this.rbGbCnerForUpgrade.Text = "Upgrade";
			this.rbGbCnerForUpgrade.Visible = false;
			//
			// rbForUpgrade
			//
			this.rbForUpgrade.ArrowAreaSkin = "";
			this.rbForUpgrade.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))), ((Int32)(((Byte)(59)))));
			this.rbForUpgrade.IsWordWrap = true;
			this.rbForUpgrade.LargeModeArrowAreaHeight = 14;
			this.rbForUpgrade.LargeModeControlHeight = 66;
			this.rbForUpgrade.LargeModeControlWidth = 63;
			this.rbForUpgrade.LargeModeTextAreaHeight = 14;
			this.rbForUpgrade.Location = new System.Drawing.Point(4, 4);
			this.rbForUpgrade.Name = "rbForUpgrade";
			this.rbForUpgrade.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
			this.rbForUpgrade.RibbonGlyphSkins = "UpgradeGlyph";
			this.rbForUpgrade.TabIndex = 1;
			this.rbForUpgrade.TabStop = true;
			this.rbForUpgrade.Text = "Upgrade to/nFull Version";
			this.rbForUpgrade.TextEffect = DORLAVIO.Forms.TextEffect.None;
			this.rbForUpgrade.Click += new System.EventHandler(this.rbHomeUpgrade_Click);
			//
			// btnFile
			//
			this.btnFile.BackgroundSkin = "RbFile";
			this.btnFile.CheckAsPressed = false;
			this.btnFile.ForeColor = System.Drawing.Color.White;
			this.btnFile.Location = new System.Drawing.Point(2, 28);
			this.btnFile.Name = "btnFile";
			this.btnFile.Size = new System.Drawing.Size(52, 24);
			this.btnFile.Text = "File";
			this.btnFile.CheckedChanged += new System.EventHandler(this.btnFile_CheckedChanged);
			this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
			this.btnFile.VisibleChanged += new System.EventHandler(this.btnFile_VisibleChanged);
			//
			// btnShowRibbon
			//
			this.btnShowRibbon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowRibbon.BackgroundSkin = "BtnHideRibbonBKG";
			this.btnShowRibbon.CheckAsPressed = false;
			this.btnShowRibbon.GlyphSkin = "IconbtnShowRibbon";
			this.btnShowRibbon.Location = new System.Drawing.Point(988, 27);
			this.btnShowRibbon.Name = "btnShowRibbon";
			this.btnShowRibbon.PressOffset = new System.Drawing.Point(0, 0);
			this.btnShowRibbon.Size = new System.Drawing.Size(24, 24);
			this.btnShowRibbon.Click += new System.EventHandler(this.btnShowRibbon_Click);
			//
			// pnlBottom
			//
			this.pnlBottom.BackgroundSkin = "StatusPanel";
			this.pnlBottom.BorderColor = System.Drawing.Color.Transparent;
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.GControls.Add(this.pnlChangeZoom);
			this.pnlBottom.GControls.Add(this.pnlDisplay);
			this.pnlBottom.GControls.Add(this.pnlSwitchPage);
			this.pnlBottom.Location = new System.Drawing.Point(0, 667);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1016, 23);
			this.pnlBottom.Visible = false;
			this.pnlBottom.SizeChanged += new System.EventHandler(this.pnlBottom_SizeChanged);
			//
			// pnlChangeZoom
			//
			this.pnlChangeZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlChangeZoom.BackColor = System.Drawing.Color.Transparent;
			this.pnlChangeZoom.GControls.Add(this.imgMiddle100);
			this.pnlChangeZoom.GControls.Add(this.tbZoom);
			this.pnlChangeZoom.GControls.Add(this.btnZoomOut);
			this.pnlChangeZoom.GControls.Add(this.btnZoomIn);
			this.pnlChangeZoom.Location = new System.Drawing.Point(878, 0);
			this.pnlChangeZoom.Name = "pnlChangeZoom";
			this.pnlChangeZoom.Size = new System.Drawing.Size(133, 23);
			this.pnlChangeZoom.TabIndex = 2;
			//
			// imgMiddle100
			//
			this.imgMiddle100.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.imgMiddle100.Location = new System.Drawing.Point(64, 8);
			this.imgMiddle100.Name = "imgMiddle100";
			this.imgMiddle100.Size = new System.Drawing.Size(2, 8);
			this.imgMiddle100.SkinName = "Middle100";
			//
			// tbZoom
			//
			this.tbZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.tbZoom.AutoSize = false;
			this.tbZoom.EndCutValue = 10;
			this.tbZoom.LargeChange = 10;
			this.tbZoom.Location = new System.Drawing.Point(16, 6);
			this.tbZoom.Margin = new System.Windows.Forms.Padding(0);
			this.tbZoom.Maximum = 1000;
			this.tbZoom.Name = "tbZoom";
			this.tbZoom.Size = new System.Drawing.Size(100, 18);
			this.tbZoom.SkinName = "ZoomTrackBar";
			this.tbZoom.SmallChange = 10;
			this.tbZoom.StartCutValue = 10;
			this.tbZoom.TabStop = true;
			this.tbZoom.TickFrequency = 500;
			this.tbZoom.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbZoom.Value = 500;
			this.tbZoom.ValueChanged += new System.EventHandler(this.tbZoom_ValueChanged);
			//
			// btnZoomOut
			//
			this.btnZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.btnZoomOut.BackgroundSkin = "IconZoomIn";
			this.btnZoomOut.Location = new System.Drawing.Point(5, 4);
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Size = new System.Drawing.Size(16, 16);
			this.btnZoomOut.ToolTip = "Zoom Out";
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
			//
			// btnZoomIn
			//
			this.btnZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.btnZoomIn.BackgroundSkin = "IconZoomOut";
			this.btnZoomIn.Location = new System.Drawing.Point(111, 4);
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Size = new System.Drawing.Size(16, 16);
			this.btnZoomIn.ToolTip = "Zoom In";
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
			//
			// pnlDisplay
			//
			this.pnlDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.pnlDisplay.GControls.Add(this.btnContinuous);
			this.pnlDisplay.GControls.Add(this.btnFaceContinuous);
			this.pnlDisplay.GControls.Add(this.btnFitPage);
			this.pnlDisplay.GControls.Add(this.imgSeparator);
			this.pnlDisplay.GControls.Add(this.btnZoom);
			this.pnlDisplay.GControls.Add(this.btnSingle);
			this.pnlDisplay.GControls.Add(this.btnFacing);
			this.pnlDisplay.GControls.Add(this.btnFitWidth);
			this.pnlDisplay.Location = new System.Drawing.Point(674, 0);
			this.pnlDisplay.Name = "pnlDisplay";
			this.pnlDisplay.Size = new System.Drawing.Size(201, 23);
			this.pnlDisplay.TabIndex = 1;
			//
			// btnContinuous
			//
			this.btnContinuous.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnContinuous.AutoCheck = true;
			this.btnContinuous.BackgroundSkin = "CheckAsPressedBKG";
			this.btnContinuous.CheckAsPressed = false;
			this.btnContinuous.GlyphSkin = "ContinuousGlyph";
			this.btnContinuous.Location = new System.Drawing.Point(27, 3);
			this.btnContinuous.Name = "btnContinuous";
			this.btnContinuous.Size = new System.Drawing.Size(18, 18);
			this.btnContinuous.TabIndex = 3;
			this.btnContinuous.ToolTip = "Continuous";
			this.btnContinuous.Click += new System.EventHandler(this.btnContinuous_Click);
			//
			// btnFaceContinuous
			//
			this.btnFaceContinuous.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnFaceContinuous.AutoCheck = true;
			this.btnFaceContinuous.BackgroundSkin = "CheckAsPressedBKG";
			this.btnFaceContinuous.CheckAsPressed = false;
			this.btnFaceContinuous.GlyphSkin = "FacingContinuous";
			this.btnFaceContinuous.Location = new System.Drawing.Point(71, 3);
			this.btnFaceContinuous.Name = "btnFaceContinuous";
			this.btnFaceContinuous.Size = new System.Drawing.Size(18, 18);
			this.btnFaceContinuous.TabIndex = 3;
			this.btnFaceContinuous.ToolTip = "Facing Continuous";
			this.btnFaceContinuous.Click += new System.EventHandler(this.btnFaceContinuous_Click);
			//
			// btnFitPage
			//
			this.btnFitPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnFitPage.BackgroundSkin = "NormalBtnBKG";
			this.btnFitPage.GlyphSkin = "FitPageGlyph";
			this.btnFitPage.Location = new System.Drawing.Point(116, 4);
			this.btnFitPage.Name = "btnFitPage";
			this.btnFitPage.Size = new System.Drawing.Size(18, 18);
			this.btnFitPage.TabIndex = 3;
			this.btnFitPage.ToolTip = "Fit Page";
			this.btnFitPage.Click += new System.EventHandler(this.btnFitPage_Click);
			//
			// imgSeparator
			//
			this.imgSeparator.BackColor = System.Drawing.Color.Transparent;
			this.imgSeparator.Location = new System.Drawing.Point(0, 3);
			this.imgSeparator.Name = "imgSeparator";
			this.imgSeparator.Size = new System.Drawing.Size(3, 18);
			this.imgSeparator.SkinName = "imgSeparator";
			//
			// btnZoom
			//
			this.btnZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnZoom.BackgroundSkin = "NormalBtnBKG";
			this.btnZoom.GlyphSkin = "ZoomArrowGlyph";
			this.btnZoom.Location = new System.Drawing.Point(140, 2);
			this.btnZoom.Name = "btnZoom";
			this.btnZoom.Size = new System.Drawing.Size(56, 20);
			this.btnZoom.Spacing = 0;
			this.btnZoom.TabIndex = 3;
			this.btnZoom.Text = "100%";
			this.btnZoom.TextGlyphRelation = DORLAVIO.Forms.TextGlyphRelation.GlyphAfterText;
			this.btnZoom.Click += new System.EventHandler(this.btnZoom_Click);
			this.btnZoom.VisibleChanged += new System.EventHandler(this.btnZoom_VisibleChanged);
			//
			// btnSingle
			//
			this.btnSingle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnSingle.AutoCheck = true;
			this.btnSingle.BackgroundSkin = "CheckAsPressedBKG";
			this.btnSingle.CheckAsPressed = false;
			this.btnSingle.GlyphSkin = "SingleGlyph";
			this.btnSingle.Location = new System.Drawing.Point(5, 3);
			this.btnSingle.Name = "btnSingle";
			this.btnSingle.Size = new System.Drawing.Size(18, 18);
			this.btnSingle.TabIndex = 3;
			this.btnSingle.ToolTip = "Single";
			this.btnSingle.Click += new System.EventHandler(this.btnSingle_Click);
			//
			// btnFacing
			//
			this.btnFacing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnFacing.AutoCheck = true;
			this.btnFacing.BackgroundSkin = "CheckAsPressedBKG";
			this.btnFacing.CheckAsPressed = false;
			this.btnFacing.GlyphSkin = "FacingGlyph";
			this.btnFacing.Location = new System.Drawing.Point(49, 3);
			this.btnFacing.Name = "btnFacing";
			this.btnFacing.Size = new System.Drawing.Size(18, 18);
			this.btnFacing.TabIndex = 3;
			this.btnFacing.ToolTip = "Facing";
			this.btnFacing.Click += new System.EventHandler(this.btnFacing_Click);
			//
			// btnFitWidth
			//
			this.btnFitWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnFitWidth.BackgroundSkin = "NormalBtnBKG";
			this.btnFitWidth.GlyphSkin = "FitWidthGlyph";
			this.btnFitWidth.Location = new System.Drawing.Point(96, 4);
			this.btnFitWidth.Name = "btnFitWidth";
			this.btnFitWidth.Size = new System.Drawing.Size(18, 18);
			this.btnFitWidth.TabIndex = 3;
			this.btnFitWidth.ToolTip = "Fit Width";
			this.btnFitWidth.Click += new System.EventHandler(this.btnFitWidth_Click);
			//
			// pnlSwitchPage
			//
			this.pnlSwitchPage.GControls.Add(this.btnFirstPage);
			this.pnlSwitchPage.GControls.Add(this.btnNextPage);
			this.pnlSwitchPage.GControls.Add(this.btnPrevPage);
			this.pnlSwitchPage.GControls.Add(this.btnLastPage);
			this.pnlSwitchPage.GControls.Add(this.txtCurrPage);
			this.pnlSwitchPage.GControls.Add(this.lblTotalPages);
			this.pnlSwitchPage.GControls.Add(this.lblSeparator);
			this.pnlSwitchPage.Location = new System.Drawing.Point(424, 1);
			this.pnlSwitchPage.Name = "pnlSwitchPage";
			this.pnlSwitchPage.Size = new System.Drawing.Size(190, 23);
			this.pnlSwitchPage.TabIndex = 3;
			//
			// btnFirstPage
			//
			this.btnFirstPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnFirstPage.BackgroundSkin = "NormalBtnBKG";
			this.btnFirstPage.Enabled = false;
			this.btnFirstPage.GlyphSkin = "IconbtnFisrtPage";
			this.btnFirstPage.Location = new System.Drawing.Point(15, 2);
			this.btnFirstPage.Name = "btnFirstPage";
			this.btnFirstPage.Size = new System.Drawing.Size(18, 18);
			this.btnFirstPage.TabIndex = 1;
			this.btnFirstPage.ToolTip = "First Page";
			this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
			//
			// btnNextPage
			//
			this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnNextPage.BackgroundSkin = "NormalBtnBKG";
			this.btnNextPage.GlyphSkin = "IconbtnNextPage";
			this.btnNextPage.Location = new System.Drawing.Point(135, 2);
			this.btnNextPage.Name = "btnNextPage";
			this.btnNextPage.Size = new System.Drawing.Size(18, 18);
			this.btnNextPage.TabIndex = 3;
			this.btnNextPage.ToolTip = "Next Page";
			this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
			//
			// btnPrevPage
			//
			this.btnPrevPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnPrevPage.BackgroundSkin = "NormalBtnBKG";
			this.btnPrevPage.Enabled = false;
			this.btnPrevPage.GlyphSkin = "IconbtnPrevPage";
		}
		
    }
}
