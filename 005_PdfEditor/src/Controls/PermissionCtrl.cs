/*
 * A small control that pairs an image in a left-docked panel with a label filling the rest. Its
 * properties forward to those child controls and are grouped under "Permission" in the designer.
 */
using System;
using System.Windows.Forms;
using DORLAVIO.Ctrls;

namespace PdfEditor.Controls
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class PermissionCtrl : GUserControl
    {
        public PermissionCtrl()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Category("Permission")]
        public string ImgSkinName
        {
            get
            {
                return imgPermission.SkinName;
            }
            set
            {
                imgPermission.SkinName = value;
            }
        }

        [System.ComponentModel.Category("Permission")]
        public string PermissionText
        {
            get
            {
                return lblPermissionTxt.Text;
            }
            set
            {
                // The setter trims the value and adds a leading space, so setting "Read " makes
                // the getter return " Read".
                lblPermissionTxt.Text = " " + value.Trim();
            }
        }
        [System.ComponentModel.Category("Permission")]
        public int ImgWidth
        {
            get
            {
                return pnlLeft.Width;
            }
            set
            {
                // Sets the width of the left panel that holds the image, not the image itself.
                pnlLeft.Width = value;
            }
        }
        [System.ComponentModel.Category("Permission")]
        public int ImgHeight
        {
            get
            {
                return this.Height;
            }
            set
            {
                // Sets the height of the whole control, not only the image.
                this.Height = value;
            }
        }
    }
}
