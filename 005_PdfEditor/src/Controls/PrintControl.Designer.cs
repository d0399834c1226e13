namespace PdfEditor.Controls
{
    partial class PrintControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLeft = new DORLAVIO.Ctrls.GPanel();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel4 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel3 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.btnPrint = new DORLAVIO.Ctrls.GButton();
            this.seCopyCount = new DORLAVIO.Ctrls.GSpinEdit();
            this.lnkPrinterSetting = new DORLAVIO.Ctrls.GLinkLabel1();
            this.edtSomePage = new DORLAVIO.Ctrls.GEdit();
            this.imgSelectPrinter = new DORLAVIO.Ctrls.GImage();
            this.gImage2 = new DORLAVIO.Ctrls.GImage();
            this.cbxSomePages = new DORLAVIO.Ctrls.GComboBox();
            this.cbxXPagesPerSheet = new DORLAVIO.Ctrls.GComboBox();
            this.cbxSinglePageMode = new DORLAVIO.Ctrls.GComboBox();
            this.cbxPaperSizes = new DORLAVIO.Ctrls.GComboBox();
            this.cbxPrinters = new DORLAVIO.Ctrls.GComboBox();
            this.gPanel1 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel2 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel12 = new DORLAVIO.Ctrls.GPanel();
            this.gPanel3 = new DORLAVIO.Ctrls.GPanel();
            this.pnlMain = new DORLAVIO.Ctrls.GPanel();
            this.pnlMain_Bottom = new DORLAVIO.Ctrls.GPanel();
            this.pnlMain_Bottom_Main = new DORLAVIO.Ctrls.GPanel();
            this.pnlMain_Bottom_Left = new DORLAVIO.Ctrls.GPanel();
            this.btnNext = new DORLAVIO.Ctrls.GButton();
            this.btnPre = new DORLAVIO.Ctrls.GButton();
            this.edtCurPage = new DORLAVIO.Ctrls.GEdit();
            this.lblToltalPages = new DORLAVIO.Ctrls.GLabel();
            this.btnFirstPage = new DORLAVIO.Ctrls.GButton();
            this.btnLastPage = new DORLAVIO.Ctrls.GButton();
            this.gScrollBarVertical = new DORLAVIO.Ctrls.GScrollBar();
            this.pnlMain_Image = new DORLAVIO.Ctrls.GPanel();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSelectPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlMain_Bottom.SuspendLayout();
            this.pnlMain_Bottom_Left.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.GControls.Add(this.gLabel2);
            this.pnlLeft.GControls.Add(this.gLabel5);
            this.pnlLeft.GControls.Add(this.gLabel4);
            this.pnlLeft.GControls.Add(this.gLabel3);
            this.pnlLeft.GControls.Add(this.gLabel1);
            this.pnlLeft.GControls.Add(this.btnPrint);
            this.pnlLeft.GControls.Add(this.seCopyCount);
            this.pnlLeft.GControls.Add(this.lnkPrinterSetting);
            this.pnlLeft.GControls.Add(this.edtSomePage);
            this.pnlLeft.GControls.Add(this.imgSelectPrinter);
            this.pnlLeft.GControls.Add(this.gImage2);
            this.pnlLeft.GControls.Add(this.cbxSomePages);
            this.pnlLeft.GControls.Add(this.cbxXPagesPerSheet);
            this.pnlLeft.GControls.Add(this.cbxSinglePageMode);
            this.pnlLeft.GControls.Add(this.cbxPaperSizes);
            this.pnlLeft.GControls.Add(this.cbxPrinters);
            this.pnlLeft.GControls.Add(this.gPanel1);
            this.pnlLeft.GControls.Add(this.gPanel2);
            this.pnlLeft.GControls.Add(this.gPanel12);
            this.pnlLeft.GControls.Add(this.gPanel3);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(315, 487);
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Location = new System.Drawing.Point(120, 67);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(43, 13);
            this.gLabel2.Text = "Copies:";
            // 
            // gLabel5
            // 
            this.gLabel5.AutoSize = true;
            this.gLabel5.Location = new System.Drawing.Point(40, 326);
            this.gLabel5.Name = "gLabel5";
            this.gLabel5.Size = new System.Drawing.Size(40, 13);
            this.gLabel5.Text = "Pages:";
            this.gLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel4
            // 
            this.gLabel4.AutoSize = true;
            this.gLabel4.Location = new System.Drawing.Point(22, 244);
            this.gLabel4.Name = "gLabel4";
            this.gLabel4.Size = new System.Drawing.Size(46, 13);
            this.gLabel4.Text = "Settings";
            // 
            // gLabel3
            // 
            this.gLabel3.AutoSize = true;
            this.gLabel3.Location = new System.Drawing.Point(22, 123);
            this.gLabel3.Name = "gLabel3";
            this.gLabel3.Size = new System.Drawing.Size(39, 13);
            this.gLabel3.Text = "Printer";
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new System.Drawing.Point(120, 20);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(29, 13);
            this.gLabel1.Text = "Print";
            // 
            // btnPrint
            // 
            this.btnPrint.GlyphSkin = "PrintGlyph";
            this.btnPrint.Location = new System.Drawing.Point(25, 20);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(76, 78);
            this.btnPrint.Text = "Print";
            this.btnPrint.TextGlyphRelation = DORLAVIO.Forms.TextGlyphRelation.TextAboveGlyph;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // seCopyCount
            // 
            this.seCopyCount.ButtonWidth = 17;
            this.seCopyCount.Font = new System.Drawing.Font("Tahoma", 8F);
            this.seCopyCount.Location = new System.Drawing.Point(169, 64);
            this.seCopyCount.Maximum = 32767;
            this.seCopyCount.Minimum = 1;
            this.seCopyCount.Name = "seCopyCount";
            this.seCopyCount.Size = new System.Drawing.Size(52, 20);
            this.seCopyCount.TabStop = true;
            this.seCopyCount.Value = 1;
            // 
            // lnkPrinterSetting
            // 
            this.lnkPrinterSetting.AutoSize = true;
            this.lnkPrinterSetting.LinkColor = System.Drawing.Color.DimGray;
            this.lnkPrinterSetting.Location = new System.Drawing.Point(201, 190);
            this.lnkPrinterSetting.Name = "lnkPrinterSetting";
            this.lnkPrinterSetting.Size = new System.Drawing.Size(91, 13);
            this.lnkPrinterSetting.TabStop = true;
            this.lnkPrinterSetting.Text = "Printer Properties";
            this.lnkPrinterSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkPrinterSetting.Click += new System.EventHandler(this.lnkPrinterSetting_Click);
            // 
            // edtSomePage
            // 
            this.edtSomePage.Location = new System.Drawing.Point(86, 323);
            this.edtSomePage.Name = "edtSomePage";
            this.edtSomePage.Size = new System.Drawing.Size(184, 20);
            this.edtSomePage.TabStop = true;
            this.edtSomePage.TextChanged += new System.EventHandler(this.edtSomePage_TextChanged);
            this.edtSomePage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtSomePage_KeyUp);
            this.edtSomePage.CancelMode += new System.EventHandler(this.edtSomePage_CancelMode);
            // 
            // imgSelectPrinter
            // 
            this.imgSelectPrinter.Location = new System.Drawing.Point(276, 123);
            this.imgSelectPrinter.Name = "imgSelectPrinter";
            this.imgSelectPrinter.Size = new System.Drawing.Size(16, 16);
            this.imgSelectPrinter.SkinName = "IconPrintTipGlyph";
            // 
            // gImage2
            // 
            this.gImage2.Location = new System.Drawing.Point(276, 324);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new System.Drawing.Size(16, 16);
            this.gImage2.SkinName = "IconPrintTipGlyph";
            this.gImage2.ToolTip = "Some pages, eg: 1,3,4-8,9,11-19";
            // 
            // cbxSomePages
            // 
            this.cbxSomePages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSomePages.Items.AddRange(new object[] {
            "Print All Pages",
            "Print Current Page(s)",
            "Print Customized Pages",
            "Print Odd Pages",
            "Print Even Pages"});
            this.cbxSomePages.Location = new System.Drawing.Point(25, 284);
            this.cbxSomePages.Name = "cbxSomePages";
            this.cbxSomePages.Size = new System.Drawing.Size(267, 21);
            this.cbxSomePages.TabStop = true;
            this.cbxSomePages.Text = "Print All Pages";
            this.cbxSomePages.SelectedIndexChanged += new System.EventHandler(this.cbxSomePages_SelectedIndexChanged);
            // 
            // cbxXPagesPerSheet
            // 
            this.cbxXPagesPerSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxXPagesPerSheet.Items.AddRange(new object[] {
            "1 page per sheet",
            "2 pages per sheet",
            "4 pages per sheet",
            "8 pages per sheet",
            "16 pages per sheet"});
            this.cbxXPagesPerSheet.Location = new System.Drawing.Point(25, 361);
            this.cbxXPagesPerSheet.Name = "cbxXPagesPerSheet";
            this.cbxXPagesPerSheet.Size = new System.Drawing.Size(267, 21);
            this.cbxXPagesPerSheet.TabStop = true;
            this.cbxXPagesPerSheet.Text = "1 page per sheet";
            this.cbxXPagesPerSheet.SelectedIndexChanged += new System.EventHandler(this.cbxXPagesPerSheet_SelectedIndexChanged);
            // 
            // cbxSinglePageMode
            // 
            this.cbxSinglePageMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSinglePageMode.Items.AddRange(new object[] {
            "Single Page",
            "Manual duplex"});
            this.cbxSinglePageMode.Location = new System.Drawing.Point(25, 400);
            this.cbxSinglePageMode.Name = "cbxSinglePageMode";
            this.cbxSinglePageMode.Size = new System.Drawing.Size(267, 21);
            this.cbxSinglePageMode.TabStop = true;
            this.cbxSinglePageMode.Text = "Single Page";
            this.cbxSinglePageMode.Visible = false;
            // 
            // cbxPaperSizes
            // 
            this.cbxPaperSizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPaperSizes.Location = new System.Drawing.Point(25, 439);
            this.cbxPaperSizes.Name = "cbxPaperSizes";
            this.cbxPaperSizes.Size = new System.Drawing.Size(267, 21);
            this.cbxPaperSizes.TabStop = true;
            this.cbxPaperSizes.Visible = false;
            this.cbxPaperSizes.SelectedIndexChanged += new System.EventHandler(this.cbxPaperSizes_SelectedIndexChanged);
            // 
            // cbxPrinters
            // 
            this.cbxPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPrinters.Location = new System.Drawing.Point(25, 163);
            this.cbxPrinters.Name = "cbxPrinters";
            this.cbxPrinters.Size = new System.Drawing.Size(267, 21);
            this.cbxPrinters.TabStop = true;
            this.cbxPrinters.SelectedIndexChanged += new System.EventHandler(this.cbxPrinters_SelectedIndexChanged);
            // 
            // gPanel1
            // 
            this.gPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel1.BackgroundSkin = "DashPanel";
            this.gPanel1.Location = new System.Drawing.Point(25, 263);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(272, 5);
            this.gPanel1.TabIndex = 12;
            // 
            // gPanel2
            // 
            this.gPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel2.BackgroundSkin = "DashPanel";
            this.gPanel2.Location = new System.Drawing.Point(122, 39);
            this.gPanel2.Name = "gPanel2";
            this.gPanel2.Size = new System.Drawing.Size(175, 5);
            this.gPanel2.TabIndex = 12;
            // 
            // gPanel12
            // 
            this.gPanel12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel12.BackgroundSkin = "DashPanel";
            this.gPanel12.Location = new System.Drawing.Point(25, 142);
            this.gPanel12.Name = "gPanel12";
            this.gPanel12.Size = new System.Drawing.Size(272, 5);
            this.gPanel12.TabIndex = 12;
            // 
            // gPanel3
            // 
            this.gPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel3.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.gPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gPanel3.Location = new System.Drawing.Point(307, 10);
            this.gPanel3.Name = "gPanel3";
            this.gPanel3.Size = new System.Drawing.Size(2, 470);
            this.gPanel3.TabIndex = 13;
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.GControls.Add(this.pnlMain_Bottom);
            this.pnlMain.GControls.Add(this.gScrollBarVertical);
            this.pnlMain.GControls.Add(this.pnlMain_Image);
            this.pnlMain.Location = new System.Drawing.Point(315, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.pnlMain.Size = new System.Drawing.Size(424, 487);
            // 
            // pnlMain_Bottom
            // 
            this.pnlMain_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMain_Bottom.GControls.Add(this.pnlMain_Bottom_Main);
            this.pnlMain_Bottom.GControls.Add(this.pnlMain_Bottom_Left);
            this.pnlMain_Bottom.Location = new System.Drawing.Point(3, 444);
            this.pnlMain_Bottom.Name = "pnlMain_Bottom";
            this.pnlMain_Bottom.Size = new System.Drawing.Size(418, 40);
            // 
            // pnlMain_Bottom_Main
            // 
            this.pnlMain_Bottom_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain_Bottom_Main.Location = new System.Drawing.Point(0, 0);
            this.pnlMain_Bottom_Main.Name = "pnlMain_Bottom_Main";
            this.pnlMain_Bottom_Main.Size = new System.Drawing.Size(418, 40);
            this.pnlMain_Bottom_Main.SizeChanged += new System.EventHandler(this.pnlMain_Bottom_Main_SizeChanged);
            // 
            // pnlMain_Bottom_Left
            // 
            this.pnlMain_Bottom_Left.GControls.Add(this.btnNext);
            this.pnlMain_Bottom_Left.GControls.Add(this.btnPre);
            this.pnlMain_Bottom_Left.GControls.Add(this.edtCurPage);
            this.pnlMain_Bottom_Left.GControls.Add(this.lblToltalPages);
            this.pnlMain_Bottom_Left.GControls.Add(this.btnFirstPage);
            this.pnlMain_Bottom_Left.GControls.Add(this.btnLastPage);
            this.pnlMain_Bottom_Left.Location = new System.Drawing.Point(113, 0);
            this.pnlMain_Bottom_Left.Name = "pnlMain_Bottom_Left";
            this.pnlMain_Bottom_Left.Size = new System.Drawing.Size(193, 40);
            // 
            // btnNext
            // 
            this.btnNext.BackgroundSkin = "NormalBtnBKG";
            this.btnNext.GlyphSkin = "IconbtnNextPage";
            this.btnNext.Location = new System.Drawing.Point(128, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(18, 18);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPre
            // 
            this.btnPre.BackgroundSkin = "NormalBtnBKG";
            this.btnPre.GlyphSkin = "IconbtnPrevPage";
            this.btnPre.Location = new System.Drawing.Point(32, 3);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(18, 18);
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // edtCurPage
            // 
            this.edtCurPage.Location = new System.Drawing.Point(54, 3);
            this.edtCurPage.MaxLength = 5;
            this.edtCurPage.Name = "edtCurPage";
            this.edtCurPage.NumberOnly = true;
            this.edtCurPage.Size = new System.Drawing.Size(36, 20);
            this.edtCurPage.TabStop = true;
            this.edtCurPage.Text = "10000";
            // 
            // lblToltalPages
            // 
            this.lblToltalPages.AutoSize = true;
            this.lblToltalPages.BackColor = System.Drawing.Color.Transparent;
            this.lblToltalPages.Location = new System.Drawing.Point(92, 6);
            this.lblToltalPages.Name = "lblToltalPages";
            this.lblToltalPages.Size = new System.Drawing.Size(35, 13);
            this.lblToltalPages.Text = "/9999";
            this.lblToltalPages.SizeChanged += new System.EventHandler(this.lblToltalPages_SizeChanged);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.BackgroundSkin = "NormalBtnBKG";
            this.btnFirstPage.Enabled = false;
            this.btnFirstPage.GlyphSkin = "IconbtnFisrtPage";
            this.btnFirstPage.Location = new System.Drawing.Point(11, 3);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(18, 18);
            this.btnFirstPage.TabIndex = 4;
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.BackgroundSkin = "NormalBtnBKG";
            this.btnLastPage.GlyphSkin = "IconbtnLastPage";
            this.btnLastPage.Location = new System.Drawing.Point(148, 3);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(18, 18);
            this.btnLastPage.TabIndex = 5;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // gScrollBarVertical
            // 
            this.gScrollBarVertical.ArrowSize = 17;
            this.gScrollBarVertical.Dock = System.Windows.Forms.DockStyle.Right;
            this.gScrollBarVertical.Kind = DORLAVIO.Forms.SkinScrollBarKind.Vertical;
            this.gScrollBarVertical.LargeChange = 5;
            this.gScrollBarVertical.Location = new System.Drawing.Point(406, 20);
            this.gScrollBarVertical.Maximum = 10;
            this.gScrollBarVertical.Name = "gScrollBarVertical";
            this.gScrollBarVertical.PageSize = 1;
            this.gScrollBarVertical.Size = new System.Drawing.Size(15, 424);
            this.gScrollBarVertical.TabStop = true;
            this.gScrollBarVertical.ValueChanged += new System.EventHandler(this.gScrollBarVertical_ValueChanged);
            this.gScrollBarVertical.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gScrollBarVertical_MouseDown);
            this.gScrollBarVertical.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gScrollBarVertical_MouseUp);
            this.gScrollBarVertical.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pnlMain_Image_MouseWheel);
            // 
            // pnlMain_Image
            // 
            this.pnlMain_Image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain_Image.Location = new System.Drawing.Point(3, 20);
            this.pnlMain_Image.Name = "pnlMain_Image";
            this.pnlMain_Image.Padding = new System.Windows.Forms.Padding(15);
            this.pnlMain_Image.Size = new System.Drawing.Size(403, 424);
            this.pnlMain_Image.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pnlMain_Image_MouseWheel);
            this.pnlMain_Image.SizeChanged += new System.EventHandler(this.pnlMain_Image_SizeChanged);
            // 
            // PrintControl
            // 
            this.GControls.Add(this.pnlLeft);
            this.GControls.Add(this.pnlMain);
            this.Name = "PrintControl";
            this.Size = new System.Drawing.Size(739, 487);
            this.SizeChanged += new System.EventHandler(this.PrintControl_SizeChanged);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSelectPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain_Bottom.ResumeLayout(false);
            this.pnlMain_Bottom_Left.ResumeLayout(false);
            this.pnlMain_Bottom_Left.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DORLAVIO.Ctrls.GPanel pnlLeft;
        private DORLAVIO.Ctrls.GPanel pnlMain;
        private DORLAVIO.Ctrls.GPanel pnlMain_Bottom;
        private DORLAVIO.Ctrls.GPanel pnlMain_Bottom_Left;
        private DORLAVIO.Ctrls.GPanel pnlMain_Bottom_Main;
        private DORLAVIO.Ctrls.GButton btnNext;
        private DORLAVIO.Ctrls.GButton btnPre;
        private DORLAVIO.Ctrls.GEdit edtCurPage;
        private DORLAVIO.Ctrls.GLabel lblToltalPages;
        private DORLAVIO.Ctrls.GLabel gLabel2;
        private DORLAVIO.Ctrls.GLabel gLabel1;
        private DORLAVIO.Ctrls.GButton btnPrint;
        private DORLAVIO.Ctrls.GSpinEdit seCopyCount;
        private DORLAVIO.Ctrls.GLabel gLabel3;
        private DORLAVIO.Ctrls.GLinkLabel1 lnkPrinterSetting;
        private DORLAVIO.Ctrls.GLabel gLabel5;
        private DORLAVIO.Ctrls.GLabel gLabel4;
        private DORLAVIO.Ctrls.GEdit edtSomePage;
        private DORLAVIO.Ctrls.GImage gImage2;
        private DORLAVIO.Ctrls.GComboBox cbxSomePages;
        private DORLAVIO.Ctrls.GComboBox cbxSinglePageMode;
        private DORLAVIO.Ctrls.GComboBox cbxPaperSizes;
        private DORLAVIO.Ctrls.GComboBox cbxPrinters;
        private DORLAVIO.Ctrls.GComboBox cbxXPagesPerSheet;
        private DORLAVIO.Ctrls.GScrollBar gScrollBarVertical;
        private DORLAVIO.Ctrls.GPanel pnlMain_Image;
        private DORLAVIO.Ctrls.GButton btnFirstPage;
        private DORLAVIO.Ctrls.GButton btnLastPage;
        private DORLAVIO.Ctrls.GPanel gPanel1;
        private DORLAVIO.Ctrls.GPanel gPanel12;
        private DORLAVIO.Ctrls.GPanel gPanel3;
        private DORLAVIO.Ctrls.GPanel gPanel2;
        private DORLAVIO.Ctrls.GImage imgSelectPrinter;

    }
}
