// Stand-in for the DORLAVIO skinned UI library (not available): the child list of a G container, kept as a
// view over the owner's WinForms Controls.
using System;
using System.Collections;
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
    /// The G children of a container, in the order of its Controls. Adding and removing go to the
    /// owner's Controls, so the children really show.
    /// </summary>
    public class GControlCollection : ICollection
    {
        private readonly Control owner;

        public GControlCollection(Control owner)
        {
            this.owner = owner;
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
            get { return owner.Controls[index] as GControl; }
        }

        public int Add(GControl control)
        {
            owner.Controls.Add((Control)control);
            return owner.Controls.GetChildIndex((Control)control);
        }

        public void Insert(int index, GControl control)
        {
            owner.Controls.Add((Control)control);
            owner.Controls.SetChildIndex((Control)control, index);
        }

        public void Remove(GControl control)
        {
            Removing(control);
            owner.Controls.Remove((Control)control);
        }

        public void RemoveAt(int index)
        {
            Removing(this[index]);
            owner.Controls.RemoveAt(index);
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
            return owner.Controls.IndexOf((Control)control);
        }

        public void Clear()
        {
            owner.Controls.Clear();
        }

        public void MoveItem(GControl item, int fromIndex, int toIndex)
        {
            owner.Controls.SetChildIndex((Control)item, toIndex);
        }

        public void Sort(IComparer comparer)
        {
            Control[] items = new Control[owner.Controls.Count];
            owner.Controls.CopyTo(items, 0);
            Array.Sort(items, comparer);
            SetOrder(items);
        }

        public void Reverse()
        {
            Control[] items = new Control[owner.Controls.Count];
            owner.Controls.CopyTo(items, 0);
            Array.Reverse(items);
            SetOrder(items);
        }

        private void SetOrder(Control[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                owner.Controls.SetChildIndex(items[i], i);
            }
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)owner.Controls).CopyTo(array, index);
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>Enumerates the G children only.</summary>
        public IEnumerator GetEnumerator()
        {
            foreach (Control control in owner.Controls)
            {
                if (control is GControl)
                {
                    yield return control;
                }
            }
        }
    }
}
