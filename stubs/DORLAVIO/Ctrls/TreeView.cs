// Stand-in for the DORLAVIO skinned UI library (not available): GTreeView, a WinForms TreeView whose nodes,
// selection and events are typed with the G node type, and which can hold several selected nodes.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Forms;

namespace DORLAVIO.Ctrls
{
    public enum GTreeItemBoundsPortion
    {
        Label,
        Expansion
    }

    public enum GTreeViewInsertMarkPos
    {
        None,
        Before,
        After
    }

    public delegate void GTreeNodeLabelEditEventHandler(object sender, GTreeNodeLabelEditEventArgs e);
    public delegate void GTreeNodeMouseClickEventHandler(object sender, GTreeNodeMouseClickEventArgs e);
    public delegate void GTreeViewCancelEventHandler(object sender, GTreeViewCancelEventArgs e);

    public class GTreeNodeLabelEditEventArgs : EventArgs
    {
        public GTreeNodeLabelEditEventArgs(GTreeNode node, string label)
        {
            Node = node;
            Label = label;
        }

        public GTreeNode Node { get; private set; }
        public string Label { get; private set; }
        public bool CancelEdit { get; set; }
    }

    public class GTreeNodeMouseClickEventArgs : MouseEventArgs
    {
        public GTreeNodeMouseClickEventArgs(GTreeNode node, MouseButtons button, int clicks, int x, int y)
            : base(button, clicks, x, y, 0)
        {
            Node = node;
        }

        public GTreeNode Node { get; private set; }
    }

    public class GTreeViewCancelEventArgs : CancelEventArgs
    {
        public GTreeViewCancelEventArgs(GTreeNode node)
        {
            Node = node;
        }

        public GTreeNode Node { get; private set; }
    }

    /// <summary>A node of a GTreeView; IsSelected can be set to select several nodes.</summary>
    public class GTreeNode : TreeNode
    {
        private bool isSelected;

        public GTreeNode(string text) : base(text)
        {
        }

        public new GTreeNode Parent
        {
            get { return (GTreeNode)base.Parent; }
        }

        public new GTreeNode NextNode
        {
            get { return (GTreeNode)base.NextNode; }
        }

        public new GTreeNodeCollection Nodes
        {
            get { return new GTreeNodeCollection(base.Nodes); }
        }

        public new bool IsSelected
        {
            get { return isSelected || base.IsSelected; }
            set
            {
                isSelected = value;
                ShowSelection();
            }
        }

        /// <summary>Highlights a node selected through IsSelected; the node that is its tree's SelectedNode is left to the tree's own painting.</summary>
        internal void ShowSelection()
        {
            bool highlight = isSelected && (TreeView == null || TreeView.SelectedNode != this);
            BackColor = highlight ? SystemColors.Highlight : Color.Empty;
            ForeColor = highlight ? SystemColors.HighlightText : Color.Empty;
        }

        public Rectangle RowBounds
        {
            get
            {
                Rectangle bounds = Bounds;
                return TreeView == null ? bounds : new Rectangle(0, bounds.Y, TreeView.ClientSize.Width, bounds.Height);
            }
        }

        /// <summary>The label, or the expand button left of it.</summary>
        public Rectangle GetItemPortionRect(GTreeItemBoundsPortion portion)
        {
            Rectangle bounds = Bounds;
            if (portion == GTreeItemBoundsPortion.Label)
            {
                return bounds;
            }
            int indent = TreeView == null ? 16 : TreeView.Indent;
            int left = bounds.Left - indent - (TreeView != null && TreeView.ImageList != null ? TreeView.ImageList.ImageSize.Width : 0);
            return new Rectangle(left, bounds.Top, indent, bounds.Height);
        }
    }

    /// <summary>The child nodes of a GTreeView or GTreeNode.</summary>
    public class GTreeNodeCollection : IEnumerable
    {
        private readonly TreeNodeCollection nodes;

        public GTreeNodeCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public GTreeNode this[int index]
        {
            get { return (GTreeNode)nodes[index]; }
        }

        public GTreeNode Add(string key, string text, int imageIndex)
        {
            GTreeNode node = new GTreeNode(text) { Name = key, ImageIndex = imageIndex, SelectedImageIndex = imageIndex };
            nodes.Add(node);
            return node;
        }

        public bool Contains(GTreeNode node)
        {
            return nodes.Contains(node);
        }

        public void Clear()
        {
            nodes.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return nodes.GetEnumerator();
        }
    }

    /// <summary>A tree view typed with GTreeNode; SetInsertMark draws a line where a dragged node would go.</summary>
    public class GTreeView : TreeView, GControl
    {
        private GTreeNode insertMarkNode;
        private GTreeViewInsertMarkPos insertMarkPos;
        private GTreeNode deselected;

        public string ToolTip { get; set; }
        public SelectionMode SelectionMode { get; set; }
        public Size ScrollBarSize { get; set; }

        public new event GTreeNodeLabelEditEventHandler AfterLabelEdit;
        public new event GTreeNodeLabelEditEventHandler BeforeLabelEdit;
        public new event GTreeNodeMouseClickEventHandler NodeMouseClick;
        public new event GTreeViewCancelEventHandler BeforeSelect;

        public new GTreeNodeCollection Nodes
        {
            get { return new GTreeNodeCollection(base.Nodes); }
        }

        public new GTreeNode SelectedNode
        {
            get { return (GTreeNode)base.SelectedNode; }
            set { base.SelectedNode = value; }
        }

        public new GTreeNode GetNodeAt(Point point)
        {
            return (GTreeNode)base.GetNodeAt(point);
        }

        public void SetInsertMark(GTreeNode node, bool after)
        {
            SetInsertMark(node, after ? GTreeViewInsertMarkPos.After : GTreeViewInsertMarkPos.Before);
        }

        public void SetInsertMark(GTreeNode node, GTreeViewInsertMarkPos pos)
        {
            insertMarkNode = node;
            insertMarkPos = node == null ? GTreeViewInsertMarkPos.None : pos;
            Invalidate();
            Update();
            if (insertMarkNode != null && insertMarkPos != GTreeViewInsertMarkPos.None)
            {
                using (Graphics graphics = CreateGraphics())
                {
                    Rectangle bounds = insertMarkNode.Bounds;
                    int y = insertMarkPos == GTreeViewInsertMarkPos.After ? bounds.Bottom : bounds.Top;
                    graphics.DrawLine(Pens.Black, bounds.Left, y, ClientSize.Width, y);
                }
            }
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            RaiseLabelEdit(BeforeLabelEdit, e);
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            RaiseLabelEdit(AfterLabelEdit, e);
        }

        /// <summary>Hands a label edit to the G handlers, which may cancel it.</summary>
        private void RaiseLabelEdit(GTreeNodeLabelEditEventHandler handlers, NodeLabelEditEventArgs e)
        {
            if (handlers != null)
            {
                GTreeNodeLabelEditEventArgs args = new GTreeNodeLabelEditEventArgs((GTreeNode)e.Node, e.Label);
                handlers(this, args);
                e.CancelEdit = args.CancelEdit;
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (NodeMouseClick != null)
            {
                NodeMouseClick(this, new GTreeNodeMouseClickEventArgs((GTreeNode)e.Node, e.Button, e.Clicks, e.X, e.Y));
            }
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (BeforeSelect != null)
            {
                GTreeViewCancelEventArgs args = new GTreeViewCancelEventArgs((GTreeNode)e.Node);
                BeforeSelect(this, args);
                e.Cancel = args.Cancel;
            }
            if (!e.Cancel)
            {
                deselected = SelectedNode;
                KeepOrClearSelection();
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            foreach (GTreeNode node in new[] { deselected, (GTreeNode)e.Node })
            {
                if (node != null)
                {
                    node.ShowSelection();
                }
            }
        }

        /// <summary>
        /// Several nodes are selected through IsSelected: with MultiExtended, Ctrl keeps the nodes
        /// selected so far, the one selected before among them; any other selection clears them.
        /// </summary>
        private void KeepOrClearSelection()
        {
            bool keep = SelectionMode == SelectionMode.MultiExtended && (ModifierKeys & Keys.Control) != 0;
            if (keep && SelectedNode != null)
            {
                SelectedNode.IsSelected = true;
            }
            else if (!keep)
            {
                ClearSelection(base.Nodes);
            }
        }

        private static void ClearSelection(TreeNodeCollection nodes)
        {
            foreach (GTreeNode node in nodes)
            {
                if (node.IsSelected)
                {
                    node.IsSelected = false;
                }
                ClearSelection(((TreeNode)node).Nodes);
            }
        }

        event SkinPaintEventHandler GControl.Paint
        {
            add { SkinPaintHooks.Add(this, value); }
            remove { SkinPaintHooks.Remove(this, value); }
        }
    }
}
