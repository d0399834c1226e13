/*
 * Gives outside code add, remove and read access to a listener list that an EventTrigger owns and
 * fires, locking on that same list for each change.
 */
using System;
using System.Windows.Forms;
using DORLAVIO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Common.Tasks
{
    public class EventTriggerListener<TArgument>
    {
        private List<Func<TArgument, bool>> listeners;
        public EventTriggerListener(List<Func<TArgument, bool>> listeners)
        {
            this.listeners = listeners;
        }
        public void Add(Func<TArgument, bool> listener)
        {
          lock (listeners)
            {
                listeners.Add(listener);
            }
        }
        /// <summary>
        /// Removes the first entry equal to the delegate and returns whether one was found.
        /// </summary>
        public bool Remove(Func<TArgument, bool> listener)
        {
            bool result;
            lock (listeners)
            {
                result = listeners.Remove(listener);
            }
            return result;
        }
        /// <summary>
        /// Returns false and leaves the list unchanged when index is negative or past the end.
        /// </summary>
        public bool RemoveAt(int index)
        {
            bool result = false;
            if (index >= 0 && listeners.Count > index)
            {
                lock (listeners)
                {
                    listeners.RemoveAt(index);
                }
                result = true;

            }
            return result;
        }
        public void Clear()
        {
            lock (listeners)
            {
                listeners.Clear();
            }
        }
        /// <summary>
        /// Returns -1 when the delegate is not in the list.
        /// </summary>
        public int GetIndex(Func<TArgument, bool> listener)
        {
            return listeners.IndexOf(listener);
        }
        /// <summary>
        /// A read-only view over the live list, so later changes show through it.
        /// </summary>
        public ReadOnlyCollection<Func<TArgument, bool>> Listeners
        {
            get
            {
                return listeners.AsReadOnly();
            }
        }
    }
}
