namespace PdfEditor.Forms
{
    partial class AnnotPropertyForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbSubject = new DORLAVIO.Ctrls.GLabel();
            this.lbAuthor = new DORLAVIO.Ctrls.GLabel();
            this.txtSubject = new DORLAVIO.Ctrls.GTextBox();
            this.txtAuthor = new DORLAVIO.Ctrls.GTextBox();
            this.lbThinkness1 = new DORLAVIO.Ctrls.GLabel();
            this.lbFillColor1 = new DORLAVIO.Ctrls.GLabel();
            this.lbOpacity1 = new DORLAVIO.Ctrls.GLabel();
            this.lbColor1 = new DORLAVIO.Ctrls.GLabel();
            this.lbStyle1 = new DORLAVIO.Ctrls.GLabel();
            this.seThinkness1 = new DORLAVIO.Ctrls.GSpinEdit();
            this.cbStyle1 = new DORLAVIO.Ctrls.GComboBox();
            this.cpFillColor1 = new DORLAVIO.Ctrls.GColorPicker();
            this.cpColor1 = new DORLAVIO.Ctrls.GColorPicker();
            this.tbOpacity1 = new DORLAVIO.Ctrls.GTrackBar();
            this.txtOpacity1 = new DORLAVIO.Ctrls.GEdit();
            this.txtOpacity2 = new DORLAVIO.Ctrls.GEdit();
            this.tbOpacity2 = new DORLAVIO.Ctrls.GTrackBar();
            this.cpColor2 = new DORLAVIO.Ctrls.GColorPicker();
            this.cpFillColor2 = new DORLAVIO.Ctrls.GColorPicker();
            this.cbStart2 = new DORLAVIO.Ctrls.GComboBox();
            this.cbEnd2 = new DORLAVIO.Ctrls.GComboBox();
            this.cbStyle2 = new DORLAVIO.Ctrls.GComboBox();
            this.lbStart2 = new DORLAVIO.Ctrls.GLabel();
            this.seThinkness2 = new DORLAVIO.Ctrls.GSpinEdit();
            this.lbEnd2 = new DORLAVIO.Ctrls.GLabel();
            this.lbStyle2 = new DORLAVIO.Ctrls.GLabel();
            this.lbColor2 = new DORLAVIO.Ctrls.GLabel();
            this.lbOpacity2 = new DORLAVIO.Ctrls.GLabel();
            this.lbFillColor2 = new DORLAVIO.Ctrls.GLabel();
            this.lbThinkness2 = new DORLAVIO.Ctrls.GLabel();
            this.tbOpacity3 = new DORLAVIO.Ctrls.GTrackBar();
            this.lbOpacity3 = new DORLAVIO.Ctrls.GLabel();
            this.txtOpacity3 = new DORLAVIO.Ctrls.GEdit();
            this.cpColor3 = new DORLAVIO.Ctrls.GColorPicker();
            this.lbColor3 = new DORLAVIO.Ctrls.GLabel();
            this.lbThinkness4 = new DORLAVIO.Ctrls.GLabel();
            this.seThinkness4 = new DORLAVIO.Ctrls.GSpinEdit();
            this.cpColor4 = new DORLAVIO.Ctrls.GColorPicker();
            this.lbColor4 = new DORLAVIO.Ctrls.GLabel();
            this.lbOpacity4 = new DORLAVIO.Ctrls.GLabel();
            this.txtOpacity4 = new DORLAVIO.Ctrls.GEdit();
            this.tbOpacity4 = new DORLAVIO.Ctrls.GTrackBar();
            this.btnOk = new DORLAVIO.Ctrls.GButton();
            this.btnCancel = new DORLAVIO.Ctrls.GButton();
            this.btnSetAsDefault = new DORLAVIO.Ctrls.GButton();
            this.wzAppearance = new DORLAVIO.Ctrls.GWizardControl();
            this.wpNormal = new DORLAVIO.Ctrls.GWizardPage();
            this.wpLine = new DORLAVIO.Ctrls.GWizardPage();
            this.wpText = new DORLAVIO.Ctrls.GWizardPage();
            this.wpInk = new DORLAVIO.Ctrls.GWizardPage();
            this.tabProperty = new DORLAVIO.Ctrls.GTabControl();
            this.tpGeneral = new DORLAVIO.Ctrls.GTabPage();
            this.lbModifyDate = new DORLAVIO.Ctrls.GLabel();
            this.lbModifyDateNote = new DORLAVIO.Ctrls.GLabel();
            this.tpAppearance = new DORLAVIO.Ctrls.GTabPage();
            this.tpFont = new DORLAVIO.Ctrls.GTabPage();
            this.lbFontStyle = new DORLAVIO.Ctrls.GLabel();
            this.lbFontColor = new DORLAVIO.Ctrls.GLabel();
            this.lbFontSize = new DORLAVIO.Ctrls.GLabel();
            this.lbFontName = new DORLAVIO.Ctrls.GLabel();
            this.cbFontStyle = new DORLAVIO.Ctrls.GComboBox();
            this.cbFontSize = new DORLAVIO.Ctrls.GComboBox();
            this.cbFontName = new DORLAVIO.Ctrls.GComboBox();
            this.cpFontColor = new DORLAVIO.Ctrls.GColorPicker();
            ((System.ComponentModel.ISupportInitialize)(this.wzAppearance)).BeginInit();
            this.wzAppearance.SuspendLayout();
            this.wpNormal.SuspendLayout();
            this.wpLine.SuspendLayout();
            this.wpText.SuspendLayout();
            this.wpInk.SuspendLayout();
            this.tabProperty.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.tpAppearance.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbSubject
            // 
            this.lbSubject.AutoSize = true;
            this.lbSubject.Location = new System.Drawing.Point(99, 98);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Size = new System.Drawing.Size(47, 13);
            this.lbSubject.Text = "Subject:";
            // 
            // lbAuthor
            // 
            this.lbAuthor.AutoSize = true;
            this.lbAuthor.Location = new System.Drawing.Point(99, 62);
            this.lbAuthor.Name = "lbAuthor";
            this.lbAuthor.Size = new System.Drawing.Size(44, 13);
            this.lbAuthor.Text = "Author:";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(166, 95);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(163, 20);
            this.txtSubject.TabStop = true;
            // 
            // txtAuthor
            // 
            this.txtAuthor.Location = new System.Drawing.Point(166, 59);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(163, 20);
            this.txtAuthor.TabStop = true;
            // 
            // lbThinkness1
            // 
            this.lbThinkness1.AutoSize = true;
            this.lbThinkness1.Location = new System.Drawing.Point(239, 45);
            this.lbThinkness1.Name = "lbThinkness1";
            this.lbThinkness1.Size = new System.Drawing.Size(58, 13);
            this.lbThinkness1.Text = "Thinkness:";
            // 
            // lbFillColor1
            // 
            this.lbFillColor1.AutoSize = true;
            this.lbFillColor1.Location = new System.Drawing.Point(239, 90);
            this.lbFillColor1.Name = "lbFillColor1";
            this.lbFillColor1.Size = new System.Drawing.Size(48, 13);
            this.lbFillColor1.Text = "FillColor:";
            // 
            // lbOpacity1
            // 
            this.lbOpacity1.AutoSize = true;
            this.lbOpacity1.Location = new System.Drawing.Point(17, 135);
            this.lbOpacity1.Name = "lbOpacity1";
            this.lbOpacity1.Size = new System.Drawing.Size(48, 13);
            this.lbOpacity1.Text = "Opacity:";
            // 
            // lbColor1
            // 
            this.lbColor1.AutoSize = true;
            this.lbColor1.Location = new System.Drawing.Point(17, 90);
            this.lbColor1.Name = "lbColor1";
            this.lbColor1.Size = new System.Drawing.Size(36, 13);
            this.lbColor1.Text = "Color:";
            // 
            // lbStyle1
            // 
            this.lbStyle1.AutoSize = true;
            this.lbStyle1.Location = new System.Drawing.Point(18, 45);
            this.lbStyle1.Name = "lbStyle1";
            this.lbStyle1.Size = new System.Drawing.Size(35, 13);
            this.lbStyle1.Text = "Style:";
            // 
            // seThinkness1
            // 
            this.seThinkness1.ButtonWidth = 17;
            this.seThinkness1.Location = new System.Drawing.Point(310, 42);
            this.seThinkness1.Maximum = 12;
            this.seThinkness1.Name = "seThinkness1";
            this.seThinkness1.Size = new System.Drawing.Size(109, 20);
            this.seThinkness1.TabStop = true;
            // 
            // cbStyle1
            // 
            this.cbStyle1.Items.AddRange(new object[] {
            "实线",
            "虚线1",
            "虚线2",
            "虚线3",
            "虚线4",
            "虚线5",
            "虚线6",
            "波浪线1",
            "波浪线2"});
            this.cbStyle1.Location = new System.Drawing.Point(85, 42);
            this.cbStyle1.Name = "cbStyle1";
            this.cbStyle1.Size = new System.Drawing.Size(109, 21);
            this.cbStyle1.TabStop = true;
            // 
            // cpFillColor1
            // 
            this.cpFillColor1.ButtonWidth = 17;
            this.cpFillColor1.IsShowDefault = false;
            this.cpFillColor1.Location = new System.Drawing.Point(310, 85);
            this.cpFillColor1.Name = "cpFillColor1";
            this.cpFillColor1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.cpFillColor1.Size = new System.Drawing.Size(109, 21);
            this.cpFillColor1.TabStop = true;
            // 
            // cpColor1
            // 
            this.cpColor1.ButtonWidth = 18;
            this.cpColor1.IsShowDefault = false;
            this.cpColor1.IsShowNone = false;
            this.cpColor1.Location = new System.Drawing.Point(85, 85);
            this.cpColor1.Name = "cpColor1";
            this.cpColor1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.cpColor1.Size = new System.Drawing.Size(109, 21);
            this.cpColor1.TabStop = true;
            // 
            // tbOpacity1
            // 
            this.tbOpacity1.DirectLocate = true;
            this.tbOpacity1.Location = new System.Drawing.Point(170, 138);
            this.tbOpacity1.Maximum = 100;
            this.tbOpacity1.Name = "tbOpacity1";
            this.tbOpacity1.Size = new System.Drawing.Size(131, 14);
            this.tbOpacity1.SkinName = "ZoomTrackBar";
            this.tbOpacity1.TabStop = true;
            this.tbOpacity1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbOpacity1.Value = 100;
            this.tbOpacity1.ValueChanged += new System.EventHandler(this.tbOpacity1_ValueChanged);
            // 
            // txtOpacity1
            // 
            this.txtOpacity1.Location = new System.Drawing.Point(85, 132);
            this.txtOpacity1.Name = "txtOpacity1";
            this.txtOpacity1.Size = new System.Drawing.Size(78, 20);
            this.txtOpacity1.TabStop = true;
            this.txtOpacity1.Text = "100%";
            this.txtOpacity1.LostFocus += new System.EventHandler(this.txtOpacity1_LostFocus);
            // 
            // txtOpacity2
            // 
            this.txtOpacity2.Location = new System.Drawing.Point(71, 147);
            this.txtOpacity2.Name = "txtOpacity2";
            this.txtOpacity2.Size = new System.Drawing.Size(81, 20);
            this.txtOpacity2.TabIndex = 4;
            this.txtOpacity2.TabStop = true;
            this.txtOpacity2.Text = "100%";
            this.txtOpacity2.LostFocus += new System.EventHandler(this.txtOpacity2_LostFocus);
            // 
            // tbOpacity2
            // 
            this.tbOpacity2.DirectLocate = true;
            this.tbOpacity2.Location = new System.Drawing.Point(160, 152);
            this.tbOpacity2.Maximum = 100;
            this.tbOpacity2.Name = "tbOpacity2";
            this.tbOpacity2.Size = new System.Drawing.Size(134, 14);
            this.tbOpacity2.SkinName = "ZoomTrackBar";
            this.tbOpacity2.TabIndex = 5;
            this.tbOpacity2.TabStop = true;
            this.tbOpacity2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbOpacity2.Value = 100;
            this.tbOpacity2.ValueChanged += new System.EventHandler(this.tbOpacity2_ValueChanged);
            // 
            // cpColor2
            // 
            this.cpColor2.ButtonWidth = 19;
            this.cpColor2.IsShowDefault = false;
            this.cpColor2.IsShowNone = false;
            this.cpColor2.Location = new System.Drawing.Point(71, 105);
            this.cpColor2.Name = "cpColor2";
            this.cpColor2.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.cpColor2.Size = new System.Drawing.Size(112, 21);
            this.cpColor2.TabIndex = 3;
            this.cpColor2.TabStop = true;
            // 
            // cpFillColor2
            // 
            this.cpFillColor2.ButtonWidth = 18;
            this.cpFillColor2.IsShowDefault = false;
            this.cpFillColor2.Location = new System.Drawing.Point(297, 105);
            this.cpFillColor2.Name = "cpFillColor2";
            this.cpFillColor2.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.cpFillColor2.Size = new System.Drawing.Size(112, 21);
            this.cpFillColor2.TabIndex = 1;
            this.cpFillColor2.TabStop = true;
            // 
            // cbStart2
            // 
            this.cbStart2.Items.AddRange(new object[] {
            "垂线端",
            "圆形端",
            "闭合箭头",
            "菱形",
            "箭头",
            "反向箭头",
            "反向闭合箭头",
            "斜线",
            "方形",
            "无"});
            this.cbStart2.Location = new System.Drawing.Point(71, 27);
            this.cbStart2.Name = "cbStart2";
            this.cbStart2.Size = new System.Drawing.Size(112, 21);
            this.cbStart2.TabIndex = 2;
            this.cbStart2.TabStop = true;
            // 
            // cbEnd2
            // 
            this.cbEnd2.Items.AddRange(new object[] {
            "垂线端",
            "圆形端",
            "闭合箭头",
            "菱形",
            "箭头",
            "反向箭头",
            "反向闭合箭头",
            "斜线",
            "方形",
            "无"});
            this.cbEnd2.Location = new System.Drawing.Point(297, 27);
            this.cbEnd2.Name = "cbEnd2";
            this.cbEnd2.Size = new System.Drawing.Size(112, 21);
            this.cbEnd2.TabIndex = 2;
            this.cbEnd2.TabStop = true;
            // 
            // cbStyle2
            // 
            this.cbStyle2.Items.AddRange(new object[] {
            "实线",
            "虚线1",
            "虚线2",
            "虚线3",
            "虚线4",
            "虚线5",
            "虚线6"});
            this.cbStyle2.Location = new System.Drawing.Point(71, 66);
            this.cbStyle2.Name = "cbStyle2";
            this.cbStyle2.Size = new System.Drawing.Size(112, 21);
            this.cbStyle2.TabIndex = 2;
            this.cbStyle2.TabStop = true;
            // 
            // lbStart2
            // 
            this.lbStart2.AutoSize = true;
            this.lbStart2.Location = new System.Drawing.Point(16, 30);
            this.lbStart2.Name = "lbStart2";
            this.lbStart2.Size = new System.Drawing.Size(35, 13);
            this.lbStart2.TabIndex = 10;
            this.lbStart2.Text = "Start:";
            // 
            // seThinkness2
            // 
            this.seThinkness2.ButtonWidth = 17;
            this.seThinkness2.Location = new System.Drawing.Point(297, 66);
            this.seThinkness2.Maximum = 12;
            this.seThinkness2.Name = "seThinkness2";
            this.seThinkness2.Size = new System.Drawing.Size(112, 20);
            this.seThinkness2.TabIndex = 6;
            this.seThinkness2.TabStop = true;
            // 
            // lbEnd2
            // 
            this.lbEnd2.AutoSize = true;
            this.lbEnd2.Location = new System.Drawing.Point(232, 30);
            this.lbEnd2.Name = "lbEnd2";
            this.lbEnd2.Size = new System.Drawing.Size(29, 13);
            this.lbEnd2.TabIndex = 10;
            this.lbEnd2.Text = "End:";
            // 
            // lbStyle2
            // 
            this.lbStyle2.AutoSize = true;
            this.lbStyle2.Location = new System.Drawing.Point(16, 70);
            this.lbStyle2.Name = "lbStyle2";
            this.lbStyle2.Size = new System.Drawing.Size(35, 13);
            this.lbStyle2.TabIndex = 10;
            this.lbStyle2.Text = "Style:";
            // 
            // lbColor2
            // 
            this.lbColor2.AutoSize = true;
            this.lbColor2.Location = new System.Drawing.Point(16, 110);
            this.lbColor2.Name = "lbColor2";
            this.lbColor2.Size = new System.Drawing.Size(36, 13);
            this.lbColor2.TabIndex = 11;
            this.lbColor2.Text = "Color:";
            // 
            // lbOpacity2
            // 
            this.lbOpacity2.AutoSize = true;
            this.lbOpacity2.Location = new System.Drawing.Point(16, 150);
            this.lbOpacity2.Name = "lbOpacity2";
            this.lbOpacity2.Size = new System.Drawing.Size(48, 13);
            this.lbOpacity2.TabIndex = 9;
            this.lbOpacity2.Text = "Opacity:";
            // 
            // lbFillColor2
            // 
            this.lbFillColor2.AutoSize = true;
            this.lbFillColor2.Location = new System.Drawing.Point(233, 110);
            this.lbFillColor2.Name = "lbFillColor2";
            this.lbFillColor2.Size = new System.Drawing.Size(48, 13);
            this.lbFillColor2.TabIndex = 7;
            this.lbFillColor2.Text = "FillColor:";
            // 
            // lbThinkness2
            // 
            this.lbThinkness2.AutoSize = true;
            this.lbThinkness2.Location = new System.Drawing.Point(232, 70);
            this.lbThinkness2.Name = "lbThinkness2";
            this.lbThinkness2.Size = new System.Drawing.Size(58, 13);
            this.lbThinkness2.TabIndex = 8;
            this.lbThinkness2.Text = "Thinkness:";
            // 
            // tbOpacity3
            // 
            this.tbOpacity3.DirectLocate = true;
            this.tbOpacity3.Location = new System.Drawing.Point(174, 90);
            this.tbOpacity3.Maximum = 100;
            this.tbOpacity3.Name = "tbOpacity3";
            this.tbOpacity3.Size = new System.Drawing.Size(134, 14);
            this.tbOpacity3.SkinName = "ZoomTrackBar";
            this.tbOpacity3.TabIndex = 14;
            this.tbOpacity3.TabStop = true;
            this.tbOpacity3.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbOpacity3.Value = 100;
            this.tbOpacity3.ValueChanged += new System.EventHandler(this.tbOpacity3_ValueChanged);
            // 
            // lbOpacity3
            // 
            this.lbOpacity3.AutoSize = true;
            this.lbOpacity3.Location = new System.Drawing.Point(30, 90);
            this.lbOpacity3.Name = "lbOpacity3";
            this.lbOpacity3.Size = new System.Drawing.Size(48, 13);
            this.lbOpacity3.TabIndex = 15;
            this.lbOpacity3.Text = "Opacity:";
            // 
            // txtOpacity3
            // 
            this.txtOpacity3.Location = new System.Drawing.Point(85, 86);
            this.txtOpacity3.Name = "txtOpacity3";
            this.txtOpacity3.Size = new System.Drawing.Size(81, 20);
            this.txtOpacity3.TabIndex = 13;
            this.txtOpacity3.TabStop = true;
            this.txtOpacity3.Text = "100%";
            this.txtOpacity3.LostFocus += new System.EventHandler(this.txtOpacity3_LostFocus);
            // 
            // cpColor3
            // 
            this.cpColor3.ButtonWidth = 17;
            this.cpColor3.IsShowDefault = false;
            this.cpColor3.IsShowNone = false;
            this.cpColor3.Location = new System.Drawing.Point(85, 46);
            this.cpColor3.Name = "cpColor3";
            this.cpColor3.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.cpColor3.Size = new System.Drawing.Size(112, 21);
            this.cpColor3.TabIndex = 12;
            this.cpColor3.TabStop = true;
            // 
            // lbColor3
            // 
            this.lbColor3.AutoSize = true;
            this.lbColor3.Location = new System.Drawing.Point(30, 50);
            this.lbColor3.Name = "lbColor3";
            this.lbColor3.Size = new System.Drawing.Size(36, 13);
            this.lbColor3.TabIndex = 16;
            this.lbColor3.Text = "Color:";
            // 
            // lbThinkness4
            // 
            this.lbThinkness4.AutoSize = true;
            this.lbThinkness4.Location = new System.Drawing.Point(30, 45);
            this.lbThinkness4.Name = "lbThinkness4";
            this.lbThinkness4.Size = new System.Drawing.Size(58, 13);
            this.lbThinkness4.TabIndex = 16;
            this.lbThinkness4.Text = "Thinkness:";
            // 
            // seThinkness4
            // 
            this.seThinkness4.ButtonWidth = 17;
            this.seThinkness4.Location = new System.Drawing.Point(95, 42);
            this.seThinkness4.Maximum = 12;
            this.seThinkness4.Name = "seThinkness4";
            this.seThinkness4.Size = new System.Drawing.Size(112, 20);
            this.seThinkness4.TabIndex = 15;
            this.seThinkness4.TabStop = true;
            // 
            // cpColor4
            // 
            this.cpColor4.ButtonWidth = 17;
            this.cpColor4.IsShowDefault = false;
            this.cpColor4.IsShowNone = false;
            this.cpColor4.Location = new System.Drawing.Point(95, 82);
            this.cpColor4.Name = "cpColor4";
            this.cpColor4.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.cpColor4.Size = new System.Drawing.Size(112, 21);
            this.cpColor4.TabIndex = 12;
            this.cpColor4.TabStop = true;
            // 
            // lbColor4
            // 
            this.lbColor4.AutoSize = true;
            this.lbColor4.Location = new System.Drawing.Point(30, 87);
            this.lbColor4.Name = "lbColor4";
            this.lbColor4.Size = new System.Drawing.Size(36, 13);
            this.lbColor4.TabIndex = 18;
            this.lbColor4.Text = "Color:";
            // 
            // lbOpacity4
            // 
            this.lbOpacity4.AutoSize = true;
            this.lbOpacity4.Location = new System.Drawing.Point(30, 130);
            this.lbOpacity4.Name = "lbOpacity4";
            this.lbOpacity4.Size = new System.Drawing.Size(48, 13);
            this.lbOpacity4.TabIndex = 17;
            this.lbOpacity4.Text = "Opacity:";
            // 
            // txtOpacity4
            // 
            this.txtOpacity4.Location = new System.Drawing.Point(95, 127);
            this.txtOpacity4.Name = "txtOpacity4";
            this.txtOpacity4.Size = new System.Drawing.Size(81, 20);
            this.txtOpacity4.TabIndex = 13;
            this.txtOpacity4.TabStop = true;
            this.txtOpacity4.Text = "100%";
            this.txtOpacity4.LostFocus += new System.EventHandler(this.txtOpacity4_LostFocus);
            // 
            // tbOpacity4
            // 
            this.tbOpacity4.DirectLocate = true;
            this.tbOpacity4.Location = new System.Drawing.Point(182, 132);
            this.tbOpacity4.Maximum = 100;
            this.tbOpacity4.Name = "tbOpacity4";
            this.tbOpacity4.Size = new System.Drawing.Size(134, 14);
            this.tbOpacity4.SkinName = "ZoomTrackBar";
            this.tbOpacity4.TabIndex = 14;
            this.tbOpacity4.TabStop = true;
            this.tbOpacity4.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbOpacity4.Value = 100;
            this.tbOpacity4.ValueChanged += new System.EventHandler(this.tbOpacity4_ValueChanged);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(356, 265);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(433, 265);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // btnSetAsDefault
            // 
            this.btnSetAsDefault.Location = new System.Drawing.Point(20, 265);
            this.btnSetAsDefault.Name = "btnSetAsDefault";
            this.btnSetAsDefault.Size = new System.Drawing.Size(106, 23);
            this.btnSetAsDefault.Text = "Set As Default";
            this.btnSetAsDefault.Click += new System.EventHandler(this.btnSetAsDefault_Click);
            // 
            // wzAppearance
            // 
            this.wzAppearance.ActivePage = this.wpText;
            this.wzAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wzAppearance.Location = new System.Drawing.Point(3, 3);
            this.wzAppearance.Name = "wzAppearance";
            this.wzAppearance.Pages.Add(this.wpNormal);
            this.wzAppearance.Pages.Add(this.wpLine);
            this.wzAppearance.Pages.Add(this.wpText);
            this.wzAppearance.Pages.Add(this.wpInk);
            this.wzAppearance.Size = new System.Drawing.Size(485, 206);
            this.wzAppearance.TabStop = false;
            // 
            // wpNormal
            // 
            this.wpNormal.GControls.Add(this.lbThinkness1);
            this.wpNormal.GControls.Add(this.cpColor1);
            this.wpNormal.GControls.Add(this.lbFillColor1);
            this.wpNormal.GControls.Add(this.txtOpacity1);
            this.wpNormal.GControls.Add(this.lbOpacity1);
            this.wpNormal.GControls.Add(this.tbOpacity1);
            this.wpNormal.GControls.Add(this.lbColor1);
            this.wpNormal.GControls.Add(this.cpFillColor1);
            this.wpNormal.GControls.Add(this.lbStyle1);
            this.wpNormal.GControls.Add(this.cbStyle1);
            this.wpNormal.GControls.Add(this.seThinkness1);
            this.wpNormal.Location = new System.Drawing.Point(0, 0);
            this.wpNormal.Name = "wpNormal";
            this.wpNormal.Size = new System.Drawing.Size(485, 206);
            this.wpNormal.TabStop = false;
            // 
            // wpLine
            // 
            this.wpLine.GControls.Add(this.txtOpacity2);
            this.wpLine.GControls.Add(this.cbStyle2);
            this.wpLine.GControls.Add(this.tbOpacity2);
            this.wpLine.GControls.Add(this.lbThinkness2);
            this.wpLine.GControls.Add(this.cpColor2);
            this.wpLine.GControls.Add(this.lbFillColor2);
            this.wpLine.GControls.Add(this.cpFillColor2);
            this.wpLine.GControls.Add(this.lbOpacity2);
            this.wpLine.GControls.Add(this.cbStart2);
            this.wpLine.GControls.Add(this.lbColor2);
            this.wpLine.GControls.Add(this.cbEnd2);
            this.wpLine.GControls.Add(this.lbStyle2);
            this.wpLine.GControls.Add(this.lbEnd2);
            this.wpLine.GControls.Add(this.lbStart2);
            this.wpLine.GControls.Add(this.seThinkness2);
            this.wpLine.Location = new System.Drawing.Point(0, 0);
            this.wpLine.Name = "wpLine";
            this.wpLine.Size = new System.Drawing.Size(485, 206);
            this.wpLine.TabStop = false;
            // 
            // wpText
            // 
            this.wpText.GControls.Add(this.tbOpacity3);
            this.wpText.GControls.Add(this.cpColor3);
            this.wpText.GControls.Add(this.lbOpacity3);
            this.wpText.GControls.Add(this.lbColor3);
            this.wpText.GControls.Add(this.txtOpacity3);
            this.wpText.Location = new System.Drawing.Point(0, 0);
            this.wpText.Name = "wpText";
            this.wpText.Size = new System.Drawing.Size(485, 206);
            this.wpText.TabStop = false;
            // 
            // wpInk
            // 
            this.wpInk.GControls.Add(this.lbThinkness4);
            this.wpInk.GControls.Add(this.seThinkness4);
            this.wpInk.GControls.Add(this.tbOpacity4);
            this.wpInk.GControls.Add(this.cpColor4);
            this.wpInk.GControls.Add(this.txtOpacity4);
            this.wpInk.GControls.Add(this.lbColor4);
            this.wpInk.GControls.Add(this.lbOpacity4);
            this.wpInk.Location = new System.Drawing.Point(0, 0);
            this.wpInk.Name = "wpInk";
            this.wpInk.Size = new System.Drawing.Size(485, 206);
            this.wpInk.TabStop = false;
            // 
            // tabProperty
            // 
            this.tabProperty.ActiveExpand = new System.Windows.Forms.Padding(2, 2, 2, 1);
            this.tabProperty.GControls.Add(this.tpGeneral);
            this.tabProperty.GControls.Add(this.tpAppearance);
            this.tabProperty.Location = new System.Drawing.Point(20, 20);
            this.tabProperty.Name = "tabProperty";
            this.tabProperty.Size = new System.Drawing.Size(491, 233);
            this.tabProperty.TabStop = false;
            this.tabProperty.SelectedIndexChanged += new System.EventHandler(this.tabProperty_SelectedIndexChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.GControls.Add(this.lbModifyDate);
            this.tpGeneral.GControls.Add(this.lbModifyDateNote);
            this.tpGeneral.GControls.Add(this.lbSubject);
            this.tpGeneral.GControls.Add(this.lbAuthor);
            this.tpGeneral.GControls.Add(this.txtSubject);
            this.tpGeneral.GControls.Add(this.txtAuthor);
            this.tpGeneral.Location = new System.Drawing.Point(0, 21);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(491, 212);
            this.tpGeneral.Text = "General";
            // 
            // lbModifyDate
            // 
            this.lbModifyDate.AutoSize = true;
            this.lbModifyDate.Location = new System.Drawing.Point(166, 134);
            this.lbModifyDate.Name = "lbModifyDate";
            this.lbModifyDate.Size = new System.Drawing.Size(98, 13);
            this.lbModifyDate.Text = "2012/01/01 0:0:00";
            // 
            // lbModifyDateNote
            // 
            this.lbModifyDateNote.AutoSize = true;
            this.lbModifyDateNote.Location = new System.Drawing.Point(99, 134);
            this.lbModifyDateNote.Name = "lbModifyDateNote";
            this.lbModifyDateNote.Size = new System.Drawing.Size(51, 13);
            this.lbModifyDateNote.Text = "Modified:";
            // 
            // tpAppearance
            // 
            this.tpAppearance.GControls.Add(this.wzAppearance);
            this.tpAppearance.Location = new System.Drawing.Point(0, 21);
            this.tpAppearance.Name = "tpAppearance";
            this.tpAppearance.Padding = new System.Windows.Forms.Padding(3);
            this.tpAppearance.Size = new System.Drawing.Size(491, 212);
            this.tpAppearance.Text = "Appearance";
            // 
            // tpFont
            // 
            this.tpFont.GControls.Add(this.lbFontStyle);
            this.tpFont.GControls.Add(this.lbFontColor);
            this.tpFont.GControls.Add(this.lbFontSize);
            this.tpFont.GControls.Add(this.lbFontName);
            this.tpFont.GControls.Add(this.cbFontStyle);
            this.tpFont.GControls.Add(this.cbFontSize);
            this.tpFont.GControls.Add(this.cbFontName);
            this.tpFont.GControls.Add(this.cpFontColor);
            this.tpFont.Location = new System.Drawing.Point(0, 21);
            this.tpFont.Name = "tpFont";
            this.tpFont.Padding = new System.Windows.Forms.Padding(3);
            this.tpFont.Size = new System.Drawing.Size(476, 212);
            this.tpFont.Text = "Font";
            // 
            // lbFontStyle
            // 
            this.lbFontStyle.AutoSize = true;
            this.lbFontStyle.Location = new System.Drawing.Point(261, 110);
            this.lbFontStyle.Name = "lbFontStyle";
            this.lbFontStyle.Size = new System.Drawing.Size(35, 13);
            this.lbFontStyle.Text = "样式:";
            // 
            // lbFontColor
            // 
            this.lbFontColor.AutoSize = true;
            this.lbFontColor.Location = new System.Drawing.Point(261, 66);
            this.lbFontColor.Name = "lbFontColor";
            this.lbFontColor.Size = new System.Drawing.Size(35, 13);
            this.lbFontColor.Text = "颜色:";
            // 
            // lbFontSize
            // 
            this.lbFontSize.AutoSize = true;
            this.lbFontSize.Location = new System.Drawing.Point(27, 110);
            this.lbFontSize.Name = "lbFontSize";
            this.lbFontSize.Size = new System.Drawing.Size(35, 13);
            this.lbFontSize.Text = "字号:";
            // 
            // lbFontName
            // 
            this.lbFontName.AutoSize = true;
            this.lbFontName.Location = new System.Drawing.Point(27, 66);
            this.lbFontName.Name = "lbFontName";
            this.lbFontName.Size = new System.Drawing.Size(35, 13);
            this.lbFontName.Text = "字体:";
            // 
            // cbFontStyle
            // 
            this.cbFontStyle.Location = new System.Drawing.Point(305, 107);
            this.cbFontStyle.Name = "cbFontStyle";
            this.cbFontStyle.Size = new System.Drawing.Size(121, 21);
            this.cbFontStyle.TabStop = true;
            // 
            // cbFontSize
            // 
            this.cbFontSize.Location = new System.Drawing.Point(71, 107);
            this.cbFontSize.Name = "cbFontSize";
            this.cbFontSize.Size = new System.Drawing.Size(121, 21);
            this.cbFontSize.TabStop = true;
            // 
            // cbFontName
            // 
            this.cbFontName.Location = new System.Drawing.Point(71, 63);
            this.cbFontName.Name = "cbFontName";
            this.cbFontName.Size = new System.Drawing.Size(121, 21);
            this.cbFontName.TabStop = true;
            this.cbFontName.SelectedIndexChanged += new System.EventHandler(this.cbFontName_SelectedIndexChanged);
            // 
            // cpFontColor
            // 
            this.cpFontColor.ButtonWidth = 18;
            this.cpFontColor.IsShowDefault = false;
            this.cpFontColor.IsShowNone = false;
            this.cpFontColor.Location = new System.Drawing.Point(305, 63);
            this.cpFontColor.Name = "cpFontColor";
            this.cpFontColor.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.cpFontColor.Size = new System.Drawing.Size(121, 21);
            this.cpFontColor.TabStop = true;
            // 
            // AnnotPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(523, 298);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GControls.Add(this.btnSetAsDefault);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.btnOk);
            this.GControls.Add(this.tabProperty);
            this.Name = "AnnotPropertyForm";
            this.Text = "注释属性";
            ((System.ComponentModel.ISupportInitialize)(this.wzAppearance)).EndInit();
            this.wzAppearance.ResumeLayout(false);
            this.wpNormal.ResumeLayout(false);
            this.wpNormal.PerformLayout();
            this.wpLine.ResumeLayout(false);
            this.wpLine.PerformLayout();
            this.wpText.ResumeLayout(false);
            this.wpText.PerformLayout();
            this.wpInk.ResumeLayout(false);
            this.wpInk.PerformLayout();
            this.tabProperty.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            this.tpAppearance.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DORLAVIO.Ctrls.GButton btnOk;
        private DORLAVIO.Ctrls.GButton btnCancel;
        private DORLAVIO.Ctrls.GButton btnSetAsDefault;
        private DORLAVIO.Ctrls.GLabel lbSubject;
        private DORLAVIO.Ctrls.GLabel lbAuthor;
        private DORLAVIO.Ctrls.GTextBox txtAuthor;
        private DORLAVIO.Ctrls.GTextBox txtSubject;
        private DORLAVIO.Ctrls.GLabel lbStyle1;
        private DORLAVIO.Ctrls.GSpinEdit seThinkness1;
        private DORLAVIO.Ctrls.GComboBox cbStyle1;
        private DORLAVIO.Ctrls.GLabel lbThinkness1;
        private DORLAVIO.Ctrls.GLabel lbFillColor1;
        private DORLAVIO.Ctrls.GLabel lbColor1;
        private DORLAVIO.Ctrls.GColorPicker cpFillColor1;
        private DORLAVIO.Ctrls.GColorPicker cpColor1;
        private DORLAVIO.Ctrls.GLabel lbOpacity1;
        private DORLAVIO.Ctrls.GTrackBar tbOpacity1;
        private DORLAVIO.Ctrls.GEdit txtOpacity1;
        private DORLAVIO.Ctrls.GEdit txtOpacity2;
        private DORLAVIO.Ctrls.GTrackBar tbOpacity2;
        private DORLAVIO.Ctrls.GColorPicker cpColor2;
        private DORLAVIO.Ctrls.GColorPicker cpFillColor2;
        private DORLAVIO.Ctrls.GComboBox cbStyle2;
        private DORLAVIO.Ctrls.GSpinEdit seThinkness2;
        private DORLAVIO.Ctrls.GLabel lbStyle2;
        private DORLAVIO.Ctrls.GLabel lbColor2;
        private DORLAVIO.Ctrls.GLabel lbOpacity2;
        private DORLAVIO.Ctrls.GLabel lbFillColor2;
        private DORLAVIO.Ctrls.GLabel lbThinkness2;
        private DORLAVIO.Ctrls.GComboBox cbStart2;
        private DORLAVIO.Ctrls.GComboBox cbEnd2;
        private DORLAVIO.Ctrls.GLabel lbStart2;
        private DORLAVIO.Ctrls.GLabel lbEnd2;
        private DORLAVIO.Ctrls.GTrackBar tbOpacity3;
        private DORLAVIO.Ctrls.GLabel lbOpacity3;
        private DORLAVIO.Ctrls.GEdit txtOpacity3;
        private DORLAVIO.Ctrls.GColorPicker cpColor3;
        private DORLAVIO.Ctrls.GLabel lbColor3;
        private DORLAVIO.Ctrls.GLabel lbThinkness4;
        private DORLAVIO.Ctrls.GSpinEdit seThinkness4;
        private DORLAVIO.Ctrls.GColorPicker cpColor4;
        private DORLAVIO.Ctrls.GLabel lbColor4;
        private DORLAVIO.Ctrls.GLabel lbOpacity4;
        private DORLAVIO.Ctrls.GEdit txtOpacity4;
        private DORLAVIO.Ctrls.GTrackBar tbOpacity4;
        private DORLAVIO.Ctrls.GWizardControl wzAppearance;
        private DORLAVIO.Ctrls.GWizardPage wpNormal;
        private DORLAVIO.Ctrls.GWizardPage wpInk;
        private DORLAVIO.Ctrls.GWizardPage wpLine;
        private DORLAVIO.Ctrls.GWizardPage wpText;
        private DORLAVIO.Ctrls.GTabControl tabProperty;
        private DORLAVIO.Ctrls.GTabPage tpGeneral;
        private DORLAVIO.Ctrls.GTabPage tpAppearance;
        private DORLAVIO.Ctrls.GTabPage tpFont;
        private DORLAVIO.Ctrls.GLabel lbModifyDate;
        private DORLAVIO.Ctrls.GLabel lbModifyDateNote;
        private DORLAVIO.Ctrls.GLabel lbFontStyle;
        private DORLAVIO.Ctrls.GLabel lbFontColor;
        private DORLAVIO.Ctrls.GLabel lbFontSize;
        private DORLAVIO.Ctrls.GLabel lbFontName;
        private DORLAVIO.Ctrls.GComboBox cbFontStyle;
        private DORLAVIO.Ctrls.GComboBox cbFontSize;
        private DORLAVIO.Ctrls.GComboBox cbFontName;
        private DORLAVIO.Ctrls.GColorPicker cpFontColor;
    }
}
