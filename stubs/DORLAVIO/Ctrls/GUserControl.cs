// Stand-in for the DORLAVIO skinned UI library (not available): GUserControl, the base of the project's own
// composite controls, with the skin paint hooks they override.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Forms;

namespace DORLAVIO.Ctrls
{
    /// <summary>
    /// A UserControl whose painting runs, in order, OnPaintBackground, OnPaint and
    /// OnPaintForeground with SkinPaintEventArgs, then draws the caret when it shows.
    /// </summary>
    public class GUserControl : UserControl, GControl, IGControlContainer
    {
        private const int WM_IME_STARTCOMPOSITION = 0x010D;
        private GControlCollection gControls;
        private GCaretControl caret;
        private string toolTip;
        private readonly PartHooks clickParts;

        public GUserControl()
        {
            BorderStyle = DefaultBorderStyle;
            clickParts = new PartHooks(part => part.MouseClick += Part_MouseClick);
        }

        public bool HandleMessage { get; set; }
        public bool Pressable { get; set; }
        public Color BorderColor { get; set; }
        public string BackgroundSkin { get; set; }

        protected virtual BorderStyle DefaultBorderStyle
        {
            get { return BorderStyle.None; }
        }

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                if (toolTip != value)
                {
                    toolTip = value;
                    OnToolTipChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>The form or outermost control that holds this one.</summary>
        public Control TopControl
        {
            get
            {
                Control top = this;
                while (top.Parent != null)
                {
                    top = top.Parent;
                }
                return top;
            }
        }

        /// <summary>
        /// The library's user controls draw their parts themselves and hold the focus for them:
        /// focused while the focus is anywhere inside.
        /// </summary>
        public new bool Focused
        {
            get { return ContainsFocus; }
        }

        /// <summary>The G control that has the focus inside this one, or null (see GHostForm.FocusedIn).</summary>
        public GControl FocusedControl
        {
            get { return GHostForm.FocusedIn(this); }
        }

        public GCaretControl CaretControl
        {
            get { return caret; }
        }

        public new event SkinPaintEventHandler Paint;

        /// <summary>
        /// Creates the caret of this control from the bitmap: as a Win32 caret inverts the screen
        /// where the bitmap is white, the white pixels show as the caret's line.
        /// </summary>
        public void CreateCaret(IntPtr hBitmap, Size size)
        {
            Bitmap shape = new Bitmap(size.Width, size.Height);
            using (Bitmap source = Image.FromHbitmap(hBitmap))
            {
                for (int y = 0; y < Math.Min(size.Height, source.Height); y++)
                {
                    for (int x = 0; x < Math.Min(size.Width, source.Width); x++)
                    {
                        if (source.GetPixel(x, y).GetBrightness() > 0.5f)
                        {
                            shape.SetPixel(x, y, Color.Black);
                        }
                    }
                }
            }
            caret = new GCaretControl(this, size, shape);
        }

        public void SetImeCandidateWindowPos(Point point)
        {
        }

        public void SetImeCompositionWindowPos(Point point, bool force)
        {
        }

        internal void RaiseGControlRemoving(GControl control)
        {
            OnGControlRemoving(new GControlEventArgs(control));
        }

        protected virtual void OnGControlAdded(GControlEventArgs e)
        {
        }

        protected virtual void OnGControlRemoving(GControlEventArgs e)
        {
        }

        protected virtual void OnGControlRemoved(GControlEventArgs e)
        {
        }

        protected virtual void OnToolTipChanged(EventArgs e)
        {
        }

        protected virtual void OnImeStartComposition(EventArgs e)
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            clickParts.Add(e.Control);
            if (e.Control is GControl)
            {
                OnGControlAdded(new GControlEventArgs((GControl)e.Control));
            }
        }

        /// <summary>With HandleMessage a click on a part, however deep, is this control's Click and MouseClick.</summary>
        private void Part_MouseClick(object sender, MouseEventArgs e)
        {
            if (HandleMessage)
            {
                Point location = PointToClient(((Control)sender).PointToScreen(e.Location));
                OnClick(new HandledMouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta));
                OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta));
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control is GControl)
            {
                OnGControlRemoved(new GControlEventArgs((GControl)e.Control));
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_IME_STARTCOMPOSITION)
            {
                OnImeStartComposition(EventArgs.Empty);
            }
            base.WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            SkinPaintEventArgs skinArgs = new SkinPaintEventArgs(e.Graphics, e.ClipRectangle);
            OnPaintBackground(skinArgs);
            OnPaint(skinArgs);
            OnPaintForeground(skinArgs);
            if (caret != null && caret.Visible)
            {
                e.Graphics.DrawImage(caret.Shape, new Rectangle(caret.Position, caret.Size));
            }
        }

        protected virtual void OnPaintBackground(SkinPaintEventArgs e)
        {
        }

        protected virtual void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            if (Paint != null)
            {
                Paint(this, e);
            }
        }

        protected virtual void OnPaintForeground(SkinPaintEventArgs e)
        {
        }
    }

    /// <summary>
    /// The library's parts have no windows of their own, so what happens on a part happens on the
    /// control that holds it: each part, however deep, and each added to it later is hooked, once
    /// (a part added again, such as a popup shown anew, is not hooked twice).
    /// </summary>
    internal sealed class PartHooks
    {
        private readonly Action<Control> hook;
        private readonly HashSet<Control> hooked = new HashSet<Control>();

        internal PartHooks(Action<Control> hook)
        {
            this.hook = hook;
        }

        internal void Add(Control part)
        {
            if (!hooked.Add(part))
            {
                return;
            }
            hook(part);
            part.ControlAdded += (sender, e) => Add(e.Control);
            foreach (Control child in part.Controls)
            {
                Add(child);
            }
        }
    }
}
