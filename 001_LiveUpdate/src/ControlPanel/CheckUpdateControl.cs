namespace ControlPanel
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DORLAVIO.Ctrls;

    [ToolboxItem(true)]
    public partial class CheckUpdateControl : GUserControl
    {
        /// <summary>
        /// Builds the Cancel button, the status label and the marquee progress bar, all laid out in
        /// the designer file.
        /// </summary>
        public CheckUpdateControl()
        {
            this.InitializeComponent();
        }

        private void btnClose1_Click(object sender, EventArgs e)
        {
        }

        private void progressBar_Click(object sender, EventArgs e)
        {
        }
    }
}
