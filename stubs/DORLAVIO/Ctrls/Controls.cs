// Stand-in for the DORLAVIO skinned UI library (not available): the simple G controls, each a thin subclass
// of the matching WinForms control. Skin names are kept and not painted.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Forms;

namespace DORLAVIO.Ctrls
{
    public enum PlaceHolderStyle
    {
        None = 0,
        HideOnFocus = 1,
        Italic = 2,
        LeftArrow = 4
    }

    public enum GScrollBars
    {
        None,
        Horizontal,
        Vertical,
        Both
    }

    public enum ListViewGridLines
    {
        None,
        Horizontal,
        Vertical,
        Both
    }

    public enum GComboBoxAutoCompleteSource
    {
        None,
        ListItems
    }

    /// <summary>
    /// A button that can also act as a toggle: with AutoCheck a click flips Checked, and checking
    /// one button of a GroupIndex unchecks the others of that group in the same parent. The common
    /// base of GButton and the ribbon's buttons, which are not GButtons.
    /// </summary>
    public abstract class GToggleButtonBase : Button
    {
        private bool isChecked;

        public string ToolTip { get { return GToolTip.OfControls.GetToolTip(this); } set { GToolTip.OfControls.SetToolTip(this, value); } }
        public bool AutoCheck { get; set; }
        public bool CheckAsPressed { get; set; }
        public int GroupIndex { get; set; }
        public ContentAlignment ContentLayout { get; set; }
        private double rotation;
        private Rectangle designBounds;
        private bool settingBounds;

        /// <summary>
        /// A button turned by 90 or 270 degrees stands upright: its bounds are the designed ones turned
        /// about their centre, and its text runs up or down.
        /// </summary>
        public double Rotation
        {
            get { return rotation; }
            set
            {
                rotation = value;
                ApplyBounds();
                Invalidate();
            }
        }

        private bool IsUpright
        {
            get { return ((int)rotation % 180 + 180) % 180 == 90; }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (settingBounds || !IsUpright || specified == BoundsSpecified.None)
            {
                base.SetBoundsCore(x, y, width, height, specified);
                if (!IsUpright)
                {
                    designBounds = Bounds;
                }
                return;
            }
            designBounds = new Rectangle(
                (specified & BoundsSpecified.X) != 0 ? x : designBounds.X,
                (specified & BoundsSpecified.Y) != 0 ? y : designBounds.Y,
                (specified & BoundsSpecified.Width) != 0 ? width : designBounds.Width,
                (specified & BoundsSpecified.Height) != 0 ? height : designBounds.Height);
            ApplyBounds();
        }

        private void ApplyBounds()
        {
            if (designBounds.IsEmpty)
            {
                return;
            }
            Rectangle actual = designBounds;
            if (IsUpright)
            {
                int centreX = designBounds.X + designBounds.Width / 2;
                int centreY = designBounds.Y + designBounds.Height / 2;
                actual = new Rectangle(centreX - designBounds.Height / 2, centreY - designBounds.Width / 2, designBounds.Height, designBounds.Width);
            }
            settingBounds = true;
            try
            {
                base.SetBoundsCore(actual.X, actual.Y, actual.Width, actual.Height, BoundsSpecified.All);
            }
            finally
            {
                settingBounds = false;
            }
        }
        public int Spacing { get; set; }
        public Point PressOffset { get; set; }
        public string BackgroundSkin { get; set; }
        public string GlyphSkin { get; set; }
        public TextGlyphRelation TextGlyphRelation { get; set; }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                if (value && GroupIndex > 0 && Parent != null)
                {
                    foreach (Control sibling in Parent.Controls)
                    {
                        GToggleButtonBase other = sibling as GToggleButtonBase;
                        if (other != null && other != this && other.GroupIndex == GroupIndex)
                        {
                            other.Checked = false;
                        }
                    }
                }
                Invalidate();
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheck)
            {
                Checked = GroupIndex > 0 || !Checked;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (IsUpright)
            {
                ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, isChecked ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed : System.Windows.Forms.VisualStyles.PushButtonState.Normal);
                e.Graphics.TranslateTransform(Width / 2f, Height / 2f);
                e.Graphics.RotateTransform((float)rotation);
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (SolidBrush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                {
                    e.Graphics.DrawString(Text, Font, brush, new RectangleF(-Height / 2f, -Width / 2f, Height, Width), format);
                }
                e.Graphics.ResetTransform();
            }
            else
            {
                ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, !Enabled ? System.Windows.Forms.VisualStyles.PushButtonState.Disabled : System.Windows.Forms.VisualStyles.PushButtonState.Normal);
                if (Image != null)
                {
                    e.Graphics.DrawImage(Image, GLabel.Align(ClientRectangle, Image.Size, ImageAlign));
                }
                GLabel.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextAlign, UseMnemonic);
            }
            if (isChecked)
            {
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            }
        }
    }

    public class GButton : GToggleButtonBase, GControl
    {
        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    /// <summary>
    /// A label whose painting goes through the overridable OnPaint(SkinPaintEventArgs).
    /// </summary>
    public class GLabel : Label, GControl
    {
        public string ToolTip { get { return GToolTip.OfControls.GetToolTip(this); } set { GToolTip.OfControls.SetToolTip(this, value); } }
        public bool AutoHeight { get; set; }
        public bool WordWrap { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaint(new SkinPaintEventArgs(e.Graphics, e.ClipRectangle));
        }

        /// <summary>
        /// Only a label that shows takes its mnemonic, as on Windows; Mono's takes it while hidden too
        /// (File > Help's "Tutorial & FAQ" took every Space typed into the page).
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            return Visible && Enabled && base.ProcessMnemonic(charCode);
        }

        /// <summary>
        /// Draws the image and the text as the library does: Mono's Label draws no line that its
        /// height cuts, and the designer sizes many labels below their font's line height.
        /// </summary>
        protected virtual void OnPaint(SkinPaintEventArgs e)
        {
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, Align(ClientRectangle, Image.Size, ImageAlign));
            }
            DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextAlign, UseMnemonic, !AutoSize);
        }

        /// <summary>
        /// Text aligned in the bounds, wrapped at words unless wrap is false (an auto-sized label,
        /// which Mono measures a few pixels narrower than it draws, keeps its one line), drawn whole
        /// even where the bounds cut it.
        /// </summary>
        internal static void DrawText(Graphics graphics, string text, Font font, Rectangle bounds, Color color, ContentAlignment align, bool useMnemonic, bool wrap = true)
        {
            TextFormatFlags flags = (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine) | (useMnemonic ? 0 : TextFormatFlags.NoPrefix);
            string name = align.ToString();
            flags |= name.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : name.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= name.StartsWith("Middle") ? TextFormatFlags.VerticalCenter : name.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            System.Windows.Forms.TextRenderer.DrawText(graphics, text, font, bounds, color, flags);
        }

        /// <summary>A rectangle of the size aligned in the bounds.</summary>
        internal static Rectangle Align(Rectangle bounds, Size size, ContentAlignment align)
        {
            string name = align.ToString();
            int x = name.EndsWith("Center") ? bounds.X + (bounds.Width - size.Width) / 2 : name.EndsWith("Right") ? bounds.Right - size.Width : bounds.X;
            int y = name.StartsWith("Middle") ? bounds.Y + (bounds.Height - size.Height) / 2 : name.StartsWith("Bottom") ? bounds.Bottom - size.Height : bounds.Y;
            return new Rectangle(new Point(x, y), size);
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public delegate void GLinkLabelLinkClickedEventHandler(object sender, GLinkLabelLinkClickedEventArgs e);

    public class GLinkLabelLinkClickedEventArgs : EventArgs
    {
    }

    public class LinkMouseEventArgs : EventArgs
    {
        public string LinkText { get; private set; }
    }

    public class GLinkLabel : LinkLabel, GControl
    {
        public string ToolTip { get { return GToolTip.OfControls.GetToolTip(this); } set { GToolTip.OfControls.SetToolTip(this, value); } }
        public bool WordWrap { get; set; }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GCheckBox : CheckBox, GControl
    {
        public string ToolTip { get; set; }
        public string SkinName { get; set; }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    /// <summary>
    /// A radio button whose group is the buttons of the same GroupIndex in its parent: a click checks
    /// it and unchecks only those.
    /// </summary>
    public class GRadioButton : RadioButton, GControl
    {
        public GRadioButton()
        {
            AutoCheck = false;
        }

        public string ToolTip { get; set; }
        public int GroupIndex { get; set; }

        /// <summary>Mono's radio button without AutoCheck flips Checked on a click; a click here only checks it.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (!Checked)
            {
                base.OnClick(e);
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    GRadioButton other = control as GRadioButton;
                    if (other != null && other != this && other.GroupIndex == GroupIndex)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GComboBox : ComboBox, GControl
    {
        /// <summary>A skinned control may show the background through, as the designer asks.</summary>
        public GComboBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip { get; set; }
        public new GComboBoxAutoCompleteSource AutoCompleteSource { get; set; }

        public void Clear()
        {
            Items.Clear();
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    /// <summary>
    /// A text box; NumberOnly refuses keys other than digits and control keys, CancelMode is
    /// raised on Escape.
    /// </summary>
    public class GEdit : TextBox, GControl
    {
        /// <summary>A skinned control may show the background through, as the designer asks.</summary>
        public GEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip { get; set; }
        public bool EditMode { get; set; }
        public bool NumberOnly { get; set; }
        public Color PlaceHolderTextColor { get; set; }
        public Color ReadOnlyBackColor { get; set; }
        public PlaceHolderStyle PlaceHolderStyle { get; set; }
        public string EmptyHintText { get; set; }
        public string PlaceHolderText { get; set; }
        public string SkinName { get; set; }

        public event EventHandler CancelMode;

        public void NotifyLostFocus()
        {
            OnLostFocus(EventArgs.Empty);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (NumberOnly && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && CancelMode != null)
            {
                CancelMode(this, EventArgs.Empty);
            }
            base.OnKeyDown(e);
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GTextBox : TextBox, GControl
    {
        /// <summary>A skinned control may show the background through, as the designer asks.</summary>
        public GTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip { get; set; }
        public bool AutoVScroll { get; set; }
        public bool EditMode { get; set; }

        /// <summary>The size that shows the whole text at the given width.</summary>
        public Size CalcControlSize(Size size)
        {
            Size text = System.Windows.Forms.TextRenderer.MeasureText(Text + " ", Font, new Size(size.Width, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            return new Size(size.Width, Math.Max(size.Height, text.Height + Height - ClientSize.Height));
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GRichTextBox : RichTextBox, GControl
    {
        /// <summary>A skinned control may show the background through, as the designer asks.</summary>
        public GRichTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private readonly GScrollBar vScrollBar = new GScrollBar();

        public string ToolTip { get; set; }
        public bool EditMode { get; set; }
        public bool RichTextMode { get; set; }
        public Color PlaceHolderTextColor { get; set; }
        public PlaceHolderStyle PlaceHolderStyle { get; set; }
        public string PlaceHolderText { get; set; }
        public Size ScrollBarSize { get; set; }

        /// <summary>The box scrolls itself; this bar is not shown.</summary>
        public GScrollBar VScrollBar
        {
            get { return vScrollBar; }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    /// <summary>A spin edit with whole-number Value, Minimum and Maximum.</summary>
    public class GSpinEdit : NumericUpDown, GControl
    {
        /// <summary>A skinned control may show the background through, as the designer asks.</summary>
        public GSpinEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip { get; set; }
        public int ButtonWidth { get; set; }
        public int MaxLength { get; set; }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(base.Minimum, Math.Min(base.Maximum, value)); }
        }

        public new int Minimum
        {
            get { return (int)base.Minimum; }
            set { base.Minimum = value; }
        }

        public new int Maximum
        {
            get { return (int)base.Maximum; }
            set { base.Maximum = value; }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GTrackBar : TrackBar, GControl
    {
        /// <summary>A skinned control may show the background through, as the designer asks.</summary>
        public GTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip { get; set; }
        public bool DirectLocate { get; set; }
        public int EndCutValue { get; set; }
        public int StartCutValue { get; set; }
        public string SkinName { get; set; }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GProgressBar : ProgressBar, GControl
    {
        /// <summary>A skinned control may show the background through, as the designer asks.</summary>
        public GProgressBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip { get; set; }
        public string SkinName { get; set; }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GImage : PictureBox, GControl
    {
        public string ToolTip { get { return GToolTip.OfControls.GetToolTip(this); } set { GToolTip.OfControls.SetToolTip(this, value); } }
        public string SkinName { get; set; }

        public new event SkinPaintEventHandler Paint;

        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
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

    /// <summary>A list box with optional check boxes.</summary>
    public class GListBox : CheckedListBox, GControl
    {
        /// <summary>A skinned control may show the background through, as the designer asks.</summary>
        public GListBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip { get; set; }
        public bool CheckBoxes { get; set; }
        public Size CheckSize { get; set; }

        public new IList CheckedItems
        {
            get { return new ArrayList(base.CheckedItems); }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GScrollBar : VScrollBar, GControl
    {
        /// <summary>A skinned control may show the background through, as the designer asks.</summary>
        public GScrollBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip { get; set; }
        public int ArrowSize { get; set; }
        public int PageSize { get; set; }
        public SkinScrollBarKind Kind { get; set; }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GSplitter : Splitter, GControl
    {
        public string GlyphSkin { get; set; }
        public string ToolTip { get; set; }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class GToolTip : ToolTip
    {
        /// <summary>
        /// Shows a G control's ToolTip when the mouse rests on it, also in a form that is not the
        /// active one (without a window manager none is).
        /// </summary>
        internal static readonly GToolTip OfControls = new GToolTip { ShowAlways = true };

        public void Show(string text, IWin32Window window, Point location, Size size)
        {
            Show(text, window, location);
        }
    }

    /// <summary>A colour button: a click opens the colour dialog and sets Selected.</summary>
    public class GColorPicker : Button, GControl
    {
        private Color selected = Color.Black;

        public string ToolTip { get; set; }
        public bool IsShowDefault { get; set; }
        public bool IsShowNone { get; set; }
        public int ButtonWidth { get; set; }

        public event EventHandler ColorChanged;

        public Color Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    Invalidate();
                    if (ColorChanged != null)
                    {
                        ColorChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog { Color = selected })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    Selected = dialog.Color;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle swatch = Rectangle.Inflate(ClientRectangle, -4, -4);
            using (SolidBrush brush = new SolidBrush(selected))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    /// <summary>The text caret of a G container, drawn by its owner while it shows.</summary>
    public class GCaretControl
    {
        private readonly Control owner;
        private Point position;

        public GCaretControl(Control owner, Size size, Image shape)
        {
            this.owner = owner;
            Size = size;
            Shape = shape;
        }

        public Size Size { get; private set; }
        public Image Shape { get; private set; }
        public bool Visible { get; private set; }

        public Point Position
        {
            get { return position; }
            set
            {
                position = value;
                owner.Invalidate();
            }
        }

        public void Show()
        {
            Visible = true;
            owner.Invalidate();
        }

        public void Hide()
        {
            Visible = false;
            owner.Invalidate();
        }
    }

    /// <summary>A caption button (minimise, maximise, close) of a G form.</summary>
    public class GCaptionButton
    {
        public bool Hot { get; set; }
        public Rectangle Bounds { get; set; }
    }
}
