/*
 * Runs the watermark dialog for the open PDF document. It reads the option controls into a
 * WatermarkInfo (ViewToInfo), turns that into a ClrWatermark through the document's watermark
 * manager, and renders a preview of the chosen page on worker threads that are queued and started
 * one after another. Named settings are loaded from and saved to an XML file, and InfoToView puts
 * them back into the controls; it also shows existing watermarks when the dialog edits rather than
 * adds. While code fills the controls the viewSetting flag is raised, so change handlers that
 * funnel into WatermarkParaChanged skip previews until Initailize, run from Load, asks for one.
 * Static helpers check for, confirm and delete watermarks, and GetCurWatermark, AddNewWatermark
 * and ReplaceWatermark let a caller apply the final settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using nsPDFEditor_CLR;

using DORLAVIO.RibbonCtrls;
using DORLAVIO.Ctrls;

using PdfEditor.BLL;
using PdfEditor.Base;

using BLL;

using Common.Utils;

namespace PdfEditor.Forms
{
    public class WatermarkForm : BaseDialogForm
    {
        /// <summary>
        /// Read once when the type is initialized and shared by every instance; LoadCustomWatermark
        /// reads this file and SaveCustomWatermark rewrites it.
        /// </summary>
        private static string CustomWatermarkFilePath = AppSetting.CustomWatermarkDataFile;
        /// <summary>
        /// The open document's watermark manager, taken in the constructor; it converts settings,
        /// renders previews and adds, replaces or deletes watermarks.
        /// </summary>
        private LibWatermarkMgr watermarkMgr;
        /// <summary>
        /// Saved named settings; after the fixed first item of cobxCustom, each entry's Name is
        /// appended as an item, and lookups go by that name.
        /// </summary>
        private List<WatermarkInfo> customWatermarkInfos;
        /// <summary>
        /// Last accepted font size, kept between 1 and 800 by StringToFloat; it is the fallback
        /// when the size text does not parse and is restored when relative scaling is turned off.
        /// </summary>
        private float defaultFontSize = 30;
        /// <summary>
        /// When false the dialog edits: LoadWatermarks fills cobxWatermarks, and previews also
        /// receive the document's existing watermarks.
        /// </summary>
        private bool addNew;
        /// <summary>
        /// True while code fills the controls; WatermarkParaChanged, sedtCurpageIndex_ValueChanged
        /// and the cobxCustom handler check it so that filling does not start a preview for every
        /// control.
        /// </summary>
        private bool viewSetting;
        /// <summary>
        /// Picture used for image watermarks, set by the file dialog or InfoToView; ViewToInfo
        /// hands a copy of it to the info, not this instance.
        /// </summary>
        private Image currentImage;


        private System.ComponentModel.IContainer components = null;
        private GButton btnOk;
        private GButton btnCancel;
        private GGroupBox gGroupBox1;
        private GLabel gLabel1;
        private GSpinEdit sedtCurpageIndex;
        private GImage gImage;
        private GLabel gLabel2;
        private GButton btnDeleteCustom;
        private GButton btnSaveCustom;
        private GComboBox cobxWatermarks;
        private GGroupBox gGroupBox2;
        private GRadioButton rbtnText;
        private GRadioButton rbtnImage;
        private GRichTextBox rtbxTextContent;
        private GColorPicker colorPick;
        private GLabel gLabel4;
        private GLabel gLabel5;
        private GComboBox cobxFontSize;
        private GButton btnUnderline;
        private GEdit edtImageLocation;
        private GButton btnBrowse;
        private GComboBox cobxCustom;
        private GSpinEdit sedtRelativeScale;
        private GGroupBox gGroupBox3;
        private GLabel gLabel8;
        private GLabel gLabel7;
        private GSpinEdit sedtCustomRatation;
        private GSpinEdit sedtOpacity;
        private GTrackBar trackbarOpacity;
        private GRadioButton rbtnCustomRotation;
        private GRadioButton rbtn45;
        private GRadioButton rbtnNone;
        private GRadioButton rbtnNegative45;
        private GGroupBox gGroupBox4;
        private GGroupBox gGroupBox5;
        private GLabel gLabel10;
        private GLabel gLabel9;
        private GSpinEdit sedtVerticalDistance;
        private GLabel gLabel12;
        private GLabel gLabel11;
        private GSpinEdit sedtHorizontalDistance;
        private GComboBox cobxHorizontalDirection;
        private GComboBox cobxVerticalDirection;
        private GLabel gLabel13;
        private GRadioButton rbtnSomePages;
        private GRadioButton rbtnAllPages;
        private GLabel gLabel14;
        private GLabel gLabel15;
        private GLabel gLabel3;
        private GLabel gLabel18;
        private GLabel gLabel17;
        private GLabel gLabel16;
        private GCheckBox cbxRelativeScale;
        private RibbonFontCombox fontCombox;
        private GLabel lblLocation;
        private GRadioButton rbtnAppearTop;
        private GRadioButton rbtnAppearBehind;
        private GEdit edtFrom;
        private GEdit edtTo;
        private GLabel gLabel6;
        private GLabel lblPageCount;


        public WatermarkForm(EditorProj proj, bool addNew)
        {
            InitializeComponent();

            EditorProj = proj;
            this.watermarkMgr = EditorProj.Document.WatermarkMgr;
            // The handler attached here has an empty body.
            watermarkMgr.OnWatermarkEvent += new PDFNotifyEventHandler(watermarkMgr_OnWatermarkEvent);

            // Clearing ContextMenu leaves these four combo boxes with no context menu.
            this.cobxCustom.ContextMenu = null;
            this.cobxVerticalDirection.ContextMenu = null;
            this.cobxHorizontalDirection.ContextMenu = null;
            this.cobxWatermarks.ContextMenu = null;

            // Kept for Load, which uses it to choose the title and whether existing watermarks are
            // loaded.
            this.addNew = addNew;
        }

        #region public static methodes

        /// <summary>
        /// 删除当前展示的文档的所有水印 
        /// </summary>
        /// <param name="owner">消息框的父容器，如果为null则是桌面</param>
        /// <param name="proj">当前展示的文档工程</param>
        /// <returns>true 删除</returns> 
        public static bool AllowDeleteAllWatermark(Form owner, EditorProj proj)
        {
            // True only when the project has a file name, the document holds at least one
            // watermark, and the user answers OK; with no watermarks a message is shown and false
            // returned, and an empty file name returns false with no message.
            bool result = false;
            if (!string.IsNullOrEmpty(proj.FileName))
            {
                if (ExistsWatermark(proj))
                {
                    if (MsgForm.ShowOKCancel(
                        owner, CommonLanguages.DeleteWatermark) == DialogResult.OK)
                    {
                        result = true;
                    }
                } else
                {
                    //提示信息
                    MsgForm.ShowMsg(owner, string.Format(CommonLanguages.NoWatermarkFmt, AppSetting.ProductName));
                }
            }

            return result;
        }

        /// <summary>
        /// 删除展示文档中的所有水印
        /// </summary>
        /// <param name="proj">展示文档的工程</param>
        /// <returns>true 删除成功 false 删除失败</returns>
        public static bool DeleteAllWatermark(EditorProj proj)
        { 
            // A null project or document gives false without calling the manager; otherwise the
            // result of DeleteAll is passed through.
            bool deleteSuccess = false;
            if (null != proj && null != proj.Document)
            {
                deleteSuccess = proj.Document.WatermarkMgr.DeleteAll();
            }

            return deleteSuccess;
        }

        /// <summary>
        /// 允许替换水印(添加固定形式的水印：if (allowReplaceWatermark)1.先删除所有水印,2.再添加统一的水印)
        /// </summary>
        /// <param name="proj">当前展示的文档工程</param>
        /// <returns>true 删除</returns>
        public static bool AllowReplaceWatermark(Form owner, EditorProj proj)
        {
            // Unlike AllowDeleteAllWatermark it asks no confirmation and tests the project and
            // document for null instead of the file name; with no watermarks it shows the same
            // message and returns false.
            bool allowSet = false;
            if (null != proj && null != proj.Document)
            {
                if (ExistsWatermark(proj))
                {
                    allowSet = true;
                }
                else
                {
                    //提示信息
                    MsgForm.ShowMsg(owner, string.Format(CommonLanguages.NoWatermarkFmt, AppSetting.ProductName));
                }
            }

            return allowSet;
        }

        /// <summary>
        /// 判断文档中是否存在水印
        /// </summary>
        /// <param name="proj">展示文档的工程</param>
        /// <returns>true 存在 false 不存在</returns>
        public static bool ExistsWatermark(EditorProj proj)
        {
            // A null project or document counts as zero watermarks, so the result is false.
            int allCount = 0;
            if (null != proj && null != proj.Document)
            {
                allCount = proj.Document.WatermarkMgr.Count;
            }

            return allCount > 0;
        }

        #endregion

        #region public  methodes
        /// <summary>
        /// 添加一个水印
        /// </summary>
        /// <param name="newWatermark">水印信息</param>
        /// <returns>是否成功</returns>
        public bool AddNewWatermark(ClrWatermark newWatermark)
        {
            // The && stops Add from being called with null; the argument is then disposed whether
            // Add succeeded or not, so a caller must not use it afterwards.
            bool isSuccess = (null != newWatermark && watermarkMgr.Add(newWatermark));
            if (null != newWatermark)
                newWatermark.Dispose();
            return isSuccess;
        }

        /// <summary>
        /// 替换所有水印
        /// </summary>
        /// <param name="newWatermark">水印信息</param>
        /// <returns>是否成功</returns>
        public bool ReplaceWatermark(ClrWatermark newWatermark)
        {
            bool isSuccess = false;
            if (null != newWatermark)
            {
                // Every current watermark is collected by index and handed to Replace together
                // with the new one, which is disposed afterwards; a null argument instead deletes
                // all watermarks.
                List<ClrWatermark> existWatermarks = new List<ClrWatermark>();
                for (int index = 0; index < watermarkMgr.Count; index++)
                {
                    ClrWatermark item = watermarkMgr[index];
                    existWatermarks.Add(item);                    
                }

                isSuccess = watermarkMgr.Replace(existWatermarks, newWatermark);
                newWatermark.Dispose();
            }
            else
            { 
                isSuccess = watermarkMgr.DeleteAll();
            }

            return isSuccess;
        }

        /// <summary>
        /// 获取当前的水印 
        /// </summary>
        /// <param name="allowNull">是否允许为空</param>
        /// <returns></returns>
        public ClrWatermark GetCurWatermark(bool allowNull)
        {
            // With allowNull false, an image setting without a picture or a text setting with
            // empty text gives null; previews pass true so a watermark is built even for empty
            // text.
            WatermarkInfo info = ViewToInfo();
            if (allowNull
                || (info.ElementType == ClrWaterElementType.Image && info.Image != null)
                || (info.ElementType == ClrWaterElementType.Text && !string.IsNullOrEmpty(info.Text))
                )
            {
                return LibWatermarkMgr.InfoToClr(watermarkMgr, info);
            }
            return null;
        }
        #endregion

        #region private  methodes
        private void watermarkMgr_OnWatermarkEvent(object sender, PdfEventArgs e)
        {
        }

        private void TaskStart()
        {
            // Takes the oldest waiting thread off the list before starting it, so each thread is
            // started once. The list is touched from GetWatermarkPreview and from the delegate
            // invoked on the UI thread, so its reads and writes stay on that thread.
            if (taskTreads.Count > 0)
            {              
                Thread t = taskTreads[0];
                taskTreads.Remove(t);
                t.Start(); 
            }
        }

        /// <summary>
        /// Preview threads that are created but not yet started, in request order.
        /// </summary>
        private List<Thread> taskTreads = new List<Thread>();
        /// <summary>
        /// Renders the chosen page with the current settings on a worker thread. While a preview
        /// renders, a new one waits in taskTreads, so previews render one at a time in the order
        /// asked. OK stays disabled until the last one is shown, so the dialog cannot close while a
        /// preview is pending.
        /// </summary>
        private void GetWatermarkPreview()
        {
            // Only a render in progress leaves OK disabled.
            bool rendering = !this.btnOk.Enabled;
            this.btnOk.Enabled = false;

            // The spin edit holds a 1-based page number while Pages is indexed from 0, hence the
            // minus one.
            int curPageNumber = sedtCurpageIndex.Value;
            LibPdfPage curPgageObj = EditorProj.Document.Pages[curPageNumber - 1];
            Size curPageSize = curPgageObj.PageSize;

            int imageWidth = this.gImage.Width;
            int imageHeight = this.gImage.Height;

            // Each ratio compares the preview box to the page; for a 386 by 455 box and a 612 by
            // 792 page, scaleW is about 0.631 and scaleH about 0.574, so dpi is 0.574 times
            // DefaultDpi and the tighter side sets the scale.
            float scaleW = (float)imageWidth / (float)curPageSize.Width;
            float scaleH = (float)imageHeight / (float)curPageSize.Height;
            float dpi = Math.Min(scaleW, scaleH)* LibPdfPage.DefaultDpi;


            // Built here on the UI thread because it reads the controls; the worker receives it
            // and the UI callback disposes it.
            ClrWatermark watermark = GetCurWatermark(true);

            //检测显示实际效果
            Thread t = new Thread(new ThreadStart(delegate
            {
                GetWatermarkPreviewThread(watermark, curPgageObj.ClrPage, dpi);
            })); 
            taskTreads.Add(t);
            // When a render was already running, the new thread just waits in the list and the
            // running render's callback starts it.
            if (!rendering)
                TaskStart();
        }

        private void GetWatermarkPreviewThread(ClrWatermark watermark,
            ClrPage curPgage, float dpi)
        {
            Bitmap renderBitmap = null;

            // Existing watermarks are collected only when editing and a watermark was built; in
            // add mode the list handed to Preview stays empty.
            List<ClrWatermark> existWatermarks = new List<ClrWatermark>();
            if (!addNew)
            {
                if (null != watermark)
                {
                    for (int index = 0; index < watermarkMgr.Count; index++)
                    {
                        ClrWatermark item = watermarkMgr[index];
                        existWatermarks.Add(item);
                    }
                }
            }

            renderBitmap = watermarkMgr.Preview(watermark, existWatermarks,
                curPgage, new ClrRect(0, 0, -1, -1), 0, dpi);

            // Runs on the UI thread once rendering is done: it reads the font name, disposes the
            // watermark, shows the bitmap and moves the queue on.
            MethodInvoker md = new MethodInvoker(delegate
            {
                string fontName = string.Empty;
                if (watermark != null)
                {
                    ClrWaterElement item = watermark.GetElement();
                    ClrWaterText content = item as ClrWaterText;                    
                    // The font name has to be read here, before the watermark is disposed below;
                    // the combo text is changed only when the watermark's font differs from what
                    // is shown.
                    if (content != null && this.fontCombox.Text != content.Font.Name)
                    {
                        fontName = content.Font.Name;
                    }
                }
                if (watermark != null)
                    watermark.Dispose();

                if (!string.IsNullOrEmpty(fontName))
                {
                    this.fontCombox.Text = fontName;
                }

                if (renderBitmap != null)
                {
                    // The new bitmap is assigned before the old one is disposed, so the control
                    // never shows a disposed image; a null result leaves the previous preview in
                    // place.
                    Image tmpImage = this.gImage.Image;
                    this.gImage.Image = renderBitmap;
                    if (tmpImage != null)
                        tmpImage.Dispose();
                }
                // Starting the next waiting thread keeps OK disabled; only an empty queue enables
                // it again.
                if (taskTreads.Count > 0)
                    TaskStart();
                else
                    this.btnOk.Enabled = true;
            });

            // Invoke blocks the worker until the delegate has finished on the UI thread; when
            // already on that thread the delegate is called directly.
            if (InvokeRequired)
            {
                this.Invoke(md);
            }
            else
            {
                md();
            }
        }

        /// /// <summary>
        /// 更新界面信息
        /// </summary>
        private void LoadLanguage()
        {
            // Items are replaced by index, so each direction combo needs the three items the
            // designer adds; the order top, center, bottom and left, center, right is what
            // ViewToInfo and ClrToInfo rely on.
            this.cobxHorizontalDirection.Items[0] = CommonLanguages.Cbx_cobxHorizontalDirection0;
            this.cobxHorizontalDirection.Items[1] = CommonLanguages.Cbx_cobxHorizontalDirection1;
            this.cobxHorizontalDirection.Items[2] = CommonLanguages.Cbx_cobxHorizontalDirection2;

            this.cobxVerticalDirection.Items[0] = CommonLanguages.Cbx_cobxVerticalDirection0;
            this.cobxVerticalDirection.Items[1] = CommonLanguages.Cbx_cobxVerticalDirection1;
            this.cobxVerticalDirection.Items[2] = CommonLanguages.Cbx_cobxVerticalDirection2;

            // Translated text can change the widths of the auto-sized labels and options, so the
            // controls after them are moved 3 pixels past their new right edges.
            this.cobxCustom.Left = this.gLabel2.Right + 3;
            this.btnDeleteCustom.Left = this.cobxCustom.Right + 3;
            this.btnSaveCustom.Left = this.btnDeleteCustom.Right + 3;
            //
            this.sedtCurpageIndex.Left = this.gLabel1.Right + 3;

            this.sedtCustomRatation.Left = this.rbtnCustomRotation.Right + 3;
            this.gLabel16.Left = this.sedtCustomRatation.Right + 3;


            this.sedtRelativeScale.Left = this.cbxRelativeScale.Right + 3;
            this.gLabel18.Left = this.sedtRelativeScale.Right + 3;

            this.rbtnAppearTop.Left = this.rbtnAppearBehind.Right + 3;
        }

        //
        private void fontCombox_LostFocus(object sender, EventArgs e)
        {
            // Matches the typed name against the font list without regard to case. If nothing
            // matches, the current selection is kept and its proper name is written back into the
            // text; with no selection (a font shown by name only) the text stays.
            List<ClrFontData> fontList = PdfDocument.GetFontList();
            int oldValue = fontCombox.SelectedIndex;
            foreach (var item in fontList)
            {
                if (item.FontName.ToUpper() == fontCombox.Text.ToUpper())
                {
                    oldValue = fontList.IndexOf(item);
                    break;
                }
            }
            // Changing SelectedIndex raises SelectedIndexChanged, which reaches
            // WatermarkParaChanged and refreshes the preview; typing "arial" while index 0 is
            // selected and "Arial" is at index 3 moves the selection to 3.
            if (oldValue != fontCombox.SelectedIndex)
            {
                fontCombox.SelectedIndex = oldValue;
            }
            else if (oldValue >= 0)
            {
                fontCombox.Text = fontList[oldValue].FontName;
            }
        }

        private void sedt_LostFocus(object sender, EventArgs e)
        {
            GSpinEdit editor = sender as GSpinEdit;
            if (sender != null)
            {
                // Clamps the typed text into the editor's range, falling back to the current value
                // when it does not parse; for the rotation editor (-360 to 360), "500" becomes 360
                // and "abc" keeps the old value.
                editor.Value = StringToInt(editor.Text, editor.Value, editor.Maximum, editor.Minimum);
            }
        }

        private void cobxFontSize_LostFocus(object sender, EventArgs e)
        {
            // Parses and clamps the size text between 1 and 800 and writes the result back, so
            // "1000" shows as 800 and "x" shows the previous size.
            defaultFontSize = StringToFloat(cobxFontSize.Text, defaultFontSize, 800, 1);
            cobxFontSize.Text = defaultFontSize.ToString();
        }

        private void WatermarkForm_Load(object sender, EventArgs e)
        {
            // Runs before Initailize so the controls are moved to fit the translated label widths
            // before values are filled in.
            LoadLanguage();
            this.Text = addNew ? CommonLanguages.AddWatermark : CommonLanguages.UpadteWatermark;

            cobxFontSize.LostFocus += cobxFontSize_LostFocus;
            sedtCurpageIndex.LostFocus += sedt_LostFocus;
            sedtCustomRatation.LostFocus += sedt_LostFocus;
            sedtHorizontalDistance.LostFocus += sedt_LostFocus;
            sedtOpacity.LostFocus += sedt_LostFocus;
            sedtRelativeScale.LostFocus += sedt_LostFocus;
            sedtVerticalDistance.LostFocus += sedt_LostFocus;
            fontCombox.LostFocus += fontCombox_LostFocus;

            this.Cursor = Cursors.WaitCursor;
            Initailize();
            this.Cursor = Cursors.Default;
        }

        private void WatermarkForm_Shown(object sender, EventArgs e)
        {
            // Sets the owner's cursor back to the default once the dialog is on screen.
            if (Owner != null)
            {
                Owner.Cursor = Cursors.Default;
            }
        }

        private void Initailize()
        {
            // Raised so that selecting the first font, resetting the saved-settings combo and
            // choosing a font size do not each start a preview; a single preview is requested at
            // the end.
            viewSetting = true;
            //

            int pageCount = EditorProj.Document.PageCount;
            this.lblPageCount.Text = pageCount.ToString();

            // CurPageIndex is 0-based, so From starts at the current page number and To at the
            // last page.
            this.edtFrom.Text = (EditorProj.CurPageIndex + 1).ToString();
            this.edtTo.Text = pageCount.ToString();

            //
            sedtCurpageIndex.Minimum = 1;
            // The preview page editor accepts 1 through the page count and starts on the current
            // page.
            sedtCurpageIndex.Maximum = pageCount;
            sedtCurpageIndex.Value = EditorProj.CurPageIndex + 1;

            //获取字体的支持情况：
            List<ClrFontData> fontList = PdfDocument.GetFontList();
            if (fontList.Count > 0)
            {
                foreach (ClrFontData item in fontList)
                {
                    fontCombox.Fonts.Add(new RibbonFontItem(item.FontName, 0));
                }
                // With at least one font, the first one is selected by default.
                fontCombox.SelectedIndex = 0;
            }
            //

            LoadCustomWatermark();

            //
            cobxCustom.SelectedIndex = 0;

            //填充字体大小列表
            float[] fontsizeAry = ShareDefine.GetFontSizeList();
            for (int index = 0; index < fontsizeAry.Length; index++)
            {
                cobxFontSize.Items.Add(fontsizeAry[index]);
            }
            // Selects the default size only if the list holds an equal boxed float.
            cobxFontSize.SelectedItem = defaultFontSize;

            // In edit mode the existing watermarks are listed, and selecting the first one fills
            // the controls from it.
            if (!addNew)
                LoadWatermarks();

            // Lowered before the preview so later control changes trigger previews again.
            viewSetting = false;
            //
            GetWatermarkPreview();
        }

        /// <summary>
        /// 重置界面数据  (不包含options)
        /// </summary>
        private void RenewViewData()
        {
            // A new WatermarkInfo carries its default values, which InfoToView writes into every
            // control it handles.
            WatermarkInfo info = new WatermarkInfo();
            InfoToView(info);
        }
        private void LoadWatermarks()
        {
            //
            int allCount = watermarkMgr.Count;
            for (int index = 0; index < allCount; index++)
            {
                // Item 0 is the fixed "New watermark" entry, so watermark i of the manager is
                // listed as item i + 1 and shown as number i + 1.
                cobxWatermarks.Items.Add(index + 1);
            }
            // Selecting item 1 picks the first existing watermark and raises the selection
            // handler, which fills the controls from it.
            if (allCount > 0)
                cobxWatermarks.SelectedIndex = 1;
        }

        private void cobxWatermarks_SelectedIndegalmeZad(object sender, EventArgs e)
        {
            if (cobxWatermarks.SelectedIndex >= 0)
            {
                //
                ClrWatermark clrInfo = watermarkMgr[cobxWatermarks.SelectedIndex - 1];
                InfoToView(ClrToInfo(clrInfo));
            }
        }

        //界面信息整理到Info结构体 不包含options
        private WatermarkInfo ViewToInfo()
        {
            WatermarkInfo info = new WatermarkInfo();
            // Text settings read content, font, size, color and underline; image settings read the
            // path and a copy of the current picture.
            if (rbtnText.Checked)
            {
                info.ElementType = ClrWaterElementType.Text;
                info.Text = rtbxTextContent.Text; 
                info.FontFamilyName = fontCombox.SelectedFont;

                // A font that is not in the list (shown by name only) has no entry to read.
                ClrFontData font = fontCombox.SelectedIndex < 0 ? null : PdfDocument.GetFontList()[fontCombox.SelectedIndex];
                // Regular is chosen when the font is unknown or supports normal style; otherwise
                // Italic if supported, else Bold.
                info.FontStyle = font == null || font.CanNormal ? ClrFontStyle.Regular :
                    (font.CanItalic ? ClrFontStyle.Italic : ClrFontStyle.Bold);


                float fontSize;
                // With relative scaling on, the font size is 0 so the scale decides the size;
                // otherwise text that does not parse falls back to defaultFontSize.
                info.FontSize = cbxRelativeScale.Checked ? 0f :
                    (!float.TryParse(cobxFontSize.Text, out fontSize) ? defaultFontSize : fontSize);
                info.TextColor = colorPick.Selected;
                info.Underline = btnUnderline.Checked;
            }
            else
            {
                info.ElementType = ClrWaterElementType.Image;
                info.FileName = edtImageLocation.Text; 
                if (currentImage != null)
                {
                    // A copy is made so the info owns a bitmap independent of currentImage.
                    info.Image = new Bitmap(currentImage); 
                }
            }
            // The preset options give -45, 45 or 0; only the Custom option reads the spin edit.
            info.Rotation = rbtnNegative45.Checked ? -45 :
                (rbtn45.Checked ? 45 : (rbtnNone.Checked ? 0 : sedtCustomRatation.Value));

            info.Opacity = sedtOpacity.Value;

            info.RelativeValid = cbxRelativeScale.Checked;
            // Without relative scaling, text gets a scale of 0 and an image gets 100; with it,
            // both use the spin value, for example 50.
            info.RelativeScale = info.RelativeValid ? sedtRelativeScale.Value : (rbtnText.Checked ? 0 : 100);
            info.AppearBehind = rbtnAppearBehind.Checked;

            // The millimetre values are converted with 72 as the resolution; PixelToMm turns them
            // back when the info is shown.
            info.VerticalDistance = MmToPixel(sedtVerticalDistance.Value);
            // The combo indexes are stored as they are: 0, 1, 2 mean top, center, bottom
            // vertically and left, center, right horizontally.
            info.VerticalAlign = this.cobxVerticalDirection.SelectedIndex;
            info.HorizontalDistance = MmToPixel(this.sedtHorizontalDistance.Value);
            info.HorizontalAlign = this.cobxHorizontalDirection.SelectedIndex;


            // All Pages always covers page 1 to the last page.
            if (rbtnAllPages.Checked)
            {
                info.BeginPage = 1;
                info.EndPage = EditorProj.Document.PageCount;
            }
            else
            {
                int firstPageNumber;
                int lastPageNumber;
                // The range is taken only when both numbers are valid; otherwise BeginPage and
                // EndPage keep the defaults of a new WatermarkInfo.
                if (TryParseInt(edtFrom.Text, edtTo.Text, out firstPageNumber, out lastPageNumber,
                    EditorProj.Document.PageCount) == 0)
                {
                    // The ends are ordered so BeginPage never exceeds EndPage; From 8 and To 3
                    // give pages 3 to 8, and equal numbers give a one-page range.
                    if (firstPageNumber < lastPageNumber)
                    {
                        info.BeginPage = firstPageNumber;
                        info.EndPage = lastPageNumber;
                    } else
                    {
                        info.BeginPage = lastPageNumber;
                        info.EndPage = firstPageNumber;
                    }
                }
            }
            //
            return info;
        }

        private static int TryParseInt(string startString, string endString, out int startNum, out int endNum, int allCount)
        {
            // A number is valid when it parses and lies between 1 and allCount. The start is
            // checked first: 0 means both valid, 1 an invalid start, 2 an invalid end. With 10
            // pages, "0" and "5" give 1, "3" and "12" give 2, "3" and "7" give 0.
            startNum = 0;
            endNum = 0;
            if (int.TryParse(startString, out startNum) && startNum > 0 && startNum <= allCount)
            {
                if (int.TryParse(endString, out endNum) && endNum > 0 && endNum <= allCount)
                {
                    return 0;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 整理info到界面  
        /// </summary>
        /// <param name="info">WatermarkInfo</param>
        private void InfoToView(WatermarkInfo info)
        {
            // The flag is saved and restored instead of cleared, so a call made during Initailize
            // leaves it raised; control changes made here do not start previews.
            bool tmpSetting = viewSetting;
            viewSetting = true;
            //
            if (info.ElementType == ClrWaterElementType.Text)
            {
                rbtnText.Checked = true;
                rtbxTextContent.Text = info.Text;

                if (!string.IsNullOrEmpty(info.FontFamilyName))
                {
                    int index = -1;
                    // The name match is exact and case-sensitive; a name not in the list is
                    // written into the text only.
                    foreach (RibbonFontItem item in fontCombox.Fonts)
                    {
                        if (item.FontName == info.FontFamilyName)
                        {
                            index = fontCombox.Fonts.IndexOf(item);
                            break;
                        }
                    }
                    if (index != -1)
                    {
                        fontCombox.SelectedIndex = index;
                    } else
                    {
                        fontCombox.Text = info.FontFamilyName;
                    }
                }
                // The size box is left empty when relative scaling is on, matching the 0 size
                // ViewToInfo produces.
                cobxFontSize.Text = info.RelativeValid ? string.Empty : info.FontSize.ToString();

                colorPick.Selected = info.TextColor;
                btnUnderline.Checked = info.Underline;
            }
            else
            {
                rbtnImage.Checked = true;
                edtImageLocation.EmptyHintText = CommonLanguages.UpdateImageInfo;

                // A bitmap in the info wins over its file name; a file name whose file does not
                // exist leaves both the path text and currentImage unchanged.
                if (info.Image != null)
                {
                    currentImage = info.Image;
                }
                else if (string.IsNullOrEmpty(info.FileName))
                {
                    edtImageLocation.Text = string.Empty;
                    currentImage = null;
                }
                else if (File.Exists(info.FileName))
                {
                    edtImageLocation.Text = info.FileName;
                    currentImage = Image.FromFile(info.FileName);
                }
            }
            //

            if (info.Rotation == -45)
            {
                rbtnNegative45.Checked = true;
            }
            else if (info.Rotation == 45)
            {
                rbtn45.Checked = true;
            }
            else if (info.Rotation == 0)
            {
                rbtnNone.Checked = true;
            }
            else
            {
                rbtnCustomRotation.Checked = true;
                sedtCustomRatation.Value = info.Rotation;
            }

            // Both opacity controls get the same value, so each change handler sees them equal and
            // does not write back to the other.
            trackbarOpacity.Value = sedtOpacity.Value = info.Opacity;
            cbxRelativeScale.Checked = info.RelativeValid;
            // When scaling is not relative, the scale editor is reset to 50 for the next time it
            // is turned on.
            sedtRelativeScale.Value = info.RelativeValid ? info.RelativeScale : 50;
            if (info.AppearBehind)
                rbtnAppearBehind.Checked = true;
            else
                rbtnAppearTop.Checked = true;
            // Stored distances are converted back to millimetres and rounded to whole numbers for
            // the spin edits.
            sedtVerticalDistance.Value = (int)Math.Round(PixelToMm(info.VerticalDistance));
            cobxVerticalDirection.SelectedIndex = info.VerticalAlign;
            sedtHorizontalDistance.Value = (int)Math.Round(PixelToMm(info.HorizontalDistance));
            cobxHorizontalDirection.SelectedIndex = info.HorizontalAlign;
            //
            int allPageCount = EditorProj.Document.PageCount;
            // EndPage 0 counts as running to the last page; with 10 pages, begin 1 and end 0
            // selects All Pages, while begin 2 and end 10 selects Pages from.
            rbtnSomePages.Checked = (info.BeginPage != 1 || (info.EndPage != 0 && info.EndPage != allPageCount));
            if (rbtnSomePages.Checked)
            {
                // Numbers above the page count are replaced by 1 for the start and the page count
                // for the end.
                edtFrom.Text = info.BeginPage <= allPageCount ? info.BeginPage.ToString() : "1";
                edtTo.Text = info.EndPage <= allPageCount ? info.EndPage.ToString() : allPageCount.ToString();
            }
            else
            {
                edtFrom.Text = "1";
                edtTo.Text = allPageCount.ToString();
            }

            viewSetting = tmpSetting;
        }

        private double PixelToMm(double pixel)
        {
            // PixelToMm and MmToPixel use the same resolution of 72, so they convert back and
            // forth between one pair of units.
            return CommonTools.PixelToMm(pixel, 72d);
        }

        private int MmToPixel(double mm)
        {
            return CommonTools.MmToPixel(mm, 72d);
        }

        /// <summary>
        /// 不包含页面范围信息
        /// </summary>
        /// <param name="clrInfo"></param>
        /// <returns></returns>
        private WatermarkInfo ClrToInfo(ClrWatermark clrInfo)
        {
            // Only a copy of an image element's bitmap is taken; FileName stays empty, so
            // InfoToView shows the picture without a path.
            WatermarkInfo info = new WatermarkInfo();

            var element = clrInfo.GetElement();
            ClrWaterElementType elementType = element.Type;
            info.ElementType = elementType;
            switch (elementType)
            { 
                case ClrWaterElementType.Image:
                    {
                        ClrWaterImage imageInfo = element as ClrWaterImage;
                        if (imageInfo != null)
                        {
                            info.Image = new Bitmap(imageInfo.Bitmap);
                        }
                        break;
                    }
                case ClrWaterElementType.Text:
                    {
                        ClrWaterText textInfo = element as ClrWaterText;
                        if (textInfo != null)
                        {
                            info.Text = textInfo.Text;
                            
                            info.FontFamilyName = textInfo.Font.Name;
                            info.FontSize = textInfo.Font.Size;
                            // Color channels from 0 to 1 are scaled to 0 to 255 and truncated, so
                            // 0.5 becomes 127.
                            info.TextColor = Color.FromArgb((int)(textInfo.Color.Alpha * 255d), (int)(textInfo.Color.R * 255d),
                                (int)(textInfo.Color.G * 255d), (int)(textInfo.Color.B * 255d));
                            info.Underline = textInfo.Underline;
                        }
                        break; 
                    }
                // Path elements and unknown types leave the content fields at their defaults.
                case ClrWaterElementType.Path:
                    { 
                        break;
                    }
                default:
                    break;
            }
            //
            info.Rotation = clrInfo.Rotation;
            // Opacity from 0 to 1 becomes a whole percent, truncated: 0.455 gives 45.
            info.Opacity = (int)(clrInfo.Opacity* 100f);
            float scale = clrInfo.Scale;
            // A scale of 0.5 gives 50 and turns relative scaling on; only a scale that truncates
            // to 0 leaves it off.
            info.RelativeScale = (int)(scale * 100f);
            info.RelativeValid = (info.RelativeScale != 0);
            // Top true means on top of the page, so behind is its negation.
            info.AppearBehind = !clrInfo.Top;
            ClrWatermark.WatermarkLocation location = clrInfo.Location;
            info.VerticalDistance = (int)location.VerticalDistance;
            // TOP gives 0, CENTER 1 and any other base 2; the horizontal mapping below does the
            // same with LEFT, CENTER and the rest.
            info.VerticalAlign = location.VerticalBase == ClrPosKind.TOP ?
                0 : (location.VerticalBase == ClrPosKind.CENTER ? 1 : 2);
            info.HorizontalDistance = (int)location.HorizontalDistance;
            info.HorizontalAlign = location.HorizontalBase == ClrPosKind.LEFT ?
                0 : (location.HorizontalBase == ClrPosKind.CENTER ? 1 : 2);
            //
            ClrWatermark.WatermarkPageRange range = clrInfo.PageRange;
            // The page range is copied as well, and InfoToView uses BeginPage and EndPage to set
            // the range controls.
            info.PageRangeKind = range.AddKind;
            info.BeginPage = range.BeginPage;
            info.EndPage = range.EndPage;
            //
            return info;
        }

        /// <summary>
        /// load customWatermarkInfos
        /// </summary>
        private void LoadCustomWatermark()
        {
            // The fixed first item gets its translated text; saved names are appended after it, so
            // index 0 always means no saved setting.
            cobxCustom.Text = CommonLanguages.WatermarkNoneSpecified;
            cobxCustom.Items[0] = CommonLanguages.WatermarkNoneSpecified;
            // The loaded list replaces whatever was held before and is used directly for the combo
            // items.
            customWatermarkInfos = XmlHelper.Load<List<WatermarkInfo>>(CustomWatermarkFilePath);
            foreach (WatermarkInfo item in customWatermarkInfos)
            {
                cobxCustom.Items.Add(item.Name);
            }
        }

        private void SaveCustomWatermark()
        {
            // The whole list is written each time, so adding and deleting both rewrite the file.
            XmlHelper.Save(CustomWatermarkFilePath, customWatermarkInfos);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // The FileOk handler checks the chosen file as an image before the dialog closes.
                openFileDialog.Filter = CommonLanguages.WaterMarkImageFileFilter;
                openFileDialog.FilterIndex = 1;
                openFileDialog.Title = AppSetting.ProductName;
                openFileDialog.InitialDirectory = AppSetting.Insance.DefaultImageFolder;
                openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog_FileOk);
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Remembers the folder so the next browse starts there.
                    AppSetting.Insance.DefaultImageFolder = Path.GetDirectoryName(openFileDialog.FileName);
                    // Changing the path text raises WatermarkParaChanged, which asks for a preview
                    // with the picture set in FileOk.
                    edtImageLocation.Text = openFileDialog.FileName;
                }
            }
        }

        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OpenFileDialog ofd = (OpenFileDialog)sender;
            Image image;
            try
            {
                // currentImage is set here, before the path text changes, so the preview that
                // follows uses the new picture.
                image = Image.FromFile(ofd.FileName);
                currentImage = image;
            }
            catch
            {
                image = null;
            }
            //
            if (image == null)
            {
                MsgForm.ShowWarning(CommonLanguages.ImageFileError);
                // Cancelling keeps the open dialog on screen so another file can be chosen after
                // the warning.
                e.Cancel = true;
            }
        }

        private void trackbarOpacity_ValueChanged(object sender, EventArgs e)
        {
            // Each of the two opacity handlers writes the other control only when the values
            // differ, so the second handler sees them equal and one preview is requested per
            // change.
            if (sedtOpacity.Value != trackbarOpacity.Value)
            {
                sedtOpacity.Value = trackbarOpacity.Value;
                WatermarkParaChanged(sender, e);
            }
        }

        private void sedtOpacity_ValueChanged(object sender, EventArgs e)
        {
            if (sedtOpacity.Value != trackbarOpacity.Value)
            {
                trackbarOpacity.Value = sedtOpacity.Value;
                WatermarkParaChanged(sender, e);
            }
        }

        private void btnSaveCustom_Click(object sender, EventArgs e)
        {
            using (AddCustomWatermarkForm nameForm = new AddCustomWatermarkForm())
            {
                if (nameForm.ShowDialog() == DialogResult.OK)
                {
                    // Names are compared exactly; an existing entry with the same name is replaced
                    // only after the user confirms, and Cancel leaves everything as it was.
                    WatermarkInfo sameNameItem = customWatermarkInfos.Find(item => item.Name == nameForm.WatermarkName);
                    if (sameNameItem != null)
                    {
                        if (MsgForm.ShowOKCancel(this, CommonLanguages.ExistSameWatermarkName) == DialogResult.Cancel)
                            return;
                        customWatermarkInfos.Remove(sameNameItem);
                        cobxCustom.Items.Remove(sameNameItem.Name);
                    }

                    // Snapshot of the controls taken at the moment of saving.
                    WatermarkInfo info = ViewToInfo();
                    info.Name = nameForm.WatermarkName;
                    // The combo item is selected before the info is added to the list, so the
                    // selection handler's name lookup finds nothing and the controls are left as
                    // they are.
                    cobxCustom.SelectedIndex=cobxCustom.Items.Add(info.Name); 
                    // Saving stays disabled until the next change re-enables it through
                    // WatermarkParaChanged.
                    this.btnSaveCustom.Enabled = false;


                    customWatermarkInfos.Add(info);
                    SaveCustomWatermark();
                }
            }
        }

        private void btnDeleteCustom_Click(object sender, EventArgs e)
        {
            // The shown name is used both in the question and to remove every entry with that
            // name.
            string msg = string.Format(CommonLanguages.DeleteCustomWatermark, cobxCustom.Text);
            if (MsgForm.ShowOKCancel(this, msg) == DialogResult.OK)
            {
                customWatermarkInfos.RemoveAll(item => item.Name == cobxCustom.Text);
                cobxCustom.Items.Remove(cobxCustom.SelectedItem);
                SaveCustomWatermark();
                // Going back to the first item resets the controls and, with viewSetting false,
                // requests a preview.
                cobxCustom.SelectedIndex = 0;
            }
        }

        private void cobxCustom_SelectedIndegalmeZad(object sender, EventArgs e)
        {
            int selectedIndex = cobxCustom.SelectedIndex;

            // Delete is enabled only for saved entries, not for the fixed first item or for -1.
            btnDeleteCustom.Enabled = selectedIndex > 0;
            if (selectedIndex > 0)
            {
                WatermarkInfo item = customWatermarkInfos.Find(r => r.Name == cobxCustom.Text);
                if (item != null)
                {
                    // A saved image setting with no file name is shown as text; with a missing
                    // file a message is shown but the setting is still applied. Either way the
                    // stored entry itself is changed.
                    if (item.ElementType == ClrWaterElementType.Image)
                    {
                        if (string.IsNullOrEmpty(item.FileName))
                        {
                            item.ElementType = ClrWaterElementType.Text;
                        }
                        else if (!File.Exists(item.FileName))
                        {
                            MsgForm.ShowMsg(CommonLanguages.PictureSourceNotFound);
                        }
                    }

                    // InfoToView does not start previews, so one is requested explicitly
                    // afterwards.
                    InfoToView(item);
                    GetWatermarkPreview();
                }
            }
            else if (selectedIndex == 0)
            {
                this.btnSaveCustom.Enabled = false;
                RenewViewData();
                if (!viewSetting)
                {
                    GetWatermarkPreview();
                }
            }
        }

        private void rbtnImage_CheckedChanged(object sender, EventArgs e)
        {
            // Image mode enables browsing and disables the text-only controls; text mode does the
            // opposite.
            btnBrowse.Enabled = rbtnImage.Checked;
            rtbxTextContent.Enabled = fontCombox.Enabled = cobxFontSize.Enabled =
                colorPick.Enabled = btnUnderline.Enabled = !rbtnImage.Checked;
            if (rbtnImage.Checked)
            {
                // Images always use relative scaling; checking the box runs
                // cbxRelativeScale_CheckedChanged, which requests a preview of its own before the
                // one below.
                if (!cbxRelativeScale.Checked)
                    cbxRelativeScale.Checked = true;
                WatermarkParaChanged(sender, e);
            }
            else
            {
                WatermarkParaChanged(sender, e);
            }
        }

        private void btnUnderline_Click(object sender, EventArgs e)
        {
            // The button is toggled here by hand, and the state is read by ViewToInfo.
            btnUnderline.Checked = !btnUnderline.Checked;
            WatermarkParaChanged(sender, e);
        }

        private void rbtnRotation_CheckedChanged(object sender, EventArgs e)
        {
            // Each preset writes its angle into the spin edit, whose ValueChanged handler requests
            // the preview; if the value is already equal nothing more happens.
            if (rbtnNone.Checked)
            {
                sedtCustomRatation.Value = 0;
            }
            if (rbtnNegative45.Checked)
            {
                sedtCustomRatation.Value = -45;
            }
            if (rbtn45.Checked)
            {
                sedtCustomRatation.Value = 45;
            }
        }

        private void sedtCustomRatation_ValueChanged(object sender, EventArgs e)
        {
            int i = sedtCustomRatation.Value;
            // Any value other than 0, 45 or -45 switches to the Custom option; preset values leave
            // the radio choice as it is.
            switch (i)
            {
                case 0:
                    break;
                case 45:
                    break;
                case -45:
                    break;
                default:
                    {
                        rbtnCustomRotation.Checked = true;
                        break;
                    }
            }

            WatermarkParaChanged(sender, e);
        }

        private void rbtnAppear_CheckedChanged(object sender, EventArgs e)
        {
            WatermarkParaChanged(sender, e);
        }

        private void cbxRelativeScale_CheckedChanged(object sender, EventArgs e)
        {
            // Checking empties the size text, which cobxSize_TextChanged ignores, so the preview
            // is requested here; unchecking puts defaultFontSize back, and that text change
            // reaches WatermarkParaChanged through cobxSize_TextChanged.
            sedtRelativeScale.Enabled = cbxRelativeScale.Checked;
            cobxFontSize.Text = cbxRelativeScale.Checked ? string.Empty : defaultFontSize.ToString();
            if (cbxRelativeScale.Checked)
                WatermarkParaChanged(sender, e);
        }

        private void cobxSize_TextChanged(object sender, EventArgs e)
        {
            // Empty text and text ending in a dot are skipped so a value like "12." can still be
            // typed; otherwise the value is clamped and written back, so "900" shows as 800.
            if (!string.IsNullOrEmpty(cobxFontSize.Text) && !cobxFontSize.Text.EndsWith("."))
            {
                defaultFontSize = StringToFloat(cobxFontSize.Text, defaultFontSize, 800, 1);
                cobxFontSize.Text = defaultFontSize.ToString();

                // A typed size means a fixed font size, so relative scaling is turned off.
                this.cbxRelativeScale.Checked = false;
                WatermarkParaChanged(sender, e);
            }
        }
        private void WatermarkParaChanged(object sender, EventArgs e)
        {
            if (!viewSetting)
            {
                GetWatermarkPreview();
                // Saving is possible when the text, after trimming, is not empty or an image path
                // is set.
                btnSaveCustom.Enabled = (rbtnText.Checked && !string.IsNullOrEmpty(rtbxTextContent.Text.Trim())) ||
                    (rbtnImage.Checked && !string.IsNullOrEmpty(edtImageLocation.Text));
                // Setting the index to -1 leaves both branches of cobxCustom_SelectedIndegalmeZad
                // inactive, so the edited settings are not reset.
                cobxCustom.SelectedIndex = -1;
                if (btnSaveCustom.Enabled)
                {
                    // With something worth saving, the combo shows the unsaved marker text instead
                    // of an item.
                    cobxCustom.Text = CommonLanguages.CustomNotSave;
                }
            }
        }

        private void sedtCurpageIndex_ValueChanged(object sender, EventArgs e)
        {
            // A new preview page is rendered with the current settings, except while the controls
            // are being filled.
            if (!viewSetting)
            {
                GetWatermarkPreview();
            }
        }

        private void rbtnSomePages_CheckedChanged(object sender, EventArgs e)
        {
            // The From and To boxes are editable only with Pages from selected, and the preview
            // moves to the From page.
            edtFrom.Enabled = edtTo.Enabled = rbtnSomePages.Checked;
            if (rbtnSomePages.Checked)
            {
                SetCurPage();
            }
        }

        private void WatermarkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK is validated. The From and To text is checked even when All Pages is
            // selected; the defaults set in Initailize are in range.
            if (DialogResult == DialogResult.OK)
            {
                int firstPageNumber;
                int lastPageNumber;
                int result = TryParseInt(edtFrom.Text, edtTo.Text, out firstPageNumber, out lastPageNumber, EditorProj.Document.PageCount);
                // The code from TryParseInt chooses the box to focus, and Cancel keeps the dialog
                // open.
                if (result != 0)
                {
                    MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);
                    if (result == 1)
                    {
                        this.edtFrom.Focus();
                    }
                    else
                    {
                        this.edtTo.Focus();
                    }
                    e.Cancel = true;
                }
            }
        }

        //
        private static float StringToFloat(string valueString, float defaultValue, float maxValue, float minValue)
        {
            // ".5" becomes "0.5" and "12." becomes "12" before parsing; a parsed value is then
            // clamped, so with limits 1 and 800 "0.2" gives 1 and "950" gives 800.
            if (valueString.StartsWith("."))
            {
                valueString = "0" + valueString;
            }
            if (valueString.EndsWith("."))
            {
                valueString = valueString.TrimEnd('.');
            }
            float size;
            if (!float.TryParse(valueString.Trim(), out size))
            {
                size = defaultValue;
            }
            else
            {
                size = size > maxValue ? maxValue : (size < minValue ? minValue : size);
            }
            return size;
        }
        private static int StringToInt(string valueString, int defaultValue, int maxValue, int minValue)
        {
            int value;
            // No dot handling here; text that does not parse returns the default, and a parsed
            // value is clamped between minValue and maxValue.
            if (!int.TryParse(valueString.Trim(), out value))
            {
                value = defaultValue;
            }
            else
            {
                value = value > maxValue ? maxValue : (value < minValue ? minValue : value);
            }
            return value;
        }
        //

        private void sedtCurpageIndex_KeyUp(object sender, KeyEventArgs e)
        {
            GSpinEdit editor = sender as GSpinEdit;
            // Shared KeyUp handler for several spin edits; empty text and a lone "-" are skipped
            // so a negative number can be typed.
            if (sender != null && !string.IsNullOrEmpty(editor.Text) && editor.Text != "-")
            {
                editor.Value = StringToInt(editor.Text, editor.Value, editor.Maximum, editor.Minimum);
            }
            // A key release in any spin edit attached to this handler also selects the Custom
            // rotation option.
            rbtnCustomRotation.Checked = true;
        }


        //
        private void SetCurPage()
        {
            int curPageNum;
            // Only a From value between 1 and the page count moves the preview page; that change
            // raises sedtCurpageIndex_ValueChanged, which requests a preview.
            if (EditorProj != null && int.TryParse(edtFrom.Text, out curPageNum) && curPageNum > 0 &&
                curPageNum <= EditorProj.Document.PageCount)
            {
                sedtCurpageIndex.Value = curPageNum;
            }
        }

        private void edtFrom_TextChanged(object sender, EventArgs e)
        {
            // Typing in From moves the preview to that page when the number is valid.
            SetCurPage();
        }


        #endregion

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.gLabel14 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.cobxWatermarks = new DORLAVIO.Ctrls.GComboBox();
            this.gGroupBox1 = new DORLAVIO.Ctrls.GGroupBox();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.sedtCurpageIndex = new DORLAVIO.Ctrls.GSpinEdit();
            this.gImage = new DORLAVIO.Ctrls.GImage();
            this.btnSaveCustom = new DORLAVIO.Ctrls.GButton();
            this.btnDeleteCustom = new DORLAVIO.Ctrls.GButton();
            this.gGroupBox2 = new DORLAVIO.Ctrls.GGroupBox();
            this.rbtnText = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnImage = new DORLAVIO.Ctrls.GRadioButton();
            this.rtbxTextContent = new DORLAVIO.Ctrls.GRichTextBox();
            this.colorPick = new DORLAVIO.Ctrls.GColorPicker();
            this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel4 = new DORLAVIO.Ctrls.GLabel();
            this.cobxFontSize = new DORLAVIO.Ctrls.GComboBox();
            this.btnUnderline = new DORLAVIO.Ctrls.GButton();
            this.edtImageLocation = new DORLAVIO.Ctrls.GEdit();
            this.btnBrowse = new DORLAVIO.Ctrls.GButton();
            this.fontCombox = new DORLAVIO.RibbonCtrls.RibbonFontCombox();
            this.cobxCustom = new DORLAVIO.Ctrls.GComboBox();
            this.gGroupBox3 = new DORLAVIO.Ctrls.GGroupBox();
            this.trackbarOpacity = new DORLAVIO.Ctrls.GTrackBar();
            this.gLabel18 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel17 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel16 = new DORLAVIO.Ctrls.GLabel();
            this.sedtRelativeScale = new DORLAVIO.Ctrls.GSpinEdit();
            this.gLabel8 = new DORLAVIO.Ctrls.GLabel();
            this.sedtCustomRatation = new DORLAVIO.Ctrls.GSpinEdit();
            this.sedtOpacity = new DORLAVIO.Ctrls.GSpinEdit();
            this.lblLocation = new DORLAVIO.Ctrls.GLabel();
            this.gLabel7 = new DORLAVIO.Ctrls.GLabel();
            this.rbtnCustomRotation = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtn45 = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnNone = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnAppearTop = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnAppearBehind = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnNegative45 = new DORLAVIO.Ctrls.GRadioButton();
            this.cbxRelativeScale = new DORLAVIO.Ctrls.GCheckBox();
            this.gGroupBox5 = new DORLAVIO.Ctrls.GGroupBox();
            this.rbtnSomePages = new DORLAVIO.Ctrls.GRadioButton();
            this.gLabel12 = new DORLAVIO.Ctrls.GLabel();
            this.rbtnAllPages = new DORLAVIO.Ctrls.GRadioButton();
            this.edtFrom = new DORLAVIO.Ctrls.GEdit();
            this.edtTo = new DORLAVIO.Ctrls.GEdit();
            this.gLabel6 = new DORLAVIO.Ctrls.GLabel();
            this.lblPageCount = new DORLAVIO.Ctrls.GLabel();
            this.gGroupBox4 = new DORLAVIO.Ctrls.GGroupBox();
            this.gLabel10 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel15 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel3 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel13 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel11 = new DORLAVIO.Ctrls.GLabel();
            this.gLabel9 = new DORLAVIO.Ctrls.GLabel();
            this.sedtHorizontalDistance = new DORLAVIO.Ctrls.GSpinEdit();
            this.sedtVerticalDistance = new DORLAVIO.Ctrls.GSpinEdit();
            this.cobxHorizontalDirection = new DORLAVIO.Ctrls.GComboBox();
            this.cobxVerticalDirection = new DORLAVIO.Ctrls.GComboBox();
            this.gGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage)).BeginInit();
            this.gGroupBox2.SuspendLayout();
            this.gGroupBox3.SuspendLayout();
            this.gGroupBox5.SuspendLayout();
            this.gGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(787, 586);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            // 
            // gLabel14
            // 
            this.gLabel14.AutoSize = true;
            this.gLabel14.Location = new System.Drawing.Point(652, 34);
            this.gLabel14.Name = "gLabel14";
            this.gLabel14.Size = new System.Drawing.Size(99, 13);
            this.gLabel14.TabIndex = 8;
            this.gLabel14.Text = "Current Workmark:";
            this.gLabel14.Visible = false;
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Location = new System.Drawing.Point(19, 14);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(83, 13);
            this.gLabel2.Text = "Saved Settings:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(671, 586);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "&OK";
            // 
            // cobxWatermarks
            // 
            this.cobxWatermarks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobxWatermarks.Items.AddRange(new object[] {
            "New watermark"});
            this.cobxWatermarks.Location = new System.Drawing.Point(757, 31);
            this.cobxWatermarks.Name = "cobxWatermarks";
            this.cobxWatermarks.Size = new System.Drawing.Size(105, 21);
            this.cobxWatermarks.TabIndex = 9;
            this.cobxWatermarks.TabStop = true;
            this.cobxWatermarks.Visible = false;
            this.cobxWatermarks.SelectedIndexChanged += new System.EventHandler(this.cobxWatermarks_SelectedIndegalmeZad);
            // 
            // gGroupBox1
            // 
            this.gGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gGroupBox1.GControls.Add(this.gLabel1);
            this.gGroupBox1.GControls.Add(this.sedtCurpageIndex);
            this.gGroupBox1.GControls.Add(this.gImage);
            this.gGroupBox1.Location = new System.Drawing.Point(463, 53);
            this.gGroupBox1.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.gGroupBox1.Name = "gGroupBox1";
            this.gGroupBox1.Size = new System.Drawing.Size(411, 520);
            this.gGroupBox1.TabIndex = 10;
            this.gGroupBox1.TabStop = false;
            this.gGroupBox1.Text = "Preview";
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Location = new System.Drawing.Point(10, 23);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(76, 13);
            this.gLabel1.Text = "preview Page:";
            // 
            // sedtCurpageIndex
            // 
            this.sedtCurpageIndex.ButtonWidth = 17;
            this.sedtCurpageIndex.Location = new System.Drawing.Point(92, 20);
            this.sedtCurpageIndex.Minimum = 1;
            this.sedtCurpageIndex.Name = "sedtCurpageIndex";
            this.sedtCurpageIndex.Size = new System.Drawing.Size(59, 20);
            this.sedtCurpageIndex.TabIndex = 1;
            this.sedtCurpageIndex.TabStop = true;
            this.sedtCurpageIndex.Value = 1;
            this.sedtCurpageIndex.ValueChanged += new System.EventHandler(this.sedtCurpageIndex_ValueChanged);
            this.sedtCurpageIndex.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // gImage
            // 
            this.gImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gImage.BackColor = System.Drawing.Color.Gainsboro;
            this.gImage.Location = new System.Drawing.Point(13, 52);
            this.gImage.Name = "gImage";
            this.gImage.Size = new System.Drawing.Size(386, 455);
            this.gImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.gImage.TabIndex = 2;
            // 
            // btnSaveCustom
            // 
            this.btnSaveCustom.Enabled = false;
            this.btnSaveCustom.Location = new System.Drawing.Point(407, 9);
            this.btnSaveCustom.Name = "btnSaveCustom";
            this.btnSaveCustom.Size = new System.Drawing.Size(145, 23);
            this.btnSaveCustom.TabIndex = 3;
            this.btnSaveCustom.Text = "Save Settings...";
            this.btnSaveCustom.Click += new System.EventHandler(this.btnSaveCustom_Click);
            // 
            // btnDeleteCustom
            // 
            this.btnDeleteCustom.AllowDrop = true;
            this.btnDeleteCustom.Enabled = false;
            this.btnDeleteCustom.Location = new System.Drawing.Point(314, 9);
            this.btnDeleteCustom.Name = "btnDeleteCustom";
            this.btnDeleteCustom.Size = new System.Drawing.Size(87, 23);
            this.btnDeleteCustom.TabIndex = 2;
            this.btnDeleteCustom.Text = "Delete";
            this.btnDeleteCustom.Click += new System.EventHandler(this.btnDeleteCustom_Click);
            // 
            // gGroupBox2
            // 
            this.gGroupBox2.GControls.Add(this.rbtnText);
            this.gGroupBox2.GControls.Add(this.rbtnImage);
            this.gGroupBox2.GControls.Add(this.rtbxTextContent);
            this.gGroupBox2.GControls.Add(this.colorPick);
            this.gGroupBox2.GControls.Add(this.gLabel5);
            this.gGroupBox2.GControls.Add(this.gLabel4);
            this.gGroupBox2.GControls.Add(this.cobxFontSize);
            this.gGroupBox2.GControls.Add(this.btnUnderline);
            this.gGroupBox2.GControls.Add(this.edtImageLocation);
            this.gGroupBox2.GControls.Add(this.btnBrowse);
            this.gGroupBox2.GControls.Add(this.fontCombox);
            this.gGroupBox2.Location = new System.Drawing.Point(6, 53);
            this.gGroupBox2.Name = "gGroupBox2";
            this.gGroupBox2.Size = new System.Drawing.Size(451, 168);
            this.gGroupBox2.TabIndex = 4;
            this.gGroupBox2.TabStop = false;
            this.gGroupBox2.Text = "Source";
            // 
            // rbtnText
            // 
            this.rbtnText.AutoSize = true;
            this.rbtnText.Checked = true;
            this.rbtnText.Location = new System.Drawing.Point(15, 46);
            this.rbtnText.Name = "rbtnText";
            this.rbtnText.Size = new System.Drawing.Size(52, 17);
            this.rbtnText.TabStop = true;
            this.rbtnText.Text = "Text:";
            // 
            // rbtnImage
            // 
            this.rbtnImage.AutoSize = true;
            this.rbtnImage.Location = new System.Drawing.Point(15, 136);
            this.rbtnImage.Name = "rbtnImage";
            this.rbtnImage.Size = new System.Drawing.Size(63, 17);
            this.rbtnImage.TabIndex = 8;
            this.rbtnImage.TabStop = true;
            this.rbtnImage.Text = "Picture:";
            this.rbtnImage.CheckedChanged += new System.EventHandler(this.rbtnImage_CheckedChanged);
            // 
            // rtbxTextContent
            // 
            this.rtbxTextContent.DetectUrls = false;
            this.rtbxTextContent.Location = new System.Drawing.Point(83, 27);
            this.rtbxTextContent.MaxLength = 5000;
            this.rtbxTextContent.Name = "rtbxTextContent";
            this.rtbxTextContent.Size = new System.Drawing.Size(249, 65);
            this.rtbxTextContent.TabIndex = 1;
            this.rtbxTextContent.TabStop = true;
            this.rtbxTextContent.TextChanged += new System.EventHandler(this.WatermarkParaChanged);
            // 
            // colorPick
            // 
            this.colorPick.ButtonWidth = 17;
            this.colorPick.Location = new System.Drawing.Point(338, 103);
            this.colorPick.Name = "colorPick";
            this.colorPick.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.colorPick.Size = new System.Drawing.Size(38, 21);
            this.colorPick.TabIndex = 6;
            this.colorPick.TabStop = true;
            this.colorPick.ColorChanged += new System.EventHandler(this.WatermarkParaChanged);
            // 
            // gLabel5
            // 
            this.gLabel5.AutoSize = true;
            this.gLabel5.Location = new System.Drawing.Point(249, 107);
            this.gLabel5.Name = "gLabel5";
            this.gLabel5.Size = new System.Drawing.Size(30, 13);
            this.gLabel5.TabIndex = 4;
            this.gLabel5.Text = "Size:";
            this.gLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel4
            // 
            this.gLabel4.AutoSize = true;
            this.gLabel4.Location = new System.Drawing.Point(91, 106);
            this.gLabel4.Name = "gLabel4";
            this.gLabel4.Size = new System.Drawing.Size(33, 13);
            this.gLabel4.TabIndex = 2;
            this.gLabel4.Text = "Font:";
            this.gLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cobxFontSize
            // 
            this.cobxFontSize.Location = new System.Drawing.Point(282, 103);
            this.cobxFontSize.MaxLength = 5;
            this.cobxFontSize.Name = "cobxFontSize";
            this.cobxFontSize.Size = new System.Drawing.Size(50, 21);
            this.cobxFontSize.TabIndex = 5;
            this.cobxFontSize.TabStop = true;
            this.cobxFontSize.TextChanged += new System.EventHandler(this.cobxSize_TextChanged);
            // 
            // btnUnderline
            // 
            this.btnUnderline.GlyphSkin = "UnderlineGlyph";
            this.btnUnderline.Location = new System.Drawing.Point(382, 103);
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Size = new System.Drawing.Size(21, 21);
            this.btnUnderline.TabIndex = 7;
            this.btnUnderline.Click += new System.EventHandler(this.btnUnderline_Click);
            // 
            // edtImageLocation
            // 
            this.edtImageLocation.EditMode = false;
            this.edtImageLocation.Location = new System.Drawing.Point(83, 135);
            this.edtImageLocation.Name = "edtImageLocation";
            this.edtImageLocation.PlaceHolderText = "No selection path";
            this.edtImageLocation.PlaceHolderTextColor = System.Drawing.Color.DimGray;
            this.edtImageLocation.ReadOnly = true;
            this.edtImageLocation.Size = new System.Drawing.Size(249, 20);
            this.edtImageLocation.TabIndex = 9;
            this.edtImageLocation.TabStop = true;
            this.edtImageLocation.TextChanged += new System.EventHandler(this.WatermarkParaChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Enabled = false;
            this.btnBrowse.Location = new System.Drawing.Point(338, 135);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(99, 21);
            this.btnBrowse.TabIndex = 10;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // fontCombox
            // 
            this.fontCombox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.fontCombox.AutoCompleteSource = DORLAVIO.Ctrls.GComboBoxAutoCompleteSource.ListItems;
            this.fontCombox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fontCombox.DropDownHeight = 280;
            this.fontCombox.DropDownListItemHighlightBackColor = System.Drawing.SystemColors.Highlight;
            this.fontCombox.DropDownListItemHighlightForeColor = System.Drawing.SystemColors.HighlightText;
            this.fontCombox.IsShowNotFoundFontMessage = false;
            this.fontCombox.ItemsSkin = "ComboBox";
            this.fontCombox.Location = new System.Drawing.Point(128, 103);
            this.fontCombox.Name = "fontCombox";
            this.fontCombox.NotFoundFontMessageFormat = "There is no this font, Please make sure this font \'{0}\' exists really!";
            this.fontCombox.Size = new System.Drawing.Size(93, 21);
            this.fontCombox.TabIndex = 3;
            this.fontCombox.TabStop = true;
            this.fontCombox.SelectedIndexChanged += new System.EventHandler(this.WatermarkParaChanged);
            // 
            // cobxCustom
            // 
            this.cobxCustom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobxCustom.Items.AddRange(new object[] {
            "[None Specified]"});
            this.cobxCustom.Location = new System.Drawing.Point(108, 10);
            this.cobxCustom.Name = "cobxCustom";
            this.cobxCustom.Size = new System.Drawing.Size(200, 21);
            this.cobxCustom.TabIndex = 1;
            this.cobxCustom.TabStop = true;
            this.cobxCustom.Text = "[Custom-Not saved]";
            this.cobxCustom.SelectedIndexChanged += new System.EventHandler(this.cobxCustom_SelectedIndegalmeZad);
            // 
            // gGroupBox3
            // 
            this.gGroupBox3.GControls.Add(this.trackbarOpacity);
            this.gGroupBox3.GControls.Add(this.gLabel18);
            this.gGroupBox3.GControls.Add(this.gLabel17);
            this.gGroupBox3.GControls.Add(this.gLabel16);
            this.gGroupBox3.GControls.Add(this.sedtRelativeScale);
            this.gGroupBox3.GControls.Add(this.gLabel8);
            this.gGroupBox3.GControls.Add(this.sedtCustomRatation);
            this.gGroupBox3.GControls.Add(this.sedtOpacity);
            this.gGroupBox3.GControls.Add(this.lblLocation);
            this.gGroupBox3.GControls.Add(this.gLabel7);
            this.gGroupBox3.GControls.Add(this.rbtnCustomRotation);
            this.gGroupBox3.GControls.Add(this.rbtn45);
            this.gGroupBox3.GControls.Add(this.rbtnNone);
            this.gGroupBox3.GControls.Add(this.rbtnAppearTop);
            this.gGroupBox3.GControls.Add(this.rbtnAppearBehind);
            this.gGroupBox3.GControls.Add(this.rbtnNegative45);
            this.gGroupBox3.GControls.Add(this.cbxRelativeScale);
            this.gGroupBox3.Location = new System.Drawing.Point(6, 227);
            this.gGroupBox3.Name = "gGroupBox3";
            this.gGroupBox3.Size = new System.Drawing.Size(451, 140);
            this.gGroupBox3.TabIndex = 5;
            this.gGroupBox3.TabStop = false;
            this.gGroupBox3.Text = "Appearance";
            // 
            // trackbarOpacity
            // 
            this.trackbarOpacity.Location = new System.Drawing.Point(75, 53);
            this.trackbarOpacity.Maximum = 100;
            this.trackbarOpacity.Name = "trackbarOpacity";
            this.trackbarOpacity.Size = new System.Drawing.Size(186, 14);
            this.trackbarOpacity.SkinName = "ZoomTrackBar";
            this.trackbarOpacity.TabIndex = 7;
            this.trackbarOpacity.TabStop = true;
            this.trackbarOpacity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackbarOpacity.ValueChanged += new System.EventHandler(this.trackbarOpacity_ValueChanged);
            // 
            // gLabel18
            // 
            this.gLabel18.AutoSize = true;
            this.gLabel18.Location = new System.Drawing.Point(200, 85);
            this.gLabel18.Name = "gLabel18";
            this.gLabel18.Size = new System.Drawing.Size(18, 13);
            this.gLabel18.TabIndex = 12;
            this.gLabel18.Text = "%";
            // 
            // gLabel17
            // 
            this.gLabel17.AutoSize = true;
            this.gLabel17.Location = new System.Drawing.Point(336, 52);
            this.gLabel17.Name = "gLabel17";
            this.gLabel17.Size = new System.Drawing.Size(18, 13);
            this.gLabel17.TabIndex = 9;
            this.gLabel17.Text = "%";
            // 
            // gLabel16
            // 
            this.gLabel16.AutoSize = true;
            this.gLabel16.Location = new System.Drawing.Point(375, 21);
            this.gLabel16.Name = "gLabel16";
            this.gLabel16.Size = new System.Drawing.Size(12, 13);
            this.gLabel16.Text = "°";
            // 
            // sedtRelativeScale
            // 
            this.sedtRelativeScale.ButtonWidth = 17;
            this.sedtRelativeScale.Location = new System.Drawing.Point(149, 82);
            this.sedtRelativeScale.Maximum = 1600;
            this.sedtRelativeScale.Minimum = 1;
            this.sedtRelativeScale.Name = "sedtRelativeScale";
            this.sedtRelativeScale.Size = new System.Drawing.Size(47, 20);
            this.sedtRelativeScale.TabIndex = 11;
            this.sedtRelativeScale.TabStop = true;
            this.sedtRelativeScale.Value = 50;
            this.sedtRelativeScale.ValueChanged += new System.EventHandler(this.WatermarkParaChanged);
            this.sedtRelativeScale.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // gLabel8
            // 
            this.gLabel8.Location = new System.Drawing.Point(6, 52);
            this.gLabel8.Name = "gLabel8";
            this.gLabel8.Size = new System.Drawing.Size(72, 13);
            this.gLabel8.TabIndex = 6;
            this.gLabel8.Text = "Opacity:";
            this.gLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sedtCustomRatation
            // 
            this.sedtCustomRatation.ButtonWidth = 17;
            this.sedtCustomRatation.Location = new System.Drawing.Point(310, 21);
            this.sedtCustomRatation.Maximum = 360;
            this.sedtCustomRatation.Minimum = -360;
            this.sedtCustomRatation.Name = "sedtCustomRatation";
            this.sedtCustomRatation.Size = new System.Drawing.Size(58, 20);
            this.sedtCustomRatation.TabIndex = 5;
            this.sedtCustomRatation.TabStop = true;
            this.sedtCustomRatation.ValueChanged += new System.EventHandler(this.sedtCustomRatation_ValueChanged);
            this.sedtCustomRatation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // sedtOpacity
            // 
            this.sedtOpacity.ButtonWidth = 17;
            this.sedtOpacity.Location = new System.Drawing.Point(270, 49);
            this.sedtOpacity.Name = "sedtOpacity";
            this.sedtOpacity.Size = new System.Drawing.Size(64, 20);
            this.sedtOpacity.TabIndex = 8;
            this.sedtOpacity.TabStop = true;
            this.sedtOpacity.Value = 100;
            this.sedtOpacity.ValueChanged += new System.EventHandler(this.sedtOpacity_ValueChanged);
            this.sedtOpacity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(6, 113);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(71, 13);
            this.lblLocation.TabIndex = 13;
            this.lblLocation.Text = "Location:";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel7
            // 
            this.gLabel7.Location = new System.Drawing.Point(6, 24);
            this.gLabel7.Name = "gLabel7";
            this.gLabel7.Size = new System.Drawing.Size(61, 13);
            this.gLabel7.Text = "Rotation:";
            this.gLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbtnCustomRotation
            // 
            this.rbtnCustomRotation.AutoSize = true;
            this.rbtnCustomRotation.GroupIndex = 1;
            this.rbtnCustomRotation.Location = new System.Drawing.Point(242, 24);
            this.rbtnCustomRotation.Name = "rbtnCustomRotation";
            this.rbtnCustomRotation.Size = new System.Drawing.Size(62, 17);
            this.rbtnCustomRotation.TabIndex = 4;
            this.rbtnCustomRotation.TabStop = true;
            this.rbtnCustomRotation.Text = "Custom";
            // 
            // rbtn45
            // 
            this.rbtn45.AutoSize = true;
            this.rbtn45.GroupIndex = 1;
            this.rbtn45.Location = new System.Drawing.Point(194, 24);
            this.rbtn45.Name = "rbtn45";
            this.rbtn45.Size = new System.Drawing.Size(43, 17);
            this.rbtn45.TabIndex = 3;
            this.rbtn45.TabStop = true;
            this.rbtn45.Text = "45°";
            this.rbtn45.CheckedChanged += new System.EventHandler(this.rbtnRotation_CheckedChanged);
            // 
            // rbtnNone
            // 
            this.rbtnNone.AutoSize = true;
            this.rbtnNone.Checked = true;
            this.rbtnNone.GroupIndex = 1;
            this.rbtnNone.Location = new System.Drawing.Point(125, 24);
            this.rbtnNone.Name = "rbtnNone";
            this.rbtnNone.Size = new System.Drawing.Size(51, 17);
            this.rbtnNone.TabIndex = 2;
            this.rbtnNone.TabStop = true;
            this.rbtnNone.Text = "None";
            this.rbtnNone.CheckedChanged += new System.EventHandler(this.rbtnRotation_CheckedChanged);
            // 
            // rbtnAppearTop
            // 
            this.rbtnAppearTop.AutoSize = true;
            this.rbtnAppearTop.GroupIndex = 2;
            this.rbtnAppearTop.Location = new System.Drawing.Point(212, 111);
            this.rbtnAppearTop.Name = "rbtnAppearTop";
            this.rbtnAppearTop.Size = new System.Drawing.Size(135, 17);
            this.rbtnAppearTop.TabIndex = 15;
            this.rbtnAppearTop.TabStop = true;
            this.rbtnAppearTop.Text = "Appear on top of page";
            this.rbtnAppearTop.CheckedChanged += new System.EventHandler(this.rbtnAppear_CheckedChanged);
            // 
            // rbtnAppearBehind
            // 
            this.rbtnAppearBehind.AutoSize = true;
            this.rbtnAppearBehind.Checked = true;
            this.rbtnAppearBehind.GroupIndex = 2;
            this.rbtnAppearBehind.Location = new System.Drawing.Point(83, 111);
            this.rbtnAppearBehind.Name = "rbtnAppearBehind";
            this.rbtnAppearBehind.Size = new System.Drawing.Size(123, 17);
            this.rbtnAppearBehind.TabIndex = 14;
            this.rbtnAppearBehind.TabStop = true;
            this.rbtnAppearBehind.Text = "Appear behind page";
            this.rbtnAppearBehind.CheckedChanged += new System.EventHandler(this.rbtnAppear_CheckedChanged);
            // 
            // rbtnNegative45
            // 
            this.rbtnNegative45.AutoSize = true;
            this.rbtnNegative45.GroupIndex = 1;
            this.rbtnNegative45.Location = new System.Drawing.Point(73, 24);
            this.rbtnNegative45.Name = "rbtnNegative45";
            this.rbtnNegative45.Size = new System.Drawing.Size(47, 17);
            this.rbtnNegative45.TabIndex = 1;
            this.rbtnNegative45.TabStop = true;
            this.rbtnNegative45.Text = "-45°";
            this.rbtnNegative45.CheckedChanged += new System.EventHandler(this.rbtnRotation_CheckedChanged);
            // 
            // cbxRelativeScale
            // 
            this.cbxRelativeScale.AutoSize = true;
            this.cbxRelativeScale.Checked = true;
            this.cbxRelativeScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxRelativeScale.Location = new System.Drawing.Point(15, 84);
            this.cbxRelativeScale.Name = "cbxRelativeScale";
            this.cbxRelativeScale.Size = new System.Drawing.Size(128, 17);
            this.cbxRelativeScale.TabIndex = 10;
            this.cbxRelativeScale.TabStop = true;
            this.cbxRelativeScale.Text = "Scale to target page:";
            this.cbxRelativeScale.CheckedChanged += new System.EventHandler(this.cbxRelativeScale_CheckedChanged);
            // 
            // gGroupBox5
            // 
            this.gGroupBox5.GControls.Add(this.rbtnSomePages);
            this.gGroupBox5.GControls.Add(this.gLabel12);
            this.gGroupBox5.GControls.Add(this.rbtnAllPages);
            this.gGroupBox5.GControls.Add(this.edtFrom);
            this.gGroupBox5.GControls.Add(this.edtTo);
            this.gGroupBox5.GControls.Add(this.gLabel6);
            this.gGroupBox5.GControls.Add(this.lblPageCount);
            this.gGroupBox5.Location = new System.Drawing.Point(6, 473);
            this.gGroupBox5.Name = "gGroupBox5";
            this.gGroupBox5.Size = new System.Drawing.Size(451, 100);
            this.gGroupBox5.TabIndex = 7;
            this.gGroupBox5.TabStop = false;
            this.gGroupBox5.Text = "Page Range Options";
            // 
            // rbtnSomePages
            // 
            this.rbtnSomePages.AutoSize = true;
            this.rbtnSomePages.GroupIndex = 2;
            this.rbtnSomePages.Location = new System.Drawing.Point(27, 67);
            this.rbtnSomePages.Name = "rbtnSomePages";
            this.rbtnSomePages.Size = new System.Drawing.Size(80, 17);
            this.rbtnSomePages.TabIndex = 1;
            this.rbtnSomePages.TabStop = true;
            this.rbtnSomePages.Text = "Pages from";
            this.rbtnSomePages.CheckedChanged += new System.EventHandler(this.rbtnSomePages_CheckedChanged);
            // 
            // gLabel12
            // 
            this.gLabel12.AutoSize = true;
            this.gLabel12.Location = new System.Drawing.Point(194, 70);
            this.gLabel12.Name = "gLabel12";
            this.gLabel12.Size = new System.Drawing.Size(17, 13);
            this.gLabel12.TabIndex = 3;
            this.gLabel12.Text = "to";
            // 
            // rbtnAllPages
            // 
            this.rbtnAllPages.AutoSize = true;
            this.rbtnAllPages.Checked = true;
            this.rbtnAllPages.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtnAllPages.GroupIndex = 2;
            this.rbtnAllPages.Location = new System.Drawing.Point(27, 35);
            this.rbtnAllPages.Name = "rbtnAllPages";
            this.rbtnAllPages.Size = new System.Drawing.Size(69, 17);
            this.rbtnAllPages.TabStop = true;
            this.rbtnAllPages.Text = "All Pages";
            // 
            // edtFrom
            // 
            this.edtFrom.Enabled = false;
            this.edtFrom.Location = new System.Drawing.Point(133, 67);
            this.edtFrom.Name = "edtFrom";
            this.edtFrom.NumberOnly = true;
            this.edtFrom.Size = new System.Drawing.Size(37, 20);
            this.edtFrom.TabIndex = 2;
            this.edtFrom.TabStop = true;
            this.edtFrom.Text = "1";
            this.edtFrom.TextChanged += new System.EventHandler(this.edtFrom_TextChanged);
            // 
            // edtTo
            // 
            this.edtTo.Enabled = false;
            this.edtTo.Location = new System.Drawing.Point(226, 66);
            this.edtTo.Name = "edtTo";
            this.edtTo.NumberOnly = true;
            this.edtTo.Size = new System.Drawing.Size(37, 20);
            this.edtTo.TabIndex = 4;
            this.edtTo.TabStop = true;
            // 
            // gLabel6
            // 
            this.gLabel6.AutoSize = true;
            this.gLabel6.Location = new System.Drawing.Point(269, 70);
            this.gLabel6.Name = "gLabel6";
            this.gLabel6.Size = new System.Drawing.Size(17, 13);
            this.gLabel6.TabIndex = 5;
            this.gLabel6.Text = "of";
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.Location = new System.Drawing.Point(305, 70);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(0, 13);
            this.lblPageCount.TabIndex = 6;
            // 
            // gGroupBox4
            // 
            this.gGroupBox4.GControls.Add(this.gLabel10);
            this.gGroupBox4.GControls.Add(this.gLabel15);
            this.gGroupBox4.GControls.Add(this.gLabel3);
            this.gGroupBox4.GControls.Add(this.gLabel13);
            this.gGroupBox4.GControls.Add(this.gLabel11);
            this.gGroupBox4.GControls.Add(this.gLabel9);
            this.gGroupBox4.GControls.Add(this.sedtHorizontalDistance);
            this.gGroupBox4.GControls.Add(this.sedtVerticalDistance);
            this.gGroupBox4.GControls.Add(this.cobxHorizontalDirection);
            this.gGroupBox4.GControls.Add(this.cobxVerticalDirection);
            this.gGroupBox4.Location = new System.Drawing.Point(6, 373);
            this.gGroupBox4.Name = "gGroupBox4";
            this.gGroupBox4.Size = new System.Drawing.Size(451, 94);
            this.gGroupBox4.TabIndex = 6;
            this.gGroupBox4.TabStop = false;
            this.gGroupBox4.Text = "Position";
            // 
            // gLabel10
            // 
            this.gLabel10.Location = new System.Drawing.Point(3, 63);
            this.gLabel10.Name = "gLabel10";
            this.gLabel10.Size = new System.Drawing.Size(121, 13);
            this.gLabel10.TabIndex = 5;
            this.gLabel10.Text = "Horizontal Distance:";
            this.gLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel15
            // 
            this.gLabel15.AutoSize = true;
            this.gLabel15.Location = new System.Drawing.Point(186, 63);
            this.gLabel15.Name = "gLabel15";
            this.gLabel15.Size = new System.Drawing.Size(23, 13);
            this.gLabel15.TabIndex = 7;
            this.gLabel15.Text = "mm";
            // 
            // gLabel3
            // 
            this.gLabel3.AutoSize = true;
            this.gLabel3.Location = new System.Drawing.Point(186, 27);
            this.gLabel3.Name = "gLabel3";
            this.gLabel3.Size = new System.Drawing.Size(23, 13);
            this.gLabel3.TabIndex = 2;
            this.gLabel3.Text = "mm";
            // 
            // gLabel13
            // 
            this.gLabel13.AutoSize = true;
            this.gLabel13.Location = new System.Drawing.Point(230, 63);
            this.gLabel13.Name = "gLabel13";
            this.gLabel13.Size = new System.Drawing.Size(29, 13);
            this.gLabel13.TabIndex = 8;
            this.gLabel13.Text = "from";
            this.gLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel11
            // 
            this.gLabel11.AutoSize = true;
            this.gLabel11.Location = new System.Drawing.Point(230, 27);
            this.gLabel11.Name = "gLabel11";
            this.gLabel11.Size = new System.Drawing.Size(29, 13);
            this.gLabel11.TabIndex = 3;
            this.gLabel11.Text = "from";
            this.gLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gLabel9
            // 
            this.gLabel9.Location = new System.Drawing.Point(6, 27);
            this.gLabel9.Name = "gLabel9";
            this.gLabel9.Size = new System.Drawing.Size(118, 13);
            this.gLabel9.Text = "Vertical Distance:";
            this.gLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sedtHorizontalDistance
            // 
            this.sedtHorizontalDistance.ButtonWidth = 17;
            this.sedtHorizontalDistance.Location = new System.Drawing.Point(130, 60);
            this.sedtHorizontalDistance.Maximum = 100000;
            this.sedtHorizontalDistance.Minimum = -100000;
            this.sedtHorizontalDistance.Name = "sedtHorizontalDistance";
            this.sedtHorizontalDistance.Size = new System.Drawing.Size(50, 20);
            this.sedtHorizontalDistance.TabIndex = 6;
            this.sedtHorizontalDistance.TabStop = true;
            this.sedtHorizontalDistance.Value = -1000;
            this.sedtHorizontalDistance.ValueChanged += new System.EventHandler(this.WatermarkParaChanged);
            this.sedtHorizontalDistance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // sedtVerticalDistance
            // 
            this.sedtVerticalDistance.ButtonWidth = 17;
            this.sedtVerticalDistance.Location = new System.Drawing.Point(130, 24);
            this.sedtVerticalDistance.Maximum = 100000;
            this.sedtVerticalDistance.Minimum = -100000;
            this.sedtVerticalDistance.Name = "sedtVerticalDistance";
            this.sedtVerticalDistance.Size = new System.Drawing.Size(50, 20);
            this.sedtVerticalDistance.TabIndex = 1;
            this.sedtVerticalDistance.TabStop = true;
            this.sedtVerticalDistance.Value = -1000;
            this.sedtVerticalDistance.ValueChanged += new System.EventHandler(this.WatermarkParaChanged);
            this.sedtVerticalDistance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sedtCurpageIndex_KeyUp);
            // 
            // cobxHorizontalDirection
            // 
            this.cobxHorizontalDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobxHorizontalDirection.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cobxHorizontalDirection.Location = new System.Drawing.Point(265, 59);
            this.cobxHorizontalDirection.Name = "cobxHorizontalDirection";
            this.cobxHorizontalDirection.Size = new System.Drawing.Size(77, 21);
            this.cobxHorizontalDirection.TabIndex = 9;
            this.cobxHorizontalDirection.TabStop = true;
            this.cobxHorizontalDirection.TextChanged += new System.EventHandler(this.WatermarkParaChanged);
            // 
            // cobxVerticalDirection
            // 
            this.cobxVerticalDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobxVerticalDirection.Items.AddRange(new object[] {
            "Top",
            "Center",
            "Bottom"});
            this.cobxVerticalDirection.Location = new System.Drawing.Point(265, 23);
            this.cobxVerticalDirection.Name = "cobxVerticalDirection";
            this.cobxVerticalDirection.Size = new System.Drawing.Size(77, 21);
            this.cobxVerticalDirection.TabIndex = 4;
            this.cobxVerticalDirection.TabStop = true;
            this.cobxVerticalDirection.TextChanged += new System.EventHandler(this.WatermarkParaChanged);
            // 
            // WatermarkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(886, 618);
            this.GControls.Add(this.gLabel14);
            this.GControls.Add(this.gLabel2);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.cobxWatermarks);
            this.GControls.Add(this.gGroupBox1);
            this.GControls.Add(this.btnSaveCustom);
            this.GControls.Add(this.btnDeleteCustom);
            this.GControls.Add(this.gGroupBox2);
            this.GControls.Add(this.cobxCustom);
            this.GControls.Add(this.gGroupBox3);
            this.GControls.Add(this.gGroupBox5);
            this.GControls.Add(this.gGroupBox4);
            this.Name = "WatermarkForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "Watermark Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WatermarkForm_FormClosing);
            this.Load += new System.EventHandler(this.WatermarkForm_Load);
            this.Shown += new System.EventHandler(this.WatermarkForm_Shown);
            this.gGroupBox1.ResumeLayout(false);
            this.gGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage)).EndInit();
            this.gGroupBox2.ResumeLayout(false);
            this.gGroupBox2.PerformLayout();
            this.gGroupBox3.ResumeLayout(false);
            this.gGroupBox3.PerformLayout();
            this.gGroupBox5.ResumeLayout(false);
            this.gGroupBox5.PerformLayout();
            this.gGroupBox4.ResumeLayout(false);
            this.gGroupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
