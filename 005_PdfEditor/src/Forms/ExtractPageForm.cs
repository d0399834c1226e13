/*
 * Shows a modal dialog that lets the user choose pages of the open PDF and writes them to a new
 * file that the editor then opens. ShowExtractPageWnd creates the form, sets the project and the
 * selected page numbers, and runs it. Load fills the fields from those pages or from the current
 * page. FormClosing parses the chosen input into pageRanges and keeps the dialog open on bad
 * input. FormClosed hands pageRanges to ExtractPages and records newFileName only when that call
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static nsPDFEditor_CLR.ClrDocument;
using Common;
using Common.Utils;
using System.IO;
using DORLAVIO.Ctrls;
using BLL;
using PdfEditor.BLL;

namespace PdfEditor.Forms
{
    /// <summary>
    /// 提取页面。
    /// </summary>
    public class ExtractPageForm : BaseDialogForm
    {
        /// <summary>
        /// 要提取的页面范围
        /// </summary>
        private List<ClrPageRange> pageRanges;

        /// <summary>
        /// 1-based page numbers passed in by the caller; an empty list means no pages are selected.
        /// </summary>
        private List<int> pageNums;

        /// <summary>
        /// 新导出的文件名
        /// </summary>
        private string newFileName;

        #region 自动生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GLabel lblPageCount;
        private GLabel gLabel3;
        private GEdit edtTo;
        private GLabel gLabel4;
        private GEdit edtFrom;
        private GButton btnOk;
        private GButton btnCancel;
        private GLabel gLabel5;
        private GRadioButton rbtnSelectedPage;
        private GRadioButton rbtnFrom;
        private GRadioButton rbtnPageRange;
        private GEdit edtPageRange;
        private GLabel gLabel10;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPageCount = new DORLAVIO.Ctrls.GLabel();
            this.gLabel3 = new DORLAVIO.Ctrls.GLabel();
            this.edtTo = new DORLAVIO.Ctrls.GEdit();
            this.gLabel4 = new DORLAVIO.Ctrls.GLabel();
            this.edtFrom = new DORLAVIO.Ctrls.GEdit();
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.gLabel5 = new DORLAVIO.Ctrls.GLabel();
            this.rbtnSelectedPage = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnFrom = new DORLAVIO.Ctrls.GRadioButton();
            this.rbtnPageRange = new DORLAVIO.Ctrls.GRadioButton();
            this.edtPageRange = new DORLAVIO.Ctrls.GEdit();
            this.gLabel10 = new DORLAVIO.Ctrls.GLabel();
            this.SuspendLayout();
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.Location = new System.Drawing.Point(318, 85);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(0, 13);
            this.lblPageCount.TabIndex = 7;
            // 
            // gLabel3
            // 
            this.gLabel3.AutoSize = true;
            this.gLabel3.Location = new System.Drawing.Point(294, 85);
            this.gLabel3.Name = "gLabel3";
            this.gLabel3.Size = new System.Drawing.Size(17, 13);
            this.gLabel3.TabIndex = 6;
            this.gLabel3.Text = "of";
            // 
            // edtTo
            // 
            this.edtTo.Enabled = false;
            this.edtTo.Location = new System.Drawing.Point(250, 81);
            this.edtTo.Name = "edtTo";
            this.edtTo.NumberOnly = true;
            this.edtTo.Size = new System.Drawing.Size(37, 20);
            this.edtTo.TabIndex = 5;
            this.edtTo.TabStop = true;
            // 
            // gLabel4
            // 
            this.gLabel4.AutoSize = true;
            this.gLabel4.Location = new System.Drawing.Point(227, 85);
            this.gLabel4.Name = "gLabel4";
            this.gLabel4.Size = new System.Drawing.Size(17, 13);
            this.gLabel4.TabIndex = 4;
            this.gLabel4.Text = "to";
            this.gLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtFrom
            // 
            this.edtFrom.Enabled = false;
            this.edtFrom.Location = new System.Drawing.Point(150, 81);
            this.edtFrom.Name = "edtFrom";
            this.edtFrom.NumberOnly = true;
            this.edtFrom.Size = new System.Drawing.Size(42, 20);
            this.edtFrom.TabIndex = 3;
            this.edtFrom.TabStop = true;
            this.edtFrom.Text = "1";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(308, 186);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(389, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            // 
            // gLabel5
            // 
            this.gLabel5.AutoSize = true;
            this.gLabel5.Location = new System.Drawing.Point(23, 12);
            this.gLabel5.Name = "gLabel5";
            this.gLabel5.Size = new System.Drawing.Size(69, 13);
            this.gLabel5.Text = "Page range :";
            // 
            // rbtnSelectedPage
            // 
            this.rbtnSelectedPage.AutoSize = true;
            this.rbtnSelectedPage.Checked = true;
            this.rbtnSelectedPage.Location = new System.Drawing.Point(89, 44);
            this.rbtnSelectedPage.Name = "rbtnSelectedPage";
            this.rbtnSelectedPage.Size = new System.Drawing.Size(103, 17);
            this.rbtnSelectedPage.TabIndex = 1;
            this.rbtnSelectedPage.TabStop = true;
            this.rbtnSelectedPage.Text = "Current Page(s)";
            this.rbtnSelectedPage.CheckedChanged += new System.EventHandler(this.rbtnCurrentPage_CheckedChanged);
            // 
            // rbtnFrom
            // 
            this.rbtnFrom.AutoSize = true;
            this.rbtnFrom.Location = new System.Drawing.Point(89, 82);
            this.rbtnFrom.Name = "rbtnFrom";
            this.rbtnFrom.Size = new System.Drawing.Size(50, 17);
            this.rbtnFrom.TabIndex = 2;
            this.rbtnFrom.Text = "From";
            this.rbtnFrom.CheckedChanged += new System.EventHandler(this.rbtnCurrentPage_CheckedChanged);
            // 
            // rbtnPageRange
            // 
            this.rbtnPageRange.AutoSize = true;
            this.rbtnPageRange.Location = new System.Drawing.Point(89, 120);
            this.rbtnPageRange.Name = "rbtnPageRange";
            this.rbtnPageRange.Size = new System.Drawing.Size(81, 17);
            this.rbtnPageRange.TabIndex = 8;
            this.rbtnPageRange.Text = "Page range";
            this.rbtnPageRange.CheckedChanged += new System.EventHandler(this.rbtnCurrentPage_CheckedChanged);
            // 
            // edtPageRange
            // 
            this.edtPageRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtPageRange.Enabled = false;
            this.edtPageRange.Location = new System.Drawing.Point(107, 145);
            this.edtPageRange.Name = "edtPageRange";
            this.edtPageRange.Size = new System.Drawing.Size(171, 20);
            this.edtPageRange.TabIndex = 9;
            this.edtPageRange.TabStop = true;
            // 
            // gLabel10
            // 
            this.gLabel10.AutoSize = true;
            this.gLabel10.ForeColor = System.Drawing.Color.DarkGray;
            this.gLabel10.Location = new System.Drawing.Point(284, 148);
            this.gLabel10.Name = "gLabel10";
            this.gLabel10.Size = new System.Drawing.Size(87, 13);
            this.gLabel10.TabIndex = 10;
            this.gLabel10.Text = "e.g.(1,3,5,7-10)";
            // 
            // ExtractPageForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(473, 219);
            this.GControls.Add(this.lblPageCount);
            this.GControls.Add(this.gLabel3);
            this.GControls.Add(this.edtTo);
            this.GControls.Add(this.gLabel4);
            this.GControls.Add(this.edtFrom);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.gLabel10);
            this.GControls.Add(this.gLabel5);
            this.GControls.Add(this.rbtnPageRange);
            this.GControls.Add(this.rbtnFrom);
            this.GControls.Add(this.rbtnSelectedPage);
            this.GControls.Add(this.edtPageRange);
            this.Name = "ExtractPageForm";
            this.Text = "Extract Pages";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExtractPageForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExtractPageForm_FormClosed);
            this.Load += new System.EventHandler(this.ExtractPageForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 构造方法。
        /// </summary>
        private ExtractPageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The constructor is private, so this method is the way in. newFileName stays null on
        /// cancel or when extraction fails, and in that case nothing is opened.
        /// </summary>
        public static void ShowExtractPageWnd(EditorProj proj, List<int> pageNums)
        {
            string newFile = null;
            using (ExtractPageForm epFrm = new ExtractPageForm())
            {
                epFrm.EditorProj = proj;
                epFrm.pageNums = pageNums;
                if (epFrm.ShowDialog() == DialogResult.OK)
                {
                    newFile = epFrm.newFileName;
                }
            }

            if (!string.IsNullOrEmpty(newFile))
            {
                EditorFormMgr.Instance.OpenPDFFile(newFile, true);
            }
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        private void ExtractPageForm_Load(object sender, EventArgs e)
        {
            // With no selected pages the "Current Page(s)" option is disabled and "From" is
            // checked instead; its CheckedChanged handler then enables the from/to fields.
            rbtnFrom.Checked = (pageNums.Count == 0);
            rbtnSelectedPage.Enabled = (pageNums.Count > 0);
            lblPageCount.Text = EditorProj.Document.PageCount.ToString();
            if (pageNums.Count > 0)
            {
                // The from/to fields take the first and last entries of pageNums as given.
                edtTo.Text = pageNums[pageNums.Count - 1].ToString();
                edtFrom.Text = pageNums[0].ToString();
                edtPageRange.Text = CommonTools.SortToString(pageNums);
            }
            else
                edtTo.Text = edtFrom.Text = (EditorProj.CurPageIndex + 1).ToString();
        }

        /// <summary>
        /// 窗体关闭时，验证输入是否符合要求
        /// </summary>
        private void ExtractPageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the OK path is checked; Cancel closes without parsing.
            if (DialogResult == DialogResult.OK)
            {
                // A new list is built on every attempt, so entries left by a failed parse do not
                // carry into a retry.
                pageRanges = new List<ClrPageRange>();
                int allCount = EditorProj.Document.PageCount;

                if (rbtnFrom.Checked)
                {
                    int invalidType = TryParseUint(edtFrom.Text, edtTo.Text, allCount, pageRanges);
                    if (invalidType != 0)
                    {
                        MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);

                        // Code 1 (bad start) focuses the From field, and code 2 (bad end) focuses
                        // the To field.
                        if (invalidType == 1)
                            edtFrom.Focus();
                        else
                            edtTo.Focus();
                        // Setting Cancel keeps the dialog open, so FormClosed does not run until
                        // the input parses.
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Both "Page range" and "Current Page(s)" are handled here, because the
                    // selected pages are kept as text in edtPageRange.
                    if (!GetNumberArray(edtPageRange.Text, allCount, pageRanges))
                    {
                        MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);
                        edtPageRange.Focus();
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 关闭后，提取PDF
        /// </summary>
        private void ExtractPageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                string outFile = AppSetting.TempFilePath;
                string OutName = Path.GetFileNameWithoutExtension(EditorProj.FileName);
                // The base name is cut to 150 characters, which keeps the combined temp path
                // short.
                OutName = OutName.Length > 150 ? OutName.Substring(0, 150) : OutName;
                string newFile = null;
                int i = 0;

                do
                {
                    // On the first pass i is 0, which gives "<PageFrom> name.pdf". If that file
                    // exists, the next names tried are "<PageFrom> name-1.pdf", then "-2", and so
                    // on, until a free name is found.
                    newFile = Path.Combine(outFile, string.Format("{0} {1}{2}.pdf", CommonLanguages.PageFrom, OutName, (i > 0 ? string.Format("-{0}", i) : string.Empty)));
                    i++;
                }
                while (File.Exists(newFile));

                ClrExtractParams ext = new ClrExtractParams();
                ext.FileName = newFile;
                ext.Pages = pageRanges;
                // newFileName is set only on success, so a failed extraction makes the caller open
                // nothing.
                if (EditorProj.Document.ExtractPages(ext))
                {
                    newFileName = newFile;
                }
            }
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        private void rbtnCurrentPage_CheckedChanged(object sender, EventArgs e)
        {
            edtFrom.Enabled = edtTo.Enabled = rbtnFrom.Checked; 
            edtPageRange.Enabled = rbtnPageRange.Checked;
            // Choosing "Current Page(s)" rewrites edtPageRange from pageNums, which discards any
            // text the user typed there.
            if(rbtnSelectedPage.Checked)
                edtPageRange.Text = CommonTools.SortToString(pageNums);
        }

        /// <summary>
        /// 获取数字数组
        /// </summary>
        /// <returns>是否成功</returns>
        public static bool GetNumberArray(string somePages, int allPageCount, List<ClrPageRange> pageRanges)
        {
            // Each comma-separated entry is either a single page or an "a-b" range; empty entries
            // such as in "1,,3" are skipped. Ranges are appended to pageRanges, and on failure
            // entries already added stay in the list.
            if (string.IsNullOrEmpty(somePages.Trim()))
                return false;

            string[] strs = somePages.Split(',');
            string[] strsTmp;

            foreach (string str in strs)
            {
                if (str.Contains("-"))
                {
                    strsTmp = str.Split('-');

                    // Input such as "1-2-3" splits into three parts and is rejected. "5-" splits
                    // into two parts, but its empty end fails to parse.
                    if (strsTmp.Length != 2)
                        return false;

                    if (TryParseUint(strsTmp[0].Trim(), strsTmp[1].Trim(), allPageCount, pageRanges) != 0)
                        return false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(str.Trim()))
                    {
                        int pIndex = 0;
                        if (int.TryParse(str.Trim(), out pIndex) && pIndex > 0 && pIndex <= allPageCount)
                        {
                            // End is stored one past the page, so page 4 becomes Start 4, End 5.
                            pageRanges.Add(new ClrPageRange() { Start = pIndex, End = pIndex + 1 });
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            // The result is false when only blank entries were given, for example " , ".
            return pageRanges.Count > 0;
        }

        /// <summary>
        /// 从起始页和终止页中解析页面范围
        /// </summary>
        /// <returns>0-正确，1-起始页无效，2-终止页无效 </returns>
        private static int TryParseUint(string startString, string endString, int allCount, List<ClrPageRange> pageRanges)
        {
            int start = 0, end = 0;
            // With allCount 10, the input "0" to "5" returns 1, and "3" to "11" returns 2; the
            // start is checked first.
            if (int.TryParse(startString, out start) && start > 0 && start <= allCount)
            {
                if (int.TryParse(endString, out end) && end > 0 && end <= allCount)
                {
                    if (start <= end)
                    {
                        // "3" to "7" adds one range, Start 3 and End 8, because End is exclusive.
                        pageRanges.Add(new ClrPageRange() { Start = start, End = end + 1 });
                    }
                    else
                    {
                        // A reversed pair adds single-page ranges in descending order, so "7" to
                        // "5" adds pages 7, 6 and 5.
                        for (int i = start; i >= end; i--)
                        {
                            pageRanges.Add(new ClrPageRange() { Start = i, End = i + 1 });
                        }
                    }
                    
                    return 0;
                }
                else
                    return 2;
            }

            return 1;
        }
    }
}
