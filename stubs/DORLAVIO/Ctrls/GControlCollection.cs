// Stand-in for the DORLAVIO skinned UI library (not available): the child list of a G container, kept as a
// view over the owner's WinForms Controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DORLAVIO.Ctrls
{
    public delegate void GControlEventHandler(object sender, GControlEventArgs e);

    public class GControlEventArgs : EventArgs
    {
        public GControlEventArgs(GControl control)
        {
            Control = control;
        }

        public GControl Control { get; private set; }
    }

    /// <summary>
    /// The G children of a container, in the order they were added. Adding and removing go to the
    /// owner's Controls, so the children really show. A G container docks its children in that order,
    /// those that fill last, and draws the later ones on top; WinForms docks from the last child of
    /// Controls to the first and draws the first on top, so Controls holds them the other way round,
    /// with the filling ones in front of the other docked ones. A flow panel and a tab control keep the order as it is,
    /// since they lay their children out from the first. The owner's Controls are changed on the owner's
    /// thread, also when a worker fills the collection.
    /// </summary>
    public class GControlCollection : ICollection
    {
        private readonly Control owner;
        private readonly bool reversed;

        public GControlCollection(Control owner)
        {
            this.owner = owner;
            reversed = !(owner is FlowLayoutPanel || owner is TabControl);
        }

        public int Count
        {
            get { return owner.Controls.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public GControl this[int index]
        {
            get { return owner.Controls[ToControlIndex(index)] as GControl; }
        }

        private int ToControlIndex(int index)
        {
            return reversed ? owner.Controls.Count - 1 - index : index;
        }

        public int Add(GControl control)
        {
            Insert(Count, control);
            return IndexOf(control);
        }

        public void Insert(int index, GControl control)
        {
            OnOwnerThread(() =>
            {
                Control child = (Control)control;
                owner.Controls.Add(child);
                owner.Controls.SetChildIndex(child, ToControlIndex(index));
                if (reversed)
                {
                    child.DockChanged += Child_DockChanged;
                    PlaceFilling();
                }
            });
        }

        private void OnOwnerThread(MethodInvoker change)
        {
            if (owner.InvokeRequired)
            {
                owner.Invoke(change);
            }
            else
            {
                change();
            }
        }

        private void Child_DockChanged(object sender, EventArgs e)
        {
            PlaceFilling();
        }

        /// <summary>
        /// A filling child docks after the other docked ones, so it stands in front of them all; it
        /// keeps its place among the children that don't dock. An empty filling panel, of which the
        /// library draws nothing (a surface for the tooltip and the clicks), stands behind them all
        /// until it gets children; then it comes to the front, as a child added last.
        /// </summary>
        private void PlaceFilling()
        {
            List<Control> filling = new List<Control>();
            foreach (Control child in owner.Controls)
            {
                if (child.Dock == DockStyle.Fill)
                {
                    filling.Add(child);
                }
            }
            foreach (Control child in filling)
            {
                if (child.GetType() == typeof(GPanel) && child.Controls.Count == 0)
                {
                    child.SendToBack();
                    child.ControlAdded -= Filling_ControlAdded;
                    child.ControlAdded += Filling_ControlAdded;
                    continue;
                }
                int index = owner.Controls.GetChildIndex(child);
                for (int i = 0; i < index; i++)
                {
                    DockStyle dock = owner.Controls[i].Dock;
                    if (dock != DockStyle.None && dock != DockStyle.Fill)
                    {
                        owner.Controls.SetChildIndex(child, i);
                        break;
                    }
                }
            }
        }

        private void Filling_ControlAdded(object sender, ControlEventArgs e)
        {
            Control panel = (Control)sender;
            panel.ControlAdded -= Filling_ControlAdded;
            if (panel.Parent == owner)
            {
                panel.BringToFront();
                PlaceFilling();
            }
        }

        public void Remove(GControl control)
        {
            OnOwnerThread(() => RemoveChild((Control)control));
        }

        public void RemoveAt(int index)
        {
            OnOwnerThread(() => RemoveChild(owner.Controls[ToControlIndex(index)]));
        }

        private void RemoveChild(Control child)
        {
            Removing(child as GControl);
            child.DockChanged -= Child_DockChanged;
            KeepingFocus(() => owner.Controls.Remove(child));
        }

        /// <summary>When the owner held the focus before the change and no longer does, the focus goes to the owner, as on Windows.</summary>
        private void KeepingFocus(MethodInvoker change)
        {
            bool focused = owner.ContainsFocus;
            change();
            if (focused && !owner.ContainsFocus)
            {
                owner.Focus();
            }
        }

        private void Removing(GControl control)
        {
            GUserControl host = owner as GUserControl;
            if (host != null && control != null)
            {
                host.RaiseGControlRemoving(control);
            }
        }

        public bool Contains(GControl control)
        {
            return owner.Controls.Contains((Control)control);
        }

        public int IndexOf(GControl control)
        {
            int index = owner.Controls.IndexOf((Control)control);
            return index < 0 ? index : ToControlIndex(index);
        }

        public void Clear()
        {
            OnOwnerThread(() => KeepingFocus(owner.Controls.Clear));
        }

        public void MoveItem(GControl item, int fromIndex, int toIndex)
        {
            OnOwnerThread(() => owner.Controls.SetChildIndex((Control)item, ToControlIndex(toIndex)));
        }

        public void Sort(IComparer comparer)
        {
            Control[] items = new Control[owner.Controls.Count];
            CopyTo(items, 0);
            Array.Sort(items, comparer);
            SetOrder(items);
        }

        public void Reverse()
        {
            Control[] items = new Control[owner.Controls.Count];
            CopyTo(items, 0);
            Array.Reverse(items);
            SetOrder(items);
        }

        private void SetOrder(Control[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                owner.Controls.SetChildIndex(items[i], ToControlIndex(i));
            }
        }

        public void CopyTo(Array array, int index)
        {
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(owner.Controls[ToControlIndex(i)], index + i);
            }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>Enumerates the G children only, in their order.</summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i] != null)
                {
                    yield return this[i];
                }
            }
        }
    }
}
