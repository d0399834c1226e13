namespace ControlPanel
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DORLAVIO.Ctrls;

    [ToolboxItem(true)]
    public partial class InformationControl : GUserControl
    {
        /// <summary>
        /// Builds the Close button and the information label. The label starts with no text; it is
        /// public, so its text can be set from outside.
        /// </summary>
        public InformationControl()
        {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void InformationControl_Load(object sender, EventArgs e)
        {
        }

        private void lblInformation_Click(object sender, EventArgs e)
        {
        }
    }
}
