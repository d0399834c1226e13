// Stand-in for the DORLAVIO skinned UI library (not available): the ribbon, built on WinForms tab pages,
// panels, buttons and combo boxes. Skin and size settings are kept and not painted.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;

namespace DORLAVIO.RibbonCtrls
{
    public enum RibbonControlSize
    {
        Small,
        Middle,
        Large
    }

    public enum PageLayoutType
    {
        Automatic
    }

    /// <summary>A control whose items can show as a drop-down over the window.</summary>
    public interface DropDownItemsControl
    {
        bool DropDown { get; }
    }

    /// <summary>
    /// The ribbon's tabs. When Expand is false only the tab headers show; a click on a header
    /// raises HeaderButtonMouseDown.
    /// </summary>
    public class RibbonTabControl : TabControl, GControl, DropDownItemsControl
    {
        /// <summary>
        /// The tab headers start HeaderMargin.Left in, beside the File button that stands over the
        /// ribbon's left end; a WinForms tab control starts them at its left edge, so it stands that far in.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x + HeaderMargin.Left, y, width - HeaderMargin.Left, height, specified);
        }

        private GControlCollection gControls;
        private bool expand = true;
        private int expandedHeight;

        public string ToolTip { get; set; }
        public bool DisabledSetDropDown { get; set; }
        public int TabButtonAdjustableNormal { get; set; }
        public Padding ActiveExpand { get; set; }
        public Padding HeaderMargin { get; set; }
        public new Padding Padding { get; set; }
        public Padding TabButtonPadding { get; set; }

        public event EventHandler ExpandChanged;
        public event EventHandler PageChanged;
        public event MouseEventHandler HeaderButtonMouseDown;

        public RibbonTabControl()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>
        /// Like the library's ribbon, the tabs never take the keyboard: the WinForms tab control focuses
        /// itself between Deselecting and Selecting whenever its tab changes, so it is disabled, and so
        /// can take no focus, for that span.
        /// </summary>
        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            Enabled = e.Cancel || ContainsFocus;
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            Enabled = true;
            base.OnSelecting(e);
        }

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        /// <summary>The stand-in shows no drop-down; a collapsed ribbon stays collapsed.</summary>
        public bool DropDown
        {
            get { return false; }
        }

        public bool Expand
        {
            get { return expand; }
            set
            {
                if (expand == value)
                {
                    return;
                }
                expand = value;
                if (value)
                {
                    Height = expandedHeight;
                }
                else
                {
                    expandedHeight = Height;
                    Height = ItemSize.Height + 4;
                }
                if (ExpandChanged != null)
                {
                    ExpandChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool GetHeaderButtonVisibled(int index)
        {
            return index >= 0 && index < TabPages.Count;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (PageChanged != null)
            {
                PageChanged(this, e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(e.Location) && HeaderButtonMouseDown != null)
                {
                    HeaderButtonMouseDown(this, e);
                }
            }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    public class RibbonTabPage : TabPage
    {
        private GControlCollection gControls;

        public Color BorderColor { get; set; }

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }
    }

    /// <summary>A row of group boxes inside a ribbon tab.</summary>
    public class RibbonGroupBoxContainer : Panel, GControl
    {
        private GControlCollection gControls;

        public string ToolTip { get; set; }
        public Color BorderColor { get; set; }
        public GScrollBars ScrollBars { get; set; }
        public int DefaultScrollButtonWidth { get; set; }
        public string ReduceOrder { get; set; }
        public string Skins { get; set; }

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

    /// <summary>A titled group of ribbon controls; its title is drawn along the bottom.</summary>
    public class RibbonGroupBox : GScrollableControl, ISupportInitialize
    {
        public bool DisabledSetDropDown { get; set; }
        public bool MoreBtnVisible { get; set; }
        public int OverFlowModeArrowHeight { get; set; }
        public int OverFlowModeTextHeight { get; set; }
        public string BottomLabelSkin { get; set; }
        public string MoreButtonSkin { get; set; }
        public string SkinName { get; set; }

        public GControlCollection Items
        {
            get { return GControls; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        private readonly Dictionary<Control, int> homes = new Dictionary<Control, int>();
        private int designWidth;

        /// <summary>
        /// The items stand where the designer put them unless one would cover an item left of it: then
        /// it moves on to the right of that one (the library's narrower font needs no such room); the
        /// group is as wide as its items, or as the designer made it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            designWidth = designWidth > 0 ? designWidth : Width;
            List<Control> placed = new List<Control>();
            foreach (Control item in Controls.Cast<Control>().OrderBy(Home).ToList())
            {
                item.Left = Home(item);
                List<Control> covered;
                while ((covered = placed.FindAll(before => before.Bounds.IntersectsWith(item.Bounds))).Count > 0)
                {
                    item.Left = covered.Max(before => before.Right);
                }
                placed.Add(item);
            }
            Width = Math.Max(designWidth, placed.Count == 0 ? 0 : placed.Max(item => item.Right) + Padding.Right);
        }

        /// <summary>Where the designer put the item.</summary>
        private int Home(Control item)
        {
            int home;
            if (!homes.TryGetValue(item, out home))
            {
                homes[item] = home = item.Left;
            }
            return home;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            System.Windows.Forms.TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, Height - 18, Width, 18), ForeColor, TextFormatFlags.HorizontalCenter);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 4, Width - 1, Height - 4);
        }
    }

    /// <summary>A ribbon button: a button that can be a toggle, with the ribbon's layout settings.</summary>
    public class RibbonButton : GToggleButtonBase, GControl
    {
        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }

        public enum RibbonButtonStyle
        {
            Normal,
            SplitButton,
            DropDownButton
        }

        public bool IsWordWrap { get; set; }
        public int LargeModeArrowAreaHeight { get; set; }
        public int LargeModeControlHeight { get; set; }
        public int LargeModeControlWidth { get; set; }
        public int LargeModeTextAreaHeight { get; set; }
        public RibbonButtonStyle Style { get; set; }
        public RibbonControlSize RibbonControlSize { get; set; } = RibbonControlSize.Large;
        public string ArrowAreaSkin { get; set; }
        public string RibbonBackgroundSkins { get; set; }
        public string RibbonGlyphSkins { get; set; }
        public string SizeDefinition { get; set; }
        public string SuperToolTipBackgroundSkin { get; set; }
        public TextEffect TextEffect { get; set; }

        /// <summary>The menu that opens below the button when it is clicked.</summary>
        public ContextMenuStrip DropDownMenuStrip { get; set; }

        /// <summary>
        /// Ribbon buttons take no mnemonic (an "&" in their text shows, and Space stays with the page)
        /// and, like the library's, not the keyboard: the control that had it keeps it.
        /// </summary>
        public RibbonButton()
        {
            UseMnemonic = false;
            SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>The size shown: the first of SizeDefinition, else RibbonControlSize (large unless set).</summary>
        private RibbonControlSize ShownSize
        {
            get
            {
                RibbonControlSize size;
                if (!string.IsNullOrEmpty(SizeDefinition) && Enum.TryParse(SizeDefinition.Split(',')[0].Trim(), true, out size))
                {
                    return size;
                }
                return RibbonControlSize;
            }
        }

        private bool IsLarge
        {
            get { return ShownSize == RibbonControlSize.Large; }
        }

        /// <summary>The text as shown: "/n" breaks the line.</summary>
        private string ShownText
        {
            get { return Text.Replace("/n", "\n"); }
        }

        /// <summary>
        /// A large button is LargeModeControlHeight high and LargeModeControlWidth wide, or as wide as the
        /// longest line of its text where that is wider, its glyph above the text; a middle one is a row
        /// high, its glyph left of the text; a small one shows its glyph alone.
        /// </summary>
        private void ApplyRibbonSize()
        {
            Size text = System.Windows.Forms.TextRenderer.MeasureText(ShownText, Font);
            if (IsLarge)
            {
                Size = new Size(Math.Max(LargeModeControlWidth, Math.Max(40, text.Width + 8)), LargeModeControlHeight > 0 ? LargeModeControlHeight : 66);
            }
            else
            {
                Size = new Size(ShownSize == RibbonControlSize.Small ? 22 : text.Width + 24, 22);
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyRibbonSize();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (IsHandleCreated)
            {
                ApplyRibbonSize();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            System.Windows.Forms.VisualStyles.PushButtonState state = !Enabled ? System.Windows.Forms.VisualStyles.PushButtonState.Disabled
                : Checked ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed : System.Windows.Forms.VisualStyles.PushButtonState.Normal;
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, state);
            Rectangle textArea = IsLarge ? new Rectangle(0, Height / 2 - 10, Width, Height / 2) : new Rectangle(20, 0, Width - 20, Height);
            TextFormatFlags flags = TextFormatFlags.NoPrefix | (IsLarge ? TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak : TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            if (ShownSize != RibbonControlSize.Small)
            {
                System.Windows.Forms.TextRenderer.DrawText(e.Graphics, ShownText, Font, textArea, Enabled ? ForeColor : SystemColors.GrayText, flags);
            }
            Rectangle arrow = ArrowArea;
            if (!arrow.IsEmpty)
            {
                int x = arrow.X + arrow.Width / 2;
                int y = arrow.Y + arrow.Height / 2;
                e.Graphics.FillPolygon(Enabled ? Brushes.Black : SystemBrushes.GrayText, new[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
            }
        }

        private bool arrowPressed;

        /// <summary>
        /// A button with an arrow (ArrowAreaSkin) and a menu has its arrow along the bottom of a large
        /// button, LargeModeArrowAreaHeight high, or at the right end of a smaller one.
        /// </summary>
        private Rectangle ArrowArea
        {
            get
            {
                if (DropDownMenuStrip == null || string.IsNullOrEmpty(ArrowAreaSkin))
                {
                    return Rectangle.Empty;
                }
                int height = LargeModeArrowAreaHeight > 0 ? LargeModeArrowAreaHeight : 14;
                return IsLarge ? new Rectangle(0, Height - height, Width, height) : new Rectangle(Width - 12, 0, 12, Height);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            arrowPressed = e.Button == MouseButtons.Left && ArrowArea.Contains(e.Location);
            base.OnMouseDown(e);
        }

        /// <summary>A click on the arrow opens the menu; anywhere else it is the button's click.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (arrowPressed)
            {
                arrowPressed = false;
                DropDownMenuStrip.Show(this, new Point(0, Height));
                return;
            }
            base.OnClick(e);
        }
    }

    /// <summary>A split button that can also carry a colour (for the colour buttons of the ribbon).</summary>
    public class RibbonSplitButton : RibbonButton
    {
        private Color selectedColor = Color.Black;

        public bool IsShowColorPanel { get; set; }
        public int MediumModeTextAreaWidth { get; set; }
        public int MediumOrSmallModeColorBlockHeight { get; set; }

        public event EventHandler ColorChanged;

        public Color SelectedColor
        {
            get { return selectedColor; }
        }

        /// <summary>With a colour panel, a right click opens the colour dialog.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && IsShowColorPanel)
            {
                using (ColorDialog dialog = new ColorDialog { Color = selectedColor })
                {
                    if (dialog.ShowDialog(FindForm()) == DialogResult.OK && dialog.Color != selectedColor)
                    {
                        selectedColor = dialog.Color;
                        Invalidate();
                        if (ColorChanged != null)
                        {
                            ColorChanged(this, EventArgs.Empty);
                        }
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (IsShowColorPanel)
            {
                using (SolidBrush brush = new SolidBrush(selectedColor))
                {
                    e.Graphics.FillRectangle(brush, 3, Height - 6, Width - 6, 3);
                }
            }
        }
    }

    public class RibbonComboBox : GComboBox
    {
        public bool NumberOnly { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (NumberOnly && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }

    public class RibbonFontItem
    {
        public RibbonFontItem(string fontName) : this(fontName, 0)
        {
        }

        public RibbonFontItem(string fontName, int imageIndex)
        {
            FontName = fontName;
        }

        public string FontName { get; private set; }

        public override string ToString()
        {
            return FontName;
        }
    }

    /// <summary>The fonts of a RibbonFontCombox; changes show in its list at once.</summary>
    public class RibbonFontItemCollection : Collection<RibbonFontItem>
    {
        private readonly ComboBox owner;

        public RibbonFontItemCollection(ComboBox owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, RibbonFontItem item)
        {
            base.InsertItem(index, item);
            owner.Items.Insert(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Items.RemoveAt(index);
        }

        protected override void SetItem(int index, RibbonFontItem item)
        {
            base.SetItem(index, item);
            owner.Items[index] = item;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Items.Clear();
        }
    }

    /// <summary>A combo box of font names; SelectedFont selects by name.</summary>
    public class RibbonFontCombox : GComboBox
    {
        private readonly RibbonFontItemCollection fonts;

        public RibbonFontCombox()
        {
            fonts = new RibbonFontItemCollection(this);
        }

        public bool HideSelection { get; set; }
        public bool IsShowNotFoundFontMessage { get; set; }
        public Color DropDownListItemHighlightBackColor { get; set; }
        public Color DropDownListItemHighlightForeColor { get; set; }
        public string ItemsSkin { get; set; }
        public string NotFoundFontMessageFormat { get; set; }

        public RibbonFontItemCollection Fonts
        {
            get { return fonts; }
        }

        public string SelectedFont
        {
            get { return Text; }
            set
            {
                for (int i = 0; i < fonts.Count; i++)
                {
                    if (string.Equals(fonts[i].FontName, value, StringComparison.OrdinalIgnoreCase))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                Text = value;
            }
        }
    }

    /// <summary>A gallery of item controls laid out in rows.</summary>
    public class RibbonGallery : GFlowLayoutPanel
    {
        public bool ButtonsVisible { get; set; }
        public bool IsCollapsed { get; set; }
        public Color BorderColor { get; set; }
        public int MinItemsPerRow { get; set; }
        public Padding GControlsMargin { get; set; }
        public Size ItemSize { get; set; }

        /// <summary>Rows of MinItemsPerRow items, as large as the items with their margins.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (MinItemsPerRow <= 0 || Controls.Count == 0)
            {
                return base.GetPreferredSize(proposedSize);
            }
            Control item = Controls[0];
            int rows = (Controls.Count + MinItemsPerRow - 1) / MinItemsPerRow;
            Size border = Size - ClientSize;
            return new Size(MinItemsPerRow * (item.Width + item.Margin.Horizontal) + Padding.Horizontal + border.Width,
                rows * (item.Height + item.Margin.Vertical) + Padding.Vertical + border.Height);
        }
    }

    /// <summary>A small tool bar of ribbon controls laid out in a row.</summary>
    public class RibbonToolBar : GFlowLayoutPanel
    {
        public int SeparatorWidth { get; set; }
        public RibbonControlSize RibbonControlSize { get; set; }
        public string LayoutDefinition { get; set; }
        public string SizeDefinition { get; set; }
        public string SkinName { get; set; }
    }

    /// <summary>A spin edit of a ribbon, with float Value and Increment.</summary>
    public class RibbonSpinEdit : NumericUpDown, GControl
    {
        public RibbonSpinEdit()
        {
            DecimalPlaces = 1;
        }

        public string ToolTip { get; set; }
        public bool NumberOnly { get; set; }
        public int ButtonWidth { get; set; }
        public int TextAreaWidth { get; set; }
        public PlaceHolderStyle PlaceHolderStyle { get; set; }
        public string ControlName { get; set; }
        public string SkinName { get; set; }

        public int Mininum
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public new float Increment
        {
            get { return (float)base.Increment; }
            set { base.Increment = (decimal)value; }
        }

        public new float Value
        {
            get { return (float)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }
}
