/*
 * Composes a button from an image glyph, a title label, a comment label and a background panel
 * that fills the control, all placed by the designer code. The public properties forward straight
 * to those child controls. Two SizeChanged handlers keep the layout consistent: the comment stays
 * three pixels below the title, and both labels start three pixels right of the image. Clicks
 * reach subscribers only for the left button unless AllowMouseDown is set, and the control's
 * tooltip is copied to the panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using DORLAVIO.Ctrls;
using DORLAVIO.Design;

namespace PdfEditor.Controls
{
    [DefaultEvent("MouseClick")]
    [ToolboxItem(true)]
    public partial class CustomButton : GUserControl
    {
        public CustomButton()
        {
            InitializeComponent();
            this.Pressable = true;
            HandleMessage = true;
        }

        [DefaultValue("")]
        [Category("DORLAVIO")]
        [Editor(typeof(SkinNameAndPartTypeEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        public string GlyphiSkin
        {
            get
            {
                return gImage.SkinName;
            }
            set
            {
                gImage.SkinName = value;
            }
        }

        public Size GlyphiSize
        {
            get
            {
                return gImage.Size;
            }
            set
            {
                gImage.Size = value;
            }
        }

        public string TitleText
        {
            get
            {
                return lblTitle.Text;
            }
            set
            {
                lblTitle.Text = value;
            }
        }

        public string CommentText
        {
            get
            {
                return lblComment.Text;
            }
            set
            {
                lblComment.Text = value;
            }
        }

        /// <summary>
        /// AutoEllipsis默认为false，设为true时，会自动省略号,
        /// TextAutoEllipsis和AutoHeight不能同时为true。
        /// </summary>
        public bool TextAutoEllipsis
        {
            get
            {
                return this.lblTitle.AutoEllipsis;
            }

            set
            {
                // Ellipsis and auto-height exclude each other, so auto-height is switched off on
                // both labels whenever ellipsis is turned on; with ellipsis the comment label is
                // pinned to a height of 23 pixels.
                this.lblTitle.AutoHeight = this.lblComment.AutoHeight = !value;

                if (value)
                {
                    lblComment.Height = 23;
                }

                this.lblTitle.AutoEllipsis = this.lblComment.AutoEllipsis = value;
            }
        }


        public bool AllowMouseDown { get; set; }



        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Other mouse buttons are swallowed here, so MouseClick handlers only see them when
            // AllowMouseDown is true.
            if (e.Button == MouseButtons.Left || AllowMouseDown)
            {
                base.OnMouseClick(e);
            }
        }
        
        private void lblTitle_SizeChanged(object sender, EventArgs e)
        {
            lblComment.Location = new Point(lblComment.Left, lblTitle.Bottom + 3);
        }

        private void gImage_SizeChanged(object sender, EventArgs e)
        {
            int offset = lblComment.Location.X;
            // Both labels move to follow the image's right edge, and their width changes by the
            // same amount so the comment's right edge stays put; e.g. comment at X 75 with width
            // 245 and image right edge 89 gives new X 92, offset -17 and width 228.
            lblComment.Location = new Point(gImage.Right + 3, lblComment.Top);
            lblTitle.Location = new Point(gImage.Right + 3, lblTitle.Top);
            offset -= lblComment.Location.X;
            lblComment.Width = lblTitle.Width = lblComment.Width + offset;
        }


        protected override void OnToolTipChanged(EventArgs e)
        {
            // The panel is docked to fill the whole control, so it is given the same tooltip text
            // as the control.
            pnlMain.ToolTip = this.ToolTip;
            base.OnToolTipChanged(e);
        }
    }
}
