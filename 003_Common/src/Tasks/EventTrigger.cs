/*
 * Keeps an ordered list of listener delegates that return bool and calls them with one argument.
 * It can call them in turn, stopping at the first false, or queue each one to the thread pool.
 * Outside code reaches the same list through OutsideListener, and both sides lock on the list.
 */
using System;
using System.Windows.Forms;
using DORLAVIO;
using System.Collections.Generic;
using System.Threading;
namespace Common.Tasks
{
    public class EventTrigger<TArgument>
    {
        public EventTriggerListener<TArgument> OutsideListener { get; private set; }
        /// <summary>
        /// Default filter for the one-argument Fire and InvokeFire, so that every listener is
        /// called.
        /// </summary>
        private static Predicate<Func<TArgument, bool>> AlwaysReturnTrue = e => true;
        private List<Func<TArgument, bool>> listeners;
        /// <summary>
        /// Instances come only from CreateInstance, and OutsideListener wraps this same list rather
        /// than a copy.
        /// </summary>
        private EventTrigger()
        {
            this.listeners = new List<Func<TArgument, bool>>();
            OutsideListener = new EventTriggerListener<TArgument>(listeners);
        }
        public bool Fire(TArgument arg)
        {
            return this.Fire(AlwaysReturnTrue, arg);
        }
        /// <summary>
        /// Calls the matching listeners in order under the lock. The first false return ends the
        /// loop and is returned; otherwise the result is true, which includes an empty list.
        /// </summary>
        public bool Fire(Predicate<Func<TArgument, bool>> predicate, TArgument arg)
        {
            if (predicate == null)
            {
                throw new NullReferenceException("predicate is null");
            }
            lock (listeners)
            {
                foreach (var action in listeners)
                {
                    if (predicate(action))
                    {
                        bool result = action(arg);
                        if (!result)
                        {
                            return result;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Queues each matching listener on the thread pool with arg as its state, and ignores what
        /// the listeners return. The result is false only if some work item could not be queued.
        /// </summary>
        public bool InvokeFire(Predicate<Func<TArgument, bool>> predicate, TArgument arg)
        {
            if (predicate == null)
            {
                throw new NullReferenceException("predicate is null");
            }
            bool result = true;
            lock (listeners)
            {
                foreach (var action in listeners)
                {
                    if (predicate(action))
                    {
                        // Copies the loop variable so that each queued closure calls its own
                        // listener.
                        var tmpAction = action;
                        bool suc = ThreadPool.QueueUserWorkItem(_ =>
                            {
                                tmpAction((TArgument)_);
                            }, arg);

                        if (!suc)
                        {
                            if (result)
                            {
                                result = false;
                            }
                        }
                    }
                }
            }
            return result;
        }
        public bool InvokeFire(TArgument arg)
        {
            return this.InvokeFire(AlwaysReturnTrue, arg);
        }


        public void Clear()
        {
            lock (listeners)
            {
                listeners.Clear();
            }
        }
        public static EventTrigger<TArgument> CreateInstance()
        {
            return new EventTrigger<TArgument>();
        }
    }
}
