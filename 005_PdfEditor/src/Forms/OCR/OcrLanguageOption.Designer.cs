namespace PdfEditor.Forms.OCR
{
    partial class OcrLanguageOption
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbxOcrLanguage = new DORLAVIO.Ctrls.GListBox();
            this.SuspendLayout();
            // 
            // lbxOcrLanguage
            // 
            this.lbxOcrLanguage.CheckBoxes = true;
            this.lbxOcrLanguage.CheckSize = new System.Drawing.Size(13, 13);
            this.lbxOcrLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxOcrLanguage.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbxOcrLanguage.ItemHeight = 16;
            this.lbxOcrLanguage.Location = new System.Drawing.Point(0, 0);
            this.lbxOcrLanguage.Name = "lbxOcrLanguage";
            this.lbxOcrLanguage.Size = new System.Drawing.Size(205, 208);
            this.lbxOcrLanguage.TabIndex = 1;
            this.lbxOcrLanguage.TabStop = true;
            // 
            // OcrLanguageOption
            // 
            this.GControls.Add(this.lbxOcrLanguage);
            this.Name = "OcrLanguageOption";
            this.Size = new System.Drawing.Size(205, 208);
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GListBox lbxOcrLanguage;
    }
}
