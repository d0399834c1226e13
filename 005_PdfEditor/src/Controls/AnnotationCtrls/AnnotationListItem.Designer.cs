namespace PdfEditor.Controls.AnnotationCtrls
{
    partial class AnnotationListItem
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
            this.imgShape = new DORLAVIO.Ctrls.GImage();
            this.lblDateTime = new DORLAVIO.Ctrls.GLabel();
            this.lblShowContent = new DORLAVIO.Ctrls.GLabel();
            this.lblPageNum = new DORLAVIO.Ctrls.GLabel();
            this.txtContent = new DORLAVIO.Ctrls.GTextBox();
            this.btnAuthor = new DORLAVIO.Ctrls.GLabel();
            this.cbExpandTxt = new DORLAVIO.Ctrls.GCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgShape)).BeginInit();
            this.SuspendLayout();
            // 
            // imgShape
            // 
            this.imgShape.Location = new System.Drawing.Point(12, 9);
            this.imgShape.Name = "imgShape";
            this.imgShape.Size = new System.Drawing.Size(16, 16);
            this.imgShape.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgShape.TabIndex = 0;
            this.imgShape.TabStop = false;
            // 
            // lblDateTime
            // 
            this.lblDateTime.Location = new System.Drawing.Point(80, 33);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(161, 15);
            this.lblDateTime.TabIndex = 0;
            this.lblDateTime.TabStop = false;
            this.lblDateTime.Text = "2011/11/19 16:14:18";
            this.lblDateTime.WordWrap = false;
            // 
            // lblShowContent
            // 
            this.lblShowContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShowContent.AutoEllipsis = true;
            this.lblShowContent.BackColor = System.Drawing.Color.Transparent;
            this.lblShowContent.Location = new System.Drawing.Point(11, 53);
            this.lblShowContent.Name = "lblShowContent";
            this.lblShowContent.Size = new System.Drawing.Size(230, 21);
            this.lblShowContent.TabIndex = 0;
            this.lblShowContent.TabStop = false;
            this.lblShowContent.DoubleClick += new System.EventHandler(this.lblShowContent_DoubleClick);
            // 
            // lblPageNum
            // 
            this.lblPageNum.Location = new System.Drawing.Point(11, 33);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new System.Drawing.Size(69, 15);
            this.lblPageNum.TabIndex = 0;
            this.lblPageNum.TabStop = false;
            this.lblPageNum.Text = "Page 15555";
            // 
            // txtContent
            // 
            this.txtContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContent.AutoSize = false;
            this.txtContent.AutoVScroll = false;
            this.txtContent.Location = new System.Drawing.Point(11, 53);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(232, 21);
            this.txtContent.TabIndex = 0;
            this.txtContent.TabStop = true;
            this.txtContent.Visible = false;
            this.txtContent.TextChanged += new System.EventHandler(this.txtContent_TextChanged);
            // 
            // btnAuthor
            // 
            this.btnAuthor.AutoEllipsis = true;
            this.btnAuthor.Location = new System.Drawing.Point(36, 10);
            this.btnAuthor.Name = "btnAuthor";
            this.btnAuthor.Size = new System.Drawing.Size(154, 13);
            this.btnAuthor.TabIndex = 0;
            this.btnAuthor.TabStop = false;
            this.btnAuthor.Text = "用户名";
            this.btnAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbExpandTxt
            // 
            this.cbExpandTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbExpandTxt.AutoSize = true;
            this.cbExpandTxt.Checked = true;
            this.cbExpandTxt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbExpandTxt.Location = new System.Drawing.Point(227, 7);
            this.cbExpandTxt.Name = "cbExpandTxt";
            this.cbExpandTxt.Size = new System.Drawing.Size(13, 13);
            this.cbExpandTxt.SkinName = "ExpandTxtBKG";
            this.cbExpandTxt.TabIndex = 0;
            this.cbExpandTxt.TabStop = true;
            this.cbExpandTxt.Visible = false;
            this.cbExpandTxt.CheckedChanged += new System.EventHandler(this.cbExpandTxt_CheckedChanged);
            // 
            // AnnotationListItem
            // 
            this.BackgroundSkin = "AnnotItemBKG";
            this.GControls.Add(this.imgShape);
            this.GControls.Add(this.lblDateTime);
            this.GControls.Add(this.lblShowContent);
            this.GControls.Add(this.lblPageNum);
            this.GControls.Add(this.txtContent);
            this.GControls.Add(this.btnAuthor);
            this.GControls.Add(this.cbExpandTxt);
            this.Name = "AnnotationListItem";
            this.Size = new System.Drawing.Size(249, 86);
            this.SizeChanged += new System.EventHandler(this.AnnotationListItem_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.imgShape)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DORLAVIO.Ctrls.GImage imgShape;
        private DORLAVIO.Ctrls.GLabel lblDateTime;
        private DORLAVIO.Ctrls.GLabel lblShowContent;
        private DORLAVIO.Ctrls.GLabel lblPageNum;
        private DORLAVIO.Ctrls.GTextBox txtContent;
        private DORLAVIO.Ctrls.GLabel btnAuthor;
        private DORLAVIO.Ctrls.GCheckBox cbExpandTxt;
    }
}
