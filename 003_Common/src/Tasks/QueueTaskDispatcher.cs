/*
 * Runs queued task items in batches on a thread-pool worker that sleeps on an AutoResetEvent.
 * Adding items while active sets the event, and the worker wakes, takes every pending item and
 * runs them in order. Pause and Stop also set the event, so the worker wakes, sees that the
 * dispatcher is inactive and exits. Start and Resume queue a new worker. Items that a Pause leaves
 * unrun go back to the front of the queue for Resume.
 */
using System;
using System.Windows.Forms;
using DORLAVIO;
using System.Collections.Generic;
using System.Threading;
namespace Common.Tasks
{
    public class QueueTaskDispatcher : TaskDispatcher
    {
        private AutoResetEvent signal;
        private object lockExecuteAllTask = new object();
        public QueueTaskDispatcher()
        {

        }
        protected override bool ValidExecuteTaskItem(object config)
        {
            return true;
        }
        /// <summary>
        /// Drops any leftover items, closes the event left from a Pause, and starts a worker bound
        /// to a new event.
        /// </summary>
        public override void Start()
        {
            if (this.IsActive)
            {
                return;
            }
            base.Start();

            lock (lockExecuteAllTask)
            {
                this.wrappers.Clear();
            }

            if (signal != null)
            {
                signal.Close();
                signal = null;
            }
            signal = new AutoResetEvent(false);
            AutoResetEvent current = signal;
            // The worker keeps the event it started with in current, so it can tell when Stop or a
            // later Start has replaced the field.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                while (true)
                {
                    if (current.WaitOne())
                    {
                        if (!IsActive || current != signal)
                        {
                            if (current != signal)
                            {
                                current.Close();
                            }
                            return;
                        }
                        lock (lockExecuteAllTask)
                        {
                            ExecuteAllTask();
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Acts only from Pause, leaving an active or Idle dispatcher as it is. The new worker
        /// reuses the existing event and first runs the items a paused batch put back, then waits
        /// like the Start worker.
        /// </summary>
        public override void Resume()
        {
            if (this.IsActive)
            {
                return;
            }

            if (this.Status == TaskDispatcherStatus.Idle)
            {
                return;
            }
            base.Resume();

            AutoResetEvent current = signal;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                lock (this.lockExecuteAllTask)
                {
                    this.ExecuteAllTask();
                }

                while (true)
                {

                    if (current.WaitOne())
                    {
                        if (!IsActive || current != signal)
                        {
                            if (current != signal)
                            {
                                current.Close();
                            }
                            return;
                        }
                        lock (lockExecuteAllTask)
                        {
                            ExecuteAllTask();
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Wakes the worker so it sees the paused status and exits. The event is kept so that
        /// Resume can reuse it.
        /// </summary>
        public override void Pause()
        {
            if (signal == null)
            {
                return;
            }
            if (this.IsActive == false)
            {
                return;
            }
            base.Pause();
            signal.Set();
        }
        /// <summary>
        /// Discards all pending items and wakes the worker, which closes the signal, so a later
        /// Start must create a new one.
        /// </summary>
        public override void Stop()
        {
            if (signal == null)
            {
                return;
            }
            base.Stop();

            lock (lockWrapper)
            {
                wrappers.Clear();
            }

            if (signal != null)
            {
                signal.Set();
                signal = null;
            }
        }
        /// <summary>
        /// While the dispatcher is paused the item only waits in the queue, and Resume's first
        /// batch picks it up.
        /// </summary>
        public override void AddTaskItem(ITaskItem taskItem, object arg, object config)
        {
            base.AddTaskItem(taskItem, arg, config);
            if (IsActive)
            {
                signal.Set();
            }
        }

        public override void AddTaskItemRange(List<TaskItemWrapper> tasks)
        {
            base.AddTaskItemRange(tasks);
            if (IsActive)
            {
                signal.Set();
            }
        }
        /// <summary>
        /// Snapshots and empties the queue under lockWrapper, so items added during the run are
        /// taken after the next wait returns. ExecuteTaskItem returns false only once the
        /// dispatcher is no longer active.
        /// </summary>
        private void ExecuteAllTask()
        {
            TaskItemWrapper[] tasks = null;
            lock (lockWrapper)
            {
                tasks = new TaskItemWrapper[wrappers.Count];

                wrappers.CopyTo(tasks);
                wrappers.Clear();
            }

            int removeIndex = -1;
            for (int i = 0; i < tasks.Length; i++)
            {
                TaskItemWrapper wrapper = tasks[i];
                bool result = this.ExecuteTaskItem(wrapper);
                if (!result)
                {
                    //异常结束
                    if (Status != TaskDispatcherStatus.Pause)
                    {
                        break;
                    }
                    //暂停要保存剩余任务

                    removeIndex = i;
                    break;
                }
            }

            // For example, if five items are paused at index 2, items 2, 3 and 4 go back ahead of
            // anything added meanwhile. After Stop the rest are dropped.
            if (removeIndex > -1)
            {
                TaskItemWrapper[] temp = new TaskItemWrapper[tasks.Length - removeIndex];
                Array.Copy(tasks, removeIndex, temp, 0, temp.Length);
                lock (lockWrapper)
                {
                    wrappers.InsertRange(0, temp);
                }
            }
        }
    }
}
