/*
 * Exposes the page views held in the owner's GControls list as an IList of PdfPageView, forwarding
 * every add, remove, move and lookup to that list. Each page view caches its own position, and
 * IndexOf relies on that cache. Add writes the cache directly, while Sort, Reverse, Insert,
 * MoveItem, Remove and RemoveAt only mark it stale through indexDirty. The next IndexOf then
 * renumbers every item in one pass before reading the cache. Bulk adds and Clear run between the
 * owner's BeginUpdate and EndUpdate, with EndUpdate in a finally so it runs even if an add throws.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using PdfEditor.Controls;
using DORLAVIO.Ctrls;

namespace PdfEditor.Base
{

    public class GPageViewCollection : IList
    {
        private PdfListView owner;
        /// <summary>
        /// True when cached positions may not match list positions; it starts true so the first
        /// IndexOf renumbers everything.
        /// </summary>
        internal bool indexDirty = true;

        public GPageViewCollection(PdfListView owner)
        {
            this.owner = owner;
        }

        public void Sort(IComparer comparer)
        {
            owner.GControls.Sort(comparer);
            indexDirty = true;
        }

        public void Reverse()
        {
            owner.GControls.Reverse();
            indexDirty = true;
        }

        public int Add(PdfPageView value)
        {
            // The index returned by GControls.Add becomes the new item's cache, and the other
            // items' cached positions are left as they are.
            int index = owner.GControls.Add(value);
            value.cachedIndex = index;
            return index;
        }

        public void AddRange(PdfPageView[] items)
        {
            owner.BeginUpdate();
            try
            {
                foreach (PdfPageView item in items)
                    Add(item);
            }
            finally
            {
                owner.EndUpdate();
            }
        }

        public void AddRange(GPageViewCollection items)
        {
            owner.BeginUpdate();
            try
            {
                foreach (PdfPageView item in items)
                    Add(item);
            }
            finally
            {
                owner.EndUpdate();
            }
        }

        public virtual void Clear()
        {
            owner.BeginUpdate();
            try
            {
                owner.GControls.Clear();
                // An emptied list has no cached positions to repair, so the flag can be cleared;
                // the owner's topIndex is reset to 0 along with the list.
                indexDirty = false;
                owner.topIndex = 0;
            }
            finally
            {
                owner.EndUpdate();
            }
        }

        public bool Contains(PdfPageView value)
        {
            return owner.GControls.Contains(value);
        }

        public int IndexOf(PdfPageView value)
        {
            // Renumbering is deferred to this point, so a series of inserts or removals costs one
            // pass instead of one pass per change.
            if (indexDirty)
                FixCachedIndexes();

            // Returns the cached position only if the page is still at that position in the list.
            int index = value.cachedIndex;
            // A stale cache fails the identity check: a page removed from position 2 still carries
            // cachedIndex 2, but this[2] is now another page, so -1 is returned.
            if (index >= 0 && index < Count && this[index] == value)
                return index;
            return -1;
        }

        internal void FixCachedIndexes()
        {
            if (indexDirty)
            {
                // Writes each item's position in one pass; after Reverse on three pages, the
                // former last page gets 0.
                for (int i = 0; i < Count; i++)
                {
                    PdfPageView item = this[i];
                    item.cachedIndex = i;
                }
                indexDirty = false;
            }
        }

        public void Insert(int index, PdfPageView value)
        {
            owner.GControls.Insert(index, value);
            indexDirty = true;
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsReadOnly
        {
            get { return owner.GControls.IsReadOnly; }
        }

        public void MoveItem(int fromIndex, int toIndex)
        {
            PdfPageView item = this[fromIndex];
            // The item is read before the move so that GControls receives both the object and its
            // original index.
            owner.GControls.MoveItem(item, fromIndex, toIndex);
            indexDirty = true;
        }

        public void Remove(PdfPageView value)
        {
            owner.GControls.Remove(value);
            indexDirty = true;
        }

        public void RemoveAt(int index)
        {
            owner.GControls.RemoveAt(index);
            indexDirty = true;
        }

        public PdfPageView this[int index]
        {
            get
            {
                int length = owner.GControls.Count;
                // An index past the end is only traced here, and the lookup below still runs with
                // it.
                if (index >= length)
                {
                    Trace.WriteLine(String.Format("GPageViewCollection[{0}], index out of range, itemsCount: {1}", index, length));
                }
                return (PdfPageView)owner.GControls[index];
            }
            set
            {
                // Replacing an item by index is rejected, so positions change only through the
                // methods above.
                throw new NotSupportedException();
            }
        }

        #region IList Members

        int IList.Add(object item)
        {
            return Add((PdfPageView)item);
        }

        void IList.Remove(object item)
        {
            Remove((PdfPageView)item);
        }

        bool IList.Contains(object value)
        {
            // Unlike the typed Contains, this casts to GControl, so any GControl can be tested and
            // not only a PdfPageView.
            return owner.GControls.Contains((GControl)value);
        }

        int IList.IndexOf(object value)
        {
            return IndexOf((PdfPageView)value);
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (PdfPageView)value);
        }

        object IList.this[int index]
        {
            // Returns the raw GControls entry without the typed indexer's cast or its out-of-range
            // trace.
            get { return owner.GControls[index]; }
            set { throw new NotSupportedException(); }
        }

        #endregion
        #region ICollection Members

        public void CopyTo(Array array, int index)
        {
            ((ICollection)owner.GControls).CopyTo(array, index);
        }

        [Browsable(false)]
        public PdfListView Owner { get { return owner; } }

        public int Count { get { return owner.GControls.Count; } }

        public bool IsSynchronized { get { return false; } }

        /// <summary>
        /// The collection itself serves as the sync root, and IsSynchronized reports false, so
        /// callers that share it across threads lock it themselves.
        /// </summary>
        public object SyncRoot { get { return this; } }

        #endregion
        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            // Enumeration is delegated to GControls, so the items come back in the same order the
            // indexer uses.
            return owner.GControls.GetEnumerator();
        }

        #endregion
    }

}
