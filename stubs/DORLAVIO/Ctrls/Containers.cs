// Stand-in for the DORLAVIO skinned UI library (not available): the G containers, thin subclasses of the
// WinForms containers whose GControls is a view over their Controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Forms;

namespace DORLAVIO.Ctrls
{
    /// <summary>Common base of the panel-like G containers.</summary>
    public class GScrollableControl : Panel, GControl, IGControlContainer
    {
        private GControlCollection gControls;

        public string ToolTip { get; set; }
        public Color BorderColor { get; set; }
        public string BackgroundSkin { get; set; }
        public Size ScrollBarSize { get; set; }

        /// <summary>Focused while the focus is anywhere inside, as for GUserControl.</summary>
        public new bool Focused
        {
            get { return ContainsFocus; }
        }

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        /// <summary>
        /// Hidden while the focus is inside, it hands the focus on to the next control of its form,
        /// as on Windows (Mono does so only when the hidden control itself has the focus).
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            bool handOn = !value && ContainsFocus;
            base.SetVisibleCore(value);
            if (handOn && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
            }
        }

        public event GControlEventHandler GControlAdded;

        public new event SkinPaintEventHandler Paint;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            GControl control = e.Control as GControl;
            if (control != null && GControlAdded != null)
            {
                GControlAdded(this, new GControlEventArgs(control));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Paint != null)
            {
                Paint(this, new SkinPaintEventArgs(e.Graphics, e.ClipRectangle));
            }
        }
    }

    public class GPanel : GScrollableControl
    {
        public bool Transparent { get; set; }
    }

    public class GGroupBox : GroupBox, GControl, IGControlContainer
    {
        private GControlCollection gControls;

        public string ToolTip { get; set; }

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GFlowLayoutPanel : FlowLayoutPanel, GControl, IGControlContainer
    {
        private GControlCollection gControls;
        private GScrollBars scrollBars;

        public string ToolTip { get; set; }
        /// <summary>None keeps the items in place: AutoScrollMinSize, which turns scrolling on, is only a size then.</summary>
        public GScrollBars ScrollBars
        {
            get { return scrollBars; }
            set
            {
                scrollBars = value;
                AutoScroll = value != GScrollBars.None;
            }
        }

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GTabControl : TabControl, GControl, IGControlContainer
    {
        private GControlCollection gControls;

        public string ToolTip { get; set; }
        public Padding ActiveExpand { get; set; }

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GTabPage : TabPage, GControl, IGControlContainer
    {
        private GControlCollection gControls;

        public string ToolTip { get; set; }

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    /// <summary>Shows one of its pages at a time, filling the control.</summary>
    public class GPageControl : GScrollableControl, ISupportInitialize
    {
        private GControl activePage;

        public GControlCollection Pages
        {
            get { return GControls; }
        }

        public GControl ActivePage
        {
            get { return activePage; }
            set
            {
                activePage = value;
                foreach (Control page in Controls)
                {
                    page.Visible = page == value;
                    if (page == value)
                    {
                        page.Dock = DockStyle.Fill;
                        page.BringToFront();
                    }
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>A page of a GWizardControl; one that docks with its margin fills the control but for its Margin.</summary>
    public class GWizardPage : GScrollableControl
    {
        public bool DockWithMargin { get; set; }
    }

    /// <summary>Shows one of its wizard pages at a time, filling the control.</summary>
    public class GWizardControl : GScrollableControl, ISupportInitialize
    {
        private readonly List<GWizardPage> pages = new List<GWizardPage>();
        private GWizardPage activePage;

        public List<GWizardPage> Pages
        {
            get { return pages; }
        }

        public GWizardPage ActivePage
        {
            get { return activePage; }
            set
            {
                activePage = value;
                foreach (GWizardPage page in pages)
                {
                    if (page == value)
                    {
                        if (page.Parent != this)
                        {
                            Controls.Add(page);
                        }
                        Padding = page.DockWithMargin ? page.Margin : Padding.Empty;
                        page.Dock = DockStyle.Fill;
                        page.Visible = true;
                        page.BringToFront();
                    }
                    else
                    {
                        page.Visible = false;
                    }
                }
            }
        }

        public int PageIndex
        {
            get { return pages.IndexOf(activePage); }
            set { ActivePage = pages[value]; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>
        /// Shows the page made active, which the designer may set before it adds the pages, or
        /// else the first page.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            if (pages.Count > 0)
            {
                ActivePage = activePage ?? pages[0];
            }
        }
    }
}
