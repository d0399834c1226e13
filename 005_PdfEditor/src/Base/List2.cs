/*
 * Extends List<T> with events that report additions, removals and any change to the list. Add,
 * AddRange, Remove, RemoveAll, RemoveAt, RemoveRange and Clear hide the base methods with new, so
 * the events fire only when these are called through a List2<T> reference. The same calls made
 * through List<T> or an interface bypass the events. Each change first raises ElementAdded or
 * ElementRemoved, then ListChanged.
 */
using System;
using System.Collections.Generic;

namespace PdfEditor.Base
{
	/// <summary>
	/// Wrapper for the build-in generic List class and provides additional events.
	/// </summary>
	/// <typeparam name="T">Items in the list.</typeparam>
	[Serializable]
	public class List2<T> : List<T>
	{
		#region Ctor

		public List2()
		{
		}

		public List2(IEnumerable<T> collection) : base(collection)
		{
		}

		public List2(int capacity) : base(capacity)
		{
		}

		/// <summary>
		/// To create a new List, already filled with items from a parameters list.
		/// </summary>
		/// <param name="list">List used to prefill the new object.</param>
		public List2(List<T> list) : base(list)
		{
		}

		#endregion

		#region Events

		public event EventHandler<EventArgs> ElementChanged;
		public event EventHandler<ItemArgs> ElementAdded;
		public event EventHandler<ItemArgs> ElementRemoved;
		public event EventHandler<EventArgs> ListChanged;

		/// <summary>
		/// Hides the base indexer with a get-only one, so items cannot be assigned by index through
		/// a List2&lt;T&gt; reference.
		/// </summary>
		public new T this[int index]
		{
			get { return base[index]; }
		}

		#endregion

		#region Functions

		/// <summary>
		/// Builds a shallow copy item by item; the new list has no subscribers yet, so the events
		/// raised while filling it reach no one.
		/// </summary>
		public List2<T> Clone()
		{
			List2<T> outList = new List2<T>();
			foreach (T item in this)
			{
				outList.Add(item);
			}
			return outList;
		}

		public static List2<T> FromList(List<T> list)
		{
			List2<T> outList = new List2<T>();
			foreach (T item in list)
			{
				outList.Add(item);
			}
			return outList;
		}

		#region Add

		public new void Add(T item)
		{
			base.Add(item);
			OnElementAdded(new ItemArgs(item));
			OnListChanged(EventArgs.Empty);
		}

		public new void AddRange(IEnumerable<T> collection)
		{
			base.AddRange(collection);
			// Bulk operations pass null instead of an ItemArgs, so ElementAdded and ElementRemoved
			// handlers must accept a null argument.
			OnElementAdded(null);
			OnListChanged(EventArgs.Empty);
		}

		#endregion

		#region Remove

		public new bool Remove(T item)
		{
			bool removed = base.Remove(item);
			// Events fire only when an item was actually removed.
			if (removed)
			{
				OnElementRemoved(new ItemArgs(item));
				OnListChanged(EventArgs.Empty);
			}
			return removed;
		}

		public new int RemoveAll(Predicate<T> match)
		{
			int count = base.RemoveAll(match);
			if (count != 0)
			{
				OnElementRemoved(null);
				OnListChanged(EventArgs.Empty);
			}
			return count;
		}

		public new void RemoveAt(int index)
		{
			// The item is read before removal so that it can be reported in ItemArgs.
			T item = this[index];
			base.RemoveAt(index);
			OnElementRemoved(new ItemArgs(item));
			OnListChanged(EventArgs.Empty);
		}

		public new void RemoveRange(int index, int count)
		{
			base.RemoveRange(index, count);
			OnElementRemoved(null);
			OnListChanged(EventArgs.Empty);
		}

		public new void Clear()
		{
			// Clear raises both events even when the list was already empty.
			base.Clear();
			OnElementRemoved(null);
			OnListChanged(EventArgs.Empty);
		}

		#endregion

		#region Event Triggers

		protected virtual void OnListChanged(EventArgs e)
		{
			// The handler is copied to a local first, so a subscriber removed on another thread
			// between the check and the call cannot cause a null invocation.
			EventHandler<EventArgs> handler = ListChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnElementRemoved(ItemArgs e)
		{
			EventHandler<ItemArgs> handler = ElementRemoved;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnElementAdded(ItemArgs e)
		{
			EventHandler<ItemArgs> handler = ElementAdded;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnElementChanged(EventArgs e)
		{
			EventHandler<EventArgs> handler = ElementChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion

		#endregion

		#region Events definition

		public class ItemArgs : EventArgs
		{
			public ItemArgs(T item)
			{
				Item = item;
			}

			public T Item { get; private set; }
		}

		#endregion
	}
}
