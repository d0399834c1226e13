/*
 * Base for dispatchers that keep a queue of wrapped task items, a status, and four event triggers.
 * The triggers report status changes, added and removed items, and finished runs. Start, Resume,
 * Pause and Stop only move the status and raise the status event. Subclasses decide how queued
 * items run: they call ExecuteTaskItem per item and supply ValidExecuteTaskItem to filter by each
 * item's config. The queue list is guarded by lockWrapper.
 */
using System;
using System.Windows.Forms;
using DORLAVIO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Common.Tasks
{
    public abstract class TaskDispatcher
    {
        /// <summary>
        /// Only the listener registries are exposed; firing stays with the private triggers below.
        /// </summary>
        public EventTriggerListener<TaskDispatcherStatusChangedEventArg> EventStatusChanged
        {
            get
            {
                return this.statusChangedTrigger.OutsideListener;
            }
        }
        public EventTriggerListener<TaskItemWrapperEventArg> EventItemAdded
        {
            get
            {
                return this.itemAddedTrigger.OutsideListener;
            }
        }

        public EventTriggerListener<TaskItemEventArg> EventItemRemoved
        {
            get
            {
                return this.itemRemovedTrigger.OutsideListener;
            }
        }

        public EventTriggerListener<TaskItemWithExceptionEventArg> EventItemExecuteCompleted
        {
            get
            {
                return this.itemExecuteCompletedTrigger.OutsideListener;
            }
        }

        private EventTrigger<TaskDispatcherStatusChangedEventArg> statusChangedTrigger = EventTrigger<TaskDispatcherStatusChangedEventArg>.CreateInstance();
        private EventTrigger<TaskItemWrapperEventArg> itemAddedTrigger = EventTrigger<TaskItemWrapperEventArg>.CreateInstance();
        private EventTrigger<TaskItemEventArg> itemRemovedTrigger = EventTrigger<TaskItemEventArg>.CreateInstance();
        private EventTrigger<TaskItemWithExceptionEventArg> itemExecuteCompletedTrigger = EventTrigger<TaskItemWithExceptionEventArg>.CreateInstance();

        /// <summary>
        /// Volatile because worker threads read it through IsActive while calls on other threads
        /// change it.
        /// </summary>
        private volatile TaskDispatcherStatus status;


        protected List<TaskItemWrapper> wrappers = new List<TaskItemWrapper>();
        protected object lockWrapper = new object();
        public TaskDispatcher()
        {
            this.Status = TaskDispatcherStatus.Idle;
        }
        public virtual void Start()
        {
            StatusChange(TaskDispatcherStatus.StartActive);
        }
        public virtual void Resume()
        {
            StatusChange(TaskDispatcherStatus.ResumeActive);
        }
        public virtual void Stop()
        {
            StatusChange(TaskDispatcherStatus.Idle);
        }
        public virtual void Pause()
        {
            StatusChange(TaskDispatcherStatus.Pause);
        }

        public virtual TaskDispatcherStatus Status
        {
            get
            {
                return status;
            }
            protected set
            {
                status = value;
            }
        }

        /// <summary>
        /// True in StartActive or ResumeActive; Idle and Pause count as inactive.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.status == TaskDispatcherStatus.StartActive || this.status == TaskDispatcherStatus.ResumeActive;
            }
        }

        /// <summary>
        /// Does nothing when the status already equals target. Listeners run before the field
        /// changes, so Status still reads the old value during the event, and their return value
        /// does not stop the change.
        /// </summary>
        private void StatusChange(TaskDispatcherStatus target)
        {
            if (this.Status != target)
            {
                statusChangedTrigger.Fire(new TaskDispatcherStatusChangedEventArg(this, this.Status, target));
                this.Status = target;
            }
        }

        /// <summary>
        /// Returns false only when the dispatcher is inactive, which subclasses treat as a signal
        /// to end the batch. An item whose config fails ValidExecuteTaskItem is skipped but still
        /// returns true, so it counts as consumed. Exceptions from the item are caught and passed
        /// to the completed event, whose Exception is null on success.
        /// </summary>
        protected virtual bool ExecuteTaskItem(TaskItemWrapper wrapper)
        {
            bool result = false;
            if (!IsActive)
            {
                return result;
            }
            if (ValidExecuteTaskItem(wrapper.Config))
            {
                Exception exception = null;
                try
                {
                    wrapper.TaskItem.Execute(wrapper.Arg);
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
                finally
                {
                    itemExecuteCompletedTrigger.Fire(new TaskItemWithExceptionEventArg(this, wrapper.TaskItem, exception));
                }
            }
            result = true;
            return result;
        }
        /// <summary>
        /// Null or empty input is ignored. Otherwise all items are queued under one lock, and then
        /// an added event is raised for each in order.
        /// </summary>
        public virtual void AddTaskItemRange(List<TaskItemWrapper> tasks)
        {
            if (tasks == null || tasks.Count == 0)
            {
                return;
            }
            lock (lockWrapper)
            {
                wrappers.AddRange(tasks);
            }
            foreach (TaskItemWrapper wrapper in tasks)
            {
                this.itemAddedTrigger.Fire(new TaskItemWrapperEventArg(this, wrapper));
            }
        }
        public virtual void AddTaskItem(ITaskItem taskItem, object arg, object config)
        {
            TaskItemWrapper wrapper = new TaskItemWrapper(taskItem, arg, config);
            lock (lockWrapper)
            {
                wrappers.Add(wrapper);
            }
            this.itemAddedTrigger.Fire(new TaskItemWrapperEventArg(this, wrapper));
        }

        /// <summary>
        /// Matches by reference identity and removes only the first such wrapper. The removed event
        /// fires only if a wrapper was removed.
        /// </summary>
        public virtual bool RemoveTaskItem(ITaskItem taskItem)
        {
            bool result = false;

            var wrapper = wrappers.Find(_wrapper => (object)_wrapper.TaskItem == (object)taskItem);

            if (wrapper != null)
            {
                lock (lockWrapper)
                {
                    result = wrappers.Remove(wrapper);
                }
                if (result)
                {
                    this.itemRemovedTrigger.Fire(new TaskItemEventArg(this, taskItem));
                }
            }
            return result;
        }

        protected abstract bool ValidExecuteTaskItem(object config);

        /// <summary>
        /// A copied list of the task items, so later queue changes do not show in it.
        /// </summary>
        public virtual ReadOnlyCollection<ITaskItem> TaskItems
        {
            get
            {
                return new List<ITaskItem>(wrappers.ConvertAll(_item => _item.TaskItem)).AsReadOnly();
            }
        }
    }
}
