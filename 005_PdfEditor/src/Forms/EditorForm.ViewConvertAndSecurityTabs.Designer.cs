using System;
using System.Collections.Generic;
using DORLAVIO.Forms;
using DORLAVIO.Ctrls;
using DORLAVIO.RibbonCtrls;

namespace PdfEditor.Forms
{
    public partial class EditorForm
    {
        #region on initial

        private void InitializeComponentPart4()
        {
            rbViewPercent.MediumModeTextAreaWidth = 0;
            rbViewPercent.Name = "rbViewPercent";
            rbViewPercent.RibbonBackgroundSkins = "SplitBtnBKG";
            rbViewPercent.RibbonGlyphSkins = "ViewPercentGlyph";
            rbViewPercent.SizeDefinition = "Large";
            rbViewPercent.TabIndex = 1;
            rbViewPercent.TabStop = true;
            rbViewPercent.Text = "100%";
            rbViewPercent.TextEffect = TextEffect.None;
            rbViewPercent.ToolTip = "Zoom the document to 100% of the normal size.";
            rbViewPercent.Click += new System.EventHandler(this.rbViewPercent_Click);
            // 
            // rbViewFitWidth
            // 
            rbViewFitWidth.ArrowAreaSkin = "";
            rbViewFitWidth.Enabled = false;
            rbViewFitWidth.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewFitWidth.LargeModeArrowAreaHeight = 14;
            rbViewFitWidth.LargeModeControlHeight = 66;
            rbViewFitWidth.LargeModeTextAreaHeight = 14;
            rbViewFitWidth.Location = new System.Drawing.Point(44, 2);
            rbViewFitWidth.Name = "rbViewFitWidth";
            rbViewFitWidth.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewFitWidth.RibbonControlSize = RibbonControlSize.Small;
            rbViewFitWidth.RibbonGlyphSkins = "ViewFitWidthGlyph";
            rbViewFitWidth.SizeDefinition = "Middle";
            rbViewFitWidth.TabIndex = 2;
            rbViewFitWidth.TabStop = true;
            rbViewFitWidth.Text = "Fit Width";
            rbViewFitWidth.TextEffect = TextEffect.None;
            rbViewFitWidth.ToolTip = "Zoom the document to fit the width of the windows.";
            rbViewFitWidth.Click += new System.EventHandler(this.rbViewFitWidth_Click);
            // 
            // rbViewFitHeight
            // 
            rbViewFitHeight.ArrowAreaSkin = "";
            rbViewFitHeight.Enabled = false;
            rbViewFitHeight.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewFitHeight.LargeModeArrowAreaHeight = 14;
            rbViewFitHeight.LargeModeControlHeight = 66;
            rbViewFitHeight.LargeModeTextAreaHeight = 14;
            rbViewFitHeight.Location = new System.Drawing.Point(44, 24);
            rbViewFitHeight.Name = "rbViewFitHeight";
            rbViewFitHeight.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewFitHeight.RibbonControlSize = RibbonControlSize.Small;
            rbViewFitHeight.RibbonGlyphSkins = "ViewFitHeightGlyph";
            rbViewFitHeight.SizeDefinition = "Middle";
            rbViewFitHeight.TabIndex = 3;
            rbViewFitHeight.TabStop = true;
            rbViewFitHeight.Text = "Fit Height";
            rbViewFitHeight.TextEffect = TextEffect.None;
            rbViewFitHeight.ToolTip = "Zoom the document to fit the height of the windows.";
            rbViewFitHeight.Click += new System.EventHandler(this.rbViewFitHeight_Click);
            // 
            // rbViewFitPage
            // 
            rbViewFitPage.ArrowAreaSkin = "";
            rbViewFitPage.Enabled = false;
            rbViewFitPage.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewFitPage.LargeModeArrowAreaHeight = 14;
            rbViewFitPage.LargeModeControlHeight = 66;
            rbViewFitPage.LargeModeTextAreaHeight = 14;
            rbViewFitPage.Location = new System.Drawing.Point(44, 46);
            rbViewFitPage.Name = "rbViewFitPage";
            rbViewFitPage.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewFitPage.RibbonControlSize = RibbonControlSize.Small;
            rbViewFitPage.RibbonGlyphSkins = "ViewFitPageGlyph";
            rbViewFitPage.SizeDefinition = "Middle";
            rbViewFitPage.TabIndex = 4;
            rbViewFitPage.TabStop = true;
            rbViewFitPage.Text = "Fit Page";
            rbViewFitPage.TextEffect = TextEffect.None;
            rbViewFitPage.ToolTip = "Zoom the document to show one full page in the windows.";
            rbViewFitPage.Click += new System.EventHandler(this.rbViewFitPage_Click);
            // 
            // rpViewView
            // 
            rpViewView.BottomLabelSkin = "";
            rpViewView.DisabledSetDropDown = false;
            rpViewView.Dock = System.Windows.Forms.DockStyle.Left;
            rpViewView.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rpViewView.Items.Add(rbViewPrevious);
            rpViewView.Items.Add(rbViewNext);
            rpViewView.Location = new System.Drawing.Point(385, 0);
            rpViewView.MoreBtnVisible = false;
            rpViewView.MoreButtonSkin = "Button";
            rpViewView.Name = "rpViewView";
            rpViewView.OverFlowModeArrowHeight = 46;
            rpViewView.OverFlowModeTextHeight = 14;
            rpViewView.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            rpViewView.Size = new System.Drawing.Size(103, 100);
            rpViewView.SkinName = "GBViewBKG";
            rpViewView.TabIndex = 4;
            rpViewView.TabStop = false;
            rpViewView.Text = "View";
            // 
            // rbViewPrevious
            // 
            rbViewPrevious.ArrowAreaSkin = "";
            rbViewPrevious.Enabled = false;
            rbViewPrevious.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewPrevious.LargeModeArrowAreaHeight = 14;
            rbViewPrevious.LargeModeControlHeight = 66;
            rbViewPrevious.LargeModeControlWidth = 50;
            rbViewPrevious.LargeModeTextAreaHeight = 14;
            rbViewPrevious.Location = new System.Drawing.Point(2, 2);
            rbViewPrevious.Name = "rbViewPrevious";
            rbViewPrevious.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewPrevious.RibbonGlyphSkins = "ViewPreviousGlyph";
            rbViewPrevious.TabIndex = 1;
            rbViewPrevious.TabStop = true;
            rbViewPrevious.Text = "Previous";
            rbViewPrevious.TextEffect = TextEffect.None;
            rbViewPrevious.ToolTip = "Show previous page that you viewed earlier by retracing your viewing path.";
            rbViewPrevious.Click += new System.EventHandler(this.rbViewPrevious_Click);
            // 
            // rbViewNext
            // 
            rbViewNext.ArrowAreaSkin = "";
            rbViewNext.Enabled = false;
            rbViewNext.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewNext.LargeModeArrowAreaHeight = 14;
            rbViewNext.LargeModeControlHeight = 66;
            rbViewNext.LargeModeTextAreaHeight = 14;
            rbViewNext.Location = new System.Drawing.Point(52, 2);
            rbViewNext.Name = "rbViewNext";
            rbViewNext.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewNext.RibbonGlyphSkins = "ViewNextGlyph";
            rbViewNext.TabIndex = 2;
            rbViewNext.TabStop = true;
            rbViewNext.Text = "Next";
            rbViewNext.TextEffect = TextEffect.None;
            rbViewNext.ToolTip = "Show next page that you viewed earlier by retracing your viewing path.";
            rbViewNext.Click += new System.EventHandler(this.rbViewNext_Click);
            // 
            // rpViewWindow
            // 
            rpViewWindow.BottomLabelSkin = "";
            rpViewWindow.DisabledSetDropDown = false;
            rpViewWindow.Dock = System.Windows.Forms.DockStyle.Left;
            rpViewWindow.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rpViewWindow.Items.Add(rbViewSwitchWnd);
            rpViewWindow.Items.Add(rbViewNewWnd);
            rpViewWindow.Items.Add(rbViewCascadeWnd);
            rpViewWindow.Items.Add(rbViewStackWnd);
            rpViewWindow.Location = new System.Drawing.Point(488, 0);
            rpViewWindow.MoreBtnVisible = false;
            rpViewWindow.MoreButtonSkin = "Button";
            rpViewWindow.Name = "rpViewWindow";
            rpViewWindow.OverFlowModeArrowHeight = 46;
            rpViewWindow.OverFlowModeTextHeight = 14;
            rpViewWindow.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            rpViewWindow.Size = new System.Drawing.Size(185, 100);
            rpViewWindow.SkinName = "GBWindowBKG";
            rpViewWindow.TabIndex = 5;
            rpViewWindow.TabStop = false;
            rpViewWindow.Text = "Window";
            // 
            // rbViewSwitchWnd
            // 
            rbViewSwitchWnd.ArrowAreaSkin = "ArrowGlyph";
            rbViewSwitchWnd.CheckAsPressed = false;
            rbViewSwitchWnd.DropDownMenuStrip = menuSwitchWnd;
            rbViewSwitchWnd.Enabled = false;
            rbViewSwitchWnd.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewSwitchWnd.IsWordWrap = true;
            rbViewSwitchWnd.LargeModeArrowAreaHeight = 14;
            rbViewSwitchWnd.LargeModeControlHeight = 66;
            rbViewSwitchWnd.LargeModeControlWidth = 61;
            rbViewSwitchWnd.LargeModeTextAreaHeight = 14;
            rbViewSwitchWnd.Location = new System.Drawing.Point(2, 2);
            rbViewSwitchWnd.Name = "rbViewSwitchWnd";
            rbViewSwitchWnd.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewSwitchWnd.RibbonGlyphSkins = "ViewSwitchWndGlyph";
            rbViewSwitchWnd.SizeDefinition = "Large";
            rbViewSwitchWnd.Style = RibbonButton.RibbonButtonStyle.SplitButton;
            rbViewSwitchWnd.TabIndex = 1;
            rbViewSwitchWnd.TabStop = true;
            rbViewSwitchWnd.Text = "Switch/nWindows";
            rbViewSwitchWnd.TextEffect = TextEffect.None;
            rbViewSwitchWnd.ToolTip = "Switch to a different currently open windows.";
            // 
            // rbViewNewWnd
            // 
            rbViewNewWnd.ArrowAreaSkin = "";
            rbViewNewWnd.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewNewWnd.LargeModeArrowAreaHeight = 14;
            rbViewNewWnd.LargeModeControlHeight = 66;
            rbViewNewWnd.LargeModeTextAreaHeight = 14;
            rbViewNewWnd.Location = new System.Drawing.Point(63, 2);
            rbViewNewWnd.Name = "rbViewNewWnd";
            rbViewNewWnd.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewNewWnd.RibbonControlSize = RibbonControlSize.Small;
            rbViewNewWnd.RibbonGlyphSkins = "ViewNewWndGlyph";
            rbViewNewWnd.SizeDefinition = "Middle";
            rbViewNewWnd.TabIndex = 2;
            rbViewNewWnd.TabStop = true;
            rbViewNewWnd.Text = "New Window";
            rbViewNewWnd.TextEffect = TextEffect.None;
            rbViewNewWnd.Click += new System.EventHandler(this.rbViewNewWnd_Click);
            // 
            // rbViewCascadeWnd
            // 
            rbViewCascadeWnd.ArrowAreaSkin = "";
            rbViewCascadeWnd.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewCascadeWnd.LargeModeArrowAreaHeight = 14;
            rbViewCascadeWnd.LargeModeControlHeight = 66;
            rbViewCascadeWnd.LargeModeTextAreaHeight = 14;
            rbViewCascadeWnd.Location = new System.Drawing.Point(63, 24);
            rbViewCascadeWnd.Name = "rbViewCascadeWnd";
            rbViewCascadeWnd.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewCascadeWnd.RibbonControlSize = RibbonControlSize.Small;
            rbViewCascadeWnd.RibbonGlyphSkins = "ViewCascadeWndGlyph";
            rbViewCascadeWnd.SizeDefinition = "Middle";
            rbViewCascadeWnd.TabIndex = 4;
            rbViewCascadeWnd.TabStop = true;
            rbViewCascadeWnd.Text = "Cascade Windows";
            rbViewCascadeWnd.TextEffect = TextEffect.None;
            rbViewCascadeWnd.ToolTip = "Cascade open program windows side-by-side.";
            rbViewCascadeWnd.Click += new System.EventHandler(this.rbViewCascadeWnd_Click);
            // 
            // rbViewStackWnd
            // 
            rbViewStackWnd.ArrowAreaSkin = "ArrowGlyph";
            rbViewStackWnd.DropDownMenuStrip = menuStackWnd;
            rbViewStackWnd.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewStackWnd.LargeModeArrowAreaHeight = 14;
            rbViewStackWnd.LargeModeControlHeight = 66;
            rbViewStackWnd.LargeModeTextAreaHeight = 14;
            rbViewStackWnd.Location = new System.Drawing.Point(63, 46);
            rbViewStackWnd.Name = "rbViewStackWnd";
            rbViewStackWnd.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewStackWnd.RibbonControlSize = RibbonControlSize.Small;
            rbViewStackWnd.RibbonGlyphSkins = "ViewStackWndGlyph";
            rbViewStackWnd.SizeDefinition = "Middle";
            rbViewStackWnd.Style = RibbonButton.RibbonButtonStyle.SplitButton;
            rbViewStackWnd.TabIndex = 3;
            rbViewStackWnd.TabStop = true;
            rbViewStackWnd.Text = "Stack Windows";
            rbViewStackWnd.TextEffect = TextEffect.None;
            rbViewStackWnd.Click += new System.EventHandler(this.rbViewStackWnd_Click);
            // 
            // rbGbCnerViewRegister
            // 
            rbGbCnerViewRegister.BottomLabelSkin = "";
            rbGbCnerViewRegister.DisabledSetDropDown = false;
            rbGbCnerViewRegister.Dock = System.Windows.Forms.DockStyle.Right;
            rbGbCnerViewRegister.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rbGbCnerViewRegister.Items.Add(rbViewPurchase);
            rbGbCnerViewRegister.Items.Add(rbViewRegister);
            rbGbCnerViewRegister.Location = new System.Drawing.Point(67, 0);
            rbGbCnerViewRegister.MoreBtnVisible = false;
            rbGbCnerViewRegister.MoreButtonSkin = "Button";
            rbGbCnerViewRegister.Name = "rbGbCnerViewRegister";
            rbGbCnerViewRegister.OverFlowModeArrowHeight = 46;
            rbGbCnerViewRegister.OverFlowModeTextHeight = 14;
            rbGbCnerViewRegister.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            rbGbCnerViewRegister.Size = new System.Drawing.Size(133, 100);
            rbGbCnerViewRegister.SkinName = "RpBkgLeft";
            rbGbCnerViewRegister.TabIndex = 2;
            rbGbCnerViewRegister.TabStop = false;
            // 
            // rbViewPurchase
            // 
            rbViewPurchase.ArrowAreaSkin = "";
            rbViewPurchase.DropDownMenuStrip = menuTextBox;
            rbViewPurchase.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewPurchase.IsWordWrap = true;
            rbViewPurchase.LargeModeArrowAreaHeight = 14;
            rbViewPurchase.LargeModeControlHeight = 66;
            rbViewPurchase.LargeModeControlWidth = 53;
            rbViewPurchase.LargeModeTextAreaHeight = 14;
            rbViewPurchase.Location = new System.Drawing.Point(4, 4);
            rbViewPurchase.Name = "rbViewPurchase";
            rbViewPurchase.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewPurchase.RibbonGlyphSkins = "PurchaseGlyph";
            rbViewPurchase.SizeDefinition = "Large";
            rbViewPurchase.TabIndex = 2;
            rbViewPurchase.TabStop = true;
            rbViewPurchase.Text = "Purchase";
            rbViewPurchase.TextEffect = TextEffect.None;
            rbViewPurchase.Click += new System.EventHandler(this.rbPurchase_Click);
            // 
            // rbViewRegister
            // 
            rbViewRegister.ArrowAreaSkin = "";
            rbViewRegister.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewRegister.LargeModeArrowAreaHeight = 14;
            rbViewRegister.LargeModeControlHeight = 66;
            rbViewRegister.LargeModeControlWidth = 73;
            rbViewRegister.LargeModeTextAreaHeight = 14;
            rbViewRegister.Location = new System.Drawing.Point(57, 4);
            rbViewRegister.Name = "rbViewRegister";
            rbViewRegister.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewRegister.RibbonGlyphSkins = "RegisterGlyph";
            rbViewRegister.TabIndex = 1;
            rbViewRegister.TabStop = true;
            rbViewRegister.Text = "Register Now";
            rbViewRegister.TextEffect = TextEffect.None;
            rbViewRegister.ToolTip = "Register Syromex PDF Editor.";
            rbViewRegister.Click += new System.EventHandler(this.rbHomeRegiste_Click);
            // 
            // rbGbCnerViewFeedBack
            // 
            rbGbCnerViewFeedBack.BackColor = System.Drawing.Color.Transparent;
            rbGbCnerViewFeedBack.BottomLabelSkin = "";
            rbGbCnerViewFeedBack.DisabledSetDropDown = false;
            rbGbCnerViewFeedBack.Dock = System.Windows.Forms.DockStyle.Right;
            rbGbCnerViewFeedBack.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rbGbCnerViewFeedBack.Items.Add(rbViewFeedBack);
            rbGbCnerViewFeedBack.Location = new System.Drawing.Point(0, 0);
            rbGbCnerViewFeedBack.MoreBtnVisible = false;
            rbGbCnerViewFeedBack.MoreButtonSkin = "Button";
            rbGbCnerViewFeedBack.Name = "rbGbCnerViewFeedBack";
            rbGbCnerViewFeedBack.OverFlowModeArrowHeight = 46;
            rbGbCnerViewFeedBack.OverFlowModeTextHeight = 14;
            rbGbCnerViewFeedBack.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            rbGbCnerViewFeedBack.Size = new System.Drawing.Size(67, 100);
            rbGbCnerViewFeedBack.SkinName = "RpBkgLeft";
            rbGbCnerViewFeedBack.TabIndex = 3;
            rbGbCnerViewFeedBack.TabStop = false;
            rbGbCnerViewFeedBack.Text = "Support";
            // 
            // rbViewFeedBack
            // 
            rbViewFeedBack.ArrowAreaSkin = "";
            rbViewFeedBack.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewFeedBack.LargeModeArrowAreaHeight = 14;
            rbViewFeedBack.LargeModeControlHeight = 66;
            rbViewFeedBack.LargeModeControlWidth = 55;
            rbViewFeedBack.LargeModeTextAreaHeight = 14;
            rbViewFeedBack.Location = new System.Drawing.Point(4, 4);
            rbViewFeedBack.Name = "rbViewFeedBack";
            rbViewFeedBack.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewFeedBack.RibbonGlyphSkins = "FeedbackGlyph";
            rbViewFeedBack.TabStop = true;
            rbViewFeedBack.Text = "Feedback";
            rbViewFeedBack.TextEffect = TextEffect.None;
            rbViewFeedBack.Click += new System.EventHandler(this.FeedBack_Click);
            // 
            // rbGbCnerViewUpgrade
            // 
            rbGbCnerViewUpgrade.BottomLabelSkin = "";
            rbGbCnerViewUpgrade.DisabledSetDropDown = false;
            rbGbCnerViewUpgrade.Dock = System.Windows.Forms.DockStyle.Right;
            rbGbCnerViewUpgrade.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rbGbCnerViewUpgrade.Items.Add(rbViewUpgrade);
            rbGbCnerViewUpgrade.Location = new System.Drawing.Point(-76, 0);
            rbGbCnerViewUpgrade.MoreBtnVisible = false;
            rbGbCnerViewUpgrade.MoreButtonSkin = "Button";
            rbGbCnerViewUpgrade.Name = "rbGbCnerViewUpgrade";
            rbGbCnerViewUpgrade.OverFlowModeArrowHeight = 46;
            rbGbCnerViewUpgrade.OverFlowModeTextHeight = 14;
            rbGbCnerViewUpgrade.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            rbGbCnerViewUpgrade.Size = new System.Drawing.Size(76, 100);
            rbGbCnerViewUpgrade.SkinName = "RpBkgLeft";
            rbGbCnerViewUpgrade.TabIndex = 7;
            rbGbCnerViewUpgrade.TabStop = false;
            rbGbCnerViewUpgrade.Text = "Upgrade";
            rbGbCnerViewUpgrade.Visible = false;
            // 
            // rbViewUpgrade
            // 
            rbViewUpgrade.ArrowAreaSkin = "";
            rbViewUpgrade.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbViewUpgrade.IsWordWrap = true;
            rbViewUpgrade.LargeModeArrowAreaHeight = 14;
            rbViewUpgrade.LargeModeControlHeight = 66;
            rbViewUpgrade.LargeModeControlWidth = 63;
            rbViewUpgrade.LargeModeTextAreaHeight = 14;
            rbViewUpgrade.Location = new System.Drawing.Point(4, 4);
            rbViewUpgrade.Name = "rbViewUpgrade";
            rbViewUpgrade.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbViewUpgrade.RibbonGlyphSkins = "UpgradeGlyph";
            rbViewUpgrade.TabIndex = 1;
            rbViewUpgrade.TabStop = true;
            rbViewUpgrade.Text = "Upgrade to/nFull Version";
            rbViewUpgrade.TextEffect = TextEffect.None;
            rbViewUpgrade.Click += new System.EventHandler(this.rbHomeUpgrade_Click);
            // 
            // tpConvert
            // 
            tpConvert.GControls.Add(rbGbCnerConvert);
            tpConvert.GControls.Add(rbGbCnerConvRegister);
            tpConvert.GControls.Add(rbGbCnerConvFeedBack);
            tpConvert.GControls.Add(rbGbCnerConvUpgrade);
            tpConvert.Margin = new System.Windows.Forms.Padding(0);
            tpConvert.Name = "tpConvert";
            tpConvert.Text = "Convert";
            // 
            // rbGbCnerConvert
            // 
            rbGbCnerConvert.DefaultScrollButtonWidth = 13;
            rbGbCnerConvert.Dock = System.Windows.Forms.DockStyle.Fill;
            rbGbCnerConvert.GControls.Add(rpConvert);
            rbGbCnerConvert.GControls.Add(rpCreator);
            rbGbCnerConvert.Location = new System.Drawing.Point(0, 0);
            rbGbCnerConvert.Margin = new System.Windows.Forms.Padding(0);
            rbGbCnerConvert.Name = "rbGbCnerConvert";
            rbGbCnerConvert.ReduceOrder = "rpConvert,rpConvert,rpConvert";
            rbGbCnerConvert.ScrollBars = DORLAVIO.Ctrls.GScrollBars.None;
            rbGbCnerConvert.Size = new System.Drawing.Size(740, 100);
            rbGbCnerConvert.Skins = "RpTopBkg";
            rbGbCnerConvert.TabStop = false;
            // 
            // rpConvert
            // 
            rpConvert.BottomLabelSkin = "";
            rpConvert.DisabledSetDropDown = false;
            rpConvert.Dock = System.Windows.Forms.DockStyle.Left;
            rpConvert.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rpConvert.Items.Add(rbConOfficeWord);
            rpConvert.Items.Add(rbConOfficeExcel);
            rpConvert.Items.Add(rbConOfficePPT);
            rpConvert.Items.Add(rbConOfficeImage);
            rpConvert.Items.Add(rbConOfficeOther);
            rpConvert.Location = new System.Drawing.Point(0, 0);
            rpConvert.MoreBtnVisible = false;
            rpConvert.MoreButtonSkin = "Button";
            rpConvert.Name = "rpConvert";
            rpConvert.OverFlowModeArrowHeight = 46;
            rpConvert.OverFlowModeTextHeight = 14;
            rpConvert.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            rpConvert.Size = new System.Drawing.Size(287, 100);
            rpConvert.SkinName = "GBConvertBKG";
            rpConvert.TabIndex = 1;
            rpConvert.TabStop = false;
            rpConvert.Text = "Convert";
            // 
            // rbConOfficeWord
            // 
            rbConOfficeWord.ArrowAreaSkin = "ArrowGlyph";
            rbConOfficeWord.CheckAsPressed = false;
            rbConOfficeWord.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConOfficeWord.IsWordWrap = true;
            rbConOfficeWord.LargeModeArrowAreaHeight = 14;
            rbConOfficeWord.LargeModeControlHeight = 66;
            rbConOfficeWord.LargeModeControlWidth = 50;
            rbConOfficeWord.LargeModeTextAreaHeight = 14;
            rbConOfficeWord.Location = new System.Drawing.Point(2, 2);
            rbConOfficeWord.MediumModeTextAreaWidth = 0;
            rbConOfficeWord.Name = "rbConOfficeWord";
            rbConOfficeWord.RibbonBackgroundSkins = "SplitBtnBKG";
            rbConOfficeWord.RibbonGlyphSkins = "ConvToWordGlyph";
            rbConOfficeWord.TabIndex = 5;
            rbConOfficeWord.TabStop = true;
            rbConOfficeWord.Text = "To Word";
            rbConOfficeWord.TextEffect = TextEffect.None;
            rbConOfficeWord.ToolTip = "Convert your PDF file to Microsoft Word file.";
            // 
            // rbConOfficeExcel
            // 
            rbConOfficeExcel.ArrowAreaSkin = "ArrowGlyph";
            rbConOfficeExcel.CheckAsPressed = false;
            rbConOfficeExcel.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConOfficeExcel.IsWordWrap = true;
            rbConOfficeExcel.LargeModeArrowAreaHeight = 14;
            rbConOfficeExcel.LargeModeControlHeight = 66;
            rbConOfficeExcel.LargeModeControlWidth = 49;
            rbConOfficeExcel.LargeModeTextAreaHeight = 14;
            rbConOfficeExcel.Location = new System.Drawing.Point(52, 2);
            rbConOfficeExcel.MediumModeTextAreaWidth = 0;
            rbConOfficeExcel.Name = "rbConOfficeExcel";
            rbConOfficeExcel.RibbonBackgroundSkins = "SplitBtnBKG";
            rbConOfficeExcel.RibbonGlyphSkins = "ConvToExcelGlyph";
            rbConOfficeExcel.TabIndex = 6;
            rbConOfficeExcel.TabStop = true;
            rbConOfficeExcel.Text = "To Excel";
            rbConOfficeExcel.TextEffect = TextEffect.None;
            rbConOfficeExcel.ToolTip = "Convert your PDF file to Microsoft Excel file.";
            // 
            // rbConOfficePPT
            // 
            rbConOfficePPT.ArrowAreaSkin = "ArrowGlyph";
            rbConOfficePPT.CheckAsPressed = false;
            rbConOfficePPT.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConOfficePPT.IsWordWrap = true;
            rbConOfficePPT.LargeModeArrowAreaHeight = 14;
            rbConOfficePPT.LargeModeControlHeight = 66;
            rbConOfficePPT.LargeModeControlWidth = 78;
            rbConOfficePPT.LargeModeTextAreaHeight = 14;
            rbConOfficePPT.Location = new System.Drawing.Point(101, 2);
            rbConOfficePPT.MediumModeTextAreaWidth = 0;
            rbConOfficePPT.Name = "rbConOfficePPT";
            rbConOfficePPT.RibbonBackgroundSkins = "SplitBtnBKG";
            rbConOfficePPT.RibbonGlyphSkins = "ConvToPPTGlyph";
            rbConOfficePPT.TabIndex = 7;
            rbConOfficePPT.TabStop = true;
            rbConOfficePPT.Text = "To PowerPoint";
            rbConOfficePPT.TextEffect = TextEffect.None;
            rbConOfficePPT.ToolTip = "Convert your PDF file to Microsoft PowerPoint file.";
            // 
            // rbConOfficeImage
            // 
            rbConOfficeImage.ArrowAreaSkin = "ArrowGlyph";
            rbConOfficeImage.CheckAsPressed = false;
            rbConOfficeImage.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConOfficeImage.IsWordWrap = true;
            rbConOfficeImage.LargeModeArrowAreaHeight = 14;
            rbConOfficeImage.LargeModeControlHeight = 66;
            rbConOfficeImage.LargeModeControlWidth = 54;
            rbConOfficeImage.LargeModeTextAreaHeight = 14;
            rbConOfficeImage.Location = new System.Drawing.Point(179, 2);
            rbConOfficeImage.Name = "rbConOfficeImage";
            rbConOfficeImage.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbConOfficeImage.RibbonGlyphSkins = "ConvToImageGlyph";
            rbConOfficeImage.Style = RibbonButton.RibbonButtonStyle.SplitButton;
            rbConOfficeImage.TabIndex = 8;
            rbConOfficeImage.TabStop = true;
            rbConOfficeImage.Text = "To Image";
            rbConOfficeImage.TextEffect = TextEffect.None;
            rbConOfficeImage.ToolTip = "Convert your PDF file to images.";
            // 
            // rbConOfficeOther
            // 
            rbConOfficeOther.ArrowAreaSkin = "ArrowGlyph";
            rbConOfficeOther.CheckAsPressed = false;
            rbConOfficeOther.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConOfficeOther.IsWordWrap = true;
            rbConOfficeOther.LargeModeArrowAreaHeight = 14;
            rbConOfficeOther.LargeModeControlHeight = 66;
            rbConOfficeOther.LargeModeControlWidth = 52;
            rbConOfficeOther.LargeModeTextAreaHeight = 14;
            rbConOfficeOther.Location = new System.Drawing.Point(233, 2);
            rbConOfficeOther.Name = "rbConOfficeOther";
            rbConOfficeOther.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbConOfficeOther.RibbonGlyphSkins = "ConvToOtherGlyph";
            rbConOfficeOther.Style = RibbonButton.RibbonButtonStyle.SplitButton;
            rbConOfficeOther.TabIndex = 9;
            rbConOfficeOther.TabStop = true;
            rbConOfficeOther.Text = "To Other";
            rbConOfficeOther.TextEffect = TextEffect.None;
            rbConOfficeOther.ToolTip = "Convert your PDF file to epub and other formats.";
            // 
            // rpCreator
            // 
            rpCreator.BottomLabelSkin = "";
            rpCreator.DisabledSetDropDown = false;
            rpCreator.Dock = System.Windows.Forms.DockStyle.Left;
            rpCreator.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rpCreator.Items.Add(rbConvCreatePDF);
            rpCreator.Location = new System.Drawing.Point(287, 0);
            rpCreator.MoreBtnVisible = false;
            rpCreator.MoreButtonSkin = "Button";
            rpCreator.Name = "rpCreator";
            rpCreator.OverFlowModeArrowHeight = 46;
            rpCreator.OverFlowModeTextHeight = 14;
            rpCreator.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            rpCreator.Size = new System.Drawing.Size(64, 100);
            rpCreator.SkinName = "GBConvertBKG";
            rpCreator.TabIndex = 2;
            rpCreator.TabStop = false;
            rpCreator.Text = "Create PDF";
            // 
            // rbConvCreatePDF
            // 
            rbConvCreatePDF.ArrowAreaSkin = "";
            rbConvCreatePDF.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConvCreatePDF.LargeModeArrowAreaHeight = 14;
            rbConvCreatePDF.LargeModeControlHeight = 66;
            rbConvCreatePDF.LargeModeControlWidth = 52;
            rbConvCreatePDF.LargeModeTextAreaHeight = 14;
            rbConvCreatePDF.Location = new System.Drawing.Point(2, 2);
            rbConvCreatePDF.Name = "rbConvCreatePDF";
            rbConvCreatePDF.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbConvCreatePDF.RibbonGlyphSkins = "ConvCreatPDFGlyph";
            rbConvCreatePDF.TabIndex = 1;
            rbConvCreatePDF.TabStop = true;
            rbConvCreatePDF.Text = "From File";
            rbConvCreatePDF.TextEffect = TextEffect.None;
            rbConvCreatePDF.ToolTip = "Create PDF files from files in other formats.";
            rbConvCreatePDF.Click += new System.EventHandler(this.rbConvCreatePDF_Click);
            // 
            // rbGbCnerConvRegister
            // 
            rbGbCnerConvRegister.BottomLabelSkin = "";
            rbGbCnerConvRegister.DisabledSetDropDown = false;
            rbGbCnerConvRegister.Dock = System.Windows.Forms.DockStyle.Right;
            rbGbCnerConvRegister.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rbGbCnerConvRegister.Items.Add(rbConvPurchase);
            rbGbCnerConvRegister.Items.Add(rbConvRegister);
            rbGbCnerConvRegister.Location = new System.Drawing.Point(67, 0);
            rbGbCnerConvRegister.MoreBtnVisible = false;
            rbGbCnerConvRegister.MoreButtonSkin = "Button";
            rbGbCnerConvRegister.Name = "rbGbCnerConvRegister";
            rbGbCnerConvRegister.OverFlowModeArrowHeight = 46;
            rbGbCnerConvRegister.OverFlowModeTextHeight = 14;
            rbGbCnerConvRegister.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            rbGbCnerConvRegister.Size = new System.Drawing.Size(133, 100);
            rbGbCnerConvRegister.SkinName = "RpBkgLeft";
            rbGbCnerConvRegister.TabIndex = 2;
            rbGbCnerConvRegister.TabStop = false;
            // 
            // rbConvPurchase
            // 
            rbConvPurchase.ArrowAreaSkin = "";
            rbConvPurchase.DropDownMenuStrip = menuTextBox;
            rbConvPurchase.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConvPurchase.IsWordWrap = true;
            rbConvPurchase.LargeModeArrowAreaHeight = 14;
            rbConvPurchase.LargeModeControlHeight = 66;
            rbConvPurchase.LargeModeControlWidth = 53;
            rbConvPurchase.LargeModeTextAreaHeight = 14;
            rbConvPurchase.Location = new System.Drawing.Point(4, 4);
            rbConvPurchase.Name = "rbConvPurchase";
            rbConvPurchase.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbConvPurchase.RibbonGlyphSkins = "PurchaseGlyph";
            rbConvPurchase.SizeDefinition = "Large";
            rbConvPurchase.TabIndex = 2;
            rbConvPurchase.TabStop = true;
            rbConvPurchase.Text = "Purchase";
            rbConvPurchase.TextEffect = TextEffect.None;
            rbConvPurchase.Click += new System.EventHandler(this.rbPurchase_Click);
            // 
            // rbConvRegister
            // 
            rbConvRegister.ArrowAreaSkin = "";
            rbConvRegister.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConvRegister.LargeModeArrowAreaHeight = 14;
            rbConvRegister.LargeModeControlHeight = 66;
            rbConvRegister.LargeModeControlWidth = 73;
            rbConvRegister.LargeModeTextAreaHeight = 14;
            rbConvRegister.Location = new System.Drawing.Point(57, 4);
            rbConvRegister.Name = "rbConvRegister";
            rbConvRegister.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbConvRegister.RibbonGlyphSkins = "RegisterGlyph";
            rbConvRegister.TabIndex = 1;
            rbConvRegister.TabStop = true;
            rbConvRegister.Text = "Register Now";
            rbConvRegister.TextEffect = TextEffect.None;
            rbConvRegister.ToolTip = "Register Syromex PDF Editor.";
            rbConvRegister.Click += new System.EventHandler(this.rbHomeRegiste_Click);
            // 
            // rbGbCnerConvFeedBack
            // 
            rbGbCnerConvFeedBack.BackColor = System.Drawing.Color.Transparent;
            rbGbCnerConvFeedBack.BottomLabelSkin = "";
            rbGbCnerConvFeedBack.DisabledSetDropDown = false;
            rbGbCnerConvFeedBack.Dock = System.Windows.Forms.DockStyle.Right;
            rbGbCnerConvFeedBack.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rbGbCnerConvFeedBack.Items.Add(rbConvFeedBack);
            rbGbCnerConvFeedBack.Location = new System.Drawing.Point(0, 0);
            rbGbCnerConvFeedBack.MoreBtnVisible = false;
            rbGbCnerConvFeedBack.MoreButtonSkin = "Button";
            rbGbCnerConvFeedBack.Name = "rbGbCnerConvFeedBack";
            rbGbCnerConvFeedBack.OverFlowModeArrowHeight = 46;
            rbGbCnerConvFeedBack.OverFlowModeTextHeight = 14;
            rbGbCnerConvFeedBack.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            rbGbCnerConvFeedBack.Size = new System.Drawing.Size(67, 100);
            rbGbCnerConvFeedBack.SkinName = "RpBkgLeft";
            rbGbCnerConvFeedBack.TabIndex = 3;
            rbGbCnerConvFeedBack.TabStop = false;
            rbGbCnerConvFeedBack.Text = "Support";
            // 
            // rbConvFeedBack
            // 
            rbConvFeedBack.ArrowAreaSkin = "";
            rbConvFeedBack.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConvFeedBack.LargeModeArrowAreaHeight = 14;
            rbConvFeedBack.LargeModeControlHeight = 66;
            rbConvFeedBack.LargeModeControlWidth = 55;
            rbConvFeedBack.LargeModeTextAreaHeight = 14;
            rbConvFeedBack.Location = new System.Drawing.Point(4, 4);
            rbConvFeedBack.Name = "rbConvFeedBack";
            rbConvFeedBack.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbConvFeedBack.RibbonGlyphSkins = "FeedbackGlyph";
            rbConvFeedBack.TabStop = true;
            rbConvFeedBack.Text = "Feedback";
            rbConvFeedBack.TextEffect = TextEffect.None;
            rbConvFeedBack.Click += new System.EventHandler(this.FeedBack_Click);
            // 
            // rbGbCnerConvUpgrade
            // 
            rbGbCnerConvUpgrade.BottomLabelSkin = "";
            rbGbCnerConvUpgrade.DisabledSetDropDown = false;
            rbGbCnerConvUpgrade.Dock = System.Windows.Forms.DockStyle.Right;
            rbGbCnerConvUpgrade.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rbGbCnerConvUpgrade.Items.Add(rbConvUpgrade);
            rbGbCnerConvUpgrade.Location = new System.Drawing.Point(-76, 0);
            rbGbCnerConvUpgrade.MoreBtnVisible = false;
            rbGbCnerConvUpgrade.MoreButtonSkin = "Button";
            rbGbCnerConvUpgrade.Name = "rbGbCnerConvUpgrade";
            rbGbCnerConvUpgrade.OverFlowModeArrowHeight = 46;
            rbGbCnerConvUpgrade.OverFlowModeTextHeight = 14;
            rbGbCnerConvUpgrade.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            rbGbCnerConvUpgrade.Size = new System.Drawing.Size(76, 100);
            rbGbCnerConvUpgrade.SkinName = "RpBkgLeft";
            rbGbCnerConvUpgrade.TabIndex = 7;
            rbGbCnerConvUpgrade.TabStop = false;
            rbGbCnerConvUpgrade.Text = "Upgrade";
            rbGbCnerConvUpgrade.Visible = false;
            // 
            // rbConvUpgrade
            // 
            rbConvUpgrade.ArrowAreaSkin = "";
            rbConvUpgrade.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbConvUpgrade.IsWordWrap = true;
            rbConvUpgrade.LargeModeArrowAreaHeight = 14;
            rbConvUpgrade.LargeModeControlHeight = 66;
            rbConvUpgrade.LargeModeControlWidth = 63;
            rbConvUpgrade.LargeModeTextAreaHeight = 14;
            rbConvUpgrade.Location = new System.Drawing.Point(4, 4);
            rbConvUpgrade.Name = "rbConvUpgrade";
            rbConvUpgrade.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbConvUpgrade.RibbonGlyphSkins = "UpgradeGlyph";
            rbConvUpgrade.TabIndex = 1;
            rbConvUpgrade.TabStop = true;
            rbConvUpgrade.Text = "Upgrade to/nFull Version";
            rbConvUpgrade.TextEffect = TextEffect.None;
            rbConvUpgrade.Click += new System.EventHandler(this.rbHomeUpgrade_Click);
            // 
            // tpSecurity
            // 
            tpSecurity.GControls.Add(rbGbSecurity);
            tpSecurity.GControls.Add(rbGbCnerSecRegister);
            tpSecurity.Name = "tpSecurity";
            tpSecurity.Text = "Security";
            // 
            // rbGbSecurity
            // 
            rbGbSecurity.DefaultScrollButtonWidth = 13;
            rbGbSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            rbGbSecurity.GControls.Add(rpEncrypt);
            rbGbSecurity.Location = new System.Drawing.Point(0, 0);
            rbGbSecurity.Margin = new System.Windows.Forms.Padding(0);
            rbGbSecurity.Name = "rbGbSecurity";
            rbGbSecurity.ReduceOrder = "rpConvert,rpConvert,rpConvert";
            rbGbSecurity.ScrollBars = DORLAVIO.Ctrls.GScrollBars.None;
            rbGbSecurity.Size = new System.Drawing.Size(67, 100);
            rbGbSecurity.Skins = "RpTopBkg";
            rbGbSecurity.TabIndex = 1;
            rbGbSecurity.TabStop = false;
            // 
            // rpEncrypt
            // 
            rpEncrypt.BottomLabelSkin = "";
            rpEncrypt.DisabledSetDropDown = false;
            rpEncrypt.Dock = System.Windows.Forms.DockStyle.Left;
            rpEncrypt.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rpEncrypt.Items.Add(rbSecPassword);
            rpEncrypt.Location = new System.Drawing.Point(0, 0);
            rpEncrypt.MoreBtnVisible = false;
            rpEncrypt.MoreButtonSkin = "Button";
            rpEncrypt.Name = "rpEncrypt";
            rpEncrypt.OverFlowModeArrowHeight = 46;
            rpEncrypt.OverFlowModeTextHeight = 14;
            rpEncrypt.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            rpEncrypt.Size = new System.Drawing.Size(69, 100);
            rpEncrypt.SkinName = "GBConvertBKG";
            rpEncrypt.TabIndex = 1;
            rpEncrypt.TabStop = false;
            rpEncrypt.Text = "Encrypt";
            // 
            // rbSecPassword
            // 
            rbSecPassword.ArrowAreaSkin = "";
            rbSecPassword.Enabled = false;
            rbSecPassword.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbSecPassword.LargeModeArrowAreaHeight = 14;
            rbSecPassword.LargeModeControlHeight = 66;
            rbSecPassword.LargeModeControlWidth = 55;
            rbSecPassword.LargeModeTextAreaHeight = 14;
            rbSecPassword.Location = new System.Drawing.Point(2, 2);
            rbSecPassword.Name = "rbSecPassword";
            rbSecPassword.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbSecPassword.RibbonGlyphSkins = "SecPasswordGlyph";
            rbSecPassword.TabIndex = 1;
            rbSecPassword.TabStop = true;
            rbSecPassword.Text = "Password";
            rbSecPassword.TextEffect = TextEffect.None;
            rbSecPassword.ToolTip = "Apply password to encrypt the PDF file.";
            rbSecPassword.Click += new System.EventHandler(this.rbSecPassword_Click);
            // 
            // rbGbCnerSecRegister
            // 
            rbGbCnerSecRegister.BottomLabelSkin = "";
            rbGbCnerSecRegister.DisabledSetDropDown = false;
            rbGbCnerSecRegister.Dock = System.Windows.Forms.DockStyle.Right;
            rbGbCnerSecRegister.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rbGbCnerSecRegister.Items.Add(rbSecurityPurchase);
            rbGbCnerSecRegister.Items.Add(rbSecurityRegister);
            rbGbCnerSecRegister.Location = new System.Drawing.Point(67, 0);
            rbGbCnerSecRegister.MoreBtnVisible = false;
            rbGbCnerSecRegister.MoreButtonSkin = "Button";
            rbGbCnerSecRegister.Name = "rbGbCnerSecRegister";
            rbGbCnerSecRegister.OverFlowModeArrowHeight = 46;
            rbGbCnerSecRegister.OverFlowModeTextHeight = 14;
            rbGbCnerSecRegister.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            rbGbCnerSecRegister.Size = new System.Drawing.Size(133, 100);
            rbGbCnerSecRegister.SkinName = "RpBkgLeft";
            rbGbCnerSecRegister.TabIndex = 9;
            rbGbCnerSecRegister.TabStop = false;
            // 
            // rbSecurityPurchase
            // 
            rbSecurityPurchase.ArrowAreaSkin = "";
            rbSecurityPurchase.DropDownMenuStrip = menuTextBox;
            rbSecurityPurchase.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbSecurityPurchase.IsWordWrap = true;
            rbSecurityPurchase.LargeModeArrowAreaHeight = 14;
            rbSecurityPurchase.LargeModeControlHeight = 66;
            rbSecurityPurchase.LargeModeControlWidth = 53;
            rbSecurityPurchase.LargeModeTextAreaHeight = 14;
            rbSecurityPurchase.Location = new System.Drawing.Point(4, 4);
            rbSecurityPurchase.Name = "rbSecurityPurchase";
            rbSecurityPurchase.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbSecurityPurchase.RibbonGlyphSkins = "PurchaseGlyph";
            rbSecurityPurchase.SizeDefinition = "Large";
            rbSecurityPurchase.TabIndex = 2;
            rbSecurityPurchase.TabStop = true;
            rbSecurityPurchase.Text = "Purchase";
            rbSecurityPurchase.TextEffect = TextEffect.None;
            rbSecurityPurchase.Click += new System.EventHandler(this.rbPurchase_Click);
            // 
            // rbSecurityRegister
            // 
            rbSecurityRegister.ArrowAreaSkin = "";
            rbSecurityRegister.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbSecurityRegister.LargeModeArrowAreaHeight = 14;
            rbSecurityRegister.LargeModeControlHeight = 66;
            rbSecurityRegister.LargeModeControlWidth = 73;
            rbSecurityRegister.LargeModeTextAreaHeight = 14;
            rbSecurityRegister.Location = new System.Drawing.Point(57, 4);
            rbSecurityRegister.Name = "rbSecurityRegister";
            rbSecurityRegister.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbSecurityRegister.RibbonGlyphSkins = "RegisterGlyph";
            rbSecurityRegister.TabIndex = 1;
            rbSecurityRegister.TabStop = true;
            rbSecurityRegister.Text = "Register Now";
            rbSecurityRegister.TextEffect = TextEffect.None;
            rbSecurityRegister.ToolTip = "Register Syromex PDF Editor.";
            rbSecurityRegister.Click += new System.EventHandler(this.rbHomeRegiste_Click);
            // 
            // tpSupport
            // 
            tpSupport.GControls.Add(rbGbCnerSupRegister);
            tpSupport.GControls.Add(rbGbCnerSupprot);
            tpSupport.Margin = new System.Windows.Forms.Padding(0);
            tpSupport.Name = "tpSupport";
            tpSupport.Text = "Support";
            // 
            // rbGbCnerSupRegister
            // 
            rbGbCnerSupRegister.BottomLabelSkin = "";
            rbGbCnerSupRegister.DisabledSetDropDown = false;
            rbGbCnerSupRegister.Dock = System.Windows.Forms.DockStyle.Right;
            rbGbCnerSupRegister.ForeColor = System.Drawing.Color.FromArgb(102, 109, 124);
            rbGbCnerSupRegister.Items.Add(rbSupportPurchase);
            rbGbCnerSupRegister.Items.Add(rbSupportRegister);
            rbGbCnerSupRegister.Location = new System.Drawing.Point(67, 0);
            rbGbCnerSupRegister.MoreBtnVisible = false;
            rbGbCnerSupRegister.MoreButtonSkin = "Button";
            rbGbCnerSupRegister.Name = "rbGbCnerSupRegister";
            rbGbCnerSupRegister.OverFlowModeArrowHeight = 46;
            rbGbCnerSupRegister.OverFlowModeTextHeight = 14;
            rbGbCnerSupRegister.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            rbGbCnerSupRegister.Size = new System.Drawing.Size(133, 100);
            rbGbCnerSupRegister.SkinName = "RpBkgLeft";
            rbGbCnerSupRegister.TabIndex = 8;
            rbGbCnerSupRegister.TabStop = false;
            // 
            // rbSupportPurchase
            // 
            rbSupportPurchase.ArrowAreaSkin = "";
            rbSupportPurchase.DropDownMenuStrip = menuTextBox;
            rbSupportPurchase.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            rbSupportPurchase.IsWordWrap = true;
            rbSupportPurchase.LargeModeArrowAreaHeight = 14;
            rbSupportPurchase.LargeModeControlHeight = 66;
            rbSupportPurchase.LargeModeControlWidth = 53;
            rbSupportPurchase.LargeModeTextAreaHeight = 14;
            rbSupportPurchase.Location = new System.Drawing.Point(4, 4);
            rbSupportPurchase.Name = "rbSupportPurchase";
            rbSupportPurchase.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            rbSupportPurchase.RibbonGlyphSkins = "PurchaseGlyph";
            rbSupportPurchase.SizeDefinition = "Large";
            rbSupportPurchase.TabIndex = 2;
            rbSupportPurchase.TabStop = true;
            rbSupportPurchase.Text = "Purchase";
            rbSupportPurchase.TextEffect = TextEffect.None;
            rbSupportPurchase.Click += new System.EventHandler(this.rbPurchase_Click);
        }

        #endregion
    }
}
