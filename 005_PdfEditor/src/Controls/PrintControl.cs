/*
 * Provides a print page for a PDF document, with printer, copy, page-range and pages-per-sheet
 * settings on the left and a one-page preview on the right. Assigning a PrintData through
 * DataObject supplies the EditorProj, a RenderPageNotify for previews and any preselected page
 * numbers. OnLoad then localizes the combo boxes, wires the timer and edit handlers, and calls
 * LoadDatas to fill the printer and page choices. Preview renders are asynchronous: CurPageIndex,
 * the timer and panel resizing each request a page image, and notify_PreviewImageRendered stores
 * it in pnlMain_Image.Tag for the paint handler to draw. Printing builds printPageIndexs from the
 * chosen mode, and printDocument then raises PrintPage once per printed side, rendering each cell
 * with a wait of up to 3000 ms, while the printing flag makes preview images be dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Common.Utils;
using PdfEditor.BLL;
using PdfEditor.Base;
using PdfEditor.Forms.GARNOVO;

namespace PdfEditor.Controls
{
    /// <summary>
    /// 打印控件
    /// </summary>
    [ToolboxItem(true)]
    public partial class PrintControl : DORLAVIO.Ctrls.GUserControl, IFileTabControl
    {
        public PrintControl()
        {
            // InitializeComponent runs first so that the child controls and the designer size
            // exist before anything below reads them.
            InitializeComponent();
            PageMininumSize = Size;
            printDocument = new PrintDocument();
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.EndPrint += new PrintEventHandler(printDocument_EndPrint);
            printDocument.QueryPageSettings += new QueryPageSettingsEventHandler(printDocument_QueryPageSettings);
            printPages = new List<Image>();
            printPageIndexs = new List<int>();
            // The three boxes start at their first entry: single-sided printing, all pages and one
            // page per sheet.
            cbxSinglePageMode.SelectedIndex = 0;
            cbxSomePages.SelectedIndex = 0;
            cbxXPagesPerSheet.SelectedIndex = 0;
        }

        private void printDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
        }

        private void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// 与用户界面交互的数据对象
        /// </summary>
        /// <remarks>
        /// 值只能为 PrintData 类型或 null 。
        /// </remarks>
        public object DataObject
        {
            get { return dataObject; }
            set
            {
                dataObject = value;
                // Any value is stored, but only a PrintData updates the project, notifier and
                // preselected pages; null or another type leaves the previous ones in place.
                PrintData data = value as PrintData;
                if (data != null)
                {
                    editorProj = data.EditorProj;
                    // A new notifier is made on each assignment, and its images go to
                    // notify_PreviewImageRendered; the CurPageIndex setter, timer_Tick and
                    // pnlMain_Image_SizeChanged all render through it.
                    notify = new RenderPageNotify(editorProj.Document.GetPagesRender());
                    notify.ImageRendered += new PDFRenderEventHandler(notify_PreviewImageRendered);
                    selectedPageNums = data.PageNums;
                }
            }
        }

        public Size PageMininumSize { get; set; }

        public int CurPageIndex
        {
            get { return curPageIndex; }
            set
            {
                // A change is accepted only when it differs from the current index and lies in
                // 0..AllPageCount-1, so Next on the last page does nothing. The equality test also
                // ends the loop through UpdateStatus, whose scroll bar assignment raises
                // gScrollBarVertical_ValueChanged and sets this property again to the same value.
                if (curPageIndex != value && value >= 0 && value < AllPageCount)
                {
                    curPageIndex = value;
                    var pageSize = GetPageSize();
                    // The image is requested at the size GetPageSize fits into the panel and
                    // arrives later through notify, so the panel repaints only when it comes.
                    editorProj.Document.GetPagePreviewImage(editorProj.Document.Pages[curPageIndex],
                                                        new Size(pageSize.Width, pageSize.Height),
                                                        notify);
                    UpdateStatus();
                }
            }
        }
        #region IFileTabControl 成员

        public void Reload()
        {
            // Until OnLoad has set loaded, only the scroll bar visibility below is refreshed;
            // after that the preview moves to the editor's current page and LoadDatas resets every
            // setting.
            if (loaded)
            {
                CurPageIndex = editorProj.CurPageIndex;
                LoadDatas();
            }

            if (editorProj != null && editorProj.Document != null)
            {
                // A single page leaves nothing to scroll, so the bar is hidden.
                gScrollBarVertical.Visible = editorProj.Document.PageCount > 1;
            }
        }
        #endregion

        #region 属性字段

        public static string DefaultPrinterName
        {
            get
            {
                // A new PrintDocument starts with the system default printer, so its name is read
                // and the document disposed at once; LoadDatas uses the name to preselect that
                // printer.
                using (var printDocument = new PrintDocument())
                {
                    return printDocument.PrinterSettings.PrinterName;
                }
            }
        }

         /// <summary>
        /// 总页数
        /// </summary>
        private int AllPageCount
        {
            get
            {
                // The count is read from the document on every access and cached in allPageCount,
                // which edtCurPage_CancelMode compares against.
                allPageCount = editorProj.Document.PageCount;
                return allPageCount;
            }
        }

        #endregion

        #region 公共方法

            public void QuickPrint()
            {
                if (editorProj != null && editorProj.Loaded)
                {
                    // Prints without user input only when PrintData brought preselected pages; the
                    // page mode used is whatever cbxSomePages holds, and LoadDatas sets it to the
                    // current-pages entry in that case.
                    if (selectedPageNums != null && selectedPageNums.Count > 0)
                        Print();
                }
            }

        public void LoadDatas()
        {
            if (editorProj.Loaded)
            {
                // Arming the one-shot timer makes timer_Tick render the preview once more 300 ms
                // later, at the panel size of that moment.
                if (timer != null)
                {
                    timer.Enabled = true;
                }
                lblToltalPages.Text = string.Format("/{0}", AllPageCount);
                cbxPrinters.Items.Clear();
                cbxPrinters.BeginUpdate();
                foreach (var printerName in PrinterSettings.InstalledPrinters)
                {
                    // Only printers accepted by PrintSettingsUtils.ValidPrinter are listed, so an
                    // installed printer can be absent here.
                    if (PrintSettingsUtils.ValidPrinter(printerName))
                        cbxPrinters.Items.Add(printerName);
                }
                // IndexOf gives -1 when the default printer was filtered out or none exists, which
                // leaves no printer selected. A valid selection raises
                // cbxPrinters_SelectedIndexChanged, which points printDocument at that printer and
                // reloads the paper sizes.
                cbxPrinters.SelectedIndex = cbxPrinters.Items.IndexOf(DefaultPrinterName);
                cbxPrinters.EndUpdate();
                imgSelectPrinter.ToolTip = (cbxPrinters.Items.Count > 0) ? global::BLL.CommonLanguages.SelectPrinter : global::BLL.CommonLanguages.NoPrinter;

                // Print stays disabled while no printer is listed.
                btnPrint.Enabled = cbxPrinters.Items.Count > 0;


                // Index 1 is the current-pages entry and is chosen only when PrintData brought
                // page numbers; otherwise all pages are selected.
                cbxSomePages.SelectedIndex = (selectedPageNums != null && selectedPageNums.Count > 0) ? 1 : 0;
                if (selectedPageNums != null && selectedPageNums.Count > 0)
                {
                    // setting is raised around this text change made by code;
                    // edtSomePage_CancelMode checks it and then leaves the page mode alone.
                    setting = true;
                    edtSomePage.Text = selectedPageNums.SortToString();
                    setting = false;
                }
                // Pages per sheet and copies return to 1 on every load and reload.
                cbxXPagesPerSheet.SelectedIndex = 0;
                seCopyCount.Value = 1;
            }
        }

        private void InitData()
        {
            if (editorProj.Loaded)
            {
                // Each call adds the edit, paint and timer handlers again, so it is called once,
                // from OnLoad. The timer starts disabled, and LoadDatas enables it.
                timer = new Timer();
                timer.Enabled = false;
                timer.Interval = 300;
                timer.Tick += timer_Tick;
                // Losing focus and cancel mode both commit the typed page number through
                // edtCurPage_CancelMode.
                edtCurPage.LostFocus += edtCurPage_CancelMode;
                edtCurPage.CancelMode += edtCurPage_CancelMode;
                edtCurPage.KeyUp += edtCurPage_KeyUp;
                //图片
                pnlMain_Image.Paint +=new DORLAVIO.Forms.SkinPaintEventHandler(pnlMain_Image_Paint);
                // Shadow skin state that pnlMain_Image_Paint draws behind the preview page.
                pageShadowSkin = new DORLAVIO.Ctrls.GControlSkinHelper { SkinName = "PageShadow" }.LoadSkinState(0);
                // Because curPageIndex starts at -1, any valid editor page counts as a change here
                // and starts the first preview render.
                CurPageIndex = editorProj.CurPageIndex;
                gScrollBarVertical.Maximum = AllPageCount - 1;
                LoadDatas();
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 控件装载事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The order matters. Localized strings replace the combo items before LoadDatas
            // selects by index, and loaded is set last, so Reload's refresh and
            // pnlMain_Image_SizeChanged wait until initialization is complete.
            base.OnLoad(e);
            LoadLanguage();
            InitData();
            loaded = true;
        }

        private void LoadLanguage()
        {
            // Items are replaced in place and keep their order, so indexes 0..4 still match
            // SomePageMode and the power of two used for pages per sheet.
            cbxSomePages.Items[0] = global::BLL.CommonLanguages.Cbx_Printer_cbxSomePages0;
            cbxSomePages.Items[1] = global::BLL.CommonLanguages.Cbx_Printer_cbxSomePages1;
            cbxSomePages.Items[2] = global::BLL.CommonLanguages.Cbx_Printer_cbxSomePages2;
            cbxSomePages.Items[3] = global::BLL.CommonLanguages.Cbx_Printer_cbxSomePages3;
            cbxSomePages.Items[4] = global::BLL.CommonLanguages.Cbx_Printer_cbxSomePages4;

            cbxXPagesPerSheet.Items[0] = global::BLL.CommonLanguages.Cbx_Printer_cbxXPagesPerSheet0;
            cbxXPagesPerSheet.Items[1] = global::BLL.CommonLanguages.Cbx_Printer_cbxXPagesPerSheet1;
            cbxXPagesPerSheet.Items[2] = global::BLL.CommonLanguages.Cbx_Printer_cbxXPagesPerSheet2;
            cbxXPagesPerSheet.Items[3] = global::BLL.CommonLanguages.Cbx_Printer_cbxXPagesPerSheet3;
            cbxXPagesPerSheet.Items[4] = global::BLL.CommonLanguages.Cbx_Printer_cbxXPagesPerSheet4;

            cbxSinglePageMode.Items[0] = global::BLL.CommonLanguages.Cbx_Printer_cbxSinglePageMode0;
            cbxSinglePageMode.Items[1] = global::BLL.CommonLanguages.Cbx_Printer_cbxSinglePageMode1;

           
            // The shown text of each box is reset to its first localized entry.
            cbxSinglePageMode.Text = cbxSinglePageMode.Items[0].ToString();
            cbxSomePages.Text = cbxSomePages.Items[0].ToString();
            cbxXPagesPerSheet.Text = cbxXPagesPerSheet.Items[0].ToString();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // This is a one-shot tick: it renders the current page again through notify, then
            // disables itself whether or not the project is loaded.
            if (editorProj.Loaded && editorProj.Document != null)
            {
                var pageSize = GetPageSize();
                var page = editorProj.Document.Pages[curPageIndex];
                editorProj.Document.GetPagePreviewImage(page,
                                                        new Size(pageSize.Width, pageSize.Height),
                                                        notify);
               
            }
            timer.Enabled = false;
            
        }

        #endregion

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The editor form is disabled during printing and enabled again in finally, so an
            // exception cannot leave it disabled.
            var parentForm = FindForm() as Forms.EditorForm;
            if (parentForm != null)
                parentForm.CustomEnabled(false);
            try
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FilePrintButton"); 
                Print();
            }
            finally
            {
                if (parentForm != null)
                    parentForm.CustomEnabled(true);
            }
        }

        private void Print()
        {
            try
            {
                // With OriginAtMargins off, drawing coordinates are not shifted by the page
                // margins.
                printDocument.OriginAtMargins = false;
                // seCopyCount is bounded to 1..32767, so the cast to short cannot overflow.
                printDocument.PrinterSettings.Copies = (short)seCopyCount.Value;
                
                // The shared printPageIndexs list is cleared and refilled here, and PrintPage
                // reads it later, so it must stay unchanged until the job ends.
                var list = printPageIndexs;
                list.Clear();
                // The combo index is cast straight to SomePageMode, which relies on the item order
                // matching the enum.
                switch ((SomePageMode)cbxSomePages.SelectedIndex)
                {
                    case SomePageMode.AllPage:
                        for (int i = 0; i < editorProj.Document.PageCount; i++)
                        {
                            list.Add(i);
                        }
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FilePrintAll"); 
                        break;
                    // Both the current-pages and custom entries are parsed from edtSomePage, whose
                    // text for current pages was filled from selectedPageNums. An invalid list
                    // shows a message, focuses the box and returns before anything prints.
                    case SomePageMode.CurrentSelectedPages:
                    case SomePageMode.CustomPage:
                        if (!CommonTools.IsSomePagesValid(edtSomePage.Text, AllPageCount, list))
                        {
                            PdfEditor.Forms.MsgForm.ShowMsg(FindForm(),
                                                            global::BLL.CommonLanguages.SomePageNumInvalid);
                            edtSomePage.Focus();
                            return;
                        }
                        if ((SomePageMode)cbxSomePages.SelectedIndex == SomePageMode.CurrentSelectedPages)
                        {
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FilePrintSelected"); 
                        }
                        else if ((SomePageMode)cbxSomePages.SelectedIndex == SomePageMode.CustomPage)
                        {
                            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FilePrintCustom"); 
                        }
                        break;
                    // Odd page numbers are even zero-based indexes. For 5 pages, OddPage yields
                    // 0,2,4 (pages 1,3,5) and EvenPage yields 1,3 (pages 2,4).
                    case SomePageMode.OddPage:
                        for (int i = 0; i < editorProj.Document.PageCount; i += 2)
                        {
                            list.Add(i);
                        }
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FilePrintSingle"); 
                        break;
                    case SomePageMode.EvenPage:
                        for (int i = 1; i < editorProj.Document.PageCount; i += 2)
                        {
                            list.Add(i);
                        }
                        UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "FilePrintDouble"); 
                        break;
                }
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", UEBaseData.GetPrintPagesCount(pagesPerSheet)); 

                // An empty list prints nothing, for example EvenPage on a one-page document.
                if (printPageIndexs.Count > 0)
                {
                    // The job is named after the sheet count, and Print raises
                    // printDocument_PrintPage once per printed side.
                    printDocument.DocumentName = GetSheetCount().ToString();
                    printDocument.Print();
                }
            }
            catch (Exception ex)
            {
                // Failures from setup or from the print events end in a warning box and are not
                // rethrown.
                Forms.MsgForm.ShowWarning(ex.Message);
            }
        }

        #region 支持打印

        /// <summary>
        /// Each call prints one physical side. Single-sided mode walks sheets 0,1,2…, while manual
        /// duplex prints 0,2,4… first and then, after the user confirms, 1,3,5…. Example in duplex
        /// with 5 sheets: 0,2,4 print, the counter reaches 6 (even) and the second-side prompt
        /// appears, then 1,3 print and 5 (odd) ends the job.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // While this is true, notify_PreviewImageRendered discards preview images.
            printing = true;
            int sheetCount = GetSheetCount();
            // Index 0 of cbxSinglePageMode means single-sided printing; any other index takes the
            // manual duplex path.
            bool singlePage = cbxSinglePageMode.SelectedIndex == 0;
            DrawCurSheetImage(curPrintSheet, e);
            curPrintSheet += singlePage ? 1 : 2;
            var isEnd = curPrintSheet >= sheetCount;
            if (isEnd)
            {
                if (singlePage)
                {
                    e.HasMorePages = false;
                    // The counter returns to 0 whenever a job ends, so the next Print starts at
                    // the first sheet.
                    curPrintSheet = 0;
                }
                else
                {
                    // An even counter means the front sides have just finished, and an odd one
                    // means the back sides have.
                    if ((curPrintSheet % 2) == 0)
                    {
                        if (Forms.MsgForm.ShowOKCancel(Parent as Form, global::BLL.CommonLanguages.PrintSecondSideMsg) == DialogResult.OK)
                        {
                            e.HasMorePages = true;
                            curPrintSheet = 1;
                        }
                        else
                        {
                            // Cancel ends the job after the front sides only.
                            e.HasMorePages = false;
                            curPrintSheet = 0;
                        }
                    }
                    else
                    {
                        e.HasMorePages = false;
                        curPrintSheet = 0;
                    }
                }
            }
            else
            {
                e.HasMorePages = true;
            }
            // printing stays true only while more sides follow, so previews resume after the last
            // side.
            printing = e.HasMorePages;
        }  

        /// <summary>
        /// 打印属性
        /// </summary>
        private void lnkPrinterSetting_Click(object sender, EventArgs e)
        {
            // The properties dialog needs a printer name, so nothing opens while none is selected.
            if (cbxPrinters.SelectedItem != null)
            {
                AdvanceSettings();
            }
        }

        private void cbxPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when no printer is selected, and that value goes straight into
            // PrinterSettings.
            printDocument.PrinterSettings.PrinterName = cbxPrinters.SelectedItem as string;
            // A printer that can duplex is set to one-sided printing.
            if (printDocument.PrinterSettings.CanDuplex)
            {
                printDocument.PrinterSettings.Duplex = Duplex.Simplex;
            }
            // Paper sizes depend on the printer, so their list is rebuilt.
            LoadPagerSizes();
        }

        private void edtSomePage_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter with non-empty text checks the list against the page count only to warn
                // early; the parsed result is discarded, and Print parses the text again.
                if (edtSomePage.Text.Length > 0)
                {
                    var result = new List<int>();
                    if (!CommonTools.IsSomePagesValid(edtSomePage.Text, AllPageCount, result))
                    {
                        PdfEditor.Forms.MsgForm.ShowMsg(FindForm(),
                                                        global::BLL.CommonLanguages.SomePageNumInvalid);
                        edtSomePage.Focus();
                    }
                }
            }
        }
        #endregion



        private void cbxPaperSizes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadPagerSizes filled the combo in PaperSizes order, so its index picks the same
            // entry from the collection; out-of-range indexes, including -1, are ignored.
            if (IsSelectedIndexValid())
                printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.PaperSizes[cbxPaperSizes.SelectedIndex];
        }

        private void edtSomePage_TextChanged(object sender, EventArgs e)
        {

        }

        private void cbxXPagesPerSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0..4 give 1, 2, 4, 8 and 16 pages per sheet, which match the cases of
            // GetRowColumn.
            pagesPerSheet = (int)Math.Pow(2, cbxXPagesPerSheet.SelectedIndex);
        }

        private void cbxSomePages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The page text box, its label and its hint show only for the custom entry (index 2).
            gLabel5.Visible = edtSomePage.Visible = gImage2.Visible = (cbxSomePages.SelectedIndex == 2);
            // For current pages the hidden box is still filled from selectedPageNums, because
            // Print parses that text; all, odd and even clear it.
            if (cbxSomePages.SelectedIndex == 1)
            {
                if (selectedPageNums != null && selectedPageNums.Count > 0)
                {
                    setting = true;
                    edtSomePage.Text = selectedPageNums.SortToString();
                    setting = false;
                }
            }
            else if (cbxSomePages.SelectedIndex == 2)
            {
                edtSomePage.Focus();
            }
            else
            {
                edtSomePage.Text = string.Empty;
            }
        }

        #region 预览
         void notify_PreviewImageRendered(object sender, PageRenderEventArgs e)
        {
            // While printing, the cells render through notifiers of their own (DrawCurSheetImage);
            // a preview bitmap arriving meanwhile is dropped and the preview is not touched.
            if ( printing )
            {
                e.RenderBitmap.Dispose();
                return;
            }
            // The bitmap reaches the paint handler through pnlMain_Image.Tag. BeginInvoke is used
            // when the render arrives on another thread, so this handler does not wait for the UI
            // thread.
            MethodInvoker methodInvoker = () =>
                                              {
                                                  pnlMain_Image.Tag = e.RenderBitmap;
                                                  pnlMain_Image.Invalidate();
                                              };
            if (InvokeRequired)
            {
                BeginInvoke(methodInvoker);
            }
            else
            {
                methodInvoker.Invoke();
            }
        }

         private void btnFirstPage_Click(object sender, EventArgs e)
         {
             // First and Last jump straight to the ends, and UpdateStatus disables them when the
             // preview is already there.
             CurPageIndex = 0;
         }

         private void btnLastPage_Click(object sender, EventArgs e)
         {
             CurPageIndex = AllPageCount - 1;
         }

         private void btnNext_Click(object sender, EventArgs e)
         {
             // Next and Previous move by one page; past either end the setter rejects the value
             // and nothing happens.
             CurPageIndex += 1;
         }

         private void btnPre_Click(object sender, EventArgs e)
         {
             CurPageIndex -= 1;
         }

        void pnlMain_Image_Paint(object sender, DORLAVIO.Forms.SkinPaintEventArgs e)
        {
            // Nothing is drawn until a preview bitmap has been stored in Tag.
            var image = pnlMain_Image.Tag as Bitmap;
            if (image != null)
            {
                var bitmap = image;
                var pageSize = GetPageSize();
                var padding = pnlMain_Image.Padding;
                // The outer box is the fitted page size plus the padding, placed in the panel by
                // CommonTools.GetImageCenterRect, and the shadow skin fills it. For example,
                // padding of 15 on each side and a page fitted to 300×388 give a 330×418 box.
                var rectf1 = CommonTools.GetImageCenterRect(new SizeF(pnlMain_Image.Width, pnlMain_Image.Height),
                                                            pageSize + new Size(padding.Left + padding.Right, padding.Top + padding.Bottom));
                pageShadowSkin.Draw(e.Graphics, Rectangle.Ceiling(rectf1));
                // The bitmap is placed inside the box minus its padding and then shifted by the
                // box origin plus the left and top padding, so it sits over the shadow.
                var rectf2 = CommonTools.GetImageCenterRect(new SizeF(rectf1.Width - padding.Left - padding.Right, rectf1.Height - padding.Top - padding.Bottom),
                                                            bitmap.Size);
                rectf2.Offset(new PointF(rectf1.X + padding.Left, rectf1.Y + padding.Top));
                e.Graphics.DrawImage(bitmap, Rectangle.Ceiling(rectf2));
            }
        }

        void edtCurPage_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the control itself, and the resulting LostFocus runs
            // edtCurPage_CancelMode, which commits the number.
            if (e.KeyCode == Keys.Return)
            {
                Focus();
            }
        }

        void edtCurPage_CancelMode(object sender, EventArgs e)
        {
            // The text is a 1-based page number, so "3" with 10 pages selects index 2. Empty text,
            // non-numbers, 0, or a number above the cached allPageCount restore the current page
            // number instead.
            if (!string.IsNullOrEmpty(edtCurPage.Text))
            {
                int value;
                if (int.TryParse(edtCurPage.Text, out value) && value > 0 && value <= allPageCount)
                {
                    CurPageIndex = value - 1;
                    return;
                }
                edtCurPage.Text = (CurPageIndex + 1).ToString();
            }
            else
            {
                edtCurPage.Text = (CurPageIndex + 1).ToString();
            }
        }

        private void gScrollBarVertical_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void gScrollBarVertical_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void gScrollBarVertical_ValueChanged(object sender, EventArgs e)
        {
            // Scroll bar values are zero-based page indexes, since UpdateStatus sets the maximum
            // to AllPageCount-1.
            CurPageIndex = gScrollBarVertical.Value;
        }


        private Size GetPageSize()
        {
            int width = 0;
            int height = 0;
            
            try
            {
                // The printer page bounds, in hundredths of an inch, are scaled by
                // CommonTools.GetAdaptSizeF to the panel area inside its padding.
                var bounds = printDocument.DefaultPageSettings.Bounds;
                width = bounds.Width;
                height = printDocument.DefaultPageSettings.Bounds.Height;
                var sizeF = CommonTools.GetAdaptSizeF(new SizeF(pnlMain_Image.Width - pnlMain_Image.Padding.Left - pnlMain_Image.Padding.Right,
                                                                 pnlMain_Image.Height - pnlMain_Image.Padding.Top - pnlMain_Image.Padding.Bottom),
                       new Size(width, height));
                return new Size((int)sizeF.Width, (int)sizeF.Height);
            }
            catch
            {
                // If reading the printer settings or the scaling throws, the whole panel size is
                // used.
                return pnlMain_Image.Size;
            }
            
        }
        #endregion

        /// <summary>
        /// 添加打印图片
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="e"></param>
        private void DrawCurSheetImage(int curSheet, PrintPageEventArgs e)
        {
            // Sheet n starts at entry n × pagesPerSheet of printPageIndexs, so with 4 per sheet,
            // sheet 2 starts at entry 8.
            int startIndex = curSheet * pagesPerSheet;
            int rowCount;
            int columnCount;
            GetRowColumn(out rowCount, out columnCount);
            
            var pageRectangle = e.PageBounds;
            // Cells split the full page bounds evenly. With 8 per sheet (2 rows, 4 columns) on
            // 850×1100 bounds, each cell is 212.5×550.
            var size = new SizeF((float)pageRectangle.Width / columnCount,
                                 (float)e.PageBounds.Height / rowCount);
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    
                    // Cells fill row by row. Once the list runs out the method returns and the
                    // remaining cells stay blank, as on the second sheet of 7 pages at 4 per
                    // sheet.
                    if (startIndex < printPageIndexs.Count)
                    {
                        var pageIndex = printPageIndexs[startIndex];
                        var page = editorProj.Document.Pages[pageIndex];
                        // Each cell uses its own notifier, so a render that finishes after this
                        // cell has stopped waiting cannot be taken by a later cell.
                        var cellLock = new object();
                        var cellSignal = new System.Threading.ManualResetEvent(false);
                        Image cellImage = null;
                        var cellDone = false;
                        var cellNotify = new RenderPageNotify(editorProj.Document.GetPagesRender());
                        // A repeated render replaces the earlier bitmap and disposes it, so only
                        // the latest is kept; after cellDone is set, any further bitmap is
                        // disposed at once.
                        cellNotify.ImageRendered += (s, args) =>
                        {
                            lock (cellLock)
                            {
                                if (cellDone)
                                {
                                    if (args.RenderBitmap != null)
                                        args.RenderBitmap.Dispose();
                                    return;
                                }
                                if (cellImage != null)
                                    cellImage.Dispose();
                                cellImage = args.RenderBitmap;
                            }
                            cellSignal.Set();
                        };
                        editorProj.Document.GetPagePreviewImage(page,
                                                                new Size((int)size.Width, (int)size.Height),
                                                                cellNotify);


                        // The render result arrives through cellNotify, which sets cellImage and
                        // signals cellSignal. After 3000 ms the wait gives up and the cell is
                        // left blank if no image has arrived.
                        cellSignal.WaitOne(3000, false);

                        Image drawImage;
                        // Taking the image and setting cellDone under the same lock means each
                        // bitmap is either taken here or disposed by the handler, never both.
                        lock (cellLock)
                        {
                            drawImage = cellImage;
                            cellImage = null;
                            cellDone = true;
                        }

                        if (drawImage != null)
                        {
                            // The image is fitted to the cell and moved to column j, row i.
                            var rect = CommonTools.GetImageCenterRect(size, drawImage.Size);
                            rect.Offset(new PointF(j*size.Width, i*size.Height));
                            e.Graphics.DrawImage(drawImage, Rectangle.Ceiling(rect));
                            // The bitmap is owned here once drawn, so it is disposed.
                            drawImage.Dispose();
                        }
                    }
                    else
                    {
                        return;
                    }
                    ++startIndex;
                }
            }
        }


        private void GetRowColumn(out int row, out int column)
        {
            switch (pagesPerSheet)
            {
                case 1:
                    row = 1;column = 1;
                    break;
                case 2:
                    row = 1; column = 2;
                    break;
                case 4:
                    row = 2; column = 2;
                    break;
                case 8:
                    row = 2; column = 4;
                    break;
                case 16:
                    row = 4; column = 4;
                    break;
                // Any value other than 1, 2, 4, 8 or 16 falls back to a single cell.
                default:
                    row = 1; column = 1;
                    break;
            }
        }

        private int GetSheetCount()
        {
            // Pages are rounded up to whole sheets, so 7 pages at 4 per sheet give Ceiling(1.75) =
            // 2 sheets.
            return (int)Math.Ceiling(printPageIndexs.Count * 1.0 / pagesPerSheet);
        }

        /// <summary>
        /// 加载页面尺寸
        /// </summary>
        private void LoadPagerSizes()
        {
            // Names are added in PaperSizes order, so a combo index equals a collection index.
            cbxPaperSizes.Items.Clear();
            cbxPaperSizes.BeginUpdate();
            foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
            {
                cbxPaperSizes.Items.Add(paperSize.PaperName);
            }
            if (cbxPaperSizes.Items.Count > 0)
            {
                // Selecting by name raises cbxPaperSizes_SelectedIndexChanged, which writes the
                // size back to printDocument. If the name is not listed, IsSelectedIndexValid
                // fails and A4 is tried; if A4 is also missing, the selection stays invalid.
                cbxPaperSizes.SelectedItem = printDocument.DefaultPageSettings.PaperSize.PaperName;
                if (!IsSelectedIndexValid())
                {
                    cbxPaperSizes.SelectedItem = "A4";
                }
            }
            cbxPaperSizes.EndUpdate();
        }

        private void AdvanceSettings()
        {
            var printerName = cbxPrinters.SelectedItem as string;
            // The first paper size is used when the combo has no valid selection.
            var paperSizeIndex = IsSelectedIndexValid() ? cbxPaperSizes.SelectedIndex : 0;
            var paperSize = printDocument.PrinterSettings.PaperSizes[paperSizeIndex];

            //设置纸张方向
            PrintSettingsUtils.EditPrintPropertiesLander(cbxPrinters.Parent.Handle,
                printerName, printDocument.DefaultPageSettings.Landscape);

            //设置份数
            PrintSettingsUtils.EditPrintCopyCount(cbxPrinters.Parent.Handle,
                printerName, seCopyCount.Value);

            if (PrintSettingsUtils.EditPrintProperties(cbxPrinters.Parent.Handle, printerName,
                                                    paperSize))
            {
                // A new PrintDocument pointed at the selected printer reads its current settings,
                // so changes made in the properties dialog are picked up.
                var pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = printerName;
                // Selecting the paper name read back raises cbxPaperSizes_SelectedIndexChanged,
                // which copies that size into printDocument, and the copies read back update the
                // spin box that Print uses.
                cbxPaperSizes.SelectedItem = pd.DefaultPageSettings.PaperSize.PaperName;
                seCopyCount.Value = pd.DefaultPageSettings.PrinterSettings.Copies;
            }
        }

        private bool IsSelectedIndexValid()
        {
            // Rejects -1 and any index at or past PaperSizes.Count before the combo index is used
            // on the collection.
            return cbxPaperSizes.SelectedIndex >= 0 && cbxPaperSizes.SelectedIndex < printDocument.PrinterSettings.PaperSizes.Count;
        }

        private void UpdateStatus()
        {
            // On page 10 of 10 (index 9) Next and Last are disabled, and on index 0 First and
            // Previous are.
            btnLastPage.Enabled = btnNext.Enabled = CurPageIndex < AllPageCount - 1;
            btnFirstPage.Enabled = btnPre.Enabled = CurPageIndex > 0;
            edtCurPage.Text = (CurPageIndex + 1).ToString();
            gScrollBarVertical.Maximum = AllPageCount - 1;
            // This raises gScrollBarVertical_ValueChanged, which sets CurPageIndex to the same
            // value, and the setter ignores it.
            gScrollBarVertical.Value = CurPageIndex;
        }

        private void pnlMain_Image_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event moves one page whatever its delta: a negative delta goes forward
            // and a positive one goes back, with range limits enforced by the setter.
            if (e.Delta < 0)
            {
                CurPageIndex += 1;
            }
            else if (e.Delta > 0)
            {
                CurPageIndex -= 1;
            }
        }

        private void pnlMain_Image_SizeChanged(object sender, EventArgs e)
        {
            // Resizes before OnLoad finishes are ignored; later ones render the current page again
            // at the new fitted size.
            if (loaded)
            {
                if (editorProj.Loaded)
                {
                    var pageSize = GetPageSize();
                    var page = editorProj.Document.Pages[curPageIndex];
                    editorProj.Document.GetPagePreviewImage(page,
                                                            new Size(pageSize.Width, pageSize.Height),
                                                            notify);
                }
            }
        }


        private void PrintControl_SizeChanged(object sender, EventArgs e)
        {
            //PrintControl最小宽度
            if (Width < 550)
            {
                // Setting Width or Height raises this event again, and the second pass then meets
                // both checks.
                Width = 550;
            }
            //PrintControl最小高度
            if (Height < 250)
            {
                Height = 250;
            }
        }

        private void pnlMain_Bottom_Main_SizeChanged(object sender, EventArgs e)
        {
            // Centers the navigation strip horizontally, so a 418-wide panel and a 193-wide strip
            // give x = 112.
            pnlMain_Bottom_Left.Location = new Point((pnlMain_Bottom_Main.Width - pnlMain_Bottom_Left.Width) / 2, pnlMain_Bottom_Left.Location.Y);
        }

        private void lblToltalPages_SizeChanged(object sender, EventArgs e)
        {
            //image 重新定位
            btnNext.Location = new Point(lblToltalPages.Bounds.Right + 3, btnNext.Location.Y);
            // The label widens with the page count text, so Next follows it by 3 pixels and Last
            // follows Next by 3 pixels.
            btnLastPage.Location = new Point(btnNext.Bounds.Right + 3, btnLastPage.Location.Y);
        }

        private void edtSomePage_CancelMode(object sender, EventArgs e)
        {
            if (!setting)
            {
                // An empty box falls back to all pages and any text switches to custom pages; this
                // is skipped while setting shows that code is writing the text.
                cbxSomePages.SelectedIndex = string.IsNullOrEmpty(edtSomePage.Text) ? 0 : 2;
            }
        }

        #region 变量字段
        
        /// <summary>
        /// 从0开始索引 - 为本次打印指定的页
        /// </summary>
        private List<int> printPageIndexs;

        /// <summary>
        /// Page numbers from PrintData; a non-empty list preselects the current-pages mode and
        /// fills edtSomePage.
        /// </summary>
        private List<int> selectedPageNums;

        private PrintDocument printDocument;

        private List<Image> printPages;

        /// <summary>
        /// Preview notifier created in DataObject; print cells use notifiers of their own.
        /// </summary>
        private RenderPageNotify notify;

        /// <summary>
        /// Next sheet for printDocument_PrintPage; it is 0 between jobs and odd during the
        /// back-side pass of manual duplex.
        /// </summary>
        private int curPrintSheet;

        /// <summary>
        /// Last count read through AllPageCount.
        /// </summary>
        private int allPageCount;

        /// <summary>
        /// Set to 1, 2, 4, 8 or 16 from the combo, and used both to lay out the cells and to count
        /// the sheets.
        /// </summary>
        private int pagesPerSheet = 1;

        /// <summary>
        /// True from the first printed side until the last one.
        /// </summary>
        private bool printing;

        /// <summary>
        /// Stays -1 until the first valid page is shown.
        /// </summary>
        private int curPageIndex = -1;

        /// <summary>
        /// The values follow the order of the cbxSomePages items, since Print casts the selected
        /// index to this type.
        /// </summary>
        private enum SomePageMode
        {
            /// <summary>
            /// 所有页
            /// </summary>
            AllPage,
            /// <summary>
            /// 当前选中页
            /// </summary>
            CurrentSelectedPages,
            /// <summary>
            /// 自定义页
            /// </summary>
            CustomPage,
            /// <summary>
            /// 奇数页
            /// </summary>
            OddPage,
            /// <summary>
            /// 偶数页
            /// </summary>
            EvenPage
        }

        /// <summary>
        /// Set at the end of OnLoad.
        /// </summary>
        private bool loaded;

        /// <summary>
        /// One-shot preview refresh, created in InitData.
        /// </summary>
        private Timer timer;
        
        private DORLAVIO.Engine.SkinItemState pageShadowSkin;

        private EditorProj editorProj;
        
        private object dataObject;

        /// <summary>
        /// Raised while code, not the user, writes edtSomePage.Text.
        /// </summary>
        private bool setting;
        #endregion
    }
}
