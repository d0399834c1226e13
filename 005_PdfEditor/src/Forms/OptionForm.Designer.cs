namespace PdfEditor.Forms
{
    partial class OptionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.btnDefault = new DORLAVIO.Ctrls.GButton();
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.mainPageControl = new DORLAVIO.Ctrls.GWizardControl();
            this.GeneralPage = new DORLAVIO.Ctrls.GWizardPage();
            this.chkMatchCase = new DORLAVIO.Ctrls.GCheckBox();
            this.cbZoom = new DORLAVIO.Ctrls.GComboBox();
            this.cbPageLayout = new DORLAVIO.Ctrls.GComboBox();
            this.lblZoom = new DORLAVIO.Ctrls.GLabel();
            this.lblLayout = new DORLAVIO.Ctrls.GLabel();
            this.btnClearList = new DORLAVIO.Ctrls.GButton();
            this.editListCount = new DORLAVIO.Ctrls.GSpinEdit();
            this.lblRecentListCount = new DORLAVIO.Ctrls.GLabel();
            this.chkShowStartpage = new DORLAVIO.Ctrls.GCheckBox();
            this.imgSeparator2 = new DORLAVIO.Ctrls.GImage();
            this.lblSearch = new DORLAVIO.Ctrls.GLabel();
            this.lblDisplay = new DORLAVIO.Ctrls.GLabel();
            this.imgSeparator0 = new DORLAVIO.Ctrls.GImage();
            this.lblStartup = new DORLAVIO.Ctrls.GLabel();
            this.lblTitle = new DORLAVIO.Ctrls.GLabel();
            this.imgIcon = new DORLAVIO.Ctrls.GImage();
            this.imgSeparator1 = new DORLAVIO.Ctrls.GImage();
            this.FontPage = new DORLAVIO.Ctrls.GWizardPage();
            this.lblCtFontColor = new DORLAVIO.Ctrls.GLabel();
            this.btnDefaultTxtFont = new DORLAVIO.Ctrls.GButton();
            this.btnDefaultTxtboxFont = new DORLAVIO.Ctrls.GButton();
            this.lblCtFontSize = new DORLAVIO.Ctrls.GLabel();
            this.lblCtStyle = new DORLAVIO.Ctrls.GLabel();
            this.lblCtFont = new DORLAVIO.Ctrls.GLabel();
            this.cbTxtFontSize = new DORLAVIO.Ctrls.GComboBox();
            this.cbTxtStyle = new DORLAVIO.Ctrls.GComboBox();
            this.cbTxtFont = new DORLAVIO.Ctrls.GComboBox();
            this.pnlTxtFontColor = new DORLAVIO.Ctrls.GPanel();
            this.pnlTxtboxFontColor = new DORLAVIO.Ctrls.GPanel();
            this.cbTxtboxFontSize = new DORLAVIO.Ctrls.GComboBox();
            this.cbTxtboxStyle = new DORLAVIO.Ctrls.GComboBox();
            this.cbTxtboxFont = new DORLAVIO.Ctrls.GComboBox();
            this.lblTxtFontColor = new DORLAVIO.Ctrls.GLabel();
            this.lblTxtFontSize = new DORLAVIO.Ctrls.GLabel();
            this.lblTxtStyle = new DORLAVIO.Ctrls.GLabel();
            this.lblTxtFont = new DORLAVIO.Ctrls.GLabel();
            this.chkMatchFont0 = new DORLAVIO.Ctrls.GLabel();
            this.chkMatchFont = new DORLAVIO.Ctrls.GCheckBox();
            this.gImage7 = new DORLAVIO.Ctrls.GImage();
            this.lblUnFont = new DORLAVIO.Ctrls.GLabel();
            this.lblCtFormat = new DORLAVIO.Ctrls.GLabel();
            this.gImage6 = new DORLAVIO.Ctrls.GImage();
            this.lblTxtFormat = new DORLAVIO.Ctrls.GLabel();
            this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
            this.gImage5 = new DORLAVIO.Ctrls.GImage();
            this.gImage4 = new DORLAVIO.Ctrls.GImage();
            this.ConvertPage = new DORLAVIO.Ctrls.GWizardPage();
            this.gTabControl1 = new DORLAVIO.Ctrls.GTabControl();
            this.gTabPage1 = new DORLAVIO.Ctrls.GTabPage();
            this.rdobtnExcelEachPageInOneSheet = new DORLAVIO.Ctrls.GRadioButton();
            this.rdobtnExcelRetainWithoutFormat = new DORLAVIO.Ctrls.GRadioButton();
            this.rdobtnExcelWithFormat = new DORLAVIO.Ctrls.GRadioButton();
            this.rdobtnExcelAllPageInOneSheet = new DORLAVIO.Ctrls.GRadioButton();
            this.cbExcelRetainTableContent = new DORLAVIO.Ctrls.GCheckBox();
            this.gTabPage2 = new DORLAVIO.Ctrls.GTabPage();
            this.gbEPUBBookCover = new DORLAVIO.Ctrls.GGroupBox();
            this.btnEPUBChooseCover = new DORLAVIO.Ctrls.GButton();
            this.txtEPUBCover = new DORLAVIO.Ctrls.GTextBox();
            this.rdobtnEPUBAddCover = new DORLAVIO.Ctrls.GRadioButton();
            this.rdobtnEPUBNoCover = new DORLAVIO.Ctrls.GRadioButton();
            this.gbEPUBPDFConverter = new DORLAVIO.Ctrls.GGroupBox();
            this.cbEPUBIgnoreHyperlink = new DORLAVIO.Ctrls.GCheckBox();
            this.cbEPUBIgnoreImage = new DORLAVIO.Ctrls.GCheckBox();
            this.rdobtnEPUBEachPageAsImage = new DORLAVIO.Ctrls.GRadioButton();
            this.rdobtnEPUBTextAndImage = new DORLAVIO.Ctrls.GRadioButton();
            this.gTabPage3 = new DORLAVIO.Ctrls.GTabPage();
            this.rdobtnImageExtractAllImages = new DORLAVIO.Ctrls.GRadioButton();
            this.rdobtnImageEachPageasImage = new DORLAVIO.Ctrls.GRadioButton();
            this.gTabPage4 = new DORLAVIO.Ctrls.GTabPage();
            this.cbHTMLIgnoreHyperlinks = new DORLAVIO.Ctrls.GCheckBox();
            this.cbHTMLIgnoreImage = new DORLAVIO.Ctrls.GCheckBox();
            this.ocrPage = new DORLAVIO.Ctrls.GWizardPage();
            this.ocrLanguageOption1 = new PdfEditor.Forms.OCR.OcrLanguageOption();
            this.glblOcrPage = new DORLAVIO.Ctrls.GLinkLabel1();
            this.gLabel7 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel6 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.UpdatePage = new DORLAVIO.Ctrls.GWizardPage();
            this.cbUpdatePeriod = new DORLAVIO.Ctrls.GComboBox();
            this.gLabel4 = new DORLAVIO.Ctrls.GLabel();
            this.gImage3 = new DORLAVIO.Ctrls.GImage();
            this.gLabel3 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.IconUpdate = new DORLAVIO.Ctrls.GImage();
            this.lvNaviga = new DORLAVIO.Ctrls.GCustomListBox();
            this.navGeneral = new PdfEditor.Forms.Options.NavigateItem();
            this.navFont = new PdfEditor.Forms.Options.NavigateItem();
            this.navConvert = new PdfEditor.Forms.Options.NavigateItem();
            this.navOCR = new PdfEditor.Forms.Options.NavigateItem();
            this.navUpdate = new PdfEditor.Forms.Options.NavigateItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainPageControl)).BeginInit();
            this.mainPageControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSeparator0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSeparator1)).BeginInit();
            this.FontPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage4)).BeginInit();
            this.ConvertPage.SuspendLayout();
            this.gTabControl1.SuspendLayout();
            this.gTabPage1.SuspendLayout();
            this.gTabPage2.SuspendLayout();
            this.gbEPUBBookCover.SuspendLayout();
            this.gbEPUBPDFConverter.SuspendLayout();
            this.gTabPage3.SuspendLayout();
            this.gTabPage4.SuspendLayout();
            this.ocrPage.SuspendLayout();
            this.UpdatePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconUpdate)).BeginInit();
            this.lvNaviga.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(579, 405);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDefault.Location = new System.Drawing.Point(10, 405);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 21);
            this.btnDefault.TabIndex = 7;
            this.btnDefault.Text = "Default";
            this.btnDefault.Visible = false;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(498, 405);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 21);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // mainPageControl
            // 
            this.mainPageControl.ActivePage = this.FontPage;
            this.mainPageControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPageControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mainPageControl.Location = new System.Drawing.Point(119, 9);
            this.mainPageControl.Name = "mainPageControl";
            this.mainPageControl.Pages.Add(this.GeneralPage);
            this.mainPageControl.Pages.Add(this.FontPage);
            this.mainPageControl.Pages.Add(this.ConvertPage);
            this.mainPageControl.Pages.Add(this.ocrPage);
            this.mainPageControl.Pages.Add(this.UpdatePage);
            this.mainPageControl.Size = new System.Drawing.Size(535, 384);
            this.mainPageControl.TabStop = true;
            // 
            // GeneralPage
            // 
            this.GeneralPage.DockWithMargin = true;
            this.GeneralPage.GControls.Add(this.chkMatchCase);
            this.GeneralPage.GControls.Add(this.cbZoom);
            this.GeneralPage.GControls.Add(this.cbPageLayout);
            this.GeneralPage.GControls.Add(this.lblZoom);
            this.GeneralPage.GControls.Add(this.lblLayout);
            this.GeneralPage.GControls.Add(this.btnClearList);
            this.GeneralPage.GControls.Add(this.editListCount);
            this.GeneralPage.GControls.Add(this.lblRecentListCount);
            this.GeneralPage.GControls.Add(this.chkShowStartpage);
            this.GeneralPage.GControls.Add(this.imgSeparator2);
            this.GeneralPage.GControls.Add(this.lblSearch);
            this.GeneralPage.GControls.Add(this.lblDisplay);
            this.GeneralPage.GControls.Add(this.imgSeparator0);
            this.GeneralPage.GControls.Add(this.lblStartup);
            this.GeneralPage.GControls.Add(this.lblTitle);
            this.GeneralPage.GControls.Add(this.imgIcon);
            this.GeneralPage.GControls.Add(this.imgSeparator1);
            this.GeneralPage.Location = new System.Drawing.Point(14, 2);
            this.GeneralPage.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.Size = new System.Drawing.Size(519, 380);
            this.GeneralPage.TabStop = false;
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.AutoSize = true;
            this.chkMatchCase.Location = new System.Drawing.Point(30, 300);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new System.Drawing.Size(84, 15);
            this.chkMatchCase.TabIndex = 5;
            this.chkMatchCase.TabStop = true;
            this.chkMatchCase.Text = "Match case";
            this.chkMatchCase.Visible = false;
            // 
            // cbZoom
            // 
            this.cbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZoom.ItemHeight = 14;
            this.cbZoom.Location = new System.Drawing.Point(108, 226);
            this.cbZoom.Name = "cbZoom";
            this.cbZoom.Size = new System.Drawing.Size(131, 20);
            this.cbZoom.TabIndex = 4;
            this.cbZoom.TabStop = true;
            // 
            // cbPageLayout
            // 
            this.cbPageLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageLayout.ItemHeight = 14;
            this.cbPageLayout.Location = new System.Drawing.Point(142, 201);
            this.cbPageLayout.Name = "cbPageLayout";
            this.cbPageLayout.Size = new System.Drawing.Size(179, 20);
            this.cbPageLayout.TabIndex = 3;
            this.cbPageLayout.TabStop = true;
            // 
            // lblZoom
            // 
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(27, 231);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(83, 12);
            this.lblZoom.Text = "Default Zoom:";
            // 
            // lblLayout
            // 
            this.lblLayout.AutoSize = true;
            this.lblLayout.Location = new System.Drawing.Point(27, 205);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new System.Drawing.Size(125, 12);
            this.lblLayout.Text = "Default Page Layout:";
            // 
            // btnClearList
            // 
            this.btnClearList.Location = new System.Drawing.Point(246, 126);
            this.btnClearList.Name = "btnClearList";
            this.btnClearList.Size = new System.Drawing.Size(94, 21);
            this.btnClearList.TabIndex = 2;
            this.btnClearList.Text = "Clear list";
            this.btnClearList.Click += new System.EventHandler(this.btnClearList_Click);
            // 
            // editListCount
            // 
            this.editListCount.ButtonWidth = 17;
            this.editListCount.Location = new System.Drawing.Point(198, 126);
            this.editListCount.Maximum = 25;
            this.editListCount.MaxLength = 2;
            this.editListCount.Name = "editListCount";
            this.editListCount.Padding = new System.Windows.Forms.Padding(0, 0, 0, -2);
            this.editListCount.Size = new System.Drawing.Size(41, 19);
            this.editListCount.TabIndex = 1;
            this.editListCount.TabStop = true;
            this.editListCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editListCount_KeyDown);
            // 
            // lblRecentListCount
            // 
            this.lblRecentListCount.AutoSize = true;
            this.lblRecentListCount.Location = new System.Drawing.Point(27, 128);
            this.lblRecentListCount.Name = "lblRecentListCount";
            this.lblRecentListCount.Size = new System.Drawing.Size(197, 12);
            this.lblRecentListCount.Text = "Documents in recently used list:";
            // 
            // chkShowStartpage
            // 
            this.chkShowStartpage.AutoSize = true;
            this.chkShowStartpage.Location = new System.Drawing.Point(30, 98);
            this.chkShowStartpage.Name = "chkShowStartpage";
            this.chkShowStartpage.Size = new System.Drawing.Size(114, 15);
            this.chkShowStartpage.TabStop = true;
            this.chkShowStartpage.Text = "Show start page";
            // 
            // imgSeparator2
            // 
            this.imgSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgSeparator2.Location = new System.Drawing.Point(15, 282);
            this.imgSeparator2.Name = "imgSeparator2";
            this.imgSeparator2.Size = new System.Drawing.Size(490, 2);
            this.imgSeparator2.SkinName = "OptionSeparator";
            this.imgSeparator2.Visible = false;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(21, 265);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(41, 12);
            this.lblSearch.Text = "Search";
            this.lblSearch.Visible = false;
            // 
            // lblDisplay
            // 
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Location = new System.Drawing.Point(21, 163);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new System.Drawing.Size(47, 12);
            this.lblDisplay.Text = "Display";
            // 
            // imgSeparator0
            // 
            this.imgSeparator0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgSeparator0.Location = new System.Drawing.Point(15, 83);
            this.imgSeparator0.Name = "imgSeparator0";
            this.imgSeparator0.Size = new System.Drawing.Size(490, 2);
            this.imgSeparator0.SkinName = "OptionSeparator";
            // 
            // lblStartup
            // 
            this.lblStartup.AutoSize = true;
            this.lblStartup.Location = new System.Drawing.Point(21, 66);
            this.lblStartup.Name = "lblStartup";
            this.lblStartup.Size = new System.Drawing.Size(47, 12);
            this.lblStartup.Text = "Startup";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(66, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(95, 12);
            this.lblTitle.Text = "General Options";
            // 
            // imgIcon
            // 
            this.imgIcon.Location = new System.Drawing.Point(29, 10);
            this.imgIcon.Name = "imgIcon";
            this.imgIcon.Size = new System.Drawing.Size(32, 30);
            this.imgIcon.SkinName = "IconGeneral";
            // 
            // imgSeparator1
            // 
            this.imgSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgSeparator1.Location = new System.Drawing.Point(15, 181);
            this.imgSeparator1.Name = "imgSeparator1";
            this.imgSeparator1.Size = new System.Drawing.Size(490, 2);
            this.imgSeparator1.SkinName = "OptionSeparator";
            // 
            // FontPage
            // 
            this.FontPage.DockWithMargin = true;
            this.FontPage.GControls.Add(this.lblCtFontColor);
            this.FontPage.GControls.Add(this.btnDefaultTxtFont);
            this.FontPage.GControls.Add(this.btnDefaultTxtboxFont);
            this.FontPage.GControls.Add(this.lblCtFontSize);
            this.FontPage.GControls.Add(this.lblCtStyle);
            this.FontPage.GControls.Add(this.lblCtFont);
            this.FontPage.GControls.Add(this.cbTxtFontSize);
            this.FontPage.GControls.Add(this.cbTxtStyle);
            this.FontPage.GControls.Add(this.cbTxtFont);
            this.FontPage.GControls.Add(this.pnlTxtFontColor);
            this.FontPage.GControls.Add(this.pnlTxtboxFontColor);
            this.FontPage.GControls.Add(this.cbTxtboxFontSize);
            this.FontPage.GControls.Add(this.cbTxtboxStyle);
            this.FontPage.GControls.Add(this.cbTxtboxFont);
            this.FontPage.GControls.Add(this.lblTxtFontColor);
            this.FontPage.GControls.Add(this.lblTxtFontSize);
            this.FontPage.GControls.Add(this.lblTxtStyle);
            this.FontPage.GControls.Add(this.lblTxtFont);
            this.FontPage.GControls.Add(this.chkMatchFont0);
            this.FontPage.GControls.Add(this.chkMatchFont);
            this.FontPage.GControls.Add(this.gImage7);
            this.FontPage.GControls.Add(this.lblUnFont);
            this.FontPage.GControls.Add(this.lblCtFormat);
            this.FontPage.GControls.Add(this.gImage6);
            this.FontPage.GControls.Add(this.lblTxtFormat);
            this.FontPage.GControls.Add(this.gLabel5);
            this.FontPage.GControls.Add(this.gImage5);
            this.FontPage.GControls.Add(this.gImage4);
            this.FontPage.Location = new System.Drawing.Point(14, 2);
            this.FontPage.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.FontPage.Name = "FontPage";
            this.FontPage.Size = new System.Drawing.Size(519, 380);
            this.FontPage.TabStop = false;
            // 
            // lblCtFontColor
            // 
            this.lblCtFontColor.AutoSize = true;
            this.lblCtFontColor.Location = new System.Drawing.Point(248, 228);
            this.lblCtFontColor.Name = "lblCtFontColor";
            this.lblCtFontColor.Size = new System.Drawing.Size(41, 12);
            this.lblCtFontColor.Text = "Color:";
            this.lblCtFontColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDefaultTxtFont
            // 
            this.btnDefaultTxtFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDefaultTxtFont.Location = new System.Drawing.Point(426, 225);
            this.btnDefaultTxtFont.Name = "btnDefaultTxtFont";
            this.btnDefaultTxtFont.Size = new System.Drawing.Size(75, 21);
            this.btnDefaultTxtFont.TabIndex = 7;
            this.btnDefaultTxtFont.Text = "Default";
            this.btnDefaultTxtFont.Click += new System.EventHandler(this.btnDefaultCommFont_Click);
            // 
            // btnDefaultTxtboxFont
            // 
            this.btnDefaultTxtboxFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDefaultTxtboxFont.Location = new System.Drawing.Point(426, 125);
            this.btnDefaultTxtboxFont.Name = "btnDefaultTxtboxFont";
            this.btnDefaultTxtboxFont.Size = new System.Drawing.Size(75, 21);
            this.btnDefaultTxtboxFont.TabIndex = 7;
            this.btnDefaultTxtboxFont.Text = "Default";
            this.btnDefaultTxtboxFont.Click += new System.EventHandler(this.btnDefaultTxtFont_Click);
            // 
            // lblCtFontSize
            // 
            this.lblCtFontSize.AutoSize = true;
            this.lblCtFontSize.Location = new System.Drawing.Point(254, 202);
            this.lblCtFontSize.Name = "lblCtFontSize";
            this.lblCtFontSize.Size = new System.Drawing.Size(35, 12);
            this.lblCtFontSize.Text = "Size:";
            this.lblCtFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCtStyle
            // 
            this.lblCtStyle.AutoSize = true;
            this.lblCtStyle.Location = new System.Drawing.Point(29, 228);
            this.lblCtStyle.Name = "lblCtStyle";
            this.lblCtStyle.Size = new System.Drawing.Size(41, 12);
            this.lblCtStyle.Text = "Style:";
            this.lblCtStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCtFont
            // 
            this.lblCtFont.AutoSize = true;
            this.lblCtFont.Location = new System.Drawing.Point(31, 202);
            this.lblCtFont.Name = "lblCtFont";
            this.lblCtFont.Size = new System.Drawing.Size(35, 12);
            this.lblCtFont.Text = "Font:";
            this.lblCtFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTxtFontSize
            // 
            this.cbTxtFontSize.ItemHeight = 14;
            this.cbTxtFontSize.Location = new System.Drawing.Point(287, 200);
            this.cbTxtFontSize.Name = "cbTxtFontSize";
            this.cbTxtFontSize.Size = new System.Drawing.Size(102, 20);
            this.cbTxtFontSize.TabIndex = 18;
            this.cbTxtFontSize.TabStop = true;
            this.cbTxtFontSize.SelectedIndexChanged += new System.EventHandler(this.cbTxtFontSize_SelectedIndexChanged);
            this.cbTxtFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTxtFontSize_KeyDown);
            // 
            // cbTxtStyle
            // 
            this.cbTxtStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTxtStyle.ItemHeight = 14;
            this.cbTxtStyle.Location = new System.Drawing.Point(69, 225);
            this.cbTxtStyle.Name = "cbTxtStyle";
            this.cbTxtStyle.Size = new System.Drawing.Size(151, 20);
            this.cbTxtStyle.TabIndex = 17;
            this.cbTxtStyle.TabStop = true;
            // 
            // cbTxtFont
            // 
            this.cbTxtFont.ItemHeight = 14;
            this.cbTxtFont.Location = new System.Drawing.Point(69, 199);
            this.cbTxtFont.Name = "cbTxtFont";
            this.cbTxtFont.Size = new System.Drawing.Size(151, 20);
            this.cbTxtFont.TabIndex = 13;
            this.cbTxtFont.TabStop = true;
            this.cbTxtFont.SelectedIndexChanged += new System.EventHandler(this.cbFont_SelectedIndexChanged);
            this.cbTxtFont.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTxtFont_KeyDown);
            // 
            // pnlTxtFontColor
            // 
            this.pnlTxtFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTxtFontColor.Location = new System.Drawing.Point(287, 225);
            this.pnlTxtFontColor.Name = "pnlTxtFontColor";
            this.pnlTxtFontColor.Size = new System.Drawing.Size(16, 15);
            this.pnlTxtFontColor.Click += new System.EventHandler(this.pnlFontColor_Click);
            // 
            // pnlTxtboxFontColor
            // 
            this.pnlTxtboxFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTxtboxFontColor.Location = new System.Drawing.Point(287, 125);
            this.pnlTxtboxFontColor.Name = "pnlTxtboxFontColor";
            this.pnlTxtboxFontColor.Size = new System.Drawing.Size(16, 14);
            this.pnlTxtboxFontColor.Click += new System.EventHandler(this.pnlFontColor_Click);
            // 
            // cbTxtboxFontSize
            // 
            this.cbTxtboxFontSize.ItemHeight = 14;
            this.cbTxtboxFontSize.Location = new System.Drawing.Point(287, 99);
            this.cbTxtboxFontSize.Name = "cbTxtboxFontSize";
            this.cbTxtboxFontSize.Size = new System.Drawing.Size(102, 20);
            this.cbTxtboxFontSize.TabIndex = 7;
            this.cbTxtboxFontSize.TabStop = true;
            this.cbTxtboxFontSize.SelectedIndexChanged += new System.EventHandler(this.cbTxtboxFontSize_SelectedIndexChanged);
            this.cbTxtboxFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTxtbFontSize_KeyDown);
            // 
            // cbTxtboxStyle
            // 
            this.cbTxtboxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTxtboxStyle.ItemHeight = 14;
            this.cbTxtboxStyle.Location = new System.Drawing.Point(69, 125);
            this.cbTxtboxStyle.Name = "cbTxtboxStyle";
            this.cbTxtboxStyle.Size = new System.Drawing.Size(151, 20);
            this.cbTxtboxStyle.TabIndex = 12;
            this.cbTxtboxStyle.TabStop = true;
            // 
            // cbTxtboxFont
            // 
            this.cbTxtboxFont.ItemHeight = 14;
            this.cbTxtboxFont.Location = new System.Drawing.Point(69, 99);
            this.cbTxtboxFont.Name = "cbTxtboxFont";
            this.cbTxtboxFont.Size = new System.Drawing.Size(151, 20);
            this.cbTxtboxFont.TabIndex = 11;
            this.cbTxtboxFont.TabStop = true;
            this.cbTxtboxFont.SelectedIndexChanged += new System.EventHandler(this.cbFont_SelectedIndexChanged);
            this.cbTxtboxFont.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTxtboxFont_KeyDown);
            // 
            // lblTxtFontColor
            // 
            this.lblTxtFontColor.AutoSize = true;
            this.lblTxtFontColor.Location = new System.Drawing.Point(248, 127);
            this.lblTxtFontColor.Name = "lblTxtFontColor";
            this.lblTxtFontColor.Size = new System.Drawing.Size(41, 12);
            this.lblTxtFontColor.Text = "Color:";
            this.lblTxtFontColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTxtFontSize
            // 
            this.lblTxtFontSize.AutoSize = true;
            this.lblTxtFontSize.Location = new System.Drawing.Point(254, 102);
            this.lblTxtFontSize.Name = "lblTxtFontSize";
            this.lblTxtFontSize.Size = new System.Drawing.Size(35, 12);
            this.lblTxtFontSize.Text = "Size:";
            this.lblTxtFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTxtStyle
            // 
            this.lblTxtStyle.AutoSize = true;
            this.lblTxtStyle.Location = new System.Drawing.Point(29, 127);
            this.lblTxtStyle.Name = "lblTxtStyle";
            this.lblTxtStyle.Size = new System.Drawing.Size(41, 12);
            this.lblTxtStyle.Text = "Style:";
            this.lblTxtStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTxtFont
            // 
            this.lblTxtFont.AutoSize = true;
            this.lblTxtFont.Location = new System.Drawing.Point(31, 102);
            this.lblTxtFont.Name = "lblTxtFont";
            this.lblTxtFont.Size = new System.Drawing.Size(35, 12);
            this.lblTxtFont.Text = "Font:";
            this.lblTxtFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkMatchFont0
            // 
            this.chkMatchFont0.AutoSize = true;
            this.chkMatchFont0.Location = new System.Drawing.Point(49, 318);
            this.chkMatchFont0.Name = "chkMatchFont0";
            this.chkMatchFont0.Size = new System.Drawing.Size(101, 12);
            this.chkMatchFont0.Text = "editing the text";
            this.chkMatchFont0.Visible = false;
            // 
            // chkMatchFont
            // 
            this.chkMatchFont.AutoSize = true;
            this.chkMatchFont.Location = new System.Drawing.Point(30, 300);
            this.chkMatchFont.Name = "chkMatchFont";
            this.chkMatchFont.Size = new System.Drawing.Size(468, 15);
            this.chkMatchFont.TabIndex = 32;
            this.chkMatchFont.TabStop = true;
            this.chkMatchFont.Text = "Automatically match the unavailable system font with the similar font when";
            this.chkMatchFont.Visible = false;
            // 
            // gImage7
            // 
            this.gImage7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gImage7.Location = new System.Drawing.Point(15, 282);
            this.gImage7.Name = "gImage7";
            this.gImage7.Size = new System.Drawing.Size(489, 2);
            this.gImage7.SkinName = "OptionSeparator";
            this.gImage7.Visible = false;
            // 
            // lblUnFont
            // 
            this.lblUnFont.AutoSize = true;
            this.lblUnFont.Location = new System.Drawing.Point(21, 265);
            this.lblUnFont.Name = "lblUnFont";
            this.lblUnFont.Size = new System.Drawing.Size(101, 12);
            this.lblUnFont.Text = "Unavailable Font";
            this.lblUnFont.Visible = false;
            // 
            // lblCtFormat
            // 
            this.lblCtFormat.AutoSize = true;
            this.lblCtFormat.Location = new System.Drawing.Point(21, 163);
            this.lblCtFormat.Name = "lblCtFormat";
            this.lblCtFormat.Size = new System.Drawing.Size(107, 12);
            this.lblCtFormat.Text = "Default Text Font";
            // 
            // gImage6
            // 
            this.gImage6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gImage6.Location = new System.Drawing.Point(15, 83);
            this.gImage6.Name = "gImage6";
            this.gImage6.Size = new System.Drawing.Size(489, 2);
            this.gImage6.SkinName = "OptionSeparator";
            // 
            // lblTxtFormat
            // 
            this.lblTxtFormat.AutoSize = true;
            this.lblTxtFormat.Location = new System.Drawing.Point(21, 66);
            this.lblTxtFormat.Name = "lblTxtFormat";
            this.lblTxtFormat.Size = new System.Drawing.Size(125, 12);
            this.lblTxtFormat.Text = "Default Textbox Font";
            // 
            // gLabel5
            // 
            this.gLabel5.AutoSize = true;
            this.gLabel5.Location = new System.Drawing.Point(66, 25);
            this.gLabel5.Name = "gLabel5";
            this.gLabel5.Size = new System.Drawing.Size(77, 12);
            this.gLabel5.Text = "Font Options";
            // 
            // gImage5
            // 
            this.gImage5.Location = new System.Drawing.Point(29, 10);
            this.gImage5.Name = "gImage5";
            this.gImage5.Size = new System.Drawing.Size(32, 30);
            this.gImage5.SkinName = "IconFont";
            // 
            // gImage4
            // 
            this.gImage4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gImage4.Location = new System.Drawing.Point(15, 181);
            this.gImage4.Name = "gImage4";
            this.gImage4.Size = new System.Drawing.Size(489, 2);
            this.gImage4.SkinName = "OptionSeparator";
            // 
            // ConvertPage
            // 
            this.ConvertPage.DockWithMargin = true;
            this.ConvertPage.GControls.Add(this.gTabControl1);
            this.ConvertPage.Location = new System.Drawing.Point(14, 2);
            this.ConvertPage.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.ConvertPage.Name = "ConvertPage";
            this.ConvertPage.Size = new System.Drawing.Size(519, 380);
            this.ConvertPage.TabStop = false;
            // 
            // gTabControl1
            // 
            this.gTabControl1.ActiveExpand = new System.Windows.Forms.Padding(2, 2, 2, 1);
            this.gTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gTabControl1.GControls.Add(this.gTabPage1);
            this.gTabControl1.GControls.Add(this.gTabPage2);
            this.gTabControl1.GControls.Add(this.gTabPage3);
            this.gTabControl1.GControls.Add(this.gTabPage4);
            this.gTabControl1.Location = new System.Drawing.Point(0, 0);
            this.gTabControl1.Name = "gTabControl1";
            this.gTabControl1.Size = new System.Drawing.Size(519, 380);
            this.gTabControl1.TabStop = false;
            // 
            // gTabPage1
            // 
            this.gTabPage1.GControls.Add(this.rdobtnExcelEachPageInOneSheet);
            this.gTabPage1.GControls.Add(this.rdobtnExcelRetainWithoutFormat);
            this.gTabPage1.GControls.Add(this.rdobtnExcelWithFormat);
            this.gTabPage1.GControls.Add(this.rdobtnExcelAllPageInOneSheet);
            this.gTabPage1.GControls.Add(this.cbExcelRetainTableContent);
            this.gTabPage1.Location = new System.Drawing.Point(0, 20);
            this.gTabPage1.Name = "gTabPage1";
            this.gTabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.gTabPage1.Size = new System.Drawing.Size(519, 360);
            this.gTabPage1.Text = "Excel";
            // 
            // rdobtnExcelEachPageInOneSheet
            // 
            this.rdobtnExcelEachPageInOneSheet.AutoSize = true;
            this.rdobtnExcelEachPageInOneSheet.Location = new System.Drawing.Point(21, 25);
            this.rdobtnExcelEachPageInOneSheet.Name = "rdobtnExcelEachPageInOneSheet";
            this.rdobtnExcelEachPageInOneSheet.Size = new System.Drawing.Size(234, 15);
            this.rdobtnExcelEachPageInOneSheet.TabStop = true;
            this.rdobtnExcelEachPageInOneSheet.Text = "Each page into a single Excel sheet";
            this.rdobtnExcelEachPageInOneSheet.CheckedChanged += new System.EventHandler(this.rdobtnExcelEachPageInOneSheet_CheckedChanged);
            // 
            // rdobtnExcelRetainWithoutFormat
            // 
            this.rdobtnExcelRetainWithoutFormat.AutoSize = true;
            this.rdobtnExcelRetainWithoutFormat.GroupIndex = 1;
            this.rdobtnExcelRetainWithoutFormat.Location = new System.Drawing.Point(40, 53);
            this.rdobtnExcelRetainWithoutFormat.Name = "rdobtnExcelRetainWithoutFormat";
            this.rdobtnExcelRetainWithoutFormat.Size = new System.Drawing.Size(240, 14);
            this.rdobtnExcelRetainWithoutFormat.TabIndex = 1;
            this.rdobtnExcelRetainWithoutFormat.TabStop = true;
            this.rdobtnExcelRetainWithoutFormat.Text = "Retain the values without formatting";
            // 
            // rdobtnExcelWithFormat
            // 
            this.rdobtnExcelWithFormat.AutoSize = true;
            this.rdobtnExcelWithFormat.GroupIndex = 1;
            this.rdobtnExcelWithFormat.Location = new System.Drawing.Point(40, 80);
            this.rdobtnExcelWithFormat.Name = "rdobtnExcelWithFormat";
            this.rdobtnExcelWithFormat.Size = new System.Drawing.Size(222, 15);
            this.rdobtnExcelWithFormat.TabIndex = 2;
            this.rdobtnExcelWithFormat.TabStop = true;
            this.rdobtnExcelWithFormat.Text = "Retain the values with formatting";
            // 
            // rdobtnExcelAllPageInOneSheet
            // 
            this.rdobtnExcelAllPageInOneSheet.AutoSize = true;
            this.rdobtnExcelAllPageInOneSheet.Location = new System.Drawing.Point(21, 124);
            this.rdobtnExcelAllPageInOneSheet.Name = "rdobtnExcelAllPageInOneSheet";
            this.rdobtnExcelAllPageInOneSheet.Size = new System.Drawing.Size(282, 14);
            this.rdobtnExcelAllPageInOneSheet.TabIndex = 3;
            this.rdobtnExcelAllPageInOneSheet.TabStop = true;
            this.rdobtnExcelAllPageInOneSheet.Text = "Combine all pages into a single Excel sheet";
            this.rdobtnExcelAllPageInOneSheet.CheckedChanged += new System.EventHandler(this.rdobtnExcelAllPageInOneSheet_CheckedChanged);
            // 
            // cbExcelRetainTableContent
            // 
            this.cbExcelRetainTableContent.AutoSize = true;
            this.cbExcelRetainTableContent.Location = new System.Drawing.Point(40, 153);
            this.cbExcelRetainTableContent.Name = "cbExcelRetainTableContent";
            this.cbExcelRetainTableContent.Size = new System.Drawing.Size(174, 15);
            this.cbExcelRetainTableContent.TabStop = true;
            this.cbExcelRetainTableContent.Text = "Only retain table content";
            this.cbExcelRetainTableContent.Visible = false;
            // 
            // gTabPage2
            // 
            this.gTabPage2.GControls.Add(this.gbEPUBBookCover);
            this.gTabPage2.GControls.Add(this.gbEPUBPDFConverter);
            this.gTabPage2.Location = new System.Drawing.Point(0, 19);
            this.gTabPage2.Name = "gTabPage2";
            this.gTabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.gTabPage2.Size = new System.Drawing.Size(516, 361);
            this.gTabPage2.Text = "EPUB";
            // 
            // gbEPUBBookCover
            // 
            this.gbEPUBBookCover.GControls.Add(this.btnEPUBChooseCover);
            this.gbEPUBBookCover.GControls.Add(this.txtEPUBCover);
            this.gbEPUBBookCover.GControls.Add(this.rdobtnEPUBAddCover);
            this.gbEPUBBookCover.GControls.Add(this.rdobtnEPUBNoCover);
            this.gbEPUBBookCover.Location = new System.Drawing.Point(16, 158);
            this.gbEPUBBookCover.Name = "gbEPUBBookCover";
            this.gbEPUBBookCover.Size = new System.Drawing.Size(485, 136);
            this.gbEPUBBookCover.TabIndex = 1;
            this.gbEPUBBookCover.TabStop = false;
            this.gbEPUBBookCover.Text = "Book Cover";
            // 
            // btnEPUBChooseCover
            // 
            this.btnEPUBChooseCover.Location = new System.Drawing.Point(356, 80);
            this.btnEPUBChooseCover.Name = "btnEPUBChooseCover";
            this.btnEPUBChooseCover.Size = new System.Drawing.Size(75, 22);
            this.btnEPUBChooseCover.Text = "Choose";
            this.btnEPUBChooseCover.Click += new System.EventHandler(this.btnEPUBChooseCover_Click);
            // 
            // txtEPUBCover
            // 
            this.txtEPUBCover.Location = new System.Drawing.Point(46, 82);
            this.txtEPUBCover.Name = "txtEPUBCover";
            this.txtEPUBCover.ReadOnly = true;
            this.txtEPUBCover.Size = new System.Drawing.Size(292, 21);
            this.txtEPUBCover.TabStop = true;
            // 
            // rdobtnEPUBAddCover
            // 
            this.rdobtnEPUBAddCover.AutoSize = true;
            this.rdobtnEPUBAddCover.GroupIndex = 1;
            this.rdobtnEPUBAddCover.Location = new System.Drawing.Point(23, 50);
            this.rdobtnEPUBAddCover.Name = "rdobtnEPUBAddCover";
            this.rdobtnEPUBAddCover.Size = new System.Drawing.Size(132, 15);
            this.rdobtnEPUBAddCover.TabStop = true;
            this.rdobtnEPUBAddCover.Text = "Add a book cover :";
            this.rdobtnEPUBAddCover.CheckedChanged += new System.EventHandler(this.rdobtnEPUBAddCover_CheckedChanged);
            // 
            // rdobtnEPUBNoCover
            // 
            this.rdobtnEPUBNoCover.AutoSize = true;
            this.rdobtnEPUBNoCover.GroupIndex = 1;
            this.rdobtnEPUBNoCover.Location = new System.Drawing.Point(23, 20);
            this.rdobtnEPUBNoCover.Name = "rdobtnEPUBNoCover";
            this.rdobtnEPUBNoCover.Size = new System.Drawing.Size(102, 15);
            this.rdobtnEPUBNoCover.TabStop = true;
            this.rdobtnEPUBNoCover.Text = "No book cover";
            this.rdobtnEPUBNoCover.CheckedChanged += new System.EventHandler(this.rdobtnEPUBNoCover_CheckedChanged);
            // 
            // gbEPUBPDFConverter
            // 
            this.gbEPUBPDFConverter.GControls.Add(this.cbEPUBIgnoreHyperlink);
            this.gbEPUBPDFConverter.GControls.Add(this.cbEPUBIgnoreImage);
            this.gbEPUBPDFConverter.GControls.Add(this.rdobtnEPUBEachPageAsImage);
            this.gbEPUBPDFConverter.GControls.Add(this.rdobtnEPUBTextAndImage);
            this.gbEPUBPDFConverter.Location = new System.Drawing.Point(16, 13);
            this.gbEPUBPDFConverter.Name = "gbEPUBPDFConverter";
            this.gbEPUBPDFConverter.Size = new System.Drawing.Size(485, 125);
            this.gbEPUBPDFConverter.TabStop = false;
            this.gbEPUBPDFConverter.Text = "Convert PDF to EPUB";
            // 
            // cbEPUBIgnoreHyperlink
            // 
            this.cbEPUBIgnoreHyperlink.AutoSize = true;
            this.cbEPUBIgnoreHyperlink.Location = new System.Drawing.Point(46, 67);
            this.cbEPUBIgnoreHyperlink.Name = "cbEPUBIgnoreHyperlink";
            this.cbEPUBIgnoreHyperlink.Size = new System.Drawing.Size(126, 15);
            this.cbEPUBIgnoreHyperlink.TabIndex = 1;
            this.cbEPUBIgnoreHyperlink.TabStop = true;
            this.cbEPUBIgnoreHyperlink.Text = "Ignore hyperlinks";
            // 
            // cbEPUBIgnoreImage
            // 
            this.cbEPUBIgnoreImage.AutoSize = true;
            this.cbEPUBIgnoreImage.Location = new System.Drawing.Point(46, 42);
            this.cbEPUBIgnoreImage.Name = "cbEPUBIgnoreImage";
            this.cbEPUBIgnoreImage.Size = new System.Drawing.Size(102, 14);
            this.cbEPUBIgnoreImage.TabStop = true;
            this.cbEPUBIgnoreImage.Text = "Ignore images";
            // 
            // rdobtnEPUBEachPageAsImage
            // 
            this.rdobtnEPUBEachPageAsImage.AutoSize = true;
            this.rdobtnEPUBEachPageAsImage.Location = new System.Drawing.Point(23, 95);
            this.rdobtnEPUBEachPageAsImage.Name = "rdobtnEPUBEachPageAsImage";
            this.rdobtnEPUBEachPageAsImage.Size = new System.Drawing.Size(198, 15);
            this.rdobtnEPUBEachPageAsImage.TabStop = true;
            this.rdobtnEPUBEachPageAsImage.Text = "Each page as an image to EPUB";
            this.rdobtnEPUBEachPageAsImage.CheckedChanged += new System.EventHandler(this.rdobtnEPUBEachPageAsImage_CheckedChanged);
            // 
            // rdobtnEPUBTextAndImage
            // 
            this.rdobtnEPUBTextAndImage.AutoSize = true;
            this.rdobtnEPUBTextAndImage.Location = new System.Drawing.Point(23, 20);
            this.rdobtnEPUBTextAndImage.Name = "rdobtnEPUBTextAndImage";
            this.rdobtnEPUBTextAndImage.Size = new System.Drawing.Size(162, 15);
            this.rdobtnEPUBTextAndImage.TabStop = true;
            this.rdobtnEPUBTextAndImage.Text = "Text and images to EPUB";
            this.rdobtnEPUBTextAndImage.CheckedChanged += new System.EventHandler(this.rdobtnEPUBTextAndImage_CheckedChanged);
            // 
            // gTabPage3
            // 
            this.gTabPage3.GControls.Add(this.rdobtnImageExtractAllImages);
            this.gTabPage3.GControls.Add(this.rdobtnImageEachPageasImage);
            this.gTabPage3.Location = new System.Drawing.Point(0, 19);
            this.gTabPage3.Name = "gTabPage3";
            this.gTabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.gTabPage3.Size = new System.Drawing.Size(516, 361);
            this.gTabPage3.Text = "Images";
            // 
            // rdobtnImageExtractAllImages
            // 
            this.rdobtnImageExtractAllImages.AutoSize = true;
            this.rdobtnImageExtractAllImages.Location = new System.Drawing.Point(21, 68);
            this.rdobtnImageExtractAllImages.Name = "rdobtnImageExtractAllImages";
            this.rdobtnImageExtractAllImages.Size = new System.Drawing.Size(234, 15);
            this.rdobtnImageExtractAllImages.TabIndex = 2;
            this.rdobtnImageExtractAllImages.TabStop = true;
            this.rdobtnImageExtractAllImages.Text = "Extract all images in the PDF files";
            // 
            // rdobtnImageEachPageasImage
            // 
            this.rdobtnImageEachPageasImage.AutoSize = true;
            this.rdobtnImageEachPageasImage.Location = new System.Drawing.Point(21, 25);
            this.rdobtnImageEachPageasImage.Name = "rdobtnImageEachPageasImage";
            this.rdobtnImageEachPageasImage.Size = new System.Drawing.Size(228, 15);
            this.rdobtnImageEachPageasImage.TabIndex = 1;
            this.rdobtnImageEachPageasImage.TabStop = true;
            this.rdobtnImageEachPageasImage.Text = "Each page of PDF files as an image";
            // 
            // gTabPage4
            // 
            this.gTabPage4.GControls.Add(this.cbHTMLIgnoreHyperlinks);
            this.gTabPage4.GControls.Add(this.cbHTMLIgnoreImage);
            this.gTabPage4.Location = new System.Drawing.Point(0, 19);
            this.gTabPage4.Name = "gTabPage4";
            this.gTabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.gTabPage4.Size = new System.Drawing.Size(516, 361);
            this.gTabPage4.Text = "HTML";
            // 
            // cbHTMLIgnoreHyperlinks
            // 
            this.cbHTMLIgnoreHyperlinks.AutoSize = true;
            this.cbHTMLIgnoreHyperlinks.Location = new System.Drawing.Point(25, 25);
            this.cbHTMLIgnoreHyperlinks.Name = "cbHTMLIgnoreHyperlinks";
            this.cbHTMLIgnoreHyperlinks.Size = new System.Drawing.Size(126, 15);
            this.cbHTMLIgnoreHyperlinks.TabStop = true;
            this.cbHTMLIgnoreHyperlinks.Text = "Ignore hyperlinks";
            // 
            // cbHTMLIgnoreImage
            // 
            this.cbHTMLIgnoreImage.AutoSize = true;
            this.cbHTMLIgnoreImage.Location = new System.Drawing.Point(25, 68);
            this.cbHTMLIgnoreImage.Name = "cbHTMLIgnoreImage";
            this.cbHTMLIgnoreImage.Size = new System.Drawing.Size(102, 15);
            this.cbHTMLIgnoreImage.TabStop = true;
            this.cbHTMLIgnoreImage.Text = "Ignore images";
            // 
            // ocrPage
            // 
            this.ocrPage.DockWithMargin = true;
            this.ocrPage.GControls.Add(this.ocrLanguageOption1);
            this.ocrPage.GControls.Add(this.glblOcrPage);
            this.ocrPage.GControls.Add(this.gLabel7);
            this.ocrPage.GControls.Add(this.gLabel6);
            this.ocrPage.GControls.Add(this.gLabel1);
            this.ocrPage.Location = new System.Drawing.Point(2, 2);
            this.ocrPage.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.ocrPage.Name = "ocrPage";
            this.ocrPage.Size = new System.Drawing.Size(531, 380);
            this.ocrPage.TabStop = false;
            // 
            // ocrLanguageOption1
            // 
            this.ocrLanguageOption1.Location = new System.Drawing.Point(32, 118);
            this.ocrLanguageOption1.Name = "ocrLanguageOption1";
            this.ocrLanguageOption1.Size = new System.Drawing.Size(452, 220);
            this.ocrLanguageOption1.TabStop = false;
            // 
            // glblOcrPage
            // 
            this.glblOcrPage.ActiveLinkColor = System.Drawing.Color.Red;
            this.glblOcrPage.AutoSize = true;
            this.glblOcrPage.LinkColor = System.Drawing.Color.Blue;
            this.glblOcrPage.Location = new System.Drawing.Point(17, 343);
            this.glblOcrPage.Name = "glblOcrPage";
            this.glblOcrPage.Size = new System.Drawing.Size(425, 12);
            this.glblOcrPage.TabStop = true;
            this.glblOcrPage.Text = "You are recommended to purchase OCR plug-in to activate this function.";
            this.glblOcrPage.Click += new System.EventHandler(this.glblOcrPage_Click);
            // 
            // gLabel7
            // 
            this.gLabel7.Location = new System.Drawing.Point(17, 98);
            this.gLabel7.Name = "gLabel7";
            this.gLabel7.Size = new System.Drawing.Size(496, 15);
            this.gLabel7.Text = "Document Language";
            // 
            // gLabel6
            // 
            this.gLabel6.Location = new System.Drawing.Point(17, 48);
            this.gLabel6.Name = "gLabel6";
            this.gLabel6.Size = new System.Drawing.Size(496, 44);
            this.gLabel6.Text = "The OCR(Optical Character Recognition) enables you to copy, edit and search texts from scanned PDF documents.";
            // 
            // gLabel1
            // 
            this.gLabel1.Location = new System.Drawing.Point(17, 20);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(496, 22);
            this.gLabel1.Text = "Edit and Convert scanned PDF documents with OCR";
            // 
            // UpdatePage
            // 
            this.UpdatePage.DockWithMargin = true;
            this.UpdatePage.GControls.Add(this.cbUpdatePeriod);
            this.UpdatePage.GControls.Add(this.gLabel4);
            this.UpdatePage.GControls.Add(this.gImage3);
            this.UpdatePage.GControls.Add(this.gLabel3);
            this.UpdatePage.GControls.Add(this.gLabel2);
            this.UpdatePage.GControls.Add(this.IconUpdate);
            this.UpdatePage.Location = new System.Drawing.Point(2, 2);
            this.UpdatePage.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.UpdatePage.Name = "UpdatePage";
            this.UpdatePage.Size = new System.Drawing.Size(516, 380);
            this.UpdatePage.TabStop = false;
            // 
            // cbUpdatePeriod
            // 
            this.cbUpdatePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUpdatePeriod.ItemHeight = 14;
            this.cbUpdatePeriod.Location = new System.Drawing.Point(47, 120);
            this.cbUpdatePeriod.Name = "cbUpdatePeriod";
            this.cbUpdatePeriod.Size = new System.Drawing.Size(162, 20);
            this.cbUpdatePeriod.TabIndex = 3;
            this.cbUpdatePeriod.TabStop = true;
            // 
            // gLabel4
            // 
            this.gLabel4.AutoSize = true;
            this.gLabel4.Location = new System.Drawing.Point(44, 102);
            this.gLabel4.Name = "gLabel4";
            this.gLabel4.Size = new System.Drawing.Size(197, 12);
            this.gLabel4.Text = "Check for updates automatically:";
            // 
            // gImage3
            // 
            this.gImage3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gImage3.Location = new System.Drawing.Point(15, 83);
            this.gImage3.Name = "gImage3";
            this.gImage3.Size = new System.Drawing.Size(486, 2);
            this.gImage3.SkinName = "OptionSeparator";
            // 
            // gLabel3
            // 
            this.gLabel3.AutoSize = true;
            this.gLabel3.Location = new System.Drawing.Point(21, 66);
            this.gLabel3.Name = "gLabel3";
            this.gLabel3.Size = new System.Drawing.Size(71, 12);
            this.gLabel3.Text = "Auto Update";
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Location = new System.Drawing.Point(66, 25);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(89, 12);
            this.gLabel2.Text = "Update Options";
            // 
            // IconUpdate
            // 
            this.IconUpdate.Location = new System.Drawing.Point(29, 10);
            this.IconUpdate.Name = "IconUpdate";
            this.IconUpdate.Size = new System.Drawing.Size(32, 30);
            this.IconUpdate.SkinName = "IconUpdate";
            // 
            // lvNaviga
            // 
            this.lvNaviga.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvNaviga.CanClickRemoveSelection = false;
            this.lvNaviga.Items.AddRange(new DORLAVIO.Ctrls.GCustomListItem[] {
            this.navGeneral,
            this.navFont,
            this.navConvert,
            this.navOCR,
            this.navUpdate});
            this.lvNaviga.Location = new System.Drawing.Point(10, 9);
            this.lvNaviga.Name = "lvNaviga";
            this.lvNaviga.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.lvNaviga.Size = new System.Drawing.Size(121, 384);
            this.lvNaviga.TabIndex = 8;
            this.lvNaviga.TabStop = true;
            this.lvNaviga.SelectedIndexChanged += new System.EventHandler(this.lvNavigate_SelectedIndexChanged);
            // 
            // navGeneral
            // 
            this.navGeneral.BackgroundSkin = "NavigationBKG";
            this.navGeneral.Location = new System.Drawing.Point(7, 7);
            this.navGeneral.Name = "navGeneral";
            this.navGeneral.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.navGeneral.Size = new System.Drawing.Size(107, 28);
            this.navGeneral.TabStop = false;
            this.navGeneral.Title = "General";
            // 
            // navFont
            // 
            this.navFont.BackgroundSkin = "NavigationBKG";
            this.navFont.Location = new System.Drawing.Point(7, 35);
            this.navFont.Name = "navFont";
            this.navFont.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.navFont.Size = new System.Drawing.Size(107, 28);
            this.navFont.TabStop = false;
            this.navFont.Title = "Font";
            // 
            // navConvert
            // 
            this.navConvert.BackgroundSkin = "NavigationBKG";
            this.navConvert.Location = new System.Drawing.Point(7, 63);
            this.navConvert.Name = "navConvert";
            this.navConvert.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.navConvert.Size = new System.Drawing.Size(107, 28);
            this.navConvert.TabStop = false;
            this.navConvert.Title = "Convert";
            // 
            // navOCR
            // 
            this.navOCR.BackgroundSkin = "NavigationBKG";
            this.navOCR.Location = new System.Drawing.Point(7, 91);
            this.navOCR.Name = "navOCR";
            this.navOCR.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.navOCR.Size = new System.Drawing.Size(107, 27);
            this.navOCR.TabStop = false;
            this.navOCR.Title = "OCR";
            // 
            // navUpdate
            // 
            this.navUpdate.BackgroundSkin = "NavigationBKG";
            this.navUpdate.Location = new System.Drawing.Point(7, 118);
            this.navUpdate.Name = "navUpdate";
            this.navUpdate.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.navUpdate.Size = new System.Drawing.Size(107, 28);
            this.navUpdate.TabStop = false;
            this.navUpdate.Title = "Update";
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(664, 438);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.btnDefault);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.mainPageControl);
            this.GControls.Add(this.lvNaviga);
            this.KeyPreview = true;
            this.Name = "OptionForm";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainPageControl)).EndInit();
            this.mainPageControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.GeneralPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSeparator0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSeparator1)).EndInit();
            this.FontPage.ResumeLayout(false);
            this.FontPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage4)).EndInit();
            this.ConvertPage.ResumeLayout(false);
            this.gTabControl1.ResumeLayout(false);
            this.gTabPage1.ResumeLayout(false);
            this.gTabPage1.PerformLayout();
            this.gTabPage2.ResumeLayout(false);
            this.gbEPUBBookCover.ResumeLayout(false);
            this.gbEPUBBookCover.PerformLayout();
            this.gbEPUBPDFConverter.ResumeLayout(false);
            this.gbEPUBPDFConverter.PerformLayout();
            this.gTabPage3.ResumeLayout(false);
            this.gTabPage3.PerformLayout();
            this.gTabPage4.ResumeLayout(false);
            this.gTabPage4.PerformLayout();
            this.ocrPage.ResumeLayout(false);
            this.ocrPage.PerformLayout();
            this.UpdatePage.ResumeLayout(false);
            this.UpdatePage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconUpdate)).EndInit();
            this.lvNaviga.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GButton btnOk;
        private DORLAVIO.Ctrls.GButton btnCancel;
        private DORLAVIO.Ctrls.GButton btnDefault;
        private DORLAVIO.Ctrls.GWizardControl mainPageControl;
        private DORLAVIO.Ctrls.GWizardPage GeneralPage;
        private DORLAVIO.Ctrls.GWizardPage FontPage;
        private DORLAVIO.Ctrls.GWizardPage UpdatePage;
        private DORLAVIO.Ctrls.GCheckBox chkMatchCase;
        private DORLAVIO.Ctrls.GComboBox cbZoom;
        private DORLAVIO.Ctrls.GComboBox cbPageLayout;
        private DORLAVIO.Ctrls.GLabel lblZoom;
        private DORLAVIO.Ctrls.GLabel lblLayout;
        private DORLAVIO.Ctrls.GButton btnClearList;
        private DORLAVIO.Ctrls.GSpinEdit editListCount;
        private DORLAVIO.Ctrls.GLabel lblRecentListCount;
        private DORLAVIO.Ctrls.GCheckBox chkShowStartpage;
        private DORLAVIO.Ctrls.GImage imgSeparator2;
        private DORLAVIO.Ctrls.GLabel lblSearch;
        private DORLAVIO.Ctrls.GLabel lblDisplay;
        private DORLAVIO.Ctrls.GImage imgSeparator0;
        private DORLAVIO.Ctrls.GLabel lblStartup;
        private DORLAVIO.Ctrls.GLabel lblTitle;
        private DORLAVIO.Ctrls.GImage imgIcon;
        private DORLAVIO.Ctrls.GImage imgSeparator1;
        private DORLAVIO.Ctrls.GComboBox cbUpdatePeriod;
        private DORLAVIO.Ctrls.GLabel gLabel4;
        private DORLAVIO.Ctrls.GImage gImage3;
        private DORLAVIO.Ctrls.GLabel gLabel3;
        private DORLAVIO.Ctrls.GLabel gLabel2;
        private DORLAVIO.Ctrls.GImage IconUpdate;
        private DORLAVIO.Ctrls.GLabel lblCtFontColor;
        private DORLAVIO.Ctrls.GLabel lblCtFontSize;
        private DORLAVIO.Ctrls.GLabel lblCtStyle;
        private DORLAVIO.Ctrls.GLabel lblCtFont;
        private DORLAVIO.Ctrls.GComboBox cbTxtFontSize;
        private DORLAVIO.Ctrls.GComboBox cbTxtStyle;
        private DORLAVIO.Ctrls.GComboBox cbTxtFont;
        private DORLAVIO.Ctrls.GPanel pnlTxtFontColor;
        private DORLAVIO.Ctrls.GPanel pnlTxtboxFontColor;
        private DORLAVIO.Ctrls.GComboBox cbTxtboxFontSize;
        private DORLAVIO.Ctrls.GComboBox cbTxtboxStyle;
        private DORLAVIO.Ctrls.GComboBox cbTxtboxFont;
        private DORLAVIO.Ctrls.GLabel lblTxtFontColor;
        private DORLAVIO.Ctrls.GLabel lblTxtFontSize;
        private DORLAVIO.Ctrls.GLabel lblTxtStyle;
        private DORLAVIO.Ctrls.GLabel lblTxtFont;
        private DORLAVIO.Ctrls.GLabel chkMatchFont0;
        private DORLAVIO.Ctrls.GCheckBox chkMatchFont;
        private DORLAVIO.Ctrls.GImage gImage7;
        private DORLAVIO.Ctrls.GLabel lblUnFont;
        private DORLAVIO.Ctrls.GLabel lblCtFormat;
        private DORLAVIO.Ctrls.GImage gImage6;
        private DORLAVIO.Ctrls.GLabel lblTxtFormat;
        private DORLAVIO.Ctrls.GLabel gLabel5;
        private DORLAVIO.Ctrls.GImage gImage5;
        private DORLAVIO.Ctrls.GImage gImage4;
        private DORLAVIO.Ctrls.GCustomListBox lvNaviga;
        private PdfEditor.Forms.Options.NavigateItem navGeneral;
        private PdfEditor.Forms.Options.NavigateItem navFont;
        private PdfEditor.Forms.Options.NavigateItem navUpdate;
        private DORLAVIO.Ctrls.GButton btnDefaultTxtFont;
        private DORLAVIO.Ctrls.GButton btnDefaultTxtboxFont;
        private PdfEditor.Forms.Options.NavigateItem navOCR;
        private PdfEditor.Forms.Options.NavigateItem navConvert;
        private DORLAVIO.Ctrls.GWizardPage ocrPage;
        private DORLAVIO.Ctrls.GWizardPage ConvertPage;
        private DORLAVIO.Ctrls.GTabControl gTabControl1;
        private DORLAVIO.Ctrls.GTabPage gTabPage1;
        private DORLAVIO.Ctrls.GTabPage gTabPage2;
        private DORLAVIO.Ctrls.GTabPage gTabPage3;
        private DORLAVIO.Ctrls.GTabPage gTabPage4;
        private DORLAVIO.Ctrls.GRadioButton rdobtnExcelEachPageInOneSheet;
        private DORLAVIO.Ctrls.GRadioButton rdobtnExcelRetainWithoutFormat;
        private DORLAVIO.Ctrls.GRadioButton rdobtnExcelWithFormat;
        private DORLAVIO.Ctrls.GRadioButton rdobtnExcelAllPageInOneSheet;
        private DORLAVIO.Ctrls.GCheckBox cbExcelRetainTableContent;
        private DORLAVIO.Ctrls.GGroupBox gbEPUBPDFConverter;
        private DORLAVIO.Ctrls.GRadioButton rdobtnEPUBTextAndImage;
        private DORLAVIO.Ctrls.GRadioButton rdobtnEPUBEachPageAsImage;
        private DORLAVIO.Ctrls.GCheckBox cbEPUBIgnoreImage;
        private DORLAVIO.Ctrls.GCheckBox cbEPUBIgnoreHyperlink;
        private DORLAVIO.Ctrls.GGroupBox gbEPUBBookCover;
        private DORLAVIO.Ctrls.GRadioButton rdobtnEPUBNoCover;
        private DORLAVIO.Ctrls.GRadioButton rdobtnEPUBAddCover;
        private DORLAVIO.Ctrls.GTextBox txtEPUBCover;
        private DORLAVIO.Ctrls.GButton btnEPUBChooseCover;
        private DORLAVIO.Ctrls.GRadioButton rdobtnImageEachPageasImage;
        private DORLAVIO.Ctrls.GRadioButton rdobtnImageExtractAllImages;
        private DORLAVIO.Ctrls.GCheckBox cbHTMLIgnoreHyperlinks;
        private DORLAVIO.Ctrls.GCheckBox cbHTMLIgnoreImage;
        private PdfEditor.Forms.OCR.OcrLanguageOption ocrLanguageOption1;
        private DORLAVIO.Ctrls.GLinkLabel1 glblOcrPage;
        private DORLAVIO.Ctrls.GLabel gLabel7;
        private DORLAVIO.Ctrls.GLabel gLabel6;
        private DORLAVIO.Ctrls.GLabel gLabel1;
    }
}
