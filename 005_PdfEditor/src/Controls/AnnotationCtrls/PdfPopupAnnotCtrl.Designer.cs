using DORLAVIO.Ctrls;

namespace PdfEditor.Controls.AnnotationCtrls
{
    partial class PdfPopupAnnotCtrl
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
            this.components = new System.ComponentModel.Container();
            this.lbAnnotationName = new GLabel();
            this.lbTime = new GLabel();
            this.lbAuthor = new GLabel();
            this.lbOpinions = new GLabel();
            this.txtContent = new GRichTextBox();
            this.btnHide = new GButton();
            this.cmsOpinions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmMiniSize = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlPopUpBkg = new GPanel();
            this.cmsOpinions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbAnnotationName
            // 
            this.lbAnnotationName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAnnotationName.AutoEllipsis = true;
            this.lbAnnotationName.AutoSize = true;
            this.lbAnnotationName.Location = new System.Drawing.Point(5, 7);
            this.lbAnnotationName.Name = "lbAnnotationName";
            this.lbAnnotationName.Size = new System.Drawing.Size(31, 13);
            this.lbAnnotationName.TabIndex = 0;
            this.lbAnnotationName.TabStop = false;
            this.lbAnnotationName.Text = "椭圆";
            this.lbAnnotationName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTime
            // 
            this.lbTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTime.AutoEllipsis = true;
            this.lbTime.Location = new System.Drawing.Point(111, 7);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(142, 13);
            this.lbTime.TabIndex = 0;
            this.lbTime.TabStop = false;
            this.lbTime.Text = "2011-10-09 11：04：23";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAuthor
            // 
            this.lbAuthor.AutoSize = true;
            this.lbAuthor.Location = new System.Drawing.Point(6, 24);
            this.lbAuthor.Name = "lbAuthor";
            this.lbAuthor.Size = new System.Drawing.Size(53, 13);
            this.lbAuthor.TabIndex = 0;
            this.lbAuthor.TabStop = false;
            this.lbAuthor.Text = "JohnDoe";
            // 
            // lbOpinions
            // 
            this.lbOpinions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbOpinions.AutoSize = true;
            this.lbOpinions.Location = new System.Drawing.Point(206, 24);
            this.lbOpinions.Name = "lbOpinions";
            this.lbOpinions.Size = new System.Drawing.Size(43, 13);
            this.lbOpinions.TabIndex = 0;
            this.lbOpinions.TabStop = false;
            this.lbOpinions.Text = "选项▼";
            this.lbOpinions.Visible = false;
            this.lbOpinions.Click += new System.EventHandler(this.lbOpinions_Click);
            // 
            // txtContent
            // 
            this.txtContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
            this.txtContent.DetectUrls = false;
            this.txtContent.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtContent.Location = new System.Drawing.Point(6, 43);
            this.txtContent.Name = "txtContent";
            this.txtContent.RichTextMode = false;
            this.txtContent.ScrollBarSize = new System.Drawing.Size(15, 15);
            this.txtContent.Size = new System.Drawing.Size(263, 65);
            this.txtContent.TabIndex = 0;
            this.txtContent.TabStop = true;
            this.txtContent.SelectionChanged += new System.EventHandler(this.txtContent_SelectionChanged);
            this.txtContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PdfPopupAnnotCtrl_KeyDown);
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHide.Location = new System.Drawing.Point(255, 3);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(17, 18);
            this.btnHide.TabIndex = 0;
            this.btnHide.Text = "_";
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            this.btnHide.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PdfPopupAnnotCtrl_KeyDown);
            // 
            // cmsOpinions
            // 
            this.cmsOpinions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMiniSize,
            this.tsmDelete});
            this.cmsOpinions.Name = "cmsOpinions";
            this.cmsOpinions.ShowImageMargin = false;
            this.cmsOpinions.Size = new System.Drawing.Size(112, 48);
            this.cmsOpinions.Opening += new System.ComponentModel.CancelEventHandler(this.cmsOpinions_Opening);
            // 
            // tsmMiniSize
            // 
            this.tsmMiniSize.Name = "tsmMiniSize";
            this.tsmMiniSize.Size = new System.Drawing.Size(111, 22);
            this.tsmMiniSize.Text = "最小化附注";
            this.tsmMiniSize.Click += new System.EventHandler(this.tsmMiniSize_Click);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(111, 22);
            this.tsmDelete.Text = "删除附注";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // pnlPopUpBkg
            // 
            this.pnlPopUpBkg.BorderColor = System.Drawing.Color.DimGray;
            this.pnlPopUpBkg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPopUpBkg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopUpBkg.Location = new System.Drawing.Point(0, 0);
            this.pnlPopUpBkg.Name = "pnlPopUpBkg";
            this.pnlPopUpBkg.Size = new System.Drawing.Size(252, 118);
            this.pnlPopUpBkg.TabIndex = 0;
            this.pnlPopUpBkg.TabStop = false;
            // 
            // PdfPopupAnnotCtrl
            // 
            this.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.GControls.Add(this.pnlPopUpBkg);
            this.GControls.Add(this.lbAnnotationName);
            this.GControls.Add(this.lbTime);
            this.GControls.Add(this.lbAuthor);
            this.GControls.Add(this.lbOpinions);
            this.GControls.Add(this.txtContent);
            this.GControls.Add(this.btnHide);
            this.Name = "PdfPopupAnnotCtrl";
            this.Size = new System.Drawing.Size(275, 121);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PdfPopupAnnotCtrl_KeyDown);
            this.VisibleChanged += new System.EventHandler(this.PdfPopupAnnotCtrl_VisibleChanged);
            this.cmsOpinions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GLabel lbAnnotationName;
        private GLabel lbTime;
        private GLabel lbAuthor;
        private GLabel lbOpinions;
        private GRichTextBox txtContent;
        private GButton btnHide;
        private System.Windows.Forms.ContextMenuStrip cmsOpinions;
        private System.Windows.Forms.ToolStripMenuItem tsmMiniSize;
        private System.Windows.Forms.ToolStripMenuItem tsmDelete;
        private GPanel pnlPopUpBkg;
    }
}
