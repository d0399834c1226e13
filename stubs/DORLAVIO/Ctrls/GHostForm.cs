// Stand-in for the DORLAVIO skinned UI library (not available): GHostForm, the base of the program's forms.
// The form keeps its normal window frame; FullSkin and SkinName are kept and not painted.
using System;
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Forms;

namespace DORLAVIO.Ctrls
{
    public class GHostForm : Form, IGControlContainer
    {
        protected const int WM_NCHITTEST = 0x0084;
        protected const int HTCLIENT = 1;
        protected const int HTCAPTION = 2;

        private GControlCollection gControls;
        private readonly GCaptionButton minButton = new GCaptionButton();
        private FormWindowState lastWindowState;

        public bool FullSkin { get; set; }
        public string SkinName { get; set; }

        public event WindowStateChangedEventHandler WindowStateChanged;

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        /// <summary>The minimise button, at the right of the caption beside maximise and close.</summary>
        public GCaptionButton MinButton
        {
            get
            {
                int width = SystemInformation.CaptionButtonSize.Width;
                minButton.Bounds = new Rectangle(ClientSize.Width - 3 * width, 0, width, SystemInformation.CaptionButtonSize.Height);
                return minButton;
            }
        }

        /// <summary>The G control that has the focus in this form, or null (see FocusedIn).</summary>
        public GControl FocusedControl
        {
            get { return FocusedIn(this); }
        }

        /// <summary>
        /// The library's controls take the focus themselves, not their parts: of the selectable G
        /// controls on the way from the container down to the control with the focus, the
        /// outermost, such as the page list for a page of it.
        /// </summary>
        internal static GControl FocusedIn(Control container)
        {
            for (Control control = container; control != null; )
            {
                Control next = null;
                foreach (Control child in control.Controls)
                {
                    if (child.ContainsFocus)
                    {
                        next = child;
                        break;
                    }
                }
                if (next is GControl && next.CanSelect)
                {
                    return (GControl)next;
                }
                control = next;
            }
            return null;
        }

        /// <summary>The innermost G control under a point of the client area, or null.</summary>
        public GControl GetControlAtPoint(Point point)
        {
            GControl found = null;
            Control parent = this;
            Control child;
            while ((child = parent.GetChildAtPoint(point)) != null)
            {
                if (child is GControl)
                {
                    found = (GControl)child;
                }
                point = child.PointToClient(parent.PointToScreen(point));
                parent = child;
            }
            return found;
        }

        /// <summary>The program's icon: the one of the running executable.</summary>
        public Icon GetAppIcon()
        {
            try
            {
                return Icon.ExtractAssociatedIcon(Application.ExecutablePath) ?? SystemIcons.Application;
            }
            catch (Exception)
            {
                return SystemIcons.Application;
            }
        }

        /// <summary>
        /// The library's controls draw inside the form without windows of their own, so an activated
        /// form takes the focus itself and raises GotFocus; here its controls are windows, which
        /// would take that focus instead, so the form raises it on activation.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            OnGotFocus(EventArgs.Empty);
        }

        /// <summary>
        /// Without a window manager (a bare X server) no window is ever activated; a form shown
        /// then counts as the active one, also when none of its controls has the focus (the start
        /// page, before a file is opened).
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (ActiveForm == null)
            {
                OnActivated(EventArgs.Empty);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (WindowState != lastWindowState)
            {
                lastWindowState = WindowState;
                if (WindowStateChanged != null)
                {
                    WindowStateChanged(this, new WindowStateChangedEventArgs(WindowState));
                }
            }
        }
    }
}
