namespace PdfEditor.Controls
{
    partial class FileRecent
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gLabel1 = new DORLAVIO.Ctrls.GLabel();
            this.gPanel5 = new DORLAVIO.Ctrls.GPanel();
            this.gFlowLayoutPanel = new DORLAVIO.Ctrls.GFlowLayoutPanel();
            this.cmsHistoryItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsHistoryItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // gLabel1
            // 
            this.gLabel1.AutoSize = true;
            this.gLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.gLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gLabel1.Location = new System.Drawing.Point(26, 32);
            this.gLabel1.Name = "gLabel1";
            this.gLabel1.Size = new System.Drawing.Size(161, 19);
            this.gLabel1.TabIndex = 0;
            this.gLabel1.TabStop = false;
            this.gLabel1.Text = "Recent Documents";
            // 
            // gPanel5
            // 
            this.gPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gPanel5.BackgroundSkin = "DashPanel";
            this.gPanel5.Location = new System.Drawing.Point(29, 57);
            this.gPanel5.Name = "gPanel5";
            this.gPanel5.Size = new System.Drawing.Size(180, 5);
            this.gPanel5.TabIndex = 2;
            this.gPanel5.TabStop = false;
            // 
            // gFlowLayoutPanel
            // 
            this.gFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gFlowLayoutPanel.Location = new System.Drawing.Point(27, 70);
            this.gFlowLayoutPanel.Name = "gFlowLayoutPanel";
            this.gFlowLayoutPanel.Size = new System.Drawing.Size(183, 74);
            this.gFlowLayoutPanel.TabIndex = 0;
            this.gFlowLayoutPanel.TabStop = false;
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
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(183, 22);
            this.toolStripMenuItemOpen.Text = "Open";
            // 
            // toolStripMenuItemRemoveItem
            // 
            this.toolStripMenuItemRemoveItem.Name = "toolStripMenuItemRemoveItem";
            this.toolStripMenuItemRemoveItem.Size = new System.Drawing.Size(183, 22);
            this.toolStripMenuItemRemoveItem.Text = "Remove Item from List";
            // 
            // toolStripMenuItemRemoveAll
            // 
            this.toolStripMenuItemRemoveAll.Name = "toolStripMenuItemRemoveAll";
            this.toolStripMenuItemRemoveAll.Size = new System.Drawing.Size(183, 22);
            this.toolStripMenuItemRemoveAll.Text = "Remove All";
            // 
            // FileRecent
            // 
            this.GControls.Add(this.gLabel1);
            this.GControls.Add(this.gPanel5);
            this.GControls.Add(this.gFlowLayoutPanel);
            this.Name = "FileRecent";
            this.Size = new System.Drawing.Size(222, 165);
            this.cmsHistoryItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DORLAVIO.Ctrls.GLabel gLabel1;
        private DORLAVIO.Ctrls.GPanel gPanel5;
        private DORLAVIO.Ctrls.GFlowLayoutPanel gFlowLayoutPanel;
        private System.Windows.Forms.ContextMenuStrip cmsHistoryItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveAll;
    }
}
