/*
 * Shows a modal trial-information dialog that lists the benefits of registering, with Buy Now
 * opening the purchase page and Continue closing with OK. ShowBeefitsForm creates the form,
 * centers it, shows it and disposes it when it closes. The constructor builds the controls and
 * then loads a product picture from the Skin folder under the startup path. On Load, the form
 * widens to fit the longest benefit label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using Common;
using Common.Utils;
using System.IO;
using System.Drawing;

namespace PdfEditor.Forms.Register
{
    public class RegisteredBenefitsForm : BaseDialogForm
    {
        static string registeredBenefitImg = Path.Combine(
            Path.Combine(Path.Combine(Application.StartupPath, "Skin"), "PDFDefault"),
            "RegisteredBenefit.png");

        private IContainer components;
        private GImage imgProduct;
        private GImage imgWarn;
        private GLabel lbTrialVersion;
        private GLabel lbRegisteredBenefits;
        private GLabel lbBenefit1;
        private GLabel lbBenefit2;
        private GLabel lbBenefit3;
        private GButton btnBuyNow;
        private GButton btnContinue;

        public RegisteredBenefitsForm()
        {
            InitializeComponent();
            // If the picture file is missing, imgProduct is left without an image rather than
            // throwing.
            if (File.Exists(registeredBenefitImg))
            {
                imgProduct.Image = Image.FromFile(registeredBenefitImg);
             }
        }

        public static DialogResult ShowBeefitsForm(IWin32Window owner)
        {
            using (RegisteredBenefitsForm dlg = new RegisteredBenefitsForm())
            {
                // With an owner the dialog centers over it; without one it centers on the screen.
                // Either way the using block disposes the form after ShowDialog returns.
                if (owner != null) {
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    return dlg.ShowDialog(owner);
                }
                else {
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    return dlg.ShowDialog();
                }
            }
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            CommonTools.OpenUrl(global::BLL.Configs.AgentMgr.PurchasePage, false);
        }

        private void RegisteredBenefitsForm_Load(object sender, EventArgs e)
        {
            int tmpMaxWidth = this.Width;
            // The form widens only when a benefit label's right edge reaches or passes the form
            // width. For example, with width 414 and label right edges 430, 400 and 300, the width
            // becomes 445, which is the largest right edge plus 15.
            if (tmpMaxWidth <= lbBenefit1.Right || tmpMaxWidth <= lbBenefit2.Right || tmpMaxWidth <= lbBenefit3.Right)
            {
                tmpMaxWidth = lbBenefit1.Right;
                if (tmpMaxWidth <= lbBenefit2.Right)
                    tmpMaxWidth = lbBenefit2.Right;
                if (tmpMaxWidth <= lbBenefit3.Right)
                    tmpMaxWidth = lbBenefit3.Right;
                this.Width = tmpMaxWidth + 15;  //+提供15px的右边距
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.imgProduct = new GImage();
            this.imgWarn = new GImage();
            this.lbTrialVersion = new GLabel();
            this.lbRegisteredBenefits = new GLabel();
            this.lbBenefit1 = new GLabel();
            this.lbBenefit2 = new GLabel();
            this.lbBenefit3 = new GLabel();
            this.btnBuyNow = new GButton();
            this.btnContinue = new GButton();
            ((ISupportInitialize)(this.imgProduct)).BeginInit();
            ((ISupportInitialize)(this.imgWarn)).BeginInit();
            this.SuspendLayout();
            // 
            // imgProduct
            // 
            this.imgProduct.Location = new Point(26, 22);
            this.imgProduct.Name = "imgProduct";
            this.imgProduct.Size = new Size(122, 140);
            this.imgProduct.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // imgWarn
            // 
            this.imgWarn.Location = new Point(187, 34);
            this.imgWarn.Name = "imgWarn";
            this.imgWarn.Size = new Size(16, 16);
            this.imgWarn.SkinName = "AboutGlyph(1)";
            // 
            // lbTrialVersion
            // 
            this.lbTrialVersion.AutoSize = true;
            this.lbTrialVersion.Location = new Point(209, 34);
            this.lbTrialVersion.Name = "lbTrialVersion";
            this.lbTrialVersion.Size = new Size(108, 13);
            this.lbTrialVersion.Text = "This is a trial version.";
            // 
            // lbRegisteredBenefits
            // 
            this.lbRegisteredBenefits.AutoSize = true;
            this.lbRegisteredBenefits.Location = new Point(181, 66);
            this.lbRegisteredBenefits.Name = "lbRegisteredBenefits";
            this.lbRegisteredBenefits.Size = new Size(148, 13);
            this.lbRegisteredBenefits.Text = "Benefits for registered users:";
            // 
            // lbBenefit1
            // 
            this.lbBenefit1.AutoSize = true;
            this.lbBenefit1.Location = new Point(181, 100);
            this.lbBenefit1.Name = "lbBenefit1";
            this.lbBenefit1.Size = new Size(210, 13);
            this.lbBenefit1.Text = "1. No watermark on the output document.";
            // 
            // lbBenefit2
            // 
            this.lbBenefit2.AutoSize = true;
            this.lbBenefit2.Location = new Point(181, 123);
            this.lbBenefit2.Name = "lbBenefit2";
            this.lbBenefit2.Size = new Size(189, 13);
            this.lbBenefit2.Text = "2. No 5 pages limit for PDF conversion";
            // 
            // lbBenefit3
            // 
            this.lbBenefit3.AutoSize = true;
            this.lbBenefit3.Location = new Point(181, 146);
            this.lbBenefit3.Name = "lbBenefit3";
            this.lbBenefit3.Size = new Size(95, 13);
            this.lbBenefit3.Text = "3. Free Upgrades.";
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnBuyNow.Location = new Point(26, 190);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new Size(75, 23);
            this.btnBuyNow.Text = "Buy Now";
            this.btnBuyNow.Click += new EventHandler(this.btnBuyNow_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnContinue.DialogResult = DialogResult.OK;
            this.btnContinue.Location = new Point(313, 190);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(75, 23);
            this.btnContinue.Text = "Continue";
            // 
            // RegisteredBenefitsForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(414, 225);
            this.GControls.Add(this.imgProduct);
            this.GControls.Add(this.imgWarn);
            this.GControls.Add(this.lbTrialVersion);
            this.GControls.Add(this.lbRegisteredBenefits);
            this.GControls.Add(this.lbBenefit3);
            this.GControls.Add(this.lbBenefit2);
            this.GControls.Add(this.lbBenefit1);
            this.GControls.Add(this.btnContinue);
            this.GControls.Add(this.btnBuyNow);
            this.Name = "RegisteredBenefitsForm";
            this.Text = "Trial Information";
            this.Load += new EventHandler(this.RegisteredBenefitsForm_Load);
            ((ISupportInitialize)(this.imgProduct)).EndInit();
            ((ISupportInitialize)(this.imgWarn)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
