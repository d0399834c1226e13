namespace PdfEditor.Controls
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using PdfEditor.Utils;
    using PdfEditor.Forms;
    using System.Windows.Forms;
    using System.Drawing;
    using DORLAVIO.Ctrls;
    using System.Drawing.Text;
    using System.Collections.Generic;
    using PdfEditor.BLL;
    using System.IO;
    using global::BLL;

    public partial class GuidePage : GUserControl
    {
        private CustomButton selectedItem;

        public GuidePage()
        {
            this.InitializeComponent();
            this.toolStripMenuItemOpen.Text = global::BLL.CommonLanguages.Menu_cmsHistoryItem_toolStripMenuItemOpen;
            this.toolStripMenuItemRemoveItem.Text = global::BLL.CommonLanguages.Menu_cmsHistoryItem_toolStripMenuItemRemoveItem;
            this.toolStripMenuItemRemoveAll.Text = global::BLL.CommonLanguages.Menu_cmsHistoryItem_toolStripMenuItemRemoveAll;
        }

        #region private functions

        private void GuidePage_Load(object sender, EventArgs e)
        {
            HistoryFileList.Instance.HistoryFileChanged += this.Instance_HistoryFileChanged;
            this.ReFreshFiles();
            this.toolStripMenuItemOpen.Click += this.toolStripMenuItemOpen_Click;
            this.toolStripMenuItemRemoveItem.Click += this.toolStripMenuItemRemoveItem_Click;
            this.toolStripMenuItemRemoveAll.Click += this.toolStripMenuItemRemoveAll_Click;
        }

        private void toolStripMenuItemRemoveAll_Click(object sender, EventArgs e)
        {
            if (MsgForm.ShowQuestion(CommonLanguages.RemoveAllHistory) == DialogResult.Yes)
            {
                PdfEditor.BLL.HistoryFileList.Instance.Clear();
            }
        }

        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            if (this.selectedItem != null)
            {
                this.OpenFile(this.selectedItem.Tag as String);
            }
        }

        private void toolStripMenuItemRemoveItem_Click(object sender, EventArgs e)
        {
            if (this.selectedItem != null)
            {
                PdfEditor.BLL.HistoryFileList.Instance.Remove(this.selectedItem.Tag as String);
            }
        }

        private void Instance_HistoryFileChanged(object sender, EventArgs e)
        {
            this.ReFreshFiles();
        }

        private void ReFreshFiles()
        {
            this.gFlowLayoutPanel.SuspendLayout();
            this.gFlowLayoutPanel.GControls.Clear();
            
            // Create new buttons
            List<HistoryFile> recentFiles = HistoryFileList.Instance.GetTopHistoryFiles();
            int index = 0;
            
            foreach (HistoryFile hf in recentFiles)
            {
                CustomButton newItem = this.NewButton(hf.FileName,
                                                      Path.GetDirectoryName(hf.FilePath),
                                                      GuidePage.RecentFileGlyph,
                                                      index);
                newItem.Tag = hf.FilePath;
                newItem.ToolTip = hf.FilePath;
                newItem.ContextMenuStrip = this.cmsHistoryItem;

                newItem.Click += this.newItem_Click;
                this.gFlowLayoutPanel.GControls.Add(newItem);
                index++;
            }

            // Open button
            CustomButton openButton = this.NewButton(CommonLanguages.GuideOpenBtnTitle, 
                                                CommonLanguages.GuideOpenBtnComment, 
                                                GuidePage.OpenDialogGlyph, 
                                                index);
            openButton.Click += this.openButton_Click;
            this.gFlowLayoutPanel.GControls.Add(openButton);
            this.gFlowLayoutPanel.ResumeLayout();
        }

        private void newItem_Click(object sender, EventArgs e)
        {
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;

            if (hme != null && hme.Button == MouseButtons.Right)
            {
                this.selectedItem = sender as CustomButton;
                return;
            }
            String filePath = ((GControl)sender).Tag as String;
            this.OpenFile(filePath);
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;

            if (hme != null && hme.Button == MouseButtons.Right)
            {
                return;
            }

            EditorForm editor = this.FindForm() as EditorForm;
            if (editor != null)
            {
                editor.OpenFileDialog();
            }
        }

        private CustomButton NewButton(String titleText, String comment, String glyphSkin, int index)
        {
            CustomButton newItem = new CustomButton
            {
                BackgroundSkin = GuidePage.RecentFileButton,
                GlyphiSize = new Size(32, 32),
                GlyphiSkin = glyphSkin,
                Location = new Point(0, buttonHeight * index + 3),
                Size = new Size(this.gFlowLayoutPanel.Width, buttonHeight),
                TextAutoEllipsis = true,
                CommentText = comment,
                TitleText = titleText
            };
            return newItem;
        }

        private void OpenFile(String filePath)
        {
            EditorForm editor = this.FindForm() as EditorForm;
            if (editor != null)
            {
                if (System.IO.File.Exists(filePath))
                {
                    editor.OpenFile(new String[] { filePath });
                }
                else if (MsgForm.ShowQuestion(global::BLL.CommonLanguages.RecentFiles_ClearNotExists) == DialogResult.Yes)
                {
                    HistoryFileList.Instance.Remove(filePath);
                }
            }
        }

        private void GuidePage_SizeChanged(object sender, EventArgs e)
        {
            int iX = (this.Width - this.pnlMain.Width) / 2,
                iY = (this.Height - this.pnlMain.Height) / 2;
            this.pnlMain.Location = new Point((iX < 0) ? 0 : iX, (iY < 0) ? 0 : iY);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            HistoryFileList.Instance.HistoryFileChanged -= this.Instance_HistoryFileChanged;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new DORLAVIO.Ctrls.GPanel();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.gPanel1 = new DORLAVIO.Ctrls.GPanel();
            this.gLabel2 = new DORLAVIO.Ctrls.GLabel();
            this.pnlMain = new DORLAVIO.Ctrls.GPanel();
            this.gFlowLayoutPanel = new DORLAVIO.Ctrls.GFlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmsHistoryItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.cmsHistoryItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.BorderColor = System.Drawing.Color.White;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.GControls.Add(this.gLabel1);
            this.pnlTop.GControls.Add(this.gPanel1);
            this.pnlTop.Location = new System.Drawing.Point(6, 6);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(628, 79);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.TabStop = false;
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Font = new System.Drawing.Font(PdfEditorUtil.GetDefaultFontFamily(), 24F);
            this.gLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gLabel1.Location = new System.Drawing.Point(20, 15);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(368, 45);
            this.gLabel1.TabIndex = 0;
            this.gLabel1.TabStop = false;
            this.gLabel1.Text = "Syromex PDF Editor";
            // 
            // gPanel1
            // 
            this.gPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gPanel1.BackgroundSkin = "DashPanel";
            this.gPanel1.BorderColor = System.Drawing.Color.Transparent;
            this.gPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gPanel1.Location = new System.Drawing.Point(0, 74);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(628, 5);
            this.gPanel1.TabIndex = 0;
            this.gPanel1.TabStop = false;
            // 
            // gLabel2
            // 
            this.gLabel2.AutoSize = true;
            this.gLabel2.Font = new System.Drawing.Font(PdfEditorUtil.GetDefaultFontFamily(), 15.75F);
            this.gLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gLabel2.Location = new System.Drawing.Point(34, 88);
            this.gLabel2.Name = "gLabel2";
            this.gLabel2.Size = new System.Drawing.Size(180, 30);
            this.gLabel2.TabIndex = 0;
            this.gLabel2.TabStop = false;
            this.gLabel2.Text = "Open Recent Files";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.BackgroundSkin = "GuidePage";
            this.pnlMain.GControls.Add(this.pnlTop);
            this.pnlMain.GControls.Add(this.gFlowLayoutPanel);
            this.pnlMain.GControls.Add(this.gLabel2);
            this.pnlMain.Location = new System.Drawing.Point(200, 159);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(6);
            this.pnlMain.Size = new System.Drawing.Size(640, 508);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.TabStop = false;
            // 
            // gFlowLayoutPanel
            // 
            this.gFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gFlowLayoutPanel.Location = new System.Drawing.Point(39, 124);
            this.gFlowLayoutPanel.Name = "gFlowLayoutPanel";
            this.gFlowLayoutPanel.Size = new System.Drawing.Size(553, 340);
            this.gFlowLayoutPanel.TabIndex = 1;
            this.gFlowLayoutPanel.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 0;
            // 
            // cmsHistoryItem
            // 
            this.cmsHistoryItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemRemoveItem,
            this.toolStripMenuItemRemoveAll});
            this.cmsHistoryItem.Name = "cmsHistoryItem";
            this.cmsHistoryItem.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsHistoryItem.ShowImageMargin = false;
            this.cmsHistoryItem.Size = new System.Drawing.Size(184, 70);
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItemOpen.Text = "Open";
            // 
            // toolStripMenuItemRemoveItem
            // 
            this.toolStripMenuItemRemoveItem.Name = "toolStripMenuItemRemoveItem";
            this.toolStripMenuItemRemoveItem.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItemRemoveItem.Text = "Remove Item from List";
            // 
            // toolStripMenuItemRemoveAll
            // 
            this.toolStripMenuItemRemoveAll.Name = "toolStripMenuItemRemoveAll";
            this.toolStripMenuItemRemoveAll.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItemRemoveAll.Text = "Remove All";
            // 
            // GuidePage
            // 
            this.GControls.Add(this.pnlMain);
            this.Name = "GuidePage";
            this.Size = new System.Drawing.Size(973, 743);
            this.Load += new System.EventHandler(this.GuidePage_Load);
            this.SizeChanged += new System.EventHandler(this.GuidePage_SizeChanged);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.cmsHistoryItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DORLAVIO.Ctrls.GPanel pnlTop;
        private DORLAVIO.Ctrls.GLabel gLabel1;
        private DORLAVIO.Ctrls.GPanel gPanel1;
        private DORLAVIO.Ctrls.GLabel gLabel2;
        private DORLAVIO.Ctrls.GPanel pnlMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip cmsHistoryItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveAll;
        private DORLAVIO.Ctrls.GFlowLayoutPanel gFlowLayoutPanel;
    }
}
