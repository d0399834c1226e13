// Stand-in for the DORLAVIO skinned UI library (not available): the owner-drawn lists of item controls
// (GCustomListBox, GCustomListView, GPhotoListView) built on a scrolling Panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Ctrls.GHeader;
using DORLAVIO.Forms;

namespace DORLAVIO.Ctrls
{
    /// <summary>
    /// A scrolling list of item controls. Items stack from the top (or in rows, see
    /// GPhotoListView); a click selects, with Ctrl and Shift when SelectionMode allows several.
    /// Mouse events over the items reach the list's own handlers, in list coordinates.
    /// </summary>
    public class GCustomListBox : Panel, GControl
    {
        private readonly GCustomListItemCollection items;
        private readonly List<GCustomListItem> selected = new List<GCustomListItem>();
        private int updateCount;
        private int anchorIndex = -1;
        private int insertMarkIndex = -1;
        private bool insertMarkAfter;

        public GCustomListBox()
        {
            items = new GCustomListItemCollection(this);
            AutoScroll = true;
            SelectionMode = SelectionMode.One;
            InsertMarkColor = Color.Black;
        }

        public string ToolTip { get; set; }
        public bool CanClickRemoveSelection { get; set; }
        public Color InsertMarkColor { get; set; }
        public SelectionMode SelectionMode { get; set; }
        public Size ScrollBarSize { get; set; }

        public event EventHandler SelectedIndexChanged;
        public event GControlEventHandler GControlAdded;
        public event GControlEventHandler GControlRemoved;

        public GCustomListItemCollection Items
        {
            get { return items; }
        }

        public GCustomListItemCollection SelectedItems
        {
            get
            {
                GCustomListItemCollection result = new GCustomListItemCollection(null);
                foreach (GCustomListItem item in items)
                {
                    if (selected.Contains(item))
                    {
                        result.Add(item);
                    }
                }
                return result;
            }
        }

        public GCustomListItem SelectedItem
        {
            get { return SelectedIndex < 0 ? null : items[SelectedIndex]; }
            set { SelectedIndex = value == null ? -1 : items.IndexOf(value); }
        }

        public int SelectedIndex
        {
            get
            {
                int first = -1;
                foreach (GCustomListItem item in selected)
                {
                    int index = items.IndexOf(item);
                    if (first < 0 || index < first)
                    {
                        first = index;
                    }
                }
                return first;
            }
            set
            {
                selected.Clear();
                if (value >= 0 && value < items.Count)
                {
                    selected.Add(items[value]);
                    anchorIndex = value;
                }
                SelectionChanged();
            }
        }

        public int InsertMarkIndex
        {
            get { return insertMarkIndex; }
            set
            {
                if (insertMarkIndex != value)
                {
                    insertMarkIndex = value;
                    Invalidate();
                }
            }
        }

        public bool InsertMarkAfter
        {
            get { return insertMarkAfter; }
        }

        /// <summary>Items are real child controls, so scrolling needs no offset of their bounds.</summary>
        public bool VirtualScroll
        {
            get { return false; }
        }

        public void SetInsertMark(int index, bool after)
        {
            insertMarkAfter = after;
            InsertMarkIndex = index;
        }

        public GCustomListItem GetItemAt(Point point)
        {
            int index = IndexFromPoint(point);
            return index < 0 ? null : items[index];
        }

        public int IndexFromPoint(Point point)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Bounds.Contains(point))
                {
                    return i;
                }
            }
            return -1;
        }

        public int GetItemHeight(int index)
        {
            return items[index].Height;
        }

        public void BeginUpdate()
        {
            updateCount++;
            SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
            {
                updateCount--;
            }
            ResumeLayout(false);
            // The items changed inside the update are laid out now.
            ItemsChanged();
        }

        /// <summary>Scrolls the item into view; a scroll raises Scroll, as the user's does.</summary>
        public void MakeItemVisible(int index)
        {
            if (index >= 0 && index < items.Count)
            {
                Point before = AutoScrollPosition;
                ScrollControlIntoView(items[index]);
                if (AutoScrollPosition != before)
                {
                    OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, -before.Y, -AutoScrollPosition.Y, ScrollOrientation.VerticalScroll));
                }
            }
        }

        public void SelectAll()
        {
            selected.Clear();
            foreach (GCustomListItem item in items)
            {
                selected.Add(item);
            }
            SelectionChanged();
        }

        public void Sort(IComparer comparer)
        {
            items.Sort(comparer);
        }

        internal bool IsSelected(GCustomListItem item)
        {
            return selected.Contains(item);
        }

        internal void SetSelected(GCustomListItem item, bool value)
        {
            if (value == selected.Contains(item))
            {
                return;
            }
            if (value)
            {
                if (SelectionMode == SelectionMode.One)
                {
                    selected.Clear();
                }
                selected.Add(item);
                anchorIndex = items.IndexOf(item);
            }
            else
            {
                selected.Remove(item);
            }
            SelectionChanged();
        }

        /// <summary>A press on an item selects it; Ctrl adds or removes it, Shift selects a range.</summary>
        internal void ItemMouseDown(GCustomListItem item, MouseEventArgs e)
        {
            if (!item.Selectable || SelectionMode == SelectionMode.None)
            {
                return;
            }
            int index = items.IndexOf(item);
            bool multi = SelectionMode == SelectionMode.MultiExtended || SelectionMode == SelectionMode.MultiSimple;
            if (multi && (ModifierKeys & Keys.Control) != 0)
            {
                SetSelected(item, !selected.Contains(item));
                return;
            }
            if (multi && (ModifierKeys & Keys.Shift) != 0 && anchorIndex >= 0)
            {
                selected.Clear();
                for (int i = Math.Min(anchorIndex, index); i <= Math.Max(anchorIndex, index); i++)
                {
                    selected.Add(items[i]);
                }
                SelectionChanged();
                return;
            }
            if (e.Button == MouseButtons.Right && selected.Contains(item))
            {
                return;
            }
            if (selected.Count != 1 || selected[0] != item)
            {
                selected.Clear();
                selected.Add(item);
                anchorIndex = index;
                SelectionChanged();
            }
        }

        internal void ForwardMouse(Control source, MouseEventArgs e, int kind)
        {
            Point point = PointToClient(source.PointToScreen(e.Location));
            MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta);
            switch (kind)
            {
                case 0:
                    Focus();
                    OnMouseDown(args);
                    break;
                case 1:
                    OnMouseMove(args);
                    break;
                case 2:
                    OnMouseUp(args);
                    break;
                default:
                    OnMouseClick(args);
                    break;
            }
        }

        internal void ItemAdded(GCustomListItem item)
        {
            Controls.Add(item);
            if (GControlAdded != null)
            {
                GControlAdded(this, new GControlEventArgs(item));
            }
        }

        internal void ItemRemoved(GCustomListItem item)
        {
            bool wasSelected = selected.Remove(item);
            Controls.Remove(item);
            if (GControlRemoved != null)
            {
                GControlRemoved(this, new GControlEventArgs(item));
            }
            if (wasSelected)
            {
                SelectionChanged();
            }
        }

        internal void ItemsChanged()
        {
            if (updateCount == 0)
            {
                PerformLayout();
            }
            Invalidate();
        }

        private void SelectionChanged()
        {
            foreach (GCustomListItem item in items)
            {
                item.BackColor = ItemBackColor(item);
                item.Invalidate(true);
            }
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// An item's BackColor, which the parts inside it that set none of their own show too: the
        /// selection colour while it is selected.
        /// </summary>
        protected virtual Color ItemBackColor(GCustomListItem item)
        {
            return item.Selected ? Color.FromArgb(204, 232, 255) : Color.Empty;
        }

        /// <summary>Makes the item for a text added with Items.Add(string).</summary>
        protected internal virtual GCustomListItem CreateItem(string text)
        {
            return new GCustomListItem { Text = text };
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Point scroll = AutoScrollPosition;
            LayoutItems(scroll);
        }

        /// <summary>Stacks the items from the top, each as wide as the list.</summary>
        protected virtual void LayoutItems(Point scroll)
        {
            int y = scroll.Y + Padding.Top;
            foreach (GCustomListItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                item.SetBounds(scroll.X + Padding.Left, y, ClientSize.Width - Padding.Horizontal, item.Height);
                y += item.Height;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SkinPaintEventArgs args = new SkinPaintEventArgs(e.Graphics, e.ClipRectangle);
            OnPaintInsertMark(args);
            OnAfterPaintControls(args);
        }

        protected virtual void OnPaintInsertMark(SkinPaintEventArgs e)
        {
            if (insertMarkIndex >= 0 && insertMarkIndex < items.Count)
            {
                Rectangle bounds = items[insertMarkIndex].Bounds;
                int y = insertMarkAfter ? bounds.Bottom : bounds.Top;
                using (Pen pen = new Pen(InsertMarkColor, 2))
                {
                    e.Graphics.DrawLine(pen, bounds.Left, y, bounds.Right, y);
                }
            }
        }

        protected virtual void OnAfterPaintControls(SkinPaintEventArgs e)
        {
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    /// <summary>The items of a GCustomListBox, in display order.</summary>
    public class GCustomListItemCollection : IEnumerable
    {
        private readonly GCustomListBox owner;
        private readonly List<GCustomListItem> list = new List<GCustomListItem>();

        public GCustomListItemCollection(GCustomListBox owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public GCustomListItem this[int index]
        {
            get { return list[index]; }
        }

        public int Add(GCustomListItem item)
        {
            list.Add(item);
            if (owner != null)
            {
                item.Owner = owner;
                owner.ItemAdded(item);
                owner.ItemsChanged();
            }
            return list.Count - 1;
        }

        public GCustomListItem Add(string text)
        {
            GCustomListItem item = owner.CreateItem(text);
            Add(item);
            return item;
        }

        public void AddRange(GCustomListItem[] items)
        {
            foreach (GCustomListItem item in items)
            {
                Add(item);
            }
        }

        public int IndexOf(GCustomListItem item)
        {
            return list.IndexOf(item);
        }

        public void Remove(GCustomListItem item)
        {
            if (list.Remove(item) && owner != null)
            {
                owner.ItemRemoved(item);
                item.Owner = null;
                owner.ItemsChanged();
            }
        }

        public void RemoveAt(int index)
        {
            Remove(list[index]);
        }

        public void Clear()
        {
            while (list.Count > 0)
            {
                RemoveAt(list.Count - 1);
            }
        }

        public void MoveItem(int fromIndex, int toIndex)
        {
            GCustomListItem item = list[fromIndex];
            list.RemoveAt(fromIndex);
            list.Insert(toIndex, item);
            if (owner != null)
            {
                owner.ItemsChanged();
            }
        }

        internal void Sort(IComparer comparer)
        {
            GCustomListItem[] sorted = list.ToArray();
            Array.Sort(sorted, comparer);
            list.Clear();
            list.AddRange(sorted);
            owner.ItemsChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return list.ToArray().GetEnumerator();
        }
    }

    /// <summary>
    /// An item control of a GCustomListBox. It hands its mouse presses, and those of the parts
    /// inside it at any depth, to the list.
    /// </summary>
    public class GCustomListItem : UserControl, GControl
    {
        private GControlCollection gControls;
        private Image image;
        private readonly PartHooks mouseParts;

        public GCustomListItem()
        {
            Selectable = true;
            mouseParts = new PartHooks(part =>
            {
                part.MouseDown += (sender, args) => MouseToOwner((Control)sender, args, 0);
                part.MouseMove += (sender, args) => MouseToOwner((Control)sender, args, 1);
                part.MouseUp += (sender, args) => MouseToOwner((Control)sender, args, 2);
            });
        }

        internal GCustomListBox Owner { get; set; }

        public string ToolTip { get; set; }

        public bool Selectable { get; set; }
        public string BackgroundSkin { get; set; }

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        public int Index
        {
            get { return Owner == null ? -1 : Owner.Items.IndexOf(this); }
        }

        public bool Selected
        {
            get { return Owner != null && Owner.IsSelected(this); }
            set
            {
                if (Owner != null)
                {
                    Owner.SetSelected(this, value);
                }
            }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Invalidate();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            mouseParts.Add(e.Control);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MouseToOwner(this, e, 0);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MouseToOwner(this, e, 1);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseToOwner(this, e, 2);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (Owner != null)
            {
                Owner.ForwardMouse(this, e, 3);
            }
        }

        private void MouseToOwner(Control source, MouseEventArgs e, int kind)
        {
            if (Owner != null)
            {
                if (kind == 0)
                {
                    Owner.ItemMouseDown(this, e);
                }
                Owner.ForwardMouse(source, e, kind);
            }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }

    /// <summary>A thumbnail of a GPhotoListView: its image above its text.</summary>
    public class GPhotoListItem : GCustomListItem
    {
        private const int TextHeight = 18;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle imageArea = new Rectangle(4, 4, Width - 8, Height - 8 - TextHeight);
            if (Image != null)
            {
                float scale = Math.Min((float)imageArea.Width / Image.Width, (float)imageArea.Height / Image.Height);
                Size size = new Size((int)(Image.Width * scale), (int)(Image.Height * scale));
                Rectangle target = new Rectangle(imageArea.X + (imageArea.Width - size.Width) / 2, imageArea.Y + (imageArea.Height - size.Height) / 2, size.Width, size.Height);
                e.Graphics.DrawImage(Image, target);
                e.Graphics.DrawRectangle(Selected ? Pens.SteelBlue : Pens.Gray, target);
            }
            else
            {
                e.Graphics.DrawRectangle(Pens.LightGray, imageArea);
            }
            System.Windows.Forms.TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, Height - 4 - TextHeight, Width, TextHeight), ForeColor, TextFormatFlags.HorizontalCenter);
        }
    }

    /// <summary>A list of thumbnails laid out in rows of cells of ImageSize.</summary>
    public class GPhotoListView : GCustomListBox
    {
        private Size imageSize = new Size(96, 128);

        public bool BorderSelect { get; set; }
        public bool CenterItem { get; set; }

        public Size ImageSize
        {
            get { return imageSize; }
            set
            {
                imageSize = value;
                ItemsChanged();
            }
        }

        /// <summary>The first and last index of the items that show, or -1 when none does.</summary>
        public void GetVisibleRange(ref int start, ref int end)
        {
            start = end = -1;
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Bounds.IntersectsWith(ClientRectangle))
                {
                    if (start < 0)
                    {
                        start = i;
                    }
                    end = i;
                }
            }
        }

        protected internal override GCustomListItem CreateItem(string text)
        {
            return new GPhotoListItem { Text = text };
        }

        protected override void LayoutItems(Point scroll)
        {
            // The width leaves room for the scroll bar whether it shows or not, so that its showing
            // can't change the number of columns (and with it whether it shows).
            Size cell = new Size(imageSize.Width + 16, imageSize.Height + 30);
            int width = Width - SystemInformation.VerticalScrollBarWidth;
            int columns = Math.Max(1, (width - Padding.Horizontal) / cell.Width);
            int left = CenterItem ? Math.Max(0, (width - columns * cell.Width) / 2) : Padding.Left;
            int i = 0;
            foreach (GCustomListItem item in Items)
            {
                item.SetBounds(scroll.X + left + (i % columns) * cell.Width, scroll.Y + Padding.Top + (i / columns) * cell.Height, cell.Width, cell.Height);
                i++;
            }
        }
    }

    /// <summary>A list of rows with column headers; each row shows its sub-items side by side.</summary>
    public class GCustomListView : GCustomListBox
    {
        private const int HeaderHeight = 24;
        private readonly List<GHeaderItem> columns = new List<GHeaderItem>();
        private ColumnHeaderStyle headerStyle = ColumnHeaderStyle.Nonclickable;

        public bool ShowZebras { get; set; }
        public Color EvenLineColor { get; set; }
        public Color OddLineColor { get; set; }
        public ListViewGridLines GridLines { get; set; }

        public List<GHeaderItem> Columns
        {
            get { return columns; }
        }

        public ColumnHeaderStyle HeaderStyle
        {
            get { return headerStyle; }
            set
            {
                headerStyle = value;
                ItemsChanged();
            }
        }

        private int HeaderSpace
        {
            get { return headerStyle == ColumnHeaderStyle.None ? 0 : HeaderHeight; }
        }

        protected override void LayoutItems(Point scroll)
        {
            int y = scroll.Y + HeaderSpace;
            foreach (GCustomListItem item in Items)
            {
                item.SetBounds(scroll.X, y, Math.Max(ClientSize.Width, ColumnsWidth()), item.Height);
                item.BackColor = ItemBackColor(item);
                GCustomListViewItem viewItem = item as GCustomListViewItem;
                if (viewItem != null)
                {
                    viewItem.LayoutSubItems(columns);
                }
                y += item.Height;
            }
        }

        /// <summary>With ShowZebras, an item that is not selected takes its row's line colour.</summary>
        protected override Color ItemBackColor(GCustomListItem item)
        {
            return item.Selected || !ShowZebras ? base.ItemBackColor(item) : item.Index % 2 == 0 ? EvenLineColor : OddLineColor;
        }

        private int ColumnsWidth()
        {
            int width = 0;
            foreach (GHeaderItem column in columns)
            {
                width += column.Width;
            }
            return width;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HeaderSpace == 0)
            {
                return;
            }
            int x = AutoScrollPosition.X;
            foreach (GHeaderItem column in columns)
            {
                Rectangle cell = new Rectangle(x, 0, column.Width, HeaderHeight);
                ControlPaint.DrawButton(e.Graphics, cell, ButtonState.Flat);
                System.Windows.Forms.TextRenderer.DrawText(e.Graphics, column.Text, Font, Rectangle.Inflate(cell, -4, 0), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += column.Width;
            }
        }
    }

    /// <summary>A row of a GCustomListView.</summary>
    public class GCustomListViewItem : GCustomListItem
    {
        private readonly List<GCustomListViewSubItem> subItems = new List<GCustomListViewSubItem>();

        public List<GCustomListViewSubItem> SubItems
        {
            get { return subItems; }
        }

        /// <summary>Places the sub-items left to right, each as wide as its column.</summary>
        internal void LayoutSubItems(List<GHeaderItem> columns)
        {
            int x = 0;
            for (int i = 0; i < subItems.Count; i++)
            {
                GCustomListViewSubItem subItem = subItems[i];
                if (subItem.Parent != this)
                {
                    Controls.Add(subItem);
                }
                int width = i < columns.Count ? columns[i].Width : subItem.Width;
                subItem.SetBounds(x, 0, width, Height);
                x += width;
            }
        }
    }

    /// <summary>A cell of a GCustomListViewItem; its text goes to the labels it holds.</summary>
    public class GCustomListViewSubItem : Panel
    {
        private GControlCollection gControls;

        public GControlCollection GControls
        {
            get { return gControls ?? (gControls = new GControlCollection(this)); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            foreach (Control control in Controls)
            {
                if (control is Label)
                {
                    control.Text = Text;
                }
            }
        }
    }
}

namespace DORLAVIO.Ctrls.GHeader
{
    /// <summary>A column header of a GCustomListView.</summary>
    public class GHeaderItem : System.ComponentModel.Component
    {
        public GHeaderItem()
        {
            Width = 100;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public int Width { get; set; }
    }
}
