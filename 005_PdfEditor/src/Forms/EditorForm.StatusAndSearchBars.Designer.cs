using System.Windows.Forms;

namespace PdfEditor.Forms
{
    public partial class EditorForm : BaseForm
    {
        private void InitializeComponentPart6()
        {
            this.btnPrevPage.Location = new System.Drawing.Point(34, 2);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(18, 18);
            this.btnPrevPage.TabIndex = 1;
            this.btnPrevPage.ToolTip = "Previous Page";
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnLastPage.BackgroundSkin = "NormalBtnBKG";
            this.btnLastPage.GlyphSkin = "IconbtnLastPage";
            this.btnLastPage.Location = new System.Drawing.Point(155, 2);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(18, 18);
            this.btnLastPage.TabIndex = 3;
            this.btnLastPage.ToolTip = "Last Page";
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // txtCurrPage
            // 
            this.txtCurrPage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtCurrPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrPage.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtCurrPage.Location = new System.Drawing.Point(58, 1);
            this.txtCurrPage.Margin = new System.Windows.Forms.Padding(0);
            this.txtCurrPage.MaxLength = 5;
            this.txtCurrPage.Name = "txtCurrPage";
            this.txtCurrPage.NumberOnly = true;
            this.txtCurrPage.Size = new System.Drawing.Size(38, 20);
            this.txtCurrPage.TabIndex = 2;
            this.txtCurrPage.TabStop = true;
            this.txtCurrPage.Text = "0";
            this.txtCurrPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurrPage.ToolTip = "Go to Page";
            this.txtCurrPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrPage_KeyDown);
            // 
            // lblTotalPages
            // 
            this.lblTotalPages.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblTotalPages.AutoSize = true;
            this.lblTotalPages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPages.Location = new System.Drawing.Point(108, 4);
            this.lblTotalPages.Name = "lblTotalPages";
            this.lblTotalPages.Size = new System.Drawing.Size(25, 13);
            this.lblTotalPages.Text = "886";
            this.lblTotalPages.SizeChanged += new System.EventHandler(this.lblTotalPages_SizeChanged);
            // 
            // lblSeparator
            // 
            this.lblSeparator.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.Location = new System.Drawing.Point(98, 4);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(11, 13);
            this.lblSeparator.Text = "/";
            // 
            // qatTop
            // 
            this.qatTop.DicMenuItem = null;
            this.qatTop.Location = new System.Drawing.Point(21, 0);
            this.qatTop.Name = "qatTop";
            this.qatTop.Size = new System.Drawing.Size(27, 25);
            this.qatTop.TabStop = false;
            // 
            // pnlProtectedView
            // 
            this.pnlProtectedView.BackColor = System.Drawing.Color.Khaki;
            this.pnlProtectedView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlProtectedView.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProtectedView.GControls.Add((DORLAVIO.Ctrls.GControl)(this.IconProtectedView));
            this.pnlProtectedView.GControls.Add((DORLAVIO.Ctrls.GControl)(this.lblProtectedView));
            this.pnlProtectedView.GControls.Add((DORLAVIO.Ctrls.GControl)(this.btnEnableEdit));
            this.pnlProtectedView.GControls.Add((DORLAVIO.Ctrls.GControl)(this.lblEnterPwd));
            this.pnlProtectedView.GControls.Add((DORLAVIO.Ctrls.GControl)(this.btnClose));
            this.pnlProtectedView.Location = new System.Drawing.Point(0, 150);
            this.pnlProtectedView.Name = "pnlProtectedView";
            this.pnlProtectedView.Size = new System.Drawing.Size(1016, 31);
            this.pnlProtectedView.Visible = false;
            // 
            // IconProtectedView
            // 
            this.IconProtectedView.Location = new System.Drawing.Point(10, 6);
            this.IconProtectedView.Name = "IconProtectedView";
            this.IconProtectedView.Size = new System.Drawing.Size(18, 20);
            this.IconProtectedView.SkinName = "ProtectedViewGlyph";
            // 
            // lblProtectedView
            // 
            this.lblProtectedView.AutoSize = true;
            this.lblProtectedView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProtectedView.Location = new System.Drawing.Point(33, 9);
            this.lblProtectedView.Name = "lblProtectedView";
            this.lblProtectedView.Size = new System.Drawing.Size(130, 13);
            this.lblProtectedView.Text = "Document Restriction";
            // 
            // btnEnableEdit
            // 
            this.btnEnableEdit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnEnableEdit.BackgroundSkin = "btnProtectedView";
            this.btnEnableEdit.Location = new System.Drawing.Point(790, 4);
            this.btnEnableEdit.Name = "btnEnableEdit";
            this.btnEnableEdit.Size = new System.Drawing.Size(160, 23);
            this.btnEnableEdit.Text = "Enable Editing";
            this.btnEnableEdit.Click += new System.EventHandler(this.btnEnableEdit_Click);
            this.btnEnableEdit.LocationChanged += new System.EventHandler(this.btnEnableEdit_LocationChanged);
            // 
            // lblEnterPwd
            // 
            this.lblEnterPwd.AutoEllipsis = true;
            this.lblEnterPwd.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lblEnterPwd.Location = new System.Drawing.Point(186, 9);
            this.lblEnterPwd.Name = "lblEnterPwd";
            this.lblEnterPwd.Size = new System.Drawing.Size(411, 13);
            this.lblEnterPwd.TabStop = true;
            this.lblEnterPwd.Text = "This document is protected. Please enter the permission password to enable editin" +
    "g.";
            this.lblEnterPwd.LinkClicked += new DORLAVIO.Ctrls.GLinkLabelLinkClickedEventHandler(this.lblEnterPwd_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.BackgroundSkin = "NormalBtnBKG";
            this.btnClose.GlyphSkin = "CloseProtectedViewGlyph";
            this.btnClose.Location = new System.Drawing.Point(993, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.pnlMain.BackgroundSkin = "ClientBackground";
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.GControls.Add((DORLAVIO.Ctrls.GControl)(this.guidePage));
            this.pnlMain.GControls.Add((DORLAVIO.Ctrls.GControl)(this.NavSplitter));
            this.pnlMain.Location = new System.Drawing.Point(0, 181);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pnlMain.Size = new System.Drawing.Size(1016, 486);
            // 
            // guidePage
            // 
            this.guidePage.BackColor = System.Drawing.Color.Transparent;
            this.guidePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guidePage.Location = new System.Drawing.Point(6, 3);
            this.guidePage.Name = "guidePage";
            this.guidePage.Size = new System.Drawing.Size(1010, 483);
            this.guidePage.TabStop = true;
            this.guidePage.Visible = false;
            // 
            // NavSplitter
            // 
            this.NavSplitter.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.NavSplitter.Dock = System.Windows.Forms.DockStyle.Left;
            this.NavSplitter.GlyphSkin = "SplitterGlyph";
            this.NavSplitter.Location = new System.Drawing.Point(0, 3);
            this.NavSplitter.Name = "NavSplitter";
            this.NavSplitter.Size = new System.Drawing.Size(6, 483);
            this.NavSplitter.Visible = false;
            // 
            // pnlFlashSearch
            // 
            this.pnlFlashSearch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pnlFlashSearch.BackColor = System.Drawing.Color.Transparent;
            this.pnlFlashSearch.GControls.Add((DORLAVIO.Ctrls.GControl)(this.btnSearchNext));
            this.pnlFlashSearch.GControls.Add((DORLAVIO.Ctrls.GControl)(this.btnSearchPrev));
            this.pnlFlashSearch.GControls.Add((DORLAVIO.Ctrls.GControl)(this.txtFlashSearch));
            this.pnlFlashSearch.GControls.Add((DORLAVIO.Ctrls.GControl)(this.btnClear));
            this.pnlFlashSearch.Location = new System.Drawing.Point(808, 28);
            this.pnlFlashSearch.Name = "pnlFlashSearch";
            this.pnlFlashSearch.Size = new System.Drawing.Size(174, 23);
            // 
            // btnSearchNext
            // 
            this.btnSearchNext.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSearchNext.BackgroundSkin = "NormalBtnBKG";
            this.btnSearchNext.Enabled = false;
            this.btnSearchNext.GlyphSkin = "IconBtnNext";
            this.btnSearchNext.Location = new System.Drawing.Point(152, 1);
            this.btnSearchNext.Name = "btnSearchNext";
            this.btnSearchNext.PressOffset = new System.Drawing.Point(0, 0);
            this.btnSearchNext.Size = new System.Drawing.Size(16, 20);
            this.btnSearchNext.ToolTip = "Find the next occurrence of the text.";
            this.btnSearchNext.Click += new System.EventHandler(this.btnSearchNext_Click);
            // 
            // btnSearchPrev
            // 
            this.btnSearchPrev.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSearchPrev.BackgroundSkin = "NormalBtnBKG";
            this.btnSearchPrev.Enabled = false;
            this.btnSearchPrev.GlyphSkin = "IconBtnPrev";
            this.btnSearchPrev.Location = new System.Drawing.Point(135, 1);
            this.btnSearchPrev.Name = "btnSearchPrev";
            this.btnSearchPrev.PressOffset = new System.Drawing.Point(0, 0);
            this.btnSearchPrev.Size = new System.Drawing.Size(16, 20);
            this.btnSearchPrev.ToolTip = "Find the previous occurrence of the text.";
            this.btnSearchPrev.Click += new System.EventHandler(this.btnSearchPrev_Click);
            // 
            // txtFlashSearch
            // 
            this.txtFlashSearch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtFlashSearch.BackColor = System.Drawing.Color.Transparent;
            this.txtFlashSearch.Enabled = false;
            this.txtFlashSearch.Location = new System.Drawing.Point(2, 1);
            this.txtFlashSearch.Name = "txtFlashSearch";
            this.txtFlashSearch.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.txtFlashSearch.PlaceHolderStyle = DORLAVIO.Ctrls.PlaceHolderStyle.Italic;
            this.txtFlashSearch.PlaceHolderText = "Find";
            this.txtFlashSearch.ReadOnlyBackColor = System.Drawing.Color.Transparent;
            this.txtFlashSearch.Size = new System.Drawing.Size(130, 20);
            this.txtFlashSearch.SkinName = "txtFlashSearchBKG";
            this.txtFlashSearch.TabStop = false;
            this.txtFlashSearch.TextChanged += new System.EventHandler(this.txtFlashSearch_TextChanged);
            this.txtFlashSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFlashSearch_KeyDown);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClear.BackgroundSkin = "CheckAsPressBtnBKG";
            this.btnClear.Enabled = false;
            this.btnClear.GlyphSkin = "IconBtnClearSearch";
            this.btnClear.Location = new System.Drawing.Point(112, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(20, 21);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // EditorForm
            // 
            this.AllowDrop = true;
            this.AllowTransparency = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1016, 690);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GControls.Add((DORLAVIO.Ctrls.GControl)(this.RibbonTopMenu));
            this.GControls.Add((DORLAVIO.Ctrls.GControl)(this.btnFile));
            this.GControls.Add((DORLAVIO.Ctrls.GControl)(this.btnShowRibbon));
            this.GControls.Add((DORLAVIO.Ctrls.GControl)(this.pnlBottom));
            this.GControls.Add((DORLAVIO.Ctrls.GControl)(this.qatTop));
            this.GControls.Add((DORLAVIO.Ctrls.GControl)(this.pnlProtectedView));
            this.GControls.Add((DORLAVIO.Ctrls.GControl)(this.pnlMain));
            this.GControls.Add((DORLAVIO.Ctrls.GControl)(this.pnlFlashSearch));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "EditorForm";
            this.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.SkinName = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Syromex PDF Editor";
            this.WindowStateChanged += new DORLAVIO.Forms.WindowStateChangedEventHandler(this.EditorForm_WindowStateChanged);
            this.Activated += new System.EventHandler(this.EditorForm_Activated);
            this.Deactivate += new System.EventHandler(this.EditorForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditorForm_FormClosing);
            this.Load += new System.EventHandler(this.EditorForm_Load);
            this.Shown += new System.EventHandler(this.EditorForm_Shown);
            this.SizeChanged += new System.EventHandler(this.EditorForm_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorForm_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.EditorForm_DragOver);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditorForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditorForm_KeyDown);
            this.Resize += new System.EventHandler(this.EditorForm_Resize);
            this.MenuPdfListView.ResumeLayout(false);
            this.menuTextBox.ResumeLayout(false);
            this.MenuPencil.ResumeLayout(false);
            this.menuInsLink.ResumeLayout(false);
            this.MenuWatermark.ResumeLayout(false);
            this.menuZoom.ResumeLayout(false);
            this.menuSwitchWnd.ResumeLayout(false);
            this.menuStackWnd.ResumeLayout(false);
            this.Menuhelp.ResumeLayout(false);
            this.MenuQATEx.ResumeLayout(false);
            this.MenuBottomTS.ResumeLayout(false);
            this.MenuBmPageMode.ResumeLayout(false);
            this.menuZoomStatus.ResumeLayout(false);
            this.tpHome.ResumeLayout(false);
            this.rbGbCnerHome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpHomeTools)).EndInit();
            this.rpHomeTools.ResumeLayout(false);
            this.rpHomeTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpHomeClipboard)).EndInit();
            this.rpHomeClipboard.ResumeLayout(false);
            this.rpHomeClipboard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpHomeAnno)).EndInit();
            this.rpHomeAnno.ResumeLayout(false);
            this.rpHomeAnno.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpHomeMarkups)).EndInit();
            this.rpHomeMarkups.ResumeLayout(false);
            this.rpHomeMarkups.PerformLayout();
            this.rgHomeMarkups.ResumeLayout(false);
            this.rgHomeMarkups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpHomePencil)).EndInit();
            this.rpHomePencil.ResumeLayout(false);
            this.rpHomePencil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerHomeRegister)).EndInit();
            this.rbGbCnerHomeRegister.ResumeLayout(false);
            this.rbGbCnerHomeRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerHomeFeedBack)).EndInit();
            this.rbGbCnerHomeFeedBack.ResumeLayout(false);
            this.rbGbCnerHomeFeedBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerHomeUpgrade)).EndInit();
            this.rbGbCnerHomeUpgrade.ResumeLayout(false);
            this.rbGbCnerHomeUpgrade.PerformLayout();
            this.tpInsert.ResumeLayout(false);
            this.rbGbCnerInsert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpInsPages)).EndInit();
            this.rpInsPages.ResumeLayout(false);
            this.rpInsPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpInsText)).EndInit();
            this.rpInsText.ResumeLayout(false);
            this.rpInsText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpInsPicture)).EndInit();
            this.rpInsPicture.ResumeLayout(false);
            this.rpInsPicture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpInsNav)).EndInit();
            this.rpInsNav.ResumeLayout(false);
            this.rpInsNav.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpInsWatermark)).EndInit();
            this.rpInsWatermark.ResumeLayout(false);
            this.rpInsWatermark.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerInsRegister)).EndInit();
            this.rbGbCnerInsRegister.ResumeLayout(false);
            this.rbGbCnerInsRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerInsFeedBack)).EndInit();
            this.rbGbCnerInsFeedBack.ResumeLayout(false);
            this.rbGbCnerInsFeedBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerInsUpgrade)).EndInit();
            this.rbGbCnerInsUpgrade.ResumeLayout(false);
            this.rbGbCnerInsUpgrade.PerformLayout();
            this.tpPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerPagesRegister)).EndInit();
            this.rbGbCnerPagesRegister.ResumeLayout(false);
            this.rbGbCnerPagesRegister.PerformLayout();
            this.rbGbCnerPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpPagesPages)).EndInit();
            this.rpPagesPages.ResumeLayout(false);
            this.rpPagesPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpPagesDoc)).EndInit();
            this.rpPagesDoc.ResumeLayout(false);
            this.rpPagesDoc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerPageFeedBack)).EndInit();
            this.rbGbCnerPageFeedBack.ResumeLayout(false);
            this.rbGbCnerPageFeedBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerPageUpgrade)).EndInit();
            this.rbGbCnerPageUpgrade.ResumeLayout(false);
            this.rbGbCnerPageUpgrade.PerformLayout();
            this.tpView.ResumeLayout(false);
            this.rbGbCnerView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpViewDisplay)).EndInit();
            this.rpViewDisplay.ResumeLayout(false);
            this.rpViewDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpViewZoom)).EndInit();
            this.rpViewZoom.ResumeLayout(false);
            this.rpViewZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpViewView)).EndInit();
            this.rpViewView.ResumeLayout(false);
            this.rpViewView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpViewWindow)).EndInit();
            this.rpViewWindow.ResumeLayout(false);
            this.rpViewWindow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerViewRegister)).EndInit();
            this.rbGbCnerViewRegister.ResumeLayout(false);
            this.rbGbCnerViewRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerViewFeedBack)).EndInit();
            this.rbGbCnerViewFeedBack.ResumeLayout(false);
            this.rbGbCnerViewFeedBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerViewUpgrade)).EndInit();
            this.rbGbCnerViewUpgrade.ResumeLayout(false);
            this.rbGbCnerViewUpgrade.PerformLayout();
            this.tpConvert.ResumeLayout(false);
            this.rbGbCnerConvert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpConvert)).EndInit();
            this.rpConvert.ResumeLayout(false);
            this.rpConvert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpCreator)).EndInit();
            this.rpCreator.ResumeLayout(false);
            this.rpCreator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerConvRegister)).EndInit();
            this.rbGbCnerConvRegister.ResumeLayout(false);
            this.rbGbCnerConvRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerConvFeedBack)).EndInit();
            this.rbGbCnerConvFeedBack.ResumeLayout(false);
            this.rbGbCnerConvFeedBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerConvUpgrade)).EndInit();
            this.rbGbCnerConvUpgrade.ResumeLayout(false);
            this.rbGbCnerConvUpgrade.PerformLayout();
            this.tpSecurity.ResumeLayout(false);
            this.rbGbSecurity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpEncrypt)).EndInit();
            this.rpEncrypt.ResumeLayout(false);
            this.rpEncrypt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerSecRegister)).EndInit();
            this.rbGbCnerSecRegister.ResumeLayout(false);
            this.rbGbCnerSecRegister.PerformLayout();
            this.tpSupport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerSupRegister)).EndInit();
            this.rbGbCnerSupRegister.ResumeLayout(false);
            this.rbGbCnerSupRegister.PerformLayout();
            this.rbGbCnerSupprot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpSupport)).EndInit();
            this.rpSupport.ResumeLayout(false);
            this.rpSupport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpProduct)).EndInit();
            this.rpProduct.ResumeLayout(false);
            this.rpProduct.PerformLayout();
            this.tpFormat.ResumeLayout(false);
            this.rbGbCnerFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpFormatFont)).EndInit();
            this.rpFormatFont.ResumeLayout(false);
            this.rpFormatFont.PerformLayout();
            this.rtbFmtFont.ResumeLayout(false);
            this.rtbFmtFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpFormatRotate)).EndInit();
            this.rpFormatRotate.ResumeLayout(false);
            this.rpFormatRotate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerForRegister)).EndInit();
            this.rbGbCnerForRegister.ResumeLayout(false);
            this.rbGbCnerForRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerForFeedback)).EndInit();
            this.rbGbCnerForFeedback.ResumeLayout(false);
            this.rbGbCnerForFeedback.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGbCnerForUpgrade)).EndInit();
            this.rbGbCnerForUpgrade.ResumeLayout(false);
            this.rbGbCnerForUpgrade.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlChangeZoom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgMiddle100)).EndInit();
            this.pnlDisplay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgSeparator)).EndInit();
            this.pnlSwitchPage.ResumeLayout(false);
            this.pnlSwitchPage.PerformLayout();
            this.pnlProtectedView.ResumeLayout(false);
            this.pnlProtectedView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconProtectedView)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFlashSearch.ResumeLayout(false);
            this.pnlFlashSearch.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
