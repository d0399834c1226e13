using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DORLAVIO.Ctrls;
using DORLAVIO.RibbonCtrls;
using DORLAVIO.Forms;
using System.Resources;
using Common;
using PdfEditor.Controls;

namespace PdfEditor.Forms
{
    public partial class EditorForm : BaseForm
    {
        private void InitializeComponentPart3()
        {
            this.rpInsPages.ForeColor = Color.FromArgb(102, 109, 124);
            this.rpInsPages.Items.Add(this.rbInsBlankPage);
            this.rpInsPages.Items.Add(this.rbInsFromPDF);
            this.rpInsPages.Location = new System.Drawing.Point(0, 0);
            this.rpInsPages.MoreBtnVisible = false;
            this.rpInsPages.MoreButtonSkin = "Button";
            this.rpInsPages.Name = "rpInsPages";
            this.rpInsPages.OverFlowModeArrowHeight = 46;
            this.rpInsPages.OverFlowModeTextHeight = 14;
            this.rpInsPages.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.rpInsPages.Size = new System.Drawing.Size(123, 100);
            this.rpInsPages.SkinName = "GBInsPagesBKG";
            this.rpInsPages.TabIndex = 2;
            this.rpInsPages.TabStop = false;
            this.rpInsPages.Text = "Pages";
            // 
            // rbInsBlankPage
            // 
            this.rbInsBlankPage.ArrowAreaSkin = "";
            this.rbInsBlankPage.Enabled = false;
            this.rbInsBlankPage.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsBlankPage.LargeModeArrowAreaHeight = 14;
            this.rbInsBlankPage.LargeModeControlHeight = 66;
            this.rbInsBlankPage.LargeModeControlWidth = 61;
            this.rbInsBlankPage.LargeModeTextAreaHeight = 14;
            this.rbInsBlankPage.Location = new System.Drawing.Point(2, 2);
            this.rbInsBlankPage.Name = "rbInsBlankPage";
            this.rbInsBlankPage.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbInsBlankPage.RibbonGlyphSkins = "InsBlankPageGlyph";
            this.rbInsBlankPage.TabIndex = 1;
            this.rbInsBlankPage.TabStop = true;
            this.rbInsBlankPage.Text = "Blank Page";
            this.rbInsBlankPage.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsBlankPage.ToolTip = "Insert a new blank page to the document.";
            this.rbInsBlankPage.Click += new System.EventHandler(this.rbInsBlankPage_Click);
            // 
            // rbInsFromPDF
            // 
            this.rbInsFromPDF.ArrowAreaSkin = "";
            this.rbInsFromPDF.Enabled = false;
            this.rbInsFromPDF.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsFromPDF.LargeModeArrowAreaHeight = 14;
            this.rbInsFromPDF.LargeModeControlHeight = 66;
            this.rbInsFromPDF.LargeModeControlWidth = 55;
            this.rbInsFromPDF.LargeModeTextAreaHeight = 14;
            this.rbInsFromPDF.Location = new System.Drawing.Point(63, 2);
            this.rbInsFromPDF.Name = "rbInsFromPDF";
            this.rbInsFromPDF.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbInsFromPDF.RibbonGlyphSkins = "InsFormPDFGlyph";
            this.rbInsFromPDF.TabIndex = 2;
            this.rbInsFromPDF.TabStop = true;
            this.rbInsFromPDF.Text = "From PDF";
            this.rbInsFromPDF.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsFromPDF.ToolTip = "Insert pages from another PDF document.";
            this.rbInsFromPDF.Click += new System.EventHandler(this.rbInsFromPDF_Click);
            // 
            // rpInsText
            // 
            this.rpInsText.BottomLabelSkin = "";
            this.rpInsText.DisabledSetDropDown = false;
            this.rpInsText.Dock = System.Windows.Forms.DockStyle.Left;
            this.rpInsText.ForeColor = Color.FromArgb(102, 109, 124);
            this.rpInsText.Items.Add(this.rbInsText);
            this.rpInsText.Location = new System.Drawing.Point(123, 0);
            this.rpInsText.MoreBtnVisible = false;
            this.rpInsText.MoreButtonSkin = "Button";
            this.rpInsText.Name = "rpInsText";
            this.rpInsText.OverFlowModeArrowHeight = 46;
            this.rpInsText.OverFlowModeTextHeight = 14;
            this.rpInsText.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.rpInsText.Size = new System.Drawing.Size(49, 100);
            this.rpInsText.SkinName = "GBTextBKG";
            this.rpInsText.TabIndex = 1;
            this.rpInsText.TabStop = false;
            this.rpInsText.Text = "Text";
            // 
            // rbInsText
            // 
            this.rbInsText.ArrowAreaSkin = "";
            this.rbInsText.Enabled = false;
            this.rbInsText.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsText.LargeModeArrowAreaHeight = 14;
            this.rbInsText.LargeModeControlHeight = 66;
            this.rbInsText.LargeModeTextAreaHeight = 14;
            this.rbInsText.Location = new System.Drawing.Point(2, 2);
            this.rbInsText.Name = "rbInsText";
            this.rbInsText.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbInsText.RibbonGlyphSkins = "InsTextGlyph";
            this.rbInsText.TabIndex = 1;
            this.rbInsText.TabStop = true;
            this.rbInsText.Text = "Text";
            this.rbInsText.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsText.ToolTip = "Insert new text to the document.";
            this.rbInsText.Click += new System.EventHandler(this.rbInsText_Click);
            // 
            // rpInsPicture
            // 
            this.rpInsPicture.BottomLabelSkin = "";
            this.rpInsPicture.DisabledSetDropDown = false;
            this.rpInsPicture.Dock = System.Windows.Forms.DockStyle.Left;
            this.rpInsPicture.ForeColor = Color.FromArgb(102, 109, 124);
            this.rpInsPicture.Items.Add(this.rbInsPicture);
            this.rpInsPicture.Location = new System.Drawing.Point(172, 0);
            this.rpInsPicture.MoreBtnVisible = false;
            this.rpInsPicture.MoreButtonSkin = "Button";
            this.rpInsPicture.Name = "rpInsPicture";
            this.rpInsPicture.OverFlowModeArrowHeight = 46;
            this.rpInsPicture.OverFlowModeTextHeight = 14;
            this.rpInsPicture.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.rpInsPicture.Size = new System.Drawing.Size(75, 100);
            this.rpInsPicture.SkinName = "GBTextBKG";
            this.rpInsPicture.TabIndex = 5;
            this.rpInsPicture.TabStop = false;
            this.rpInsPicture.Text = "Illustration";
            // 
            // rbInsPicture
            // 
            this.rbInsPicture.ArrowAreaSkin = "";
            this.rbInsPicture.Enabled = false;
            this.rbInsPicture.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsPicture.LargeModeArrowAreaHeight = 14;
            this.rbInsPicture.LargeModeControlHeight = 66;
            this.rbInsPicture.LargeModeControlWidth = 66;
            this.rbInsPicture.LargeModeTextAreaHeight = 14;
            this.rbInsPicture.Location = new System.Drawing.Point(2, 2);
            this.rbInsPicture.Name = "rbInsPicture";
            this.rbInsPicture.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbInsPicture.RibbonGlyphSkins = "InsPictureGlyph";
            this.rbInsPicture.TabIndex = 1;
            this.rbInsPicture.TabStop = true;
            this.rbInsPicture.Text = "    Picture    ";
            this.rbInsPicture.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsPicture.ToolTip = "Insert picture to the document.";
            this.rbInsPicture.Click += new System.EventHandler(this.rbInsPicture_Click);
            // 
            // rpInsNav
            // 
            this.rpInsNav.BottomLabelSkin = "";
            this.rpInsNav.DisabledSetDropDown = false;
            this.rpInsNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.rpInsNav.ForeColor = Color.FromArgb(102, 109, 124);
            this.rpInsNav.Items.Add(this.RbInsBookmark);
            this.rpInsNav.Items.Add(this.rbInsertLink);
            this.rpInsNav.Location = new System.Drawing.Point(247, 0);
            this.rpInsNav.MoreBtnVisible = false;
            this.rpInsNav.MoreButtonSkin = "Button";
            this.rpInsNav.Name = "rpInsNav";
            this.rpInsNav.OverFlowModeArrowHeight = 46;
            this.rpInsNav.OverFlowModeTextHeight = 14;
            this.rpInsNav.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.rpInsNav.Size = new System.Drawing.Size(103, 100);
            this.rpInsNav.SkinName = "GBNavigationsBKG";
            this.rpInsNav.TabIndex = 4;
            this.rpInsNav.TabStop = false;
            this.rpInsNav.Text = "Navigations";
            // 
            // RbInsBookmark
            // 
            this.RbInsBookmark.ArrowAreaSkin = "";
            this.RbInsBookmark.Enabled = false;
            this.RbInsBookmark.ForeColor = Color.FromArgb(59, 59, 59);
            this.RbInsBookmark.LargeModeArrowAreaHeight = 14;
            this.RbInsBookmark.LargeModeControlHeight = 66;
            this.RbInsBookmark.LargeModeControlWidth = 55;
            this.RbInsBookmark.LargeModeTextAreaHeight = 14;
            this.RbInsBookmark.Location = new System.Drawing.Point(2, 2);
            this.RbInsBookmark.Name = "RbInsBookmark";
            this.RbInsBookmark.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.RbInsBookmark.RibbonGlyphSkins = "InsBookmarkGlyph";
            this.RbInsBookmark.TabIndex = 1;
            this.RbInsBookmark.TabStop = true;
            this.RbInsBookmark.Text = "Bookmark";
            this.RbInsBookmark.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.RbInsBookmark.ToolTip = "Add a bookmark in the document.";
            this.RbInsBookmark.Click += new System.EventHandler(this.InsertBookmark_Click);
            // 
            // rbInsertLink
            // 
            this.rbInsertLink.ArrowAreaSkin = "ArrowGlyph";
            this.rbInsertLink.CheckAsPressed = false;
            this.rbInsertLink.DropDownMenuStrip = this.menuInsLink;
            this.rbInsertLink.Enabled = false;
            this.rbInsertLink.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsertLink.LargeModeArrowAreaHeight = 14;
            this.rbInsertLink.LargeModeControlHeight = 66;
            this.rbInsertLink.LargeModeTextAreaHeight = 14;
            this.rbInsertLink.Location = new System.Drawing.Point(57, 2);
            this.rbInsertLink.MediumModeTextAreaWidth = 0;
            this.rbInsertLink.Name = "rbInsertLink";
            this.rbInsertLink.RibbonBackgroundSkins = "SplitBtnBKG";
            this.rbInsertLink.RibbonGlyphSkins = "InsLinkGlyph";
            this.rbInsertLink.TabIndex = 2;
            this.rbInsertLink.TabStop = true;
            this.rbInsertLink.Text = "Link";
            this.rbInsertLink.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsertLink.ToolTip = "Insert a link to the current document, another document or a Web page.";
            this.rbInsertLink.Click += new System.EventHandler(this.rbInsertLink_Click);
            // 
            // rpInsWatermark
            // 
            this.rpInsWatermark.BottomLabelSkin = "";
            this.rpInsWatermark.DisabledSetDropDown = false;
            this.rpInsWatermark.Dock = System.Windows.Forms.DockStyle.Left;
            this.rpInsWatermark.ForeColor = Color.FromArgb(102, 109, 124);
            this.rpInsWatermark.Items.Add(this.rbInsWatermark);
            this.rpInsWatermark.Location = new System.Drawing.Point(350, 0);
            this.rpInsWatermark.MoreBtnVisible = false;
            this.rpInsWatermark.MoreButtonSkin = "Button";
            this.rpInsWatermark.Name = "rpInsWatermark";
            this.rpInsWatermark.OverFlowModeArrowHeight = 46;
            this.rpInsWatermark.OverFlowModeTextHeight = 14;
            this.rpInsWatermark.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.rpInsWatermark.Size = new System.Drawing.Size(68, 100);
            this.rpInsWatermark.SkinName = "GBWatermarkBKG";
            this.rpInsWatermark.TabIndex = 3;
            this.rpInsWatermark.TabStop = false;
            this.rpInsWatermark.Text = "Watermark";
            // 
            // rbInsWatermark
            // 
            this.rbInsWatermark.ArrowAreaSkin = "ArrowGlyph";
            this.rbInsWatermark.CheckAsPressed = false;
            this.rbInsWatermark.DropDownMenuStrip = this.MenuWatermark;
            this.rbInsWatermark.Enabled = false;
            this.rbInsWatermark.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsWatermark.LargeModeArrowAreaHeight = 14;
            this.rbInsWatermark.LargeModeControlHeight = 66;
            this.rbInsWatermark.LargeModeControlWidth = 62;
            this.rbInsWatermark.LargeModeTextAreaHeight = 14;
            this.rbInsWatermark.Location = new System.Drawing.Point(2, 2);
            this.rbInsWatermark.MediumModeTextAreaWidth = 0;
            this.rbInsWatermark.Name = "rbInsWatermark";
            this.rbInsWatermark.RibbonBackgroundSkins = "SplitBtnBKG";
            this.rbInsWatermark.RibbonGlyphSkins = "InsWatermarkGlyph";
            this.rbInsWatermark.TabIndex = 1;
            this.rbInsWatermark.TabStop = true;
            this.rbInsWatermark.Text = "Watermark";
            this.rbInsWatermark.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsWatermark.ToolTip = "Insert watermark to the document.";
            this.rbInsWatermark.Click += new System.EventHandler(this.rbInsWatermark_Click);
            // 
            // rbGbCnerInsRegister
            // 
            this.rbGbCnerInsRegister.BottomLabelSkin = "";
            this.rbGbCnerInsRegister.DisabledSetDropDown = false;
            this.rbGbCnerInsRegister.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbGbCnerInsRegister.ForeColor = Color.FromArgb(102, 109, 124);
            this.rbGbCnerInsRegister.Items.Add(this.rbInsPurchase);
            this.rbGbCnerInsRegister.Items.Add(this.rbInsRegister);
            this.rbGbCnerInsRegister.Location = new System.Drawing.Point(67, 0);
            this.rbGbCnerInsRegister.MoreBtnVisible = false;
            this.rbGbCnerInsRegister.MoreButtonSkin = "Button";
            this.rbGbCnerInsRegister.Name = "rbGbCnerInsRegister";
            this.rbGbCnerInsRegister.OverFlowModeArrowHeight = 46;
            this.rbGbCnerInsRegister.OverFlowModeTextHeight = 14;
            this.rbGbCnerInsRegister.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            this.rbGbCnerInsRegister.Size = new System.Drawing.Size(133, 100);
            this.rbGbCnerInsRegister.SkinName = "RpBkgLeft";
            this.rbGbCnerInsRegister.TabIndex = 2;
            this.rbGbCnerInsRegister.TabStop = false;
            // 
            // rbInsPurchase
            // 
            this.rbInsPurchase.ArrowAreaSkin = "";
            this.rbInsPurchase.DropDownMenuStrip = this.menuTextBox;
            this.rbInsPurchase.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsPurchase.IsWordWrap = true;
            this.rbInsPurchase.LargeModeArrowAreaHeight = 14;
            this.rbInsPurchase.LargeModeControlHeight = 66;
            this.rbInsPurchase.LargeModeControlWidth = 53;
            this.rbInsPurchase.LargeModeTextAreaHeight = 14;
            this.rbInsPurchase.Location = new System.Drawing.Point(4, 4);
            this.rbInsPurchase.Name = "rbInsPurchase";
            this.rbInsPurchase.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbInsPurchase.RibbonGlyphSkins = "PurchaseGlyph";
            this.rbInsPurchase.SizeDefinition = "Large";
            this.rbInsPurchase.TabIndex = 2;
            this.rbInsPurchase.TabStop = true;
            this.rbInsPurchase.Text = "Purchase";
            this.rbInsPurchase.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsPurchase.Click += new System.EventHandler(this.rbPurchase_Click);
            // 
            // rbInsRegister
            // 
            this.rbInsRegister.ArrowAreaSkin = "";
            this.rbInsRegister.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsRegister.LargeModeArrowAreaHeight = 14;
            this.rbInsRegister.LargeModeControlHeight = 66;
            this.rbInsRegister.LargeModeControlWidth = 73;
            this.rbInsRegister.LargeModeTextAreaHeight = 14;
            this.rbInsRegister.Location = new System.Drawing.Point(57, 4);
            this.rbInsRegister.Name = "rbInsRegister";
            this.rbInsRegister.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbInsRegister.RibbonGlyphSkins = "RegisterGlyph";
            this.rbInsRegister.TabIndex = 1;
            this.rbInsRegister.TabStop = true;
            this.rbInsRegister.Text = "Register Now";
            this.rbInsRegister.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsRegister.ToolTip = "Register Syromex PDF Editor.";
            this.rbInsRegister.Click += new System.EventHandler(this.rbHomeRegiste_Click);
            // 
            // rbGbCnerInsFeedBack
            // 
            this.rbGbCnerInsFeedBack.BackColor = System.Drawing.Color.Transparent;
            this.rbGbCnerInsFeedBack.BottomLabelSkin = "";
            this.rbGbCnerInsFeedBack.DisabledSetDropDown = false;
            this.rbGbCnerInsFeedBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbGbCnerInsFeedBack.ForeColor = Color.FromArgb(102, 109, 124);
            this.rbGbCnerInsFeedBack.Items.Add(this.rbInsFeedBack);
            this.rbGbCnerInsFeedBack.Location = new System.Drawing.Point(0, 0);
            this.rbGbCnerInsFeedBack.MoreBtnVisible = false;
            this.rbGbCnerInsFeedBack.MoreButtonSkin = "Button";
            this.rbGbCnerInsFeedBack.Name = "rbGbCnerInsFeedBack";
            this.rbGbCnerInsFeedBack.OverFlowModeArrowHeight = 46;
            this.rbGbCnerInsFeedBack.OverFlowModeTextHeight = 14;
            this.rbGbCnerInsFeedBack.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            this.rbGbCnerInsFeedBack.Size = new System.Drawing.Size(67, 100);
            this.rbGbCnerInsFeedBack.SkinName = "RpBkgLeft";
            this.rbGbCnerInsFeedBack.TabIndex = 3;
            this.rbGbCnerInsFeedBack.TabStop = false;
            this.rbGbCnerInsFeedBack.Text = "Support";
            // 
            // rbInsFeedBack
            // 
            this.rbInsFeedBack.ArrowAreaSkin = "";
            this.rbInsFeedBack.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsFeedBack.LargeModeArrowAreaHeight = 14;
            this.rbInsFeedBack.LargeModeControlHeight = 66;
            this.rbInsFeedBack.LargeModeControlWidth = 55;
            this.rbInsFeedBack.LargeModeTextAreaHeight = 14;
            this.rbInsFeedBack.Location = new System.Drawing.Point(4, 4);
            this.rbInsFeedBack.Name = "rbInsFeedBack";
            this.rbInsFeedBack.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbInsFeedBack.RibbonGlyphSkins = "FeedbackGlyph";
            this.rbInsFeedBack.TabStop = true;
            this.rbInsFeedBack.Text = "Feedback";
            this.rbInsFeedBack.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsFeedBack.Click += new System.EventHandler(this.FeedBack_Click);
            // 
            // rbGbCnerInsUpgrade
            // 
            this.rbGbCnerInsUpgrade.BottomLabelSkin = "";
            this.rbGbCnerInsUpgrade.DisabledSetDropDown = false;
            this.rbGbCnerInsUpgrade.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbGbCnerInsUpgrade.ForeColor = Color.FromArgb(102, 109, 124);
            this.rbGbCnerInsUpgrade.Items.Add(this.rbInsUpgrade);
            this.rbGbCnerInsUpgrade.Location = new System.Drawing.Point(-76, 0);
            this.rbGbCnerInsUpgrade.MoreBtnVisible = false;
            this.rbGbCnerInsUpgrade.MoreButtonSkin = "Button";
            this.rbGbCnerInsUpgrade.Name = "rbGbCnerInsUpgrade";
            this.rbGbCnerInsUpgrade.OverFlowModeArrowHeight = 46;
            this.rbGbCnerInsUpgrade.OverFlowModeTextHeight = 14;
            this.rbGbCnerInsUpgrade.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            this.rbGbCnerInsUpgrade.Size = new System.Drawing.Size(76, 100);
            this.rbGbCnerInsUpgrade.SkinName = "RpBkgLeft";
            this.rbGbCnerInsUpgrade.TabIndex = 7;
            this.rbGbCnerInsUpgrade.TabStop = false;
            this.rbGbCnerInsUpgrade.Text = "Upgrade";
            this.rbGbCnerInsUpgrade.Visible = false;
            // 
            // rbInsUpgrade
            // 
            this.rbInsUpgrade.ArrowAreaSkin = "";
            this.rbInsUpgrade.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbInsUpgrade.IsWordWrap = true;
            this.rbInsUpgrade.LargeModeArrowAreaHeight = 14;
            this.rbInsUpgrade.LargeModeControlHeight = 66;
            this.rbInsUpgrade.LargeModeControlWidth = 63;
            this.rbInsUpgrade.LargeModeTextAreaHeight = 14;
            this.rbInsUpgrade.Location = new System.Drawing.Point(4, 4);
            this.rbInsUpgrade.Name = "rbInsUpgrade";
            this.rbInsUpgrade.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbInsUpgrade.RibbonGlyphSkins = "UpgradeGlyph";
            this.rbInsUpgrade.TabIndex = 1;
            this.rbInsUpgrade.TabStop = true;
            this.rbInsUpgrade.Text = "Upgrade to/nFull Version";
            this.rbInsUpgrade.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbInsUpgrade.Click += new System.EventHandler(this.rbHomeUpgrade_Click);
            // 
            // tpPages
            // 
            this.tpPages.GControls.Add(this.rbGbCnerPagesRegister);
            this.tpPages.GControls.Add(this.rbGbCnerPages);
            this.tpPages.GControls.Add(this.rbGbCnerPageFeedBack);
            this.tpPages.GControls.Add(this.rbGbCnerPageUpgrade);
            this.tpPages.Name = "tpPages";
            this.tpPages.Text = "Pages";
            // 
            // rbGbCnerPagesRegister
            // 
            this.rbGbCnerPagesRegister.BottomLabelSkin = "";
            this.rbGbCnerPagesRegister.DisabledSetDropDown = false;
            this.rbGbCnerPagesRegister.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbGbCnerPagesRegister.ForeColor = Color.FromArgb(102, 109, 124);
            this.rbGbCnerPagesRegister.Items.Add(this.rbPagesPurchase);
            this.rbGbCnerPagesRegister.Items.Add(this.rbPagesRegister);
            this.rbGbCnerPagesRegister.Location = new System.Drawing.Point(67, 0);
            this.rbGbCnerPagesRegister.MoreBtnVisible = false;
            this.rbGbCnerPagesRegister.MoreButtonSkin = "Button";
            this.rbGbCnerPagesRegister.Name = "rbGbCnerPagesRegister";
            this.rbGbCnerPagesRegister.OverFlowModeArrowHeight = 46;
            this.rbGbCnerPagesRegister.OverFlowModeTextHeight = 14;
            this.rbGbCnerPagesRegister.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            this.rbGbCnerPagesRegister.Size = new System.Drawing.Size(133, 100);
            this.rbGbCnerPagesRegister.SkinName = "RpBkgLeft";
            this.rbGbCnerPagesRegister.TabIndex = 3;
            this.rbGbCnerPagesRegister.TabStop = false;
            // 
            // rbPagesPurchase
            // 
            this.rbPagesPurchase.ArrowAreaSkin = "";
            this.rbPagesPurchase.DropDownMenuStrip = this.menuTextBox;
            this.rbPagesPurchase.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPagesPurchase.IsWordWrap = true;
            this.rbPagesPurchase.LargeModeArrowAreaHeight = 14;
            this.rbPagesPurchase.LargeModeControlHeight = 66;
            this.rbPagesPurchase.LargeModeControlWidth = 53;
            this.rbPagesPurchase.LargeModeTextAreaHeight = 14;
            this.rbPagesPurchase.Location = new System.Drawing.Point(4, 4);
            this.rbPagesPurchase.Name = "rbPagesPurchase";
            this.rbPagesPurchase.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPagesPurchase.RibbonGlyphSkins = "PurchaseGlyph";
            this.rbPagesPurchase.SizeDefinition = "Large";
            this.rbPagesPurchase.TabIndex = 2;
            this.rbPagesPurchase.TabStop = true;
            this.rbPagesPurchase.Text = "Purchase";
            this.rbPagesPurchase.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPagesPurchase.Click += new System.EventHandler(this.rbPurchase_Click);
            // 
            // rbPagesRegister
            // 
            this.rbPagesRegister.ArrowAreaSkin = "";
            this.rbPagesRegister.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPagesRegister.LargeModeArrowAreaHeight = 14;
            this.rbPagesRegister.LargeModeControlHeight = 66;
            this.rbPagesRegister.LargeModeControlWidth = 73;
            this.rbPagesRegister.LargeModeTextAreaHeight = 14;
            this.rbPagesRegister.Location = new System.Drawing.Point(57, 4);
            this.rbPagesRegister.Name = "rbPagesRegister";
            this.rbPagesRegister.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPagesRegister.RibbonGlyphSkins = "RegisterGlyph";
            this.rbPagesRegister.TabIndex = 1;
            this.rbPagesRegister.TabStop = true;
            this.rbPagesRegister.Text = "Register Now";
            this.rbPagesRegister.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPagesRegister.ToolTip = "Register Syromex PDF Editor.";
            this.rbPagesRegister.Click += new System.EventHandler(this.rbHomeRegiste_Click);
            // 
            // rbGbCnerPages
            // 
            this.rbGbCnerPages.DefaultScrollButtonWidth = 13;
            this.rbGbCnerPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbGbCnerPages.GControls.Add(this.rpPagesPages);
            this.rbGbCnerPages.GControls.Add(this.rpPagesDoc);
            this.rbGbCnerPages.Location = new System.Drawing.Point(0, 0);
            this.rbGbCnerPages.Margin = new System.Windows.Forms.Padding(0);
            this.rbGbCnerPages.Name = "rbGbCnerPages";
            this.rbGbCnerPages.ReduceOrder = "rpPagesPages,rpPagesPages,rpPagesPages,rpPagesDoc,rpPagesDoc,rpPagesDoc";
            this.rbGbCnerPages.ScrollBars = DORLAVIO.Ctrls.GScrollBars.None;
            this.rbGbCnerPages.Size = new System.Drawing.Size(740, 100);
            this.rbGbCnerPages.Skins = "RpTopBkg";
            this.rbGbCnerPages.TabStop = false;
            this.rbGbCnerPages.Text = "ribbonGroupBoxContainer1";
            // 
            // rpPagesPages
            // 
            this.rpPagesPages.BottomLabelSkin = "";
            this.rpPagesPages.DisabledSetDropDown = false;
            this.rpPagesPages.Dock = System.Windows.Forms.DockStyle.Left;
            this.rpPagesPages.ForeColor = Color.FromArgb(102, 109, 124);
            this.rpPagesPages.Items.Add(this.rbPagesDel);
            this.rpPagesPages.Items.Add(this.rbPagesExtract);
            this.rpPagesPages.Items.Add(this.rbPagesCrop);
            this.rpPagesPages.Items.Add(this.rbPageRotate);
            this.rpPagesPages.Location = new System.Drawing.Point(0, 0);
            this.rpPagesPages.MoreBtnVisible = false;
            this.rpPagesPages.MoreButtonSkin = "Button";
            this.rpPagesPages.Name = "rpPagesPages";
            this.rpPagesPages.OverFlowModeArrowHeight = 46;
            this.rpPagesPages.OverFlowModeTextHeight = 14;
            this.rpPagesPages.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.rpPagesPages.Size = new System.Drawing.Size(212, 100);
            this.rpPagesPages.SkinName = "GBPagePagesBKG";
            this.rpPagesPages.TabIndex = 5;
            this.rpPagesPages.TabStop = false;
            this.rpPagesPages.Text = "Pages";
            // 
            // rbPagesDel
            // 
            this.rbPagesDel.ArrowAreaSkin = "";
            this.rbPagesDel.Enabled = false;
            this.rbPagesDel.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPagesDel.IsWordWrap = true;
            this.rbPagesDel.LargeModeArrowAreaHeight = 14;
            this.rbPagesDel.LargeModeControlHeight = 66;
            this.rbPagesDel.LargeModeTextAreaHeight = 14;
            this.rbPagesDel.Location = new System.Drawing.Point(2, 2);
            this.rbPagesDel.Name = "rbPagesDel";
            this.rbPagesDel.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPagesDel.RibbonGlyphSkins = "DocDelGlyph";
            this.rbPagesDel.TabIndex = 4;
            this.rbPagesDel.TabStop = true;
            this.rbPagesDel.Text = "Delete/nPage";
            this.rbPagesDel.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPagesDel.ToolTip = "Delete pages from the document.";
            this.rbPagesDel.Click += new System.EventHandler(this.rbPagesDel_Click);
            // 
            // rbPagesExtract
            // 
            this.rbPagesExtract.ArrowAreaSkin = "";
            this.rbPagesExtract.Enabled = false;
            this.rbPagesExtract.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPagesExtract.IsWordWrap = true;
            this.rbPagesExtract.LargeModeArrowAreaHeight = 14;
            this.rbPagesExtract.LargeModeControlHeight = 66;
            this.rbPagesExtract.LargeModeControlWidth = 44;
            this.rbPagesExtract.LargeModeTextAreaHeight = 14;
            this.rbPagesExtract.Location = new System.Drawing.Point(44, 2);
            this.rbPagesExtract.Name = "rbPagesExtract";
            this.rbPagesExtract.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPagesExtract.RibbonGlyphSkins = "DocExtractGlyph";
            this.rbPagesExtract.TabIndex = 3;
            this.rbPagesExtract.TabStop = true;
            this.rbPagesExtract.Text = "Extract/nPage";
            this.rbPagesExtract.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPagesExtract.ToolTip = "Extract a range of pages from the document.";
            this.rbPagesExtract.Click += new System.EventHandler(this.rbPagesExtract_Click);
            // 
            // rbPagesCrop
            // 
            this.rbPagesCrop.ArrowAreaSkin = "";
            this.rbPagesCrop.Enabled = false;
            this.rbPagesCrop.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPagesCrop.IsWordWrap = true;
            this.rbPagesCrop.LargeModeArrowAreaHeight = 14;
            this.rbPagesCrop.LargeModeControlHeight = 66;
            this.rbPagesCrop.LargeModeTextAreaHeight = 14;
            this.rbPagesCrop.Location = new System.Drawing.Point(88, 2);
            this.rbPagesCrop.Name = "rbPagesCrop";
            this.rbPagesCrop.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPagesCrop.RibbonGlyphSkins = "DocCropGlyph";
            this.rbPagesCrop.TabIndex = 5;
            this.rbPagesCrop.TabStop = true;
            this.rbPagesCrop.Text = "Crop/nPage";
            this.rbPagesCrop.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPagesCrop.ToolTip = "Click and select area and then double-click on the crop area and specify which pages to crop.";
            this.rbPagesCrop.CheckedChanged += new System.EventHandler(this.rbPagesCrop_CheckedChanged);
            this.rbPagesCrop.Click += new System.EventHandler(this.rbPagesCrop_Click);
            // 
            // rbPageRotate
            // 
            this.rbPageRotate.ArrowAreaSkin = "";
            this.rbPageRotate.Enabled = false;
            this.rbPageRotate.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPageRotate.IsWordWrap = true;
            this.rbPageRotate.LargeModeArrowAreaHeight = 14;
            this.rbPageRotate.LargeModeControlHeight = 66;
            this.rbPageRotate.LargeModeTextAreaHeight = 14;
            this.rbPageRotate.Location = new System.Drawing.Point(130, 2);
            this.rbPageRotate.Name = "rbPageRotate";
            this.rbPageRotate.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPageRotate.RibbonGlyphSkins = "PagesRotateGlyph";
            this.rbPageRotate.TabIndex = 6;
            this.rbPageRotate.TabStop = true;
            this.rbPageRotate.Text = "Rotate/nPage";
            this.rbPageRotate.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPageRotate.ToolTip = "Rotate one or more pages of the PDF file.";
            this.rbPageRotate.Click += new System.EventHandler(this.rbPageRotate_Click);
            // 
            // rpPagesDoc
            // 
            this.rpPagesDoc.BottomLabelSkin = "";
            this.rpPagesDoc.DisabledSetDropDown = false;
            this.rpPagesDoc.Dock = System.Windows.Forms.DockStyle.Left;
            this.rpPagesDoc.ForeColor = Color.FromArgb(102, 109, 124);
            this.rpPagesDoc.Items.Add(this.rbPagesMerge);
            this.rpPagesDoc.Items.Add(this.rbPagesSplit);
            this.rpPagesDoc.Location = new System.Drawing.Point(212, 0);
            this.rpPagesDoc.MoreBtnVisible = false;
            this.rpPagesDoc.MoreButtonSkin = "Button";
            this.rpPagesDoc.Name = "rpPagesDoc";
            this.rpPagesDoc.OverFlowModeArrowHeight = 46;
            this.rpPagesDoc.OverFlowModeTextHeight = 14;
            this.rpPagesDoc.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.rpPagesDoc.Size = new System.Drawing.Size(121, 100);
            this.rpPagesDoc.SkinName = "GBDocumentsBKG";
            this.rpPagesDoc.TabIndex = 6;
            this.rpPagesDoc.TabStop = false;
            this.rpPagesDoc.Text = "Documents";
            // 
            // rbPagesMerge
            // 
            this.rbPagesMerge.ArrowAreaSkin = "";
            this.rbPagesMerge.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPagesMerge.IsWordWrap = true;
            this.rbPagesMerge.LargeModeArrowAreaHeight = 14;
            this.rbPagesMerge.LargeModeControlHeight = 66;
            this.rbPagesMerge.LargeModeControlWidth = 57;
            this.rbPagesMerge.LargeModeTextAreaHeight = 14;
            this.rbPagesMerge.Location = new System.Drawing.Point(2, 2);
            this.rbPagesMerge.Name = "rbPagesMerge";
            this.rbPagesMerge.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPagesMerge.RibbonGlyphSkins = "DocMergeGlyph";
            this.rbPagesMerge.TabIndex = 1;
            this.rbPagesMerge.TabStop = true;
            this.rbPagesMerge.Text = "Merge/nDocument";
            this.rbPagesMerge.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPagesMerge.ToolTip = "Combine multiple PDF files into a single PDF document.";
            this.rbPagesMerge.Click += new System.EventHandler(this.rbPagesMerge_Click);
            // 
            // rbPagesSplit
            // 
            this.rbPagesSplit.ArrowAreaSkin = "";
            this.rbPagesSplit.Enabled = false;
            this.rbPagesSplit.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPagesSplit.IsWordWrap = true;
            this.rbPagesSplit.LargeModeArrowAreaHeight = 14;
            this.rbPagesSplit.LargeModeControlHeight = 66;
            this.rbPagesSplit.LargeModeControlWidth = 57;
            this.rbPagesSplit.LargeModeTextAreaHeight = 14;
            this.rbPagesSplit.Location = new System.Drawing.Point(59, 2);
            this.rbPagesSplit.Name = "rbPagesSplit";
            this.rbPagesSplit.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPagesSplit.RibbonGlyphSkins = "DocSplitGlyph";
            this.rbPagesSplit.TabIndex = 2;
            this.rbPagesSplit.TabStop = true;
            this.rbPagesSplit.Text = "Split/nDocument";
            this.rbPagesSplit.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPagesSplit.ToolTip = "Split a single PDF document into multiple PDF files.";
            this.rbPagesSplit.Click += new System.EventHandler(this.rbPagesSplit_Click);
            // 
            // rbGbCnerPageFeedBack
            // 
            this.rbGbCnerPageFeedBack.BackColor = System.Drawing.Color.Transparent;
            this.rbGbCnerPageFeedBack.BottomLabelSkin = "";
            this.rbGbCnerPageFeedBack.DisabledSetDropDown = false;
            this.rbGbCnerPageFeedBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbGbCnerPageFeedBack.ForeColor = Color.FromArgb(102, 109, 124);
            this.rbGbCnerPageFeedBack.Items.Add(this.rbPageFeedBack);
            this.rbGbCnerPageFeedBack.Location = new System.Drawing.Point(0, 0);
            this.rbGbCnerPageFeedBack.MoreBtnVisible = false;
            this.rbGbCnerPageFeedBack.MoreButtonSkin = "Button";
            this.rbGbCnerPageFeedBack.Name = "rbGbCnerPageFeedBack";
            this.rbGbCnerPageFeedBack.OverFlowModeArrowHeight = 46;
            this.rbGbCnerPageFeedBack.OverFlowModeTextHeight = 14;
            this.rbGbCnerPageFeedBack.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            this.rbGbCnerPageFeedBack.Size = new System.Drawing.Size(67, 100);
            this.rbGbCnerPageFeedBack.SkinName = "RpBkgLeft";
            this.rbGbCnerPageFeedBack.TabIndex = 4;
            this.rbGbCnerPageFeedBack.TabStop = false;
            this.rbGbCnerPageFeedBack.Text = "Support";
            // 
            // rbPageFeedBack
            // 
            this.rbPageFeedBack.ArrowAreaSkin = "";
            this.rbPageFeedBack.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPageFeedBack.LargeModeArrowAreaHeight = 14;
            this.rbPageFeedBack.LargeModeControlHeight = 66;
            this.rbPageFeedBack.LargeModeControlWidth = 55;
            this.rbPageFeedBack.LargeModeTextAreaHeight = 14;
            this.rbPageFeedBack.Location = new System.Drawing.Point(4, 4);
            this.rbPageFeedBack.Name = "rbPageFeedBack";
            this.rbPageFeedBack.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPageFeedBack.RibbonGlyphSkins = "FeedbackGlyph";
            this.rbPageFeedBack.TabStop = true;
            this.rbPageFeedBack.Text = "Feedback";
            this.rbPageFeedBack.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPageFeedBack.Click += new System.EventHandler(this.FeedBack_Click);
            // 
            // rbGbCnerPageUpgrade
            // 
            this.rbGbCnerPageUpgrade.BottomLabelSkin = "";
            this.rbGbCnerPageUpgrade.DisabledSetDropDown = false;
            this.rbGbCnerPageUpgrade.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbGbCnerPageUpgrade.ForeColor = Color.FromArgb(102, 109, 124);
            this.rbGbCnerPageUpgrade.Items.Add(this.rbPageUpgrade);
            this.rbGbCnerPageUpgrade.Location = new System.Drawing.Point(-76, 0);
            this.rbGbCnerPageUpgrade.MoreBtnVisible = false;
            this.rbGbCnerPageUpgrade.MoreButtonSkin = "Button";
            this.rbGbCnerPageUpgrade.Name = "rbGbCnerPageUpgrade";
            this.rbGbCnerPageUpgrade.OverFlowModeArrowHeight = 46;
            this.rbGbCnerPageUpgrade.OverFlowModeTextHeight = 14;
            this.rbGbCnerPageUpgrade.Padding = new System.Windows.Forms.Padding(4, 4, 2, 0);
            this.rbGbCnerPageUpgrade.Size = new System.Drawing.Size(76, 100);
            this.rbGbCnerPageUpgrade.SkinName = "RpBkgLeft";
            this.rbGbCnerPageUpgrade.TabIndex = 7;
            this.rbGbCnerPageUpgrade.TabStop = false;
            this.rbGbCnerPageUpgrade.Text = "Upgrade";
            this.rbGbCnerPageUpgrade.Visible = false;
            // 
            // rbPageUpgrade
            // 
            this.rbPageUpgrade.ArrowAreaSkin = "";
            this.rbPageUpgrade.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbPageUpgrade.IsWordWrap = true;
            this.rbPageUpgrade.LargeModeArrowAreaHeight = 14;
            this.rbPageUpgrade.LargeModeControlHeight = 66;
            this.rbPageUpgrade.LargeModeControlWidth = 63;
            this.rbPageUpgrade.LargeModeTextAreaHeight = 14;
            this.rbPageUpgrade.Location = new System.Drawing.Point(4, 4);
            this.rbPageUpgrade.Name = "rbPageUpgrade";
            this.rbPageUpgrade.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbPageUpgrade.RibbonGlyphSkins = "UpgradeGlyph";
            this.rbPageUpgrade.TabIndex = 1;
            this.rbPageUpgrade.TabStop = true;
            this.rbPageUpgrade.Text = "Upgrade to/nFull Version";
            this.rbPageUpgrade.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbPageUpgrade.Click += new System.EventHandler(this.rbHomeUpgrade_Click);
            // 
            // tpView
            // 
            this.tpView.GControls.Add(this.rbGbCnerView);
            this.tpView.GControls.Add(this.rbGbCnerViewRegister);
            this.tpView.GControls.Add(this.rbGbCnerViewFeedBack);
            this.tpView.GControls.Add(this.rbGbCnerViewUpgrade);
            this.tpView.Name = "tpView";
            this.tpView.Text = "View";
            // 
            // rbGbCnerView
            // 
            this.rbGbCnerView.DefaultScrollButtonWidth = 13;
            this.rbGbCnerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbGbCnerView.GControls.Add(this.rpViewDisplay);
            this.rbGbCnerView.GControls.Add(this.rpViewZoom);
            this.rbGbCnerView.GControls.Add(this.rpViewView);
            this.rbGbCnerView.GControls.Add(this.rpViewWindow);
            this.rbGbCnerView.Location = new System.Drawing.Point(0, 0);
            this.rbGbCnerView.Margin = new System.Windows.Forms.Padding(0);
            this.rbGbCnerView.Name = "rbGbCnerView";
            this.rbGbCnerView.ReduceOrder = "rpViewDisplay,rpViewDisplay,rpViewDisplay,rpViewZoom,rpViewZoom,rpViewZoom,rpViewV" +
    "iew,rpViewView,rpViewView,rpViewWindow,rpViewWindow,rpViewWindow";
            this.rbGbCnerView.ScrollBars = DORLAVIO.Ctrls.GScrollBars.None;
            this.rbGbCnerView.Size = new System.Drawing.Size(740, 100);
            this.rbGbCnerView.Skins = "RpTopBkg";
            this.rbGbCnerView.TabStop = false;
            // 
            // rpViewDisplay
            // 
            this.rpViewDisplay.BottomLabelSkin = "";
            this.rpViewDisplay.DisabledSetDropDown = false;
            this.rpViewDisplay.Dock = System.Windows.Forms.DockStyle.Left;
            this.rpViewDisplay.ForeColor = Color.FromArgb(102, 109, 124);
            this.rpViewDisplay.Items.Add(this.rbViewSingle);
            this.rpViewDisplay.Items.Add(this.rbViewContinuous);
            this.rpViewDisplay.Items.Add(this.rbViewFacing);
            this.rpViewDisplay.Items.Add(this.rbViewFaContiuous);
            this.rpViewDisplay.Location = new System.Drawing.Point(0, 0);
            this.rpViewDisplay.MoreBtnVisible = false;
            this.rpViewDisplay.MoreButtonSkin = "Button";
            this.rpViewDisplay.Name = "rpViewDisplay";
            this.rpViewDisplay.OverFlowModeArrowHeight = 46;
            this.rpViewDisplay.OverFlowModeTextHeight = 14;
            this.rpViewDisplay.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.rpViewDisplay.Size = new System.Drawing.Size(219, 100);
            this.rpViewDisplay.SkinName = "GBPageDisplayBKG";
            this.rpViewDisplay.TabIndex = 1;
            this.rpViewDisplay.TabStop = false;
            this.rpViewDisplay.Text = "Page Display";
            // 
            // rbViewSingle
            // 
            this.rbViewSingle.ArrowAreaSkin = "";
            this.rbViewSingle.AutoCheck = true;
            this.rbViewSingle.CheckAsPressed = false;
            this.rbViewSingle.Enabled = false;
            this.rbViewSingle.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbViewSingle.GroupIndex = 2;
            this.rbViewSingle.LargeModeArrowAreaHeight = 14;
            this.rbViewSingle.LargeModeControlHeight = 66;
            this.rbViewSingle.LargeModeTextAreaHeight = 14;
            this.rbViewSingle.Location = new System.Drawing.Point(2, 2);
            this.rbViewSingle.Name = "rbViewSingle";
            this.rbViewSingle.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbViewSingle.RibbonGlyphSkins = "ViewSingleGlyph";
            this.rbViewSingle.SizeDefinition = "Large";
            this.rbViewSingle.TabIndex = 1;
            this.rbViewSingle.TabStop = true;
            this.rbViewSingle.Text = "Single";
            this.rbViewSingle.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbViewSingle.ToolTip = "Show single page in the window.";
            this.rbViewSingle.Click += new System.EventHandler(this.rbViewSingle_Click);
            // 
            // rbViewContinuous
            // 
            this.rbViewContinuous.ArrowAreaSkin = "";
            this.rbViewContinuous.AutoCheck = true;
            this.rbViewContinuous.CheckAsPressed = false;
            this.rbViewContinuous.Checked = true;
            this.rbViewContinuous.Enabled = false;
            this.rbViewContinuous.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbViewContinuous.GroupIndex = 2;
            this.rbViewContinuous.LargeModeArrowAreaHeight = 14;
            this.rbViewContinuous.LargeModeControlHeight = 66;
            this.rbViewContinuous.LargeModeControlWidth = 63;
            this.rbViewContinuous.LargeModeTextAreaHeight = 14;
            this.rbViewContinuous.Location = new System.Drawing.Point(44, 2);
            this.rbViewContinuous.Name = "rbViewContinuous";
            this.rbViewContinuous.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbViewContinuous.RibbonGlyphSkins = "ViewContinuousGlyph";
            this.rbViewContinuous.SizeDefinition = "Large";
            this.rbViewContinuous.TabIndex = 2;
            this.rbViewContinuous.TabStop = true;
            this.rbViewContinuous.Text = "Continuous";
            this.rbViewContinuous.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbViewContinuous.ToolTip = "Show the pages in one long column and scroll through pages continuously.";
            this.rbViewContinuous.Click += new System.EventHandler(this.rbViewContinuous_Click);
            // 
            // rbViewFacing
            // 
            this.rbViewFacing.ArrowAreaSkin = "";
            this.rbViewFacing.AutoCheck = true;
            this.rbViewFacing.CheckAsPressed = false;
            this.rbViewFacing.Enabled = false;
            this.rbViewFacing.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbViewFacing.GroupIndex = 2;
            this.rbViewFacing.LargeModeArrowAreaHeight = 14;
            this.rbViewFacing.LargeModeControlHeight = 66;
            this.rbViewFacing.LargeModeTextAreaHeight = 14;
            this.rbViewFacing.Location = new System.Drawing.Point(107, 2);
            this.rbViewFacing.Name = "rbViewFacing";
            this.rbViewFacing.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbViewFacing.RibbonGlyphSkins = "ViewFacingGlyph";
            this.rbViewFacing.SizeDefinition = "Large";
            this.rbViewFacing.TabIndex = 3;
            this.rbViewFacing.TabStop = true;
            this.rbViewFacing.Text = "Facing";
            this.rbViewFacing.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbViewFacing.ToolTip = "Show two facing page in the window.";
            this.rbViewFacing.Click += new System.EventHandler(this.rbViewFacing_Click);
            // 
            // rbViewFaContiuous
            // 
            this.rbViewFaContiuous.ArrowAreaSkin = "";
            this.rbViewFaContiuous.AutoCheck = true;
            this.rbViewFaContiuous.CheckAsPressed = false;
            this.rbViewFaContiuous.Enabled = false;
            this.rbViewFaContiuous.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbViewFaContiuous.GroupIndex = 2;
            this.rbViewFaContiuous.IsWordWrap = true;
            this.rbViewFaContiuous.LargeModeArrowAreaHeight = 14;
            this.rbViewFaContiuous.LargeModeControlHeight = 66;
            this.rbViewFaContiuous.LargeModeControlWidth = 63;
            this.rbViewFaContiuous.LargeModeTextAreaHeight = 14;
            this.rbViewFaContiuous.Location = new System.Drawing.Point(149, 2);
            this.rbViewFaContiuous.Name = "rbViewFaContiuous";
            this.rbViewFaContiuous.RibbonBackgroundSkins = "CheckAsPressBtnBKG";
            this.rbViewFaContiuous.RibbonGlyphSkins = "ViewFacContinuousGlyph";
            this.rbViewFaContiuous.SizeDefinition = "Large";
            this.rbViewFaContiuous.TabIndex = 4;
            this.rbViewFaContiuous.TabStop = true;
            this.rbViewFaContiuous.Text = "Facing/nContinuous";
            this.rbViewFaContiuous.TextEffect = DORLAVIO.Forms.TextEffect.None;
            this.rbViewFaContiuous.ToolTip = "Show the pages in two long columns and scroll through pages continuously.";
            this.rbViewFaContiuous.Click += new System.EventHandler(this.rbViewFaContiuous_Click);
            // 
            // rpViewZoom
            // 
            this.rpViewZoom.BottomLabelSkin = "";
            this.rpViewZoom.DisabledSetDropDown = false;
            this.rpViewZoom.Dock = System.Windows.Forms.DockStyle.Left;
            this.rpViewZoom.ForeColor = Color.FromArgb(102, 109, 124);
            this.rpViewZoom.Items.Add(this.rbViewPercent);
            this.rpViewZoom.Items.Add(this.rbViewFitWidth);
            this.rpViewZoom.Items.Add(this.rbViewFitHeight);
            this.rpViewZoom.Items.Add(this.rbViewFitPage);
            this.rpViewZoom.Location = new System.Drawing.Point(219, 0);
            this.rpViewZoom.MoreBtnVisible = false;
            this.rpViewZoom.MoreButtonSkin = "Button";
            this.rpViewZoom.Name = "rpViewZoom";
            this.rpViewZoom.OverFlowModeArrowHeight = 46;
            this.rpViewZoom.OverFlowModeTextHeight = 14;
            this.rpViewZoom.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.rpViewZoom.Size = new System.Drawing.Size(166, 100);
            this.rpViewZoom.SkinName = "GBZoomBKG";
            this.rpViewZoom.TabIndex = 2;
            this.rpViewZoom.TabStop = false;
            this.rpViewZoom.Text = "Zoom";
            // 
            // rbViewPercent
            // 
            this.rbViewPercent.ArrowAreaSkin = "ArrowGlyph";
            this.rbViewPercent.CheckAsPressed = false;
            this.rbViewPercent.DropDownMenuStrip = this.menuZoom;
            this.rbViewPercent.Enabled = false;
            this.rbViewPercent.ForeColor = Color.FromArgb(59, 59, 59);
            this.rbViewPercent.LargeModeArrowAreaHeight = 14;
            this.rbViewPercent.LargeModeControlHeight = 66;
            this.rbViewPercent.LargeModeTextAreaHeight = 14;
            this.rbViewPercent.Location = new System.Drawing.Point(2, 2);
        }
    }
}
