namespace ControlPanel
{
    using System.ComponentModel;
    using DORLAVIO.Ctrls;

    /// <summary>
    /// The update page that offers a new version: install it, buy it, skip it or cancel. The
    /// update form shows the version's notes beside it.
    /// </summary>
    [ToolboxItem(true)]
    public partial class WhatNewControl : GUserControl
    {
        public WhatNewControl()
        {
            this.InitializeComponent();
        }
    }
}
